/*
 * Reads direct-sale records from the V_GPAndDirectSell SQLite view through the DALBase Executor
 * and never writes. GetModel loads one row by ID and hands it to DataRowToModel, which fills a
 * QUADARIO.PHM.Model.GPAndDirectSell from each non-empty column, parsing counts, IDs and amounts.
 * The list methods wrap a caller-built WHERE condition. GetList returns every match or the first
 * Top of them, and GetListByPage returns a Row-numbered window. GetRecordCount returns the match
 * count, which a pager pairs with GetListByPage under the same condition.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SQLite;


using QUADARIO.PHM.DBUtility;
using QUADARIO.PHM.Client.IDAL;

namespace QUADARIO.PHM.DAL.SQLite
{
    public class GPAndDirectSell :DALBase, IGPAndDirectSell
    {
        public GPAndDirectSell()
        { }
        #region IDALBase 成员
        /// <summary>
        /// The class holds no state, so a new instance stands in as the copy.
        /// </summary>
        public IDALBase Copy()
        {
            return new GPAndDirectSell();
        }
        #endregion

        #region  BasicMethod

        /// <summary>
        /// Null is returned when the query finds no row; otherwise the first row is mapped.
        /// </summary>
        public QUADARIO.PHM.Model.GPAndDirectSell GetModel(int ID)
        {
            var strSql = new StringBuilder();
            // These are exactly the columns DataRowToModel reads; a column left out of this list
            // makes its lookup throw when GetModel maps the row.
            strSql.Append("select GestCode,GestName,MobilePhone,GestID,PetName,TotalNum,TotalCost,RelationID,ItemCode,ItemName,BusiTypeID,SellPrice,SellUnit,ItemNum,IsBulk,PaidStatus,DirectDetialPaidStatus,IsSell,IsCount,IsVIPDiscount");
            strSql.Append(" from V_GPAndDirectSell ");
            strSql.Append(" where ID=@ID");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
            parameters[0].Value = ID;

            DataSet ds = Executor.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return DataRowToModel(ds.Tables[0].Rows[0]);
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// With a null row, the model comes back with all properties at their defaults. A column
        /// that is DBNull, null or empty text is skipped, so its property keeps its default value.
        /// </summary>
        public QUADARIO.PHM.Model.GPAndDirectSell DataRowToModel(DataRow row)
        {
            var model = new QUADARIO.PHM.Model.GPAndDirectSell();
            if (row != null)
            {
                if (row["GestCode"] != DBNull.Value && row["GestCode"] != null && row["GestCode"].ToString() != "")
                {
                    model.GestCode = row["GestCode"].ToString();
                }
                if (row["GestName"] != DBNull.Value && row["GestName"] != null && row["GestName"].ToString() != "")
                {
                    model.GestName = row["GestName"].ToString();
                }
                if (row["MobilePhone"] != DBNull.Value && row["MobilePhone"] != null && row["MobilePhone"].ToString() != "")
                {
                    model.MobilePhone = row["MobilePhone"].ToString();
                }
                // GestID, TotalNum, RelationID, BusiTypeID and ItemNum go through int.Parse on the
                // column text. A value with a fraction, such as 2.5, or one beyond the int range
                // throws instead of being skipped.
                if (row["GestID"] != DBNull.Value && row["GestID"] != null && row["GestID"].ToString() != "")
                {
                    model.GestID = int.Parse(row["GestID"].ToString());
                }
                if (row["PetName"] != DBNull.Value && row["PetName"] != null && row["PetName"].ToString() != "")
                {
                    model.PetName = row["PetName"].ToString();
                }
                if (row["TotalNum"] != DBNull.Value && row["TotalNum"] != null && row["TotalNum"].ToString() != "")
                {
                    model.TotalNum = int.Parse(row["TotalNum"].ToString());
                }
                // TotalCost and SellPrice are read with decimal.Parse on their text form under the
                // current culture.
                if (row["TotalCost"] != DBNull.Value && row["TotalCost"] != null && row["TotalCost"].ToString() != "")
                {
                    model.TotalCost = decimal.Parse(row["TotalCost"].ToString());
                }
                if (row["RelationID"] != DBNull.Value && row["RelationID"] != null && row["RelationID"].ToString() != "")
                {
                    model.RelationID = int.Parse(row["RelationID"].ToString());
                }
                if (row["ItemCode"] != DBNull.Value && row["ItemCode"] != null && row["ItemCode"].ToString() != "")
                {
                    model.ItemCode = row["ItemCode"].ToString();
                }
                if (row["ItemName"] != DBNull.Value && row["ItemName"] != null && row["ItemName"].ToString() != "")
                {
                    model.ItemName = row["ItemName"].ToString();
                }
                if (row["BusiTypeID"] != DBNull.Value && row["BusiTypeID"] != null && row["BusiTypeID"].ToString() != "")
                {
                    model.BusiTypeID = int.Parse(row["BusiTypeID"].ToString());
                }
                if (row["SellPrice"] != DBNull.Value && row["SellPrice"] != null && row["SellPrice"].ToString() != "")
                {
                    model.SellPrice = decimal.Parse(row["SellPrice"].ToString());
                }
                if (row["SellUnit"] != DBNull.Value && row["SellUnit"] != null && row["SellUnit"].ToString() != "")
                {
                    model.SellUnit = row["SellUnit"].ToString();
                }
                if (row["ItemNum"] != DBNull.Value && row["ItemNum"] != null && row["ItemNum"].ToString() != "")
                {
                    model.ItemNum = int.Parse(row["ItemNum"].ToString());
                }
                // IsBulk, the two paid-status columns and the Is flags stay as the raw stored
                // strings.
                if (row["IsBulk"] != DBNull.Value && row["IsBulk"] != null && row["IsBulk"].ToString() != "")
                {
                    model.IsBulk = row["IsBulk"].ToString();
                }
                if (row["PaidStatus"] != DBNull.Value && row["PaidStatus"] != null && row["PaidStatus"].ToString() != "")
                {
                    model.PaidStatus = row["PaidStatus"].ToString();
                }
                if (row["DirectDetialPaidStatus"] != DBNull.Value && row["DirectDetialPaidStatus"] != null && row["DirectDetialPaidStatus"].ToString() != "")
                {
                    model.DirectDetialPaidStatus = row["DirectDetialPaidStatus"].ToString();
                }
                if (row["IsSell"] != DBNull.Value && row["IsSell"] != null && row["IsSell"].ToString() != "")
                {
                    model.IsSell = row["IsSell"].ToString();
                }
                if (row["IsCount"] != DBNull.Value && row["IsCount"] != null && row["IsCount"].ToString() != "")
                {
                    model.IsCount = row["IsCount"].ToString();
                }
                if (row["IsVIPDiscount"] != DBNull.Value && row["IsVIPDiscount"] != null && row["IsVIPDiscount"].ToString() != "")
                {
                    model.IsVIPDiscount = row["IsVIPDiscount"].ToString();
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
            strSql.Append("SELECT * FROM V_GPAndDirectSell ");
            // A null or empty condition selects the whole view; a given one is passed through
            // FormatExpression and placed after WHERE.
            if (!string.IsNullOrEmpty(strWhere))
            {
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
            strSql.Append(" FROM V_GPAndDirectSell ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                // This overload skips FormatExpression and puts COLLATE NOCASE after the
                // condition. There it binds only to the last term, so for a condition joined by
                // AND, only the final comparison ignores case.
                strSql.AppendFormat(" WHERE {0} COLLATE NOCASE", strWhere);
            }
            // ORDER BY is appended unconditionally, so filedOrder must name a column.
            strSql.Append(" ORDER BY " + filedOrder);
            // A Top of 0 or below means no LIMIT; a Top of 20 returns at most 20 rows in the given
            // order.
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
            var strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // Calling Trim requires a non-null orderby; blank text falls back to numbering by ID,
            // highest first.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // Only the first column in orderby gets the T. qualifier.
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.ID desc");
            }
            // The WHERE is inside the subquery, so ROW_NUMBER counts only matching rows, starting
            // at 1.
            strSql.Append(")AS Row, T.*  from V_GPAndDirectSell T ");
            if (!string.IsNullOrEmpty(strWhere))
            {
				strWhere = QUADARIO.PHM.Common.StringExtension.FormatExpression(strWhere);
                strSql.AppendFormat(" WHERE {0}", strWhere);
            }
            // The outer query filters on the computed Row, which cannot be done in the same SELECT
            // that defines it.
            strSql.Append(" ) TT");
            // Both bounds are included: a page size of 20 on page 3 means startIndex 41 and
            // endIndex 60, giving up to 20 rows, each with the added Row column.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return Executor.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            var strSql = new StringBuilder();
            strSql.Append("SELECT COUNT(1) FROM V_GPAndDirectSell ");
            if (!string.IsNullOrEmpty(strWhere))
            {
				strWhere = QUADARIO.PHM.Common.StringExtension.FormatExpression(strWhere);
                strSql.AppendFormat(" WHERE {0}",strWhere);
            }
            // COUNT returns 0 when nothing matches, and a null scalar is also mapped to 0.
            object obj = Executor.GetSingle(strSql.ToString());
            if (obj == null)
            {
                return 0;
            }
            return Convert.ToInt32(obj);
        }
        #endregion  BasicMethod
    }
}
