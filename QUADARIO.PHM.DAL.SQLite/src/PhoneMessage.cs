/*
 * Reads and writes rows of the B_PhoneMessage SQLite table for the PhoneMessage model: it can
 * insert, update and delete rows, fetch one row by ID, list and count rows with caller-supplied
 * conditions, and count birthday-greeting rows for a guest or a related record on a given day.
 * Each method builds its SQL in a StringBuilder and binds values as SQLiteParameter objects, or
 * for some queries inlines them as text. It then hands the SQL to the inherited Executor through
 * GetSingle, ExecuteSql or Query. Rows read back become models through DataRowToModel. The class
 * keeps no fields of its own, so instances can be created freely and Copy simply makes another
 * one.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SQLite;
using QUADARIO.PHM.Client.IDAL;
using QUADARIO.PHM.DBUtility;
using QUADARIO.PHM.Common;
using QUADARIO.PHM.Model;

namespace QUADARIO.PHM.DAL.SQLite
{
	/// <summary>
    /// 数据访问类:PhoneMessage
	/// </summary>
	public class PhoneMessage:DALBase, IPhoneMessage
	{
		public PhoneMessage()
		{}

		/// <summary>
		/// 复制一个数据访问对象
		/// </summary>
		public IDALBase Copy()
		{
			// The new accessor takes nothing from this instance; because the class has no fields,
			// a fresh one is equivalent.
			return new PhoneMessage();
		}

		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(QUADARIO.PHM.Model.PhoneMessage model)
		{
			StringBuilder strSql=new StringBuilder();
			// ID is left out of the column list so the database assigns it.
			strSql.Append("INSERT INTO B_PhoneMessage(");
			strSql.Append("GestID,GestName,MobilePhone,Content,PromptType,RelationID,SendStatus,Birthday,SendTime,ModifiedOn,IsDeleted");
			strSql.Append(") VALUES (");
			strSql.Append("@GestID,@GestName,@MobilePhone,@Content,@PromptType,@RelationID,@SendStatus,@Birthday,@SendTime,@ModifiedOn,@IsDeleted");
			strSql.Append(") "); 
			// The rowid query runs in the same command text right after the insert, so GetSingle's
			// scalar is the new row's ID rather than an affected-row count.
			strSql.Append(";select LAST_INSERT_ROWID()");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@GestID", DbType.Int32),
					new SQLiteParameter("@GestName", DbType.String),
					new SQLiteParameter("@MobilePhone", DbType.String),
					new SQLiteParameter("@Content", DbType.String),
					new SQLiteParameter("@PromptType", DbType.String),
					new SQLiteParameter("@RelationID", DbType.Int32),
					new SQLiteParameter("@SendStatus", DbType.String),
					new SQLiteParameter("@Birthday", DbType.DateTime),
					new SQLiteParameter("@SendTime", DbType.DateTime),
					new SQLiteParameter("@ModifiedOn", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};
			// Each index must match the order of the parameter array above. Every model value goes
			// through IsNull before binding.
			parameters[0].Value = IsNull(model.GestID);
			parameters[1].Value = IsNull(model.GestName);
			parameters[2].Value = IsNull(model.MobilePhone);
			parameters[3].Value = IsNull(model.Content);
			parameters[4].Value = IsNull(model.PromptType);
			parameters[5].Value = IsNull(model.RelationID);
			parameters[6].Value = IsNull(model.SendStatus);
			parameters[7].Value = IsNull(model.Birthday);
			parameters[8].Value = IsNull(model.SendTime);
			parameters[9].Value = IsNull(model.ModifiedOn);
			parameters[10].Value = IsNull(model.IsDeleted);

            object obj = Executor.GetSingle(strSql.ToString(), parameters);
            // A null scalar gives 0, so callers treat 0 as "no ID obtained". Otherwise the rowid
            // is converted, e.g. a returned 57 becomes 57.
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
		}
         /// <summary>
		/// 更新一条数据
		/// </summary>
        public bool Update(QUADARIO.PHM.Model.PhoneMessage model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("UPDATE B_PhoneMessage SET ");
			strSql.Append(" GestID = @GestID,");
			strSql.Append(" GestName = @GestName,");
			strSql.Append(" MobilePhone = @MobilePhone,");
			strSql.Append(" Content = @Content,");
			strSql.Append(" PromptType = @PromptType,");
			strSql.Append(" RelationID = @RelationID,");
			strSql.Append(" SendStatus = @SendStatus,");
			strSql.Append(" Birthday = @Birthday,");
			strSql.Append(" SendTime = @SendTime,");
			strSql.Append(" ModifiedOn = @ModifiedOn,");
			strSql.Append(" IsDeleted = @IsDeleted");
            // Every column except ID is overwritten from the model, so a partially filled model
            // replaces stored values with whatever it holds.
            strSql.Append(" WHERE 1=1 AND ID=@ID COLLATE NOCASE");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32),
					new SQLiteParameter("@GestID", DbType.Int32),
					new SQLiteParameter("@GestName", DbType.String),
					new SQLiteParameter("@MobilePhone", DbType.String),
					new SQLiteParameter("@Content", DbType.String),
					new SQLiteParameter("@PromptType", DbType.String),
					new SQLiteParameter("@RelationID", DbType.Int32),
					new SQLiteParameter("@SendStatus", DbType.String),
					new SQLiteParameter("@Birthday", DbType.DateTime),
					new SQLiteParameter("@SendTime", DbType.DateTime),
					new SQLiteParameter("@ModifiedOn", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};
			// Here parameters[0] is @ID, so every other index is one higher than in Add; keep the
			// array and these assignments aligned.
			parameters[0].Value = IsNull(model.ID);
			parameters[1].Value = IsNull(model.GestID);
			parameters[2].Value = IsNull(model.GestName);
			parameters[3].Value = IsNull(model.MobilePhone);
			parameters[4].Value = IsNull(model.Content);
			parameters[5].Value = IsNull(model.PromptType);
			parameters[6].Value = IsNull(model.RelationID);
			parameters[7].Value = IsNull(model.SendStatus);
			parameters[8].Value = IsNull(model.Birthday);
			parameters[9].Value = IsNull(model.SendTime);
			parameters[10].Value = IsNull(model.ModifiedOn);
			parameters[11].Value = IsNull(model.IsDeleted);

            int rows = Executor.ExecuteSql(strSql.ToString(), parameters);
            // An ID that matches no row changes 0 rows and yields false, not an exception.
            if (rows > 0)
            {
                return true;
            }
            return false;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int ID)
		{
			StringBuilder strSql=new StringBuilder();
			// The row is removed outright; the IsDeleted column is neither checked nor set here.
			strSql.Append("DELETE FROM B_PhoneMessage ");
            strSql.Append(" WHERE ID=@ID");
            SQLiteParameter[] parameters = new SQLiteParameter[]{new SQLiteParameter("@ID",DbType.Int32,4)};
            parameters[0].Value = ID;
			
            int rows=Executor.ExecuteSql(strSql.ToString(),parameters);
            if (rows > 0)
            {
                return true;
            }
            return false;
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string IDlist )
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("DELETE FROM B_PhoneMessage ");
			// IDlist is placed inside the IN list exactly as given, so it must already be
			// comma-separated SQL text, e.g. "3,5,8" gives "WHERE ID in (3,5,8)". The result is
			// true when at least one of those rows was deleted.
			strSql.Append(" WHERE ID in ("+IDlist + ")  ");
            int rows = Executor.ExecuteSql(strSql.ToString());
            if (rows > 0)
            {
                return true;
            }
            return false;
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
        public QUADARIO.PHM.Model.PhoneMessage GetModel(int ID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,GestID,GestName,MobilePhone,Content,PromptType,RelationID,SendStatus,Birthday,SendTime,ModifiedOn,IsDeleted");
			strSql.Append(" from B_PhoneMessage ");
            strSql.Append(" where ID=@ID");
			SQLiteParameter[] parameters = { new SQLiteParameter("@ID", DbType.Int32, 4) };
			parameters[0].Value = ID;
			
            // Only the first row of the first table is mapped. When nothing matches, the result is
            // null rather than an empty model.
            DataSet ds = Executor.Query(strSql.ToString(), parameters);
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
		public QUADARIO.PHM.Model.PhoneMessage DataRowToModel(DataRow row)
		{
			// The model is created before the null check, so a null row yields a default model
			// instead of null.
			QUADARIO.PHM.Model.PhoneMessage model=new QUADARIO.PHM.Model.PhoneMessage();
			if (row != null)
			{
				// A column is copied only when it is not null, not DBNull and its text is
				// non-empty; otherwise the model keeps its default. Numbers and dates are parsed
				// from the value's text, e.g. a GestID of 42 becomes "42" and then 42.
				// DateTime.Parse follows the current culture.
				if(row["ID"]!=null && row["ID"]!=DBNull.Value && row["ID"].ToString()!="")
				{
					model.ID=int.Parse(row["ID"].ToString());
				}
				if(row["GestID"]!=null && row["GestID"]!=DBNull.Value && row["GestID"].ToString()!="")
				{
					model.GestID=int.Parse(row["GestID"].ToString());
				}
				if(row["GestName"]!=null && row["GestName"]!=DBNull.Value && row["GestName"].ToString()!="")
				{
					model.GestName=row["GestName"].ToString();
				}
				if(row["MobilePhone"]!=null && row["MobilePhone"]!=DBNull.Value && row["MobilePhone"].ToString()!="")
				{
					model.MobilePhone=row["MobilePhone"].ToString();
				}
				if(row["Content"]!=null && row["Content"]!=DBNull.Value && row["Content"].ToString()!="")
				{
					model.Content=row["Content"].ToString();
				}
				if(row["PromptType"]!=null && row["PromptType"]!=DBNull.Value && row["PromptType"].ToString()!="")
				{
					model.PromptType=row["PromptType"].ToString();
				}
				if(row["RelationID"]!=null && row["RelationID"]!=DBNull.Value && row["RelationID"].ToString()!="")
				{
					model.RelationID=int.Parse(row["RelationID"].ToString());
				}
				if(row["SendStatus"]!=null && row["SendStatus"]!=DBNull.Value && row["SendStatus"].ToString()!="")
				{
					model.SendStatus=row["SendStatus"].ToString();
				}
				if(row["Birthday"]!=null && row["Birthday"]!=DBNull.Value && row["Birthday"].ToString()!="")
				{
					model.Birthday=DateTime.Parse(row["Birthday"].ToString());
				}
				if(row["SendTime"]!=null && row["SendTime"]!=DBNull.Value && row["SendTime"].ToString()!="")
				{
					model.SendTime=DateTime.Parse(row["SendTime"].ToString());
				}
				if(row["ModifiedOn"]!=null && row["ModifiedOn"]!=DBNull.Value && row["ModifiedOn"].ToString()!="")
				{
					model.ModifiedOn=DateTime.Parse(row["ModifiedOn"].ToString());
				}
				if(row["IsDeleted"]!=null && row["IsDeleted"]!=DBNull.Value && row["IsDeleted"].ToString()!="")
				{
					model.IsDeleted=int.Parse(row["IsDeleted"].ToString());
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
			strSql.Append("SELECT * FROM B_PhoneMessage ");
			// A null or empty strWhere lists every row. Otherwise the condition is first passed
			// through FormatExpression and then placed after WHERE.
			if(!string.IsNullOrEmpty(strWhere))
			{
                strWhere = strWhere.FormatExpression();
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
			strSql.Append(" FROM B_PhoneMessage ");
			if(!string.IsNullOrEmpty(strWhere))
			{
				// Unlike the other list and count methods, strWhere is appended as given, without
				// FormatExpression, and is followed by COLLATE NOCASE.
				strSql.AppendFormat(" WHERE {0} COLLATE NOCASE",strWhere);
			}
			// ORDER BY is always appended, so filedOrder has to be a non-empty ordering
			// expression.
			strSql.Append(" ORDER BY " + filedOrder);
			// A Top of 0 or less adds no LIMIT and returns all matching rows; Top=10 appends "
			// LIMIT 10".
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
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT * FROM ( ");
			strSql.Append(" SELECT ROW_NUMBER() OVER (");
			// A whitespace-only orderby counts as empty and falls back to newest ID first. A given
			// orderby is prefixed with "T.", so "SendTime desc" becomes "order by T.SendTime
			// desc".
			if (!string.IsNullOrEmpty(orderby.Trim()))
			{
                strSql.Append("order by T." + orderby);
			}
			else
			{
				strSql.Append("order by T.ID desc");
			}
			// ROW_NUMBER numbers the filtered rows from 1 in the chosen order, and the outer query
			// keeps the numbered window.
			strSql.Append(")AS Row, T.*  from B_PhoneMessage T ");
			if (!string.IsNullOrEmpty(strWhere))
			{
                strWhere = strWhere.FormatExpression();
				strSql.AppendFormat(" WHERE {0}",strWhere);
			}
			strSql.Append(" ) TT");
			// The bounds are inclusive row numbers, e.g. startIndex 11 and endIndex 20 return the
			// second page of ten rows.
			strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
			return Executor.Query(strSql.ToString());
		}

		/// <summary>
		/// 获取记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT COUNT(1) FROM B_PhoneMessage ");
			if(!string.IsNullOrEmpty(strWhere))
			{
                // The condition gets the same FormatExpression treatment as in the single-argument
                // GetList, so a condition counted here selects the same rows that GetList would
                // return.
                strWhere = strWhere.FormatExpression();
				strSql.AppendFormat(" WHERE {0}", strWhere);
			}
			object obj = Executor.GetSingle(strSql.ToString());
			// A null scalar is reported as 0. Otherwise COUNT's value is converted to int.
			if (obj == null)
			{
				return 0;
			}
			else
			{
				return Convert.ToInt32(obj);
			}
		}
        /// <summary>
        /// 客户生日祝福短信——根据客户ID和日期统计记录数
        /// </summary>
        /// <param name="gestID"></param>
        /// <param name="birthday"></param>
        /// <returns></returns>
        public int GetRecordBirthdayCount(int gestID, DateTime birthday)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" Select Count(1) From B_PhoneMessage ");
            // gestID and the date are written into the SQL text. Date() on both sides compares
            // calendar days only, so any time of day stored in Birthday is ignored. The
            // "yyyy-MM-dd" format gives the day string that Date() reads. Rows are counted
            // whatever their IsDeleted value.
            strSql.Append("Where GestID=" + gestID + " And Date(Birthday)=Date('" + birthday.ToString("yyyy-MM-dd") + "') ");
            object obj = Executor.GetSingle(strSql.ToString());
            
            if (obj == null)
            {
                return 0;
            }
            else
            {
                // A result above 0 means at least one row exists for that guest on that day.
                return Convert.ToInt32(obj);
            }


        }

        /// <summary>
        /// 判断宠物生日祝福纪录是否存在——根据日期和宠物ID
        /// </summary>
        /// <param name="petId"></param>
        /// <param name="birthday"></param>
        /// <returns></returns>
        public int GetPetRecordBirthdayCount(string petId, DateTime birthday)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" Select Count(1) From B_PhoneMessage ");
            // Only the date is inlined. The RelationID value is bound as a parameter, and Date()
            // again reduces both sides to the calendar day.
            strSql.Append("Where RelationID=@RelationID And Date(Birthday)=Date('" + birthday.ToString("yyyy-MM-dd") + "') ");
            // petId is bound as a string, whereas Add binds RelationID as Int32.
            SQLiteParameter[] parameters = { new SQLiteParameter("@RelationID", DbType.String) };
            parameters[0].Value = IsNull(petId);
            object obj = Executor.GetSingle(strSql.ToString(), parameters);
            // Like the guest version, a null scalar gives 0 and any other value is the row count.
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }



		#endregion  BasicMethod
  
  
	}
}
