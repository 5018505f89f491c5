/*
 * Reads the V_GPAndVedioTest view, whose columns pair guest and pet details with video-exam item,
 * cost and paid-status data. The view is returned either as raw DataSets or as
 * Model.GPAndVedioTest objects. GetModel looks up one row by a bound ID and passes it to
 * DataRowToModel. The other methods splice caller-supplied filter and ordering text into SQL and
 * run it through the inherited Executor, so their input must already be valid SQLite syntax.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SQLite;
using QUADARIO.PHM.Client.IDAL;
using QUADARIO.PHM.DBUtility;
using QUADARIO.PHM.Common;
using QUADARIO.PHM.Model;
using System.Data.Common;

namespace QUADARIO.PHM.DAL.SQLite
{
	/// <summary>
	/// 数据访问类:GPAndVedioTest
	/// </summary>
	public class GPAndVedioTest : DALBase, IGPAndVedioTest
    {
        public GPAndVedioTest()
		{}
        #region IDALBase members
        /// <summary>
        /// Builds a new instance with the parameterless constructor instead of handing back this
        /// one.
        /// </summary>
        public IDALBase Copy()
        {
            return new GPAndVedioTest();
        }
        #endregion


		#region  BasicMethod

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public QUADARIO.PHM.Model.GPAndVedioTest GetModel(int ID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select GestID,GestCode,GestName,MobilePhone,PaidStatus,PetName,SickFileCode,MedicTreatmentCode,ItemCode,VedioTestName,VedioExamCost,VedioPaidStatus,RelationID,BusiTypeID,IsSell,IsCount,IsVIPDiscount");
            strSql.Append(" from V_GPAndVedioTest ");
			// ID is used only as the filter; it is not selected, so the mapped model holds no ID.
			strSql.Append(" where ID=@ID");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
			parameters[0].Value = ID;

			DataSet ds = Executor.Query(strSql.ToString() , parameters);
			// When several rows share the ID only the first is used; none yields null.
			if(ds.Tables[0].Rows.Count>0)
			{
				return DataRowToModel(ds.Tables[0].Rows[0]);
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
        public QUADARIO.PHM.Model.GPAndVedioTest DataRowToModel(DataRow row)
		{
            QUADARIO.PHM.Model.GPAndVedioTest model = new QUADARIO.PHM.Model.GPAndVedioTest();
			// Passing null gives back an empty model instead of throwing.
			if (row != null)
			{
				// A column is copied only if it is not DBNull, not null and not empty text;
				// otherwise the property keeps its default.
				if(row["GestID"]!=DBNull.Value && row["GestID"]!=null && row["GestID"].ToString()!="")
				{
					// Parsing goes through the text form, so a non-integer value such as "7.0"
					// throws FormatException.
					model.GestID=int.Parse(row["GestID"].ToString());
				}
				if(row["GestCode"]!=DBNull.Value && row["GestCode"]!=null && row["GestCode"].ToString()!="")
				{
					model.GestCode=row["GestCode"].ToString();
				}
				if(row["GestName"]!=DBNull.Value && row["GestName"]!=null && row["GestName"].ToString()!="")
				{
					model.GestName=row["GestName"].ToString();
				}
				if(row["MobilePhone"]!=DBNull.Value && row["MobilePhone"]!=null && row["MobilePhone"].ToString()!="")
				{
					model.MobilePhone=row["MobilePhone"].ToString();
				}
				if(row["PaidStatus"]!=DBNull.Value && row["PaidStatus"]!=null && row["PaidStatus"].ToString()!="")
				{
					// Paid-status values, like the Is* flags, stay as the strings stored in the
					// view.
					model.PaidStatus=row["PaidStatus"].ToString();
				}
				if(row["PetName"]!=DBNull.Value && row["PetName"]!=null && row["PetName"].ToString()!="")
				{
					model.PetName=row["PetName"].ToString();
				}
				if(row["SickFileCode"]!=DBNull.Value && row["SickFileCode"]!=null && row["SickFileCode"].ToString()!="")
				{
					model.SickFileCode=row["SickFileCode"].ToString();
				}
				if(row["MedicTreatmentCode"]!=DBNull.Value && row["MedicTreatmentCode"]!=null && row["MedicTreatmentCode"].ToString()!="")
				{
					model.MedicTreatmentCode=row["MedicTreatmentCode"].ToString();
				}
				if(row["ItemCode"]!=DBNull.Value && row["ItemCode"]!=null && row["ItemCode"].ToString()!="")
				{
					model.ItemCode=row["ItemCode"].ToString();
				}
				if(row["VedioTestName"]!=DBNull.Value && row["VedioTestName"]!=null && row["VedioTestName"].ToString()!="")
				{
					model.VedioTestName=row["VedioTestName"].ToString();
				}
				if(row["VedioExamCost"]!=DBNull.Value && row["VedioExamCost"]!=null && row["VedioExamCost"].ToString()!="")
				{
					// The cost is parsed with the current culture's decimal format.
					model.VedioExamCost=decimal.Parse(row["VedioExamCost"].ToString());
				}
				if(row["VedioPaidStatus"]!=DBNull.Value && row["VedioPaidStatus"]!=null && row["VedioPaidStatus"].ToString()!="")
				{
					model.VedioPaidStatus=row["VedioPaidStatus"].ToString();
				}
				if(row["RelationID"]!=DBNull.Value && row["RelationID"]!=null && row["RelationID"].ToString()!="")
				{
					model.RelationID=int.Parse(row["RelationID"].ToString());
				}
				if(row["BusiTypeID"]!=DBNull.Value && row["BusiTypeID"]!=null && row["BusiTypeID"].ToString()!="")
				{
					model.BusiTypeID=int.Parse(row["BusiTypeID"].ToString());
				}
				if(row["IsSell"]!=DBNull.Value && row["IsSell"]!=null && row["IsSell"].ToString()!="")
				{
					model.IsSell=row["IsSell"].ToString();
				}
				if(row["IsCount"]!=DBNull.Value && row["IsCount"]!=null && row["IsCount"].ToString()!="")
				{
					model.IsCount=row["IsCount"].ToString();
				}
				if(row["IsVIPDiscount"]!=DBNull.Value && row["IsVIPDiscount"]!=null && row["IsVIPDiscount"].ToString()!="")
				{
					model.IsVIPDiscount=row["IsVIPDiscount"].ToString();
				}
			}
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT * FROM V_GPAndVedioTest ");
			if(!string.IsNullOrEmpty(strWhere))
			{
                // The filter is passed through StringExtension.FormatExpression first, as in
                // GetListByPage and GetRecordCount but not the Top overload.
                strWhere = StringExtension.FormatExpression(strWhere);
				strSql.AppendFormat(" WHERE {0}", strWhere);
			}
			return Executor.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT ");
			strSql.Append(" * ");
			strSql.Append(" FROM V_GPAndVedioTest ");
			if(!string.IsNullOrEmpty(strWhere))
			{
				// The appended COLLATE NOCASE attaches to the last operand of the filter, so only
				// the final comparison becomes case-insensitive.
				strSql.AppendFormat(" WHERE {0} COLLATE NOCASE", strWhere);
			}
			strSql.Append(" ORDER BY " + filedOrder);
			// Zero or a negative Top means no LIMIT clause at all.
			if(Top>0)
			{
				strSql.Append(" LIMIT "+Top.ToString());
			}
			return Executor.Query(strSql.ToString());
		}

        /// <summary>
        /// 获取分页数据
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // Trim is called before the check, so a null orderby throws; an empty or blank one
            // falls back to ID descending.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // Only the first column named in orderby gets the "T." prefix.
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.ID desc");
            }
            strSql.Append(")AS Row, T.*  from V_GPAndVedioTest T ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = StringExtension.FormatExpression(strWhere);
                strSql.AppendFormat(" WHERE {0}", strWhere);
            }
            strSql.Append(" ) TT");
            // Row numbers start at 1 and are assigned after the filter; BETWEEN is inclusive, so 1
            // and 10 return the first ten rows.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return Executor.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT COUNT(1) FROM V_GPAndVedioTest ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = StringExtension.FormatExpression(strWhere);
                strSql.AppendFormat(" WHERE {0}", strWhere);
            }
            object obj = Executor.GetSingle(strSql.ToString());
            // No scalar result is treated as a count of zero.
            if (obj == null)
            {
                return 0;
            }
            else
            {
                // The 64-bit COUNT value is narrowed to int.
                return Convert.ToInt32(obj);
            }
        }
		#endregion  BasicMethod
  
	}
}
