/*
 * Reads rows of the view V_GestInHospitalRecord through Executor; the class only queries and never
 * writes. GetModel selects one row by ID and DataRowToModel turns a row into the
 * GestInHospitalRecord model. GetList, GetListByPage and GetRecordCount splice filter and order
 * text from the caller into SELECTs over the same view. The class keeps no state, so any instance,
 * including one from Copy, behaves the same.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SQLite;


using QUADARIO.PHM.DBUtility;
using QUADARIO.PHM.Client.IDAL;

namespace QUADARIO.PHM.DAL.SQLite
{
    /// <summary>
    /// GetModel binds its ID as a typed parameter; the list and count methods send fully built SQL
    /// text with no parameters.
    /// </summary>
    public class GestInHospitalRecord :DALBase, IGestInHospitalRecord
    {
        public GestInHospitalRecord()
        { }
        #region IDALBase 成员
        /// <summary>
        /// Returns a new instance; with no fields there is nothing to carry over.
        /// </summary>
        public IDALBase Copy()
        {
            return new GestInHospitalRecord();
        }
        #endregion

        #region  BasicMethod

        public QUADARIO.PHM.Model.GestInHospitalRecord GetModel(int ID)
        {
            var strSql = new StringBuilder();
            // The column list covers everything DataRowToModel indexes; a new property needs its
            // column added both here and there, or the lookup on the row throws.
            strSql.Append("select ID,InHospitalNo,GestID,GestCode,GestName,VIPNo,MobilePhone,PetID,PetName,StartTime,EndTime,InputMoney,PreDays,RealDays,CageNo,ItemCode,ItemName,Price,RealPrice,TotalMoney,Status,RecordTime,PaidStatus,PaidTime,ManagerBy,Remark,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,UpdateTime");
            strSql.Append(" from V_GestInHospitalRecord ");
            strSql.Append(" where ID=@ID");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
            parameters[0].Value = ID;

            DataSet ds = Executor.Query(strSql.ToString(), parameters);
            // Only the first row is mapped, and an empty result yields null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return DataRowToModel(ds.Tables[0].Rows[0]);
            }
            else
            {
                return null;
            }
        }


        public QUADARIO.PHM.Model.GestInHospitalRecord DataRowToModel(DataRow row)
        {
            // A null row gives back an all-default model rather than null.
            var model = new QUADARIO.PHM.Model.GestInHospitalRecord();
            if (row != null)
            {
                // Every column follows the same rule: DBNull, null or empty text is skipped, so
                // the property keeps the model's default.
                if (row["ID"] != DBNull.Value && row["ID"] != null && row["ID"].ToString() != "")
                {
                    model.ID = int.Parse(row["ID"].ToString());
                }
                if (row["InHospitalNo"] != DBNull.Value && row["InHospitalNo"] != null && row["InHospitalNo"].ToString() != "")
                {
                    model.InHospitalNo = row["InHospitalNo"].ToString();
                }
                if (row["GestID"] != DBNull.Value && row["GestID"] != null && row["GestID"].ToString() != "")
                {
                    // Integer columns (ID, GestID, PetID, PreDays, RealDays) go through text and
                    // int.Parse, e.g. 7 becomes "7" and then 7.
                    model.GestID = int.Parse(row["GestID"].ToString());
                }
                if (row["GestCode"] != DBNull.Value && row["GestCode"] != null && row["GestCode"].ToString() != "")
                {
                    model.GestCode = row["GestCode"].ToString();
                }
                if (row["GestName"] != DBNull.Value && row["GestName"] != null && row["GestName"].ToString() != "")
                {
                    model.GestName = row["GestName"].ToString();
                }
                if (row["VIPNo"] != DBNull.Value && row["VIPNo"] != null && row["VIPNo"].ToString() != "")
                {
                    model.VIPNo = row["VIPNo"].ToString();
                }
                if (row["MobilePhone"] != DBNull.Value && row["MobilePhone"] != null && row["MobilePhone"].ToString() != "")
                {
                    model.MobilePhone = row["MobilePhone"].ToString();
                }
                if (row["PetID"] != DBNull.Value && row["PetID"] != null && row["PetID"].ToString() != "")
                {
                    model.PetID = int.Parse(row["PetID"].ToString());
                }
                if (row["PetName"] != DBNull.Value && row["PetName"] != null && row["PetName"].ToString() != "")
                {
                    model.PetName = row["PetName"].ToString();
                }
                if (row["StartTime"] != DBNull.Value && row["StartTime"] != null && row["StartTime"].ToString() != "")
                {
                    // Date columns are parsed from the row's text with DateTime.Parse, which
                    // follows the current culture.
                    model.StartTime = DateTime.Parse(row["StartTime"].ToString());
                }
                if (row["EndTime"] != DBNull.Value && row["EndTime"] != null && row["EndTime"].ToString() != "")
                {
                    model.EndTime = DateTime.Parse(row["EndTime"].ToString());
                }
                if (row["InputMoney"] != DBNull.Value && row["InputMoney"] != null && row["InputMoney"].ToString() != "")
                {
                    // Money columns (InputMoney, Price, RealPrice, TotalMoney) go through their
                    // text and decimal.Parse.
                    model.InputMoney = decimal.Parse(row["InputMoney"].ToString());
                }
                if (row["PreDays"] != DBNull.Value && row["PreDays"] != null && row["PreDays"].ToString() != "")
                {
                    model.PreDays = int.Parse(row["PreDays"].ToString());
                }
                if (row["RealDays"] != DBNull.Value && row["RealDays"] != null && row["RealDays"].ToString() != "")
                {
                    model.RealDays = int.Parse(row["RealDays"].ToString());
                }
                if (row["CageNo"] != DBNull.Value && row["CageNo"] != null && row["CageNo"].ToString() != "")
                {
                    model.CageNo = row["CageNo"].ToString();
                }
                if (row["ItemCode"] != DBNull.Value && row["ItemCode"] != null && row["ItemCode"].ToString() != "")
                {
                    model.ItemCode = row["ItemCode"].ToString();
                }
                if (row["ItemName"] != DBNull.Value && row["ItemName"] != null && row["ItemName"].ToString() != "")
                {
                    model.ItemName = row["ItemName"].ToString();
                }
                if (row["Price"] != DBNull.Value && row["Price"] != null && row["Price"].ToString() != "")
                {
                    model.Price = decimal.Parse(row["Price"].ToString());
                }
                if (row["RealPrice"] != DBNull.Value && row["RealPrice"] != null && row["RealPrice"].ToString() != "")
                {
                    model.RealPrice = decimal.Parse(row["RealPrice"].ToString());
                }
                if (row["TotalMoney"] != DBNull.Value && row["TotalMoney"] != null && row["TotalMoney"].ToString() != "")
                {
                    model.TotalMoney = decimal.Parse(row["TotalMoney"].ToString());
                }
                if (row["Status"] != DBNull.Value && row["Status"] != null && row["Status"].ToString() != "")
                {
                    model.Status = row["Status"].ToString();
                }
                if (row["RecordTime"] != DBNull.Value && row["RecordTime"] != null && row["RecordTime"].ToString() != "")
                {
                    model.RecordTime = DateTime.Parse(row["RecordTime"].ToString());
                }
                if (row["PaidStatus"] != DBNull.Value && row["PaidStatus"] != null && row["PaidStatus"].ToString() != "")
                {
                    model.PaidStatus = row["PaidStatus"].ToString();
                }
                if (row["PaidTime"] != DBNull.Value && row["PaidTime"] != null && row["PaidTime"].ToString() != "")
                {
                    model.PaidTime = DateTime.Parse(row["PaidTime"].ToString());
                }
                if (row["ManagerBy"] != DBNull.Value && row["ManagerBy"] != null && row["ManagerBy"].ToString() != "")
                {
                    model.ManagerBy = row["ManagerBy"].ToString();
                }
                if (row["Remark"] != DBNull.Value && row["Remark"] != null && row["Remark"].ToString() != "")
                {
                    model.Remark = row["Remark"].ToString();
                }
                if (row["CreatedBy"] != DBNull.Value && row["CreatedBy"] != null && row["CreatedBy"].ToString() != "")
                {
                    model.CreatedBy = row["CreatedBy"].ToString();
                }
                if (row["CreatedOn"] != DBNull.Value && row["CreatedOn"] != null && row["CreatedOn"].ToString() != "")
                {
                    model.CreatedOn = DateTime.Parse(row["CreatedOn"].ToString());
                }
                if (row["ModifiedBy"] != DBNull.Value && row["ModifiedBy"] != null && row["ModifiedBy"].ToString() != "")
                {
                    model.ModifiedBy = row["ModifiedBy"].ToString();
                }
                if (row["ModifiedOn"] != DBNull.Value && row["ModifiedOn"] != null && row["ModifiedOn"].ToString() != "")
                {
                    model.ModifiedOn = DateTime.Parse(row["ModifiedOn"].ToString());
                }
                if (row["UpdateTime"] != DBNull.Value && row["UpdateTime"] != null && row["UpdateTime"].ToString() != "")
                {
                    model.UpdateTime = DateTime.Parse(row["UpdateTime"].ToString());
                }
            }
            return model;
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            var strSql = new StringBuilder();
            strSql.Append("SELECT * FROM V_GestInHospitalRecord ");
            if (!string.IsNullOrEmpty(strWhere))
            {
				// strWhere is SQL text placed after WHERE once StringExtension.FormatExpression
				// has processed it; a null or empty filter returns the whole view.
				strWhere = QUADARIO.PHM.Common.StringExtension.FormatExpression(strWhere);
                strSql.AppendFormat(" WHERE {0}",strWhere);
            }
            return Executor.Query(strSql.ToString());
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            var strSql = new StringBuilder();
            strSql.Append("SELECT ");
            strSql.Append(" * ");
            strSql.Append(" FROM V_GestInHospitalRecord ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                // This filter skips FormatExpression and is followed by COLLATE NOCASE, which
                // attaches to its last operand.
                strSql.AppendFormat(" WHERE {0} COLLATE NOCASE", strWhere);
            }
            // ORDER BY is always written, so filedOrder must name at least one column.
            strSql.Append(" ORDER BY " + filedOrder);
            // A Top of 0 or less returns every matching row; Top = 5 appends LIMIT 5.
            if (Top > 0)
            {
                strSql.Append(" LIMIT " + Top.ToString());
            }
            return Executor.Query(strSql.ToString());
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            // Rows are numbered with ROW_NUMBER() in a subquery, and the numbers startIndex to
            // endIndex inclusive are kept, counted from 1; 1 and 10 give the first ten rows.
            var strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby must not be null because Trim is called on it. A blank value falls back to
            // T.ID desc; anything else gets "T." in front, so it must start with a column of the
            // view.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.ID desc");
            }
            strSql.Append(")AS Row, T.*  from V_GestInHospitalRecord T ");
            if (!string.IsNullOrEmpty(strWhere))
            {
				// The filter is inside the subquery, so row numbers count only matching rows.
				strWhere = QUADARIO.PHM.Common.StringExtension.FormatExpression(strWhere);
                strSql.AppendFormat(" WHERE {0}", strWhere);
            }
            strSql.Append(" ) TT");
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return Executor.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            var strSql = new StringBuilder();
            strSql.Append("SELECT COUNT(1) FROM V_GestInHospitalRecord ");
            if (!string.IsNullOrEmpty(strWhere))
            {
				strWhere = QUADARIO.PHM.Common.StringExtension.FormatExpression(strWhere);
                strSql.AppendFormat(" WHERE {0}",strWhere);
            }
            object obj = Executor.GetSingle(strSql.ToString());
            // A null scalar from GetSingle gives 0; otherwise the COUNT(1) value goes through
            // Convert.ToInt32.
            if (obj == null)
            {
                return 0;
            }
            return Convert.ToInt32(obj);
        }
        #endregion  BasicMethod
    }
}
