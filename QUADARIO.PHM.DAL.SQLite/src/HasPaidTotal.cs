/*
 * Reads paid settlement records from the V_HasPaidTotal view in a SQLite database and maps them to
 * Model.HasPaidTotal objects. Every query is built as SQL text and run through Executor, which
 * comes from DALBase. GetModel fetches one row by ID and hands it to DataRowToModel. The GetList
 * overloads, GetListByPage and GetRecordCount take a caller-supplied condition text for filtering,
 * listing, paging and counting. The class keeps no state of its own, so any instance can serve any
 * call.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.OleDb;
using QUADARIO.PHM.Common;
using QUADARIO.PHM.DBUtility;
using QUADARIO.PHM.Client.IDAL;
using System.Data.SQLite;
using System.Data.Common;
namespace QUADARIO.PHM.DAL.SQLite
{
    /// <summary>
    /// 数据访问类:HasPaidTotal
    /// </summary>
    public class HasPaidTotal : DALBase, IHasPaidTotal
    {
        public HasPaidTotal()
		{}
        #region IDAL成员

        /// <summary>
        /// Returns a new, empty instance rather than a copy, since the class has no fields to carry
        /// over.
        /// </summary>
        public Client.IDAL.IDALBase Copy()
        {
            return new HasPaidTotal();
        }
        #endregion
        
        #region  ExtensionMethod
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.HasPaidTotal GetModel(int ID)
		{
			StringBuilder strSql=new StringBuilder();
            // The column list omits ID, so a row from this query cannot be mapped back to its key,
            // although DataRowToModel still reads all eighteen listed columns.
            strSql.Append("select SettleCode,GestID,GestName,TotalMoney,DisCountMoney,ShouldPaidMoney,FactPaidMoney,BackMoney,PaidTime,ItemName,PackageUnit,SellPrice,TotalNum,TotalCost,InfactPrice,ItemDescript,InputPrice,ItemBulk");
			strSql.Append(" from V_HasPaidTotal ");
			strSql.Append(" where ID=@ID");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
			parameters[0].Value = ID;

			// If several rows share the ID, only the first one returned is mapped; if none match,
			// the method returns null.
			DataSet ds=Executor.Query(strSql.ToString(), parameters);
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
		public Model.HasPaidTotal DataRowToModel(DataRow row)
		{
            Model.HasPaidTotal model = new Model.HasPaidTotal();
			if (row != null)
			{
				// Each property is set only when the value is neither DBNull nor null and its text
				// is not empty; otherwise the property keeps its default.
				if(row["SettleCode"]!=DBNull.Value && row["SettleCode"]!=null && row["SettleCode"].ToString()!="")
				{
					model.SettleCode=row["SettleCode"].ToString();
				}
				if(row["GestID"]!=DBNull.Value && row["GestID"]!=null && row["GestID"].ToString()!="")
				{
					model.GestID=int.Parse(row["GestID"].ToString());
				}
				if(row["GestName"]!=DBNull.Value && row["GestName"]!=null && row["GestName"].ToString()!="")
				{
					model.GestName=row["GestName"].ToString();
				}
				if(row["TotalMoney"]!=DBNull.Value && row["TotalMoney"]!=null && row["TotalMoney"].ToString()!="")
				{
					// Numeric and date values are converted by parsing their text under the
					// current culture, so a stored 12.5 becomes 12.5m through the string "12.5".
					model.TotalMoney=decimal.Parse(row["TotalMoney"].ToString());
				}
				if(row["DisCountMoney"]!=DBNull.Value && row["DisCountMoney"]!=null && row["DisCountMoney"].ToString()!="")
				{
					model.DisCountMoney=decimal.Parse(row["DisCountMoney"].ToString());
				}
				if(row["ShouldPaidMoney"]!=DBNull.Value && row["ShouldPaidMoney"]!=null && row["ShouldPaidMoney"].ToString()!="")
				{
					model.ShouldPaidMoney=decimal.Parse(row["ShouldPaidMoney"].ToString());
				}
				if(row["FactPaidMoney"]!=DBNull.Value && row["FactPaidMoney"]!=null && row["FactPaidMoney"].ToString()!="")
				{
					model.FactPaidMoney=decimal.Parse(row["FactPaidMoney"].ToString());
				}
				if(row["BackMoney"]!=DBNull.Value && row["BackMoney"]!=null && row["BackMoney"].ToString()!="")
				{
					model.BackMoney=decimal.Parse(row["BackMoney"].ToString());
				}
				if(row["PaidTime"]!=DBNull.Value && row["PaidTime"]!=null && row["PaidTime"].ToString()!="")
				{
					model.PaidTime=DateTime.Parse(row["PaidTime"].ToString());
				}
				if(row["ItemName"]!=DBNull.Value && row["ItemName"]!=null && row["ItemName"].ToString()!="")
				{
					model.ItemName=row["ItemName"].ToString();
				}
				if(row["PackageUnit"]!=DBNull.Value && row["PackageUnit"]!=null && row["PackageUnit"].ToString()!="")
				{
					model.PackageUnit=row["PackageUnit"].ToString();
				}
				if(row["SellPrice"]!=DBNull.Value && row["SellPrice"]!=null && row["SellPrice"].ToString()!="")
				{
					model.SellPrice=decimal.Parse(row["SellPrice"].ToString());
				}
				if(row["TotalNum"]!=DBNull.Value && row["TotalNum"]!=null && row["TotalNum"].ToString()!="")
				{
					model.TotalNum=int.Parse(row["TotalNum"].ToString());
				}
				if(row["TotalCost"]!=DBNull.Value && row["TotalCost"]!=null && row["TotalCost"].ToString()!="")
				{
					model.TotalCost=decimal.Parse(row["TotalCost"].ToString());
				}
				if(row["InfactPrice"]!=DBNull.Value && row["InfactPrice"]!=null && row["InfactPrice"].ToString()!="")
				{
					model.InfactPrice=decimal.Parse(row["InfactPrice"].ToString());
				}
				if(row["ItemDescript"]!=DBNull.Value && row["ItemDescript"]!=null && row["ItemDescript"].ToString()!="")
				{
					model.ItemDescript=row["ItemDescript"].ToString();
				}
				if(row["InputPrice"]!=DBNull.Value && row["InputPrice"]!=null && row["InputPrice"].ToString()!="")
				{
					model.InputPrice=decimal.Parse(row["InputPrice"].ToString());
				}
				if(row["ItemBulk"]!=DBNull.Value && row["ItemBulk"]!=null && row["ItemBulk"].ToString()!="")
				{
					model.ItemBulk=int.Parse(row["ItemBulk"].ToString());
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
			strSql.Append("SELECT * FROM V_HasPaidTotal ");
			if(!string.IsNullOrEmpty(strWhere))
			{
                // Here and in GetListByPage and GetRecordCount, the condition goes through
                // FormatExpression before it is inserted after WHERE.
                strWhere = strWhere.FormatExpression();
				strSql.AppendFormat(" WHERE {0}", strWhere);
			}
			return Executor.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT ");
			strSql.Append(" * ");
			strSql.Append(" FROM V_HasPaidTotal ");
			if(!string.IsNullOrEmpty(strWhere))
			{
				// This overload inserts the condition exactly as given, without FormatExpression,
				// and appends COLLATE NOCASE after the whole condition text.
				strSql.AppendFormat(" WHERE {0} COLLATE NOCASE", strWhere);
			}
			strSql.Append(" ORDER BY " + filedOrder);
			// A Top of zero or less adds no LIMIT, so every matching row is returned.
			if(Top>0)
			{
				strSql.Append(" LIMIT "+Top.ToString());
			}
			return Executor.Query(strSql.ToString());
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
		{
			StringBuilder strSql =new StringBuilder();
			strSql.Append("SELECT * FROM ( ");
			strSql.Append(" SELECT ROW_NUMBER() OVER (");
			// With a blank order text, rows are numbered by ID, newest first. A given order text
			// is prefixed with the alias T, so it should name a single view column.
			if (!string.IsNullOrEmpty(orderby.Trim()))
			{
				strSql.Append("order by T." + orderby );
			}
			else
			{
				strSql.Append("order by T.ID desc");
			}
			strSql.Append(")AS Row, T.*  from V_HasPaidTotal T ");
			if (!string.IsNullOrEmpty(strWhere))
			{
                strWhere = strWhere.FormatExpression();
				strSql.AppendFormat(" WHERE {0}", strWhere);
			}
			strSql.Append(" ) TT");
			// BETWEEN includes both bounds, and the row numbers start at 1. For example,
			// startIndex 11 and endIndex 20 return rows 11 through 20, which is the second page of
			// ten.
			strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
			return Executor.Query(strSql.ToString());
		}

		
		/// <summary>
		/// 获取记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT COUNT(1) FROM V_HasPaidTotal ");
			if(!string.IsNullOrEmpty(strWhere))
			{
                strWhere = strWhere.FormatExpression();
				strSql.AppendFormat(" WHERE {0}", strWhere);
			}
			object obj = Executor.GetSingle(strSql.ToString());
			// A missing scalar counts as zero. Otherwise Convert turns the count that SQLite
			// returns into an int.
			if (obj == null)
			{
				return 0;
			}
			else
			{
				return Convert.ToInt32(obj);
			}
		}

        #endregion  ExtensionMethod
	}
}
