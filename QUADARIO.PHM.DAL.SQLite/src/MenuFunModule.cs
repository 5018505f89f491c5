/*
 * Maps rows of the M_MenuFunModule table to and from the MenuFunModule model, using SQLite through
 * the inherited Executor and, in two methods, DbHelperSQLite directly. Writes take a model and
 * bind its fields to named parameters in one fixed column order, each value passed through
 * DALBase.IsNull. Reads either return a DataSet or turn one row into a model with DataRowToModel,
 * which GetModel calls. The list, page and count queries splice caller-supplied WHERE and ORDER BY
 * text into the SQL rather than binding it. The class holds no fields, so calls can come in any
 * order.
 */
using System;
using System.Data;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Data.SQLite;
using QUADARIO.PHM.Common;
using QUADARIO.PHM.DBUtility;
using QUADARIO.PHM.Client.IDAL;

namespace QUADARIO.PHM.DAL.SQLite
{
	/// <summary>
	/// 数据访问类:MenuFunModule
	/// </summary>
    public class MenuFunModule : DALBase, IMenuFunModule, IDALBase
	{
		public MenuFunModule()
		{}
		#region  BasicMethod
        /// <summary>
        /// Returns a fresh instance; since the class keeps no state, nothing has to be carried over
        /// from this one.
        /// </summary>
        public IDALBase Copy()
        {
            return new MenuFunModule();
        }
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(QUADARIO.PHM.Model.MenuFunModule model)
		{
			// The trailing SELECT LAST_INSERT_ROWID() runs in the same command text, so the single
			// value read back is the rowid SQLite gave the row just inserted. ID is not in the
			// column list, so it is never set from the model.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("INSERT INTO M_MenuFunModule(");
			strSql.Append("MFMCode,MFMName,ParentCode,MFMLocation,MFMLevel,MFMType,MFMDesc,MFMStatus,IsModalWindow,Sort,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
			strSql.Append(") VALUES (");
			strSql.Append("@MFMCode,@MFMName,@ParentCode,@MFMLocation,@MFMLevel,@MFMType,@MFMDesc,@MFMStatus,@IsModalWindow,@Sort,@CreatedBy,@CreatedOn,@ModifiedBy,@ModifiedOn,@IsDeleted");
			strSql.Append(") ");
			strSql.Append(";select LAST_INSERT_ROWID()");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@MFMCode", DbType.String),
					new SQLiteParameter("@MFMName", DbType.String),
					new SQLiteParameter("@ParentCode", DbType.String),
					new SQLiteParameter("@MFMLocation", DbType.String),
					new SQLiteParameter("@MFMLevel", DbType.Int32),
					new SQLiteParameter("@MFMType", DbType.Int16),
					new SQLiteParameter("@MFMDesc", DbType.String),
					new SQLiteParameter("@MFMStatus", DbType.Int16),
					new SQLiteParameter("@IsModalWindow", DbType.Boolean),
					new SQLiteParameter("@Sort", DbType.Int32),
					new SQLiteParameter("@CreatedBy", DbType.String),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@ModifiedBy", DbType.String),
					new SQLiteParameter("@ModifiedOn", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};
			// Array indexes must follow the declaration order above; if a parameter is added or
			// moved, every index below has to shift with it.
			parameters[0].Value = DALBase.IsNull(model.MFMCode);
			parameters[1].Value = DALBase.IsNull(model.MFMName);
			parameters[2].Value = DALBase.IsNull(model.ParentCode);
			parameters[3].Value = DALBase.IsNull(model.MFMLocation);
			parameters[4].Value = DALBase.IsNull(model.MFMLevel);
			parameters[5].Value = DALBase.IsNull(model.MFMType);
			parameters[6].Value = DALBase.IsNull(model.MFMDesc);
			parameters[7].Value = DALBase.IsNull(model.MFMStatus);
			parameters[8].Value = DALBase.IsNull(model.IsModalWindow);
			parameters[9].Value = DALBase.IsNull(model.Sort);
			parameters[10].Value = DALBase.IsNull(model.CreatedBy);
			parameters[11].Value = DALBase.IsNull(model.CreatedOn);
			parameters[12].Value = DALBase.IsNull(model.ModifiedBy);
			parameters[13].Value = DALBase.IsNull(model.ModifiedOn);
			parameters[14].Value = DALBase.IsNull(model.IsDeleted);

			object obj = Executor.GetSingle(strSql.ToString(),parameters);
			// A null result is reported as 0 rather than thrown, so callers should treat 0 as "no
			// id obtained".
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
		public bool Update(QUADARIO.PHM.Model.MenuFunModule model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("UPDATE M_MenuFunModule SET ");
			strSql.Append(" MFMCode = @MFMCode,");
			strSql.Append(" MFMName = @MFMName,");
			strSql.Append(" ParentCode = @ParentCode,");
			strSql.Append(" MFMLocation = @MFMLocation,");
			strSql.Append(" MFMLevel = @MFMLevel,");
			strSql.Append(" MFMType = @MFMType,");
			strSql.Append(" MFMDesc = @MFMDesc,");
			strSql.Append(" MFMStatus = @MFMStatus,");
			strSql.Append(" IsModalWindow = @IsModalWindow,");
			strSql.Append(" Sort = @Sort,");
			strSql.Append(" CreatedBy = @CreatedBy,");
			strSql.Append(" CreatedOn = @CreatedOn,");
			strSql.Append(" ModifiedBy = @ModifiedBy,");
			strSql.Append(" ModifiedOn = @ModifiedOn,");
			strSql.Append(" IsDeleted = @IsDeleted");
			// The row is found by MFMCode, compared case-insensitively, and that same parameter
			// also feeds the SET list. The code can therefore never move a row to a different
			// code; at most its letter case changes, for example "abc" stored and "ABC" passed
			// rewrites it as "ABC". WHERE 1=1 is a neutral prefix.
			strSql.Append(" WHERE 1=1 AND MFMCode=@MFMCode COLLATE NOCASE");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@MFMCode", DbType.String),
					new SQLiteParameter("@MFMName", DbType.String),
					new SQLiteParameter("@ParentCode", DbType.String),
					new SQLiteParameter("@MFMLocation", DbType.String),
					new SQLiteParameter("@MFMLevel", DbType.Int32),
					new SQLiteParameter("@MFMType", DbType.Int16),
					new SQLiteParameter("@MFMDesc", DbType.String),
					new SQLiteParameter("@MFMStatus", DbType.Int16),
					new SQLiteParameter("@IsModalWindow", DbType.Boolean),
					new SQLiteParameter("@Sort", DbType.Int32),
					new SQLiteParameter("@CreatedBy", DbType.String),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@ModifiedBy", DbType.String),
					new SQLiteParameter("@ModifiedOn", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};
			parameters[0].Value = DALBase.IsNull(model.MFMCode);
			parameters[1].Value = DALBase.IsNull(model.MFMName);
			parameters[2].Value = DALBase.IsNull(model.ParentCode);
			parameters[3].Value = DALBase.IsNull(model.MFMLocation);
			parameters[4].Value = DALBase.IsNull(model.MFMLevel);
			parameters[5].Value = DALBase.IsNull(model.MFMType);
			parameters[6].Value = DALBase.IsNull(model.MFMDesc);
			parameters[7].Value = DALBase.IsNull(model.MFMStatus);
			parameters[8].Value = DALBase.IsNull(model.IsModalWindow);
			parameters[9].Value = DALBase.IsNull(model.Sort);
			parameters[10].Value = DALBase.IsNull(model.CreatedBy);
			parameters[11].Value = DALBase.IsNull(model.CreatedOn);
			parameters[12].Value = DALBase.IsNull(model.ModifiedBy);
			parameters[13].Value = DALBase.IsNull(model.ModifiedOn);
			parameters[14].Value = DALBase.IsNull(model.IsDeleted);

			int rows = Executor.ExecuteSql(strSql.ToString(),parameters);
			// True when at least one row matched; because the match ignores case, more than one
			// row can be updated if stored codes differ only in case.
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
			strSql.Append("DELETE FROM M_MenuFunModule ");
			// Unlike Update, deletion is keyed on the numeric ID column, not on MFMCode.
			strSql.Append(" WHERE ID=@ID");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
			parameters[0].Value = ID;

			int rows=Executor.ExecuteSql(strSql.ToString(),parameters);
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
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string IDlist )
		{
			List<SQLiteParameter> parameters = new List<SQLiteParameter>();
			StringBuilder names = new StringBuilder();
			// Builds one numbered parameter per id. For "3, 7,,9" the blank entry is skipped and
			// the result is IN (@ID0,@ID1,@ID2) bound to 3, 7 and 9. A null list is treated as
			// empty.
			foreach (string id in (IDlist ?? "").Split(','))
			{
				string value = id.Trim();
				if (value.Length == 0)
				{
					continue;
				}
				// Naming by parameters.Count keeps names dense and unique even when blank entries
				// are skipped.
				string name = "@ID" + parameters.Count;
				if (names.Length > 0)
				{
					names.Append(",");
				}
				names.Append(name);
				SQLiteParameter parameter = new SQLiteParameter(name, DbType.Int32);
				// A non-numeric entry throws FormatException and a value outside Int32 throws
				// OverflowException, both before any SQL runs.
				parameter.Value = int.Parse(value);
				parameters.Add(parameter);
			}
			// With no usable ids the method returns false without touching the database, so an
			// empty IN () list is never sent.
			if (parameters.Count == 0)
			{
				return false;
			}
			StringBuilder strSql=new StringBuilder();
			strSql.Append("DELETE FROM M_MenuFunModule ");
			strSql.Append(" WHERE ID in (" + names.ToString() + ")  ");
			int rows=Executor.ExecuteSql(strSql.ToString(),parameters.ToArray());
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
		public QUADARIO.PHM.Model.MenuFunModule GetModel(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// ID is not selected, and DataRowToModel does not read it either, so the returned
			// model never carries its ID.
			strSql.Append("select MFMCode,MFMName,ParentCode,MFMLocation,MFMLevel,MFMType,MFMDesc,MFMStatus,IsModalWindow,Sort,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
			strSql.Append(" from M_MenuFunModule ");
			strSql.Append(" where ID=@ID");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
			parameters[0].Value = ID;

			DataSet ds = Executor.Query(strSql.ToString(),parameters);
			// Returns null when no row has that ID; when several match, only the first row of the
			// result is used.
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
		public QUADARIO.PHM.Model.MenuFunModule DataRowToModel(DataRow row)
		{
			QUADARIO.PHM.Model.MenuFunModule model=new QUADARIO.PHM.Model.MenuFunModule();
			// A null row yields a model with every property left at its default rather than an
			// exception.
			if (row != null)
			{
				// Each column follows the same rule: null, DBNull or an empty string leaves the
				// property at its default. Indexing a column the row lacks throws, so the row must
				// contain every column named here.
				if(row["MFMCode"]!=null && row["MFMCode"]!=DBNull.Value && row["MFMCode"].ToString()!="")
				{
					model.MFMCode=row["MFMCode"].ToString();
				}
				if(row["MFMName"]!=null && row["MFMName"]!=DBNull.Value && row["MFMName"].ToString()!="")
				{
					model.MFMName=row["MFMName"].ToString();
				}
				if(row["ParentCode"]!=null && row["ParentCode"]!=DBNull.Value && row["ParentCode"].ToString()!="")
				{
					model.ParentCode=row["ParentCode"].ToString();
				}
				if(row["MFMLocation"]!=null && row["MFMLocation"]!=DBNull.Value && row["MFMLocation"].ToString()!="")
				{
					model.MFMLocation=row["MFMLocation"].ToString();
				}
				if(row["MFMLevel"]!=null && row["MFMLevel"]!=DBNull.Value && row["MFMLevel"].ToString()!="")
				{
					// Numbers go through ToString and Parse, so a stored value such as "2.5"
					// throws FormatException instead of being truncated.
					model.MFMLevel=int.Parse(row["MFMLevel"].ToString());
				}
				if(row["MFMType"]!=null && row["MFMType"]!=DBNull.Value && row["MFMType"].ToString()!="")
				{
					model.MFMType=short.Parse(row["MFMType"].ToString());
				}
				if(row["MFMDesc"]!=null && row["MFMDesc"]!=DBNull.Value && row["MFMDesc"].ToString()!="")
				{
					model.MFMDesc=row["MFMDesc"].ToString();
				}
				if(row["MFMStatus"]!=null && row["MFMStatus"]!=DBNull.Value && row["MFMStatus"].ToString()!="")
				{
					model.MFMStatus=short.Parse(row["MFMStatus"].ToString());
				}
				if(row["IsModalWindow"]!=null && row["IsModalWindow"]!=DBNull.Value && row["IsModalWindow"].ToString()!="")
				{
                    // Accepts "1" or any casing of "true" as true; every other non-empty value,
                    // such as "0" or "yes", becomes false.
                    if ((row["IsModalWindow"].ToString() == "1") || row["IsModalWindow"].ToString().ToLower() == "true")
					{
                        model.IsModalWindow = true;
					}
					else
					{
                        model.IsModalWindow = false;
					}
				}
				if(row["Sort"]!=null && row["Sort"]!=DBNull.Value && row["Sort"].ToString()!="")
				{
					model.Sort=int.Parse(row["Sort"].ToString());
				}
				if(row["CreatedBy"]!=null && row["CreatedBy"]!=DBNull.Value && row["CreatedBy"].ToString()!="")
				{
                    model.CreatedBy = row["CreatedBy"].ToString();
				}
				if(row["CreatedOn"]!=null && row["CreatedOn"]!=DBNull.Value && row["CreatedOn"].ToString()!="")
				{
					// DateTime.Parse uses the current culture, so the stored text must be in a
					// form that culture reads.
					model.CreatedOn=DateTime.Parse(row["CreatedOn"].ToString());
				}
                if (row["ModifiedBy"] != null && row["ModifiedBy"] != DBNull.Value && row["ModifiedBy"].ToString() != "")
				{
					model.ModifiedBy=row["ModifiedBy"].ToString();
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
			strSql.Append("SELECT * FROM M_MenuFunModule ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                // The condition goes through FormatExpression before it follows WHERE.
                strWhere = strWhere.FormatExpression();
                strSql.AppendFormat(" WHERE {0}", strWhere);
            }
			return Executor.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得前几行数据
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT ");
            strSql.Append(" * ");
            strSql.Append(" FROM M_MenuFunModule ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                // The condition is appended as given, not through FormatExpression. COLLATE NOCASE
                // attaches to the last operand, so only the final comparison ignores case.
                strSql.AppendFormat(" WHERE {0} COLLATE NOCASE", strWhere);
            }
            // ORDER BY is always written, so filedOrder must be a non-empty ordering expression or
            // the statement will not parse.
            strSql.Append(" ORDER BY " + filedOrder);
            // Top of 0 or below leaves out LIMIT and returns every matching row; Top = 10 appends
            // " LIMIT 10".
            if (Top > 0)
            {
                strSql.Append(" LIMIT " + Top.ToString());
            }
            return Executor.Query(strSql.ToString());
        }


        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby must not be null, since Trim is called on it first; an empty or blank value
            // falls back to T.ID desc. The text is prefixed with "T.", so only its first column is
            // qualified.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.ID desc");
            }
            strSql.Append(")AS Row, T.*  from M_MenuFunModule T ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = strWhere.FormatExpression();
                strSql.AppendFormat(" WHERE {0}", strWhere);
            }
            strSql.Append(" ) TT");
            // ROW_NUMBER starts at 1 and BETWEEN is inclusive at both ends: startIndex 11 and
            // endIndex 20 give rows 11 to 20, ten rows. The outer query has no ORDER BY of its
            // own.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return Executor.Query(strSql.ToString());
        }

		/// <summary>
		/// 得到记录数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT COUNT(1) FROM M_MenuFunModule ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = strWhere.FormatExpression();
                strSql.AppendFormat(" WHERE {0}", strWhere);
            }
			// A null scalar is reported as a count of 0.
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

        public DataSet GetListByMFMStatus(string mFMStatus)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select MFMCode,MFMName,ParentCode,MFMLocation,MFMLevel,MFMType,MFMDesc,MFMStatus,IsModalWindow,Sort,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted ");
            // Only rows with IsDeleted equal to '0' are listed, ordered by the Sort column.
            strSql.Append(" FROM M_MenuFunModule Where IsDeleted = '0' and  MFMStatus=@MFMStatus ORDER BY SORT ");
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@MFMStatus", DbType.String)};
            // The status is bound as a string parameter, so callers pass it as text.
            parameters[0].Value = DALBase.IsNull(mFMStatus);
            // Runs through DbHelperSQLite rather than the inherited Executor used by the other
            // queries.
            return DbHelperSQLite.Query(strSql.ToString(), parameters);
        }
        #endregion  BasicMethod

        /// <summary>
        /// Sets MFMStatus to 1 and stamps ModifiedOn with local time for each code passed, one
        /// UPDATE statement per code.
        /// </summary>
        public void UpdateMenuFunModule(params String [] mFMCodes)
        {
            ArrayList pList = new ArrayList();
            foreach (String item in mFMCodes)
            {               
                // A single quote is doubled so it stays inside the literal: A'B becomes 'A''B'. A
                // null code is written as an empty string and so matches only an empty MFMCode.
                // Unlike Update, this comparison does not use NOCASE.
                pList.Add("update M_MenuFunModule set MFMStatus = 1,ModifiedOn=datetime('now','localtime')  where MFMCode = '" + (item ?? "").Replace("'", "''") + "';");
        
            }   
            // All statements go to ExecuteSqlTran together as one batch; with no codes passed, an
            // empty list is handed over.
            DbHelperSQLite.ExecuteSqlTran(pList);
        }
	}
}
