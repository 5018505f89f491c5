/*
 * Reads and writes error-log rows in the SQLite table M_ErrorLog and maps them to and from
 * QUADARIO.PHM.Model.ErrorLog objects. Each method builds its SQL text with a StringBuilder or a
 * literal and hands it, with any SQLiteParameter array, to the Executor inherited from DALBase.
 * Single-row methods bind values through named parameters, while the list, paging and count
 * methods splice caller-supplied filter and order text into the statement. GetModel turns its
 * first result row into a model through DataRowToModel. The class holds no fields, so instances
 * share no state and the methods can be called in any order.
 */
using System;
using System.Data;
using System.Text;
using System.Data.Common;
using System.Data.SQLite;
using QUADARIO.PHM.DBUtility;
using QUADARIO.PHM.Client.IDAL;
using QUADARIO.PHM.Common;

namespace QUADARIO.PHM.DAL.SQLite
{
   /// <summary>
   /// 数据访问类:ErrorLog
   /// </summary>
   public class ErrorLog :DALBase, IErrorLog
    {
        public ErrorLog()
		{}

        /// <summary>
        /// Gives a fresh instance rather than the same one; since the class has no fields, the copy
        /// carries nothing over.
        /// </summary>
        public IDALBase Copy()
        {
            return new ErrorLog();
        }

		#region  BasicMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(QUADARIO.PHM.Model.ErrorLog model)
		{
			StringBuilder strSql=new StringBuilder();
            // The insert and the LAST_INSERT_ROWID query travel as one batch, so the single value
            // read back is the rowid SQLite assigned to this insert; ID is left out of the column
            // list for that reason.
            strSql.Append("INSERT INTO M_ErrorLog(");
			strSql.Append("FunDesc,MFMCode,ObjError,TargetSite,ErrorMsg,StackTrace,HostIP,AppType,DealerOrgID,OperationBy,OperationOn,CreatedOn,IsDeleted");
			strSql.Append(") VALUES (");
			strSql.Append("@FunDesc,@MFMCode,@ObjError,@TargetSite,@ErrorMsg,@StackTrace,@HostIP,@AppType,@DealerOrgID,@OperationBy,@OperationOn,@CreatedOn,@IsDeleted");            
		    strSql.Append(") ");
			strSql.Append(";select LAST_INSERT_ROWID()");
			// The parameters are filled by index below, so this order must stay in step with the
			// assignments from index 0 to 12; adding a column means changing the column list, the
			// value list, this array and the index assignments together.
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@FunDesc", DbType.String),
					new SQLiteParameter("@MFMCode", DbType.String),
					new SQLiteParameter("@ObjError", DbType.String),
					new SQLiteParameter("@TargetSite", DbType.String),
					new SQLiteParameter("@ErrorMsg", DbType.String),
					new SQLiteParameter("@StackTrace", DbType.String),
					new SQLiteParameter("@HostIP", DbType.String),
					new SQLiteParameter("@AppType", DbType.Int16),
					new SQLiteParameter("@DealerOrgID", DbType.Int32),
					new SQLiteParameter("@OperationBy", DbType.String),
					new SQLiteParameter("@OperationOn", DbType.DateTime),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};
			// Every model value is passed through the inherited IsNull before binding.
			parameters[0].Value = IsNull(model.FunDesc);
			parameters[1].Value = IsNull(model.MFMCode);
			parameters[2].Value = IsNull(model.ObjError);
			parameters[3].Value = IsNull(model.TargetSite);
			parameters[4].Value = IsNull(model.ErrorMsg);
			parameters[5].Value = IsNull(model.StackTrace);
			parameters[6].Value = IsNull(model.HostIP);
			parameters[7].Value = IsNull(model.AppType);
			parameters[8].Value = IsNull(model.DealerOrgID);
			parameters[9].Value = IsNull(model.OperationBy);
			parameters[10].Value = IsNull(model.OperationOn);
			parameters[11].Value = IsNull(model.CreatedOn);
			parameters[12].Value = IsNull(model.IsDeleted);

		    // A null result is reported as 0; otherwise the returned value is converted to int, so
		    // a caller can treat 0 as no new ID.
		    object obj = Executor.GetSingle(strSql.ToString(),  parameters);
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
		public bool Update(QUADARIO.PHM.Model.ErrorLog model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("UPDATE M_ErrorLog SET ");
			strSql.Append(" FunDesc = @FunDesc,");
			strSql.Append(" MFMCode = @MFMCode,");
			strSql.Append(" ObjError = @ObjError,");
			strSql.Append(" TargetSite = @TargetSite,");
			strSql.Append(" ErrorMsg = @ErrorMsg,");
			strSql.Append(" StackTrace = @StackTrace,");
			strSql.Append(" HostIP = @HostIP,");
			strSql.Append(" AppType = @AppType,");
			strSql.Append(" DealerOrgID = @DealerOrgID,");
			strSql.Append(" OperationBy = @OperationBy,");
			strSql.Append(" OperationOn = @OperationOn,");
			strSql.Append(" CreatedOn = @CreatedOn,");
			strSql.Append(" IsDeleted = @IsDeleted");
			// Only the row whose ID matches is changed; every other column, CreatedOn included, is
			// overwritten from the model, so the caller must pass a fully populated model.
			strSql.Append(" WHERE 1=1 AND ID=@ID COLLATE NOCASE");
			// Unlike Add, @ID sits at index 0 here, which shifts every other field one place
			// higher than in Add.
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32),
					new SQLiteParameter("@FunDesc", DbType.String),
					new SQLiteParameter("@MFMCode", DbType.String),
					new SQLiteParameter("@ObjError", DbType.String),
					new SQLiteParameter("@TargetSite", DbType.String),
					new SQLiteParameter("@ErrorMsg", DbType.String),
					new SQLiteParameter("@StackTrace", DbType.String),
					new SQLiteParameter("@HostIP", DbType.String),
					new SQLiteParameter("@AppType", DbType.Int16),
					new SQLiteParameter("@DealerOrgID", DbType.Int32),
					new SQLiteParameter("@OperationBy", DbType.String),
					new SQLiteParameter("@OperationOn", DbType.DateTime),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};
			parameters[0].Value = IsNull(model.ID);
			parameters[1].Value = IsNull(model.FunDesc);
			parameters[2].Value = IsNull(model.MFMCode);
			parameters[3].Value = IsNull(model.ObjError);
			parameters[4].Value = IsNull(model.TargetSite);
			parameters[5].Value = IsNull(model.ErrorMsg);
			parameters[6].Value = IsNull(model.StackTrace);
			parameters[7].Value = IsNull(model.HostIP);
			parameters[8].Value = IsNull(model.AppType);
			parameters[9].Value = IsNull(model.DealerOrgID);
			parameters[10].Value = IsNull(model.OperationBy);
			parameters[11].Value = IsNull(model.OperationOn);
			parameters[12].Value = IsNull(model.CreatedOn);
			parameters[13].Value = IsNull(model.IsDeleted);

			// Reports success when at least one row changed; an ID with no matching row gives
			// false rather than an exception.
			int rows=Executor.ExecuteSql(strSql.ToString(),  parameters);
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("DELETE FROM M_ErrorLog ");
			strSql.Append(" WHERE ID=@ID");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
			// The ID is bound as a 4-byte Int32 parameter, and the result is true only when a row
			// with that ID existed and was removed.
			parameters[0].Value = ID;

			int rows=Executor.ExecuteSql(strSql.ToString(),  parameters);
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

        /// <summary>
        /// 批量删除一批数据
        /// </summary>
        public bool DeleteList(string IDlist)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("DELETE FROM M_ErrorLog ");
            // A null list is treated as empty, and empty entries from doubled or trailing commas
            // are dropped.
            string[] ids = (IDlist ?? string.Empty).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            SQLiteParameter[] parameters = new SQLiteParameter[ids.Length];
            string[] names = new string[ids.Length];
            for (int i = 0; i < ids.Length; i++)
            {
                int id;
                // Each entry is trimmed of spaces and then single quotes, so "3, '7',,12" yields
                // the ids 3, 7 and 12; any entry that still fails to parse as an int makes the
                // method return false before anything is deleted.
                if (!int.TryParse(ids[i].Trim().Trim('\''), out id))
                {
                    return false;
                }
                // Each id gets its own numbered parameter, @ID0, @ID1 and so on, so the IN list
                // holds only parameter names and no raw text from the caller.
                names[i] = "@ID" + i;
                parameters[i] = new SQLiteParameter(names[i], DbType.Int32, 4);
                parameters[i].Value = id;
            }
            // For the example above the clause becomes WHERE ID in (@ID0,@ID1,@ID2).
            strSql.Append(" WHERE ID in (" + string.Join(",", names) + ")  ");
            // True means at least one listed row was deleted; ids with no matching row are skipped
            // without error.
            int rows = Executor.ExecuteSql(strSql.ToString(), parameters);
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public QUADARIO.PHM.Model.ErrorLog GetModel(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
            strSql.Append("select ID,FunDesc,MFMCode,ObjError,TargetSite,ErrorMsg,StackTrace,HostIP,AppType,DealerOrgID,OperationBy,OperationOn,CreatedOn,IsDeleted");			
			strSql.Append(" from M_ErrorLog ");
			strSql.Append(" where ID=@ID");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
			parameters[0].Value = ID;


			// Only the first row of the first table is mapped; when no row matches, the caller
			// receives null instead of an empty model.
			DataSet ds=Executor.Query(strSql.ToString(),  parameters);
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
		public QUADARIO.PHM.Model.ErrorLog DataRowToModel(DataRow row)
		{
			// A null row gives back a model left at its defaults, never null.
			QUADARIO.PHM.Model.ErrorLog model=new QUADARIO.PHM.Model.ErrorLog();
			if (row != null)
			{
				// Each column is copied only when its value is neither null, DBNull nor empty
				// text, so such columns keep the model's default value; the row must still contain
				// every column named here, because the DataRow indexer throws on an unknown
				// column.
				if(row["ID"]!=null && row["ID"]!=DBNull.Value && row["ID"].ToString()!="")
				{
					// Numbers and dates are read by formatting the cell with ToString and parsing
					// that text, so the text must parse under the current culture or Parse throws.
					model.ID=int.Parse(row["ID"].ToString());
				}
				if(row["FunDesc"]!=null && row["FunDesc"]!=DBNull.Value && row["FunDesc"].ToString()!="")
				{
					model.FunDesc=row["FunDesc"].ToString();
				}
				if(row["MFMCode"]!=null && row["MFMCode"]!=DBNull.Value && row["MFMCode"].ToString()!="")
				{
					model.MFMCode=row["MFMCode"].ToString();
				}
				if(row["ObjError"]!=null && row["ObjError"]!=DBNull.Value && row["ObjError"].ToString()!="")
				{
					model.ObjError=row["ObjError"].ToString();
				}
				if(row["TargetSite"]!=null && row["TargetSite"]!=DBNull.Value && row["TargetSite"].ToString()!="")
				{
					model.TargetSite=row["TargetSite"].ToString();
				}
				if(row["ErrorMsg"]!=null && row["ErrorMsg"]!=DBNull.Value && row["ErrorMsg"].ToString()!="")
				{
					model.ErrorMsg=row["ErrorMsg"].ToString();
				}
				if(row["StackTrace"]!=null && row["StackTrace"]!=DBNull.Value && row["StackTrace"].ToString()!="")
				{
					model.StackTrace=row["StackTrace"].ToString();
				}
				if(row["HostIP"]!=null && row["HostIP"]!=DBNull.Value && row["HostIP"].ToString()!="")
				{
					model.HostIP=row["HostIP"].ToString();
				}
				if(row["AppType"]!=null && row["AppType"]!=DBNull.Value && row["AppType"].ToString()!="")
				{
					model.AppType=short.Parse(row["AppType"].ToString());
				}
				if(row["DealerOrgID"]!=null && row["DealerOrgID"]!=DBNull.Value && row["DealerOrgID"].ToString()!="")
				{
					model.DealerOrgID=int.Parse(row["DealerOrgID"].ToString());
				}
				if(row["OperationBy"]!=null && row["OperationBy"]!=DBNull.Value && row["OperationBy"].ToString()!="")
				{
					model.OperationBy=row["OperationBy"].ToString();
				}
				if(row["OperationOn"]!=null && row["OperationOn"]!=DBNull.Value && row["OperationOn"].ToString()!="")
				{
					model.OperationOn=DateTime.Parse(row["OperationOn"].ToString());
				}
				if(row["CreatedOn"]!=null && row["CreatedOn"]!=DBNull.Value && row["CreatedOn"].ToString()!="")
				{
					model.CreatedOn=DateTime.Parse(row["CreatedOn"].ToString());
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
			strSql.Append("SELECT * FROM M_ErrorLog ");
			// Null or empty filter text returns every row; otherwise the text goes through
			// StringExtension.FormatExpression and is placed after WHERE as it is.
			if(!string.IsNullOrEmpty(strWhere))
			{
                strWhere = StringExtension.FormatExpression(strWhere);
				strSql.AppendFormat(" WHERE {0}",strWhere);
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
			strSql.Append(" FROM M_ErrorLog ");
			if(!string.IsNullOrEmpty(strWhere))
			{
				// The filter text is inserted unchanged, with COLLATE NOCASE added after it, so it
				// must end in an expression where a collation can follow.
				strSql.AppendFormat(" WHERE {0} COLLATE NOCASE",strWhere);
			}
			// An ORDER BY clause is always written, so filedOrder must hold valid order text such
			// as "ID desc".
			strSql.Append(" ORDER BY " + filedOrder);
			// A positive Top adds a row limit, so Top = 10 gives " LIMIT 10"; 0 or a negative
			// value returns every matching row.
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
			// orderby must not be null, since Trim is called on it first; empty or blank text
			// falls back to newest ID first.
			if (!string.IsNullOrEmpty(orderby.Trim()))
			{
                // The text is prefixed with the table alias, so orderby must start with a column
                // name: "CreatedOn desc" becomes "order by T.CreatedOn desc".
                strSql.Append("order by T." + orderby);
			}
			else
			{
                strSql.Append("order by T.ID desc");
			}
            // ROW_NUMBER numbers the filtered rows from 1 in the chosen order, and that number is
            // exposed as the column Row.
            strSql.Append(")AS Row, T.*  from M_ErrorLog T ");
			if (!string.IsNullOrEmpty(strWhere))
			{
                strWhere = StringExtension.FormatExpression(strWhere);
				strSql.AppendFormat(" WHERE {0}", strWhere);
			}
            strSql.Append(" ) TT");
			// BETWEEN includes both ends, so startIndex 11 and endIndex 20 return rows 11 through
			// 20, ten rows in all.
			strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
			return Executor.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得符合查询条件的记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT COUNT(1) FROM M_ErrorLog ");
			if(!string.IsNullOrEmpty(strWhere))
			{
				strWhere = StringExtension.FormatExpression(strWhere);
				strSql.AppendFormat(" WHERE {0}",strWhere);
			}
			// A null result is reported as 0; otherwise COUNT(1) counts every row passing the
			// filter.
			object obj = Executor.GetSingle(strSql.ToString());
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
        /// 删除数据库中一个月前的日志记录 
        /// </summary>
        public int DeleteDBLog() 
        {
           // The cutoff is text in 'YYYY-MM-DD HH:MM:SS.SSS' form, one month before the current
           // local time; SQLite compares it with CreatedOn, so rows are chosen by time order only
           // where CreatedOn is stored as text in that same form.
           string strSql = "DELETE FROM M_ErrorLog " +
              "WHERE CreatedOn < strftime('%Y-%m-%d %H:%M:%f','now', '-1 month', 'localtime');";

            int rows = Executor.ExecuteSql(strSql);

            // The number of deleted rows is returned as it is, so 0 means nothing was old enough
            // to remove.
            return rows; 
        }

        #endregion  BasicMethod
	}
}
