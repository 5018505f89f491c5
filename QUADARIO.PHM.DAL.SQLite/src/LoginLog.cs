/*
 * Stores and reads login-attempt records in the SQLite table M_LoginLog. Each row holds the
 * account, CPU token, dealer org ID, host IP, success flag, app type, browser, login time,
 * creation time and a deleted flag. Single-row insert, update, delete and fetch bind their values
 * through SQLiteParameter arrays and run on the inherited Executor. The list, paging and count
 * queries instead place caller-supplied WHERE and ORDER BY text directly into the SQL, after
 * passing the filter through StringExtension.FormatExpression. GetModel hands its first result row
 * to DataRowToModel, which is public so callers can also map rows from the DataSets returned by
 * the list methods.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Data.SQLite;
using QUADARIO.PHM.Client.IDAL;
using QUADARIO.PHM.DBUtility;


using QUADARIO.PHM.Model;
using QUADARIO.PHM.Common;
namespace QUADARIO.PHM.DAL.SQLite
{
    public class LoginLog : DALBase, ILoginLog
    {
        public LoginLog()
		{}
        /// <summary>
        /// Returns a new instance rather than this one; the class declares no fields, so the copy
        /// behaves identically.
        /// </summary>
        public IDALBase Copy()
        {
            return new LoginLog();
        }
        #region IDAL成员

        /// <summary>
        /// Inserts one log row and returns its new ID. ID is left out of the column list so SQLite
        /// assigns it, and the trailing select of last_insert_rowid() in the same command text is
        /// what produces the returned value.
        /// </summary>
        public int Add(QUADARIO.PHM.Model.LoginLog model)
        {
             StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO M_LoginLog(");
            strSql.Append("UserAccount,CPUToken,DealerOrgID,HostIP,IsSucceed,AppType,Browser,LoginTime,CreateOn,IsDeleted");
            strSql.Append(") VALUES (");
            strSql.Append("@UserAccount,@CPUToken,@DealerOrgID,@HostIP,@IsSucceed,@AppType,@Browser,@LoginTime,@CreateOn,@IsDeleted");
            strSql.Append(") ");
            strSql.Append(";select last_insert_rowid()");
            // Values are assigned by array index below, so the order of this array must stay
            // aligned with the index-based assignments that follow.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@UserAccount", DbType.String),
					new SQLiteParameter("@CPUToken", DbType.String),
					new SQLiteParameter("@DealerOrgID", DbType.Int32),
					new SQLiteParameter("@HostIP", DbType.String),
					new SQLiteParameter("@IsSucceed", DbType.Boolean),
					new SQLiteParameter("@AppType", DbType.Int16),
					new SQLiteParameter("@Browser", DbType.String),
					new SQLiteParameter("@LoginTime", DbType.DateTime),
					new SQLiteParameter("@CreateOn", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};
			parameters[0].Value = DALBase.IsNull(model.UserAccount);
			parameters[1].Value = DALBase.IsNull(model.CPUToken);
			parameters[2].Value = DALBase.IsNull(model.DealerOrgID);
			parameters[3].Value = DALBase.IsNull(model.HostIP);
			parameters[4].Value = DALBase.IsNull(model.IsSucceed);
            parameters[5].Value = DALBase.IsNull(model.AppType);
			parameters[6].Value = DALBase.IsNull(model.Browser);
			parameters[7].Value = DALBase.IsNull(model.LoginTime);
			parameters[8].Value = DALBase.IsNull(model.CreateOn);
			parameters[9].Value = DALBase.IsNull(model.IsDeleted);

			object obj = Executor.GetSingle(strSql.ToString(),parameters);
			
			// A null scalar is reported as 0; SQLite rowids assigned automatically start at 1, so
			// 0 cannot be a real new ID.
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
        /// Rewrites every column of the row matching model.ID with the model's current values, so
        /// any property left unset on the model replaces what was stored. Returns true when at
        /// least one row was affected.
        /// </summary>
        public bool Update(QUADARIO.PHM.Model.LoginLog model)
        {
             StringBuilder strSql = new StringBuilder();
			strSql.Append("UPDATE M_LoginLog SET ");
			strSql.Append(" UserAccount = @UserAccount,");
			strSql.Append(" CPUToken = @CPUToken,");
			strSql.Append(" DealerOrgID = @DealerOrgID,");
			strSql.Append(" HostIP = @HostIP,");
			strSql.Append(" IsSucceed = @IsSucceed,");
			strSql.Append(" AppType = @AppType,");
			strSql.Append(" Browser = @Browser,");
			strSql.Append(" LoginTime = @LoginTime,");
			strSql.Append(" CreateOn = @CreateOn,");
			strSql.Append(" IsDeleted = @IsDeleted");
			strSql.Append(" WHERE 1=1 AND ID=@ID COLLATE NOCASE");
			// Unlike Add, @ID comes first here, so every other field sits one index higher than in
			// Add.
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32),
					new SQLiteParameter("@UserAccount", DbType.String),
					new SQLiteParameter("@CPUToken", DbType.String),
					new SQLiteParameter("@DealerOrgID", DbType.Int32),
					new SQLiteParameter("@HostIP", DbType.String),
					new SQLiteParameter("@IsSucceed", DbType.Boolean),
					new SQLiteParameter("@AppType", DbType.Int16),
					new SQLiteParameter("@Browser", DbType.String),
					new SQLiteParameter("@LoginTime", DbType.DateTime),
					new SQLiteParameter("@CreateOn", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};
			parameters[0].Value = DALBase.IsNull(model.ID);
			parameters[1].Value = DALBase.IsNull(model.UserAccount);
			parameters[2].Value = DALBase.IsNull(model.CPUToken);
			parameters[3].Value = DALBase.IsNull(model.DealerOrgID);
			parameters[4].Value = DALBase.IsNull(model.HostIP);
			parameters[5].Value = DALBase.IsNull(model.IsSucceed);
			parameters[6].Value = DALBase.IsNull(model.AppType);
			parameters[7].Value = DALBase.IsNull(model.Browser);
			parameters[8].Value = DALBase.IsNull(model.LoginTime);
			parameters[9].Value = DALBase.IsNull(model.CreateOn);
			parameters[10].Value = DALBase.IsNull(model.IsDeleted);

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
        /// Physically removes the row instead of setting IsDeleted; returns false when no row has
        /// that ID.
        /// </summary>
        public  bool Delete(int ID)
        {
           StringBuilder strSql = new StringBuilder();
			strSql.Append("DELETE FROM M_LoginLog ");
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
        /// Accepts a comma-separated ID string and keeps only the pieces that parse as integers
        /// after trimming spaces and single quotes. For example, "3, '7',x,12" becomes "3,7,12" and
        /// "x" is dropped. A null or all-invalid list returns false without running any SQL.
        /// </summary>
        public  bool DeleteList(string IDlist )
        {
            List<string> ids = new List<string>();
            foreach (string part in (IDlist ?? "").Split(','))
            {
                int id;
                if (int.TryParse(part.Trim().Trim('\''), out id))
                {
                    // Each piece is re-rendered from the parsed int, so only integer text reaches
                    // the IN clause built below.
                    ids.Add(id.ToString());
                }
            }
            if (ids.Count == 0)
            {
                return false;
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append("DELETE FROM M_LoginLog ");
            strSql.Append(" WHERE ID in ("+string.Join(",", ids.ToArray()) + ")  ");
            int rows = Executor.ExecuteSql(strSql.ToString());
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
        public QUADARIO.PHM.Model.LoginLog GetModel(int ID)
        {
            
            StringBuilder strSql = new StringBuilder();
			strSql.Append("select ID,UserAccount,CPUToken,DealerOrgID,HostIP,IsSucceed,AppType,Browser,LoginTime,CreateOn,IsDeleted");
			strSql.Append(" from M_LoginLog ");
			strSql.Append(" where ID=@ID");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
			parameters[0].Value = ID;

			DataSet ds=Executor.Query(strSql.ToString(),parameters);
			// Only the first matching row is mapped; null means no row has this ID.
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
        public QUADARIO.PHM.Model.LoginLog DataRowToModel(DataRow row)
        {
            QUADARIO.PHM.Model.LoginLog model = new QUADARIO.PHM.Model.LoginLog();
            if (row != null)
            {
                if(row["ID"] != DBNull.Value && row["ID"] != null && row["ID"].ToString() != "")
                {
                    // Numeric columns are parsed from their string form, so non-numeric text in
                    // the column throws a FormatException here and in the int and short parses
                    // below.
                    model.ID=int.Parse(row["ID"].ToString());
                }
                if(row["UserAccount"] != DBNull.Value && row["UserAccount"] != null && row["UserAccount"].ToString() != "")
                {
                    model.UserAccount=row["UserAccount"].ToString();
                }
                if(row["CPUToken"] != DBNull.Value && row["CPUToken"] != null && row["CPUToken"].ToString() != "")
                {
                    model.CPUToken=row["CPUToken"].ToString();
                }
                if(row["DealerOrgID"] != DBNull.Value && row["DealerOrgID"] != null && row["DealerOrgID"].ToString() != "")
                {
                    model.DealerOrgID=int.Parse(row["DealerOrgID"].ToString());
                }
                if(row["HostIP"] != DBNull.Value && row["HostIP"] != null && row["HostIP"].ToString() != "")
                {
                    model.HostIP=row["HostIP"].ToString();
                }
                if(row["IsSucceed"] != DBNull.Value && row["IsSucceed"] != null && row["IsSucceed"].ToString() != "")
                {
                    // Only "1" or "true" in any letter case counts as success; any other non-empty
                    // value, such as "0" or "False", sets false.
                    if((row["IsSucceed"].ToString()=="1")||(row["IsSucceed"].ToString().ToLower()=="true"))
                    {
                        model.IsSucceed= true;
                    }
                    else
                    {
                        model.IsSucceed= false;
                    }
                }
                if(row["AppType"] != DBNull.Value && row["AppType"] != null && row["AppType"].ToString() != "")
                {
                    model.AppType=short.Parse(row["AppType"].ToString());
                }
                if(row["Browser"] != DBNull.Value && row["Browser"] != null && row["Browser"].ToString() != "")
                {
                    model.Browser=row["Browser"].ToString();
                }
                if(row["LoginTime"] != DBNull.Value && row["LoginTime"] != null && row["LoginTime"].ToString() != "")
                {
                    // DateTime.Parse uses the current culture, so stored text must be in a format
                    // that culture accepts.
                    model.LoginTime=DateTime.Parse(row["LoginTime"].ToString());
                }
                if(row["CreateOn"] != DBNull.Value && row["CreateOn"] != null && row["CreateOn"].ToString() != "")
                {
                    model.CreateOn=DateTime.Parse(row["CreateOn"].ToString());
                }
                if(row["IsDeleted"] != DBNull.Value && row["IsDeleted"] != null && row["IsDeleted"].ToString() != "")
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
			strSql.Append("SELECT * FROM M_LoginLog ");
			// A null or empty filter returns every row of the table.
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
			strSql.Append(" FROM M_LoginLog ");
			if(!string.IsNullOrEmpty(strWhere))
			{
                strWhere = StringExtension.FormatExpression(strWhere);
				// COLLATE NOCASE is appended after the whole filter, so it attaches only to the
				// final term of that expression.
				strSql.AppendFormat(" WHERE {0} COLLATE NOCASE",strWhere);
			}
			// filedOrder is appended unconditionally, so callers must always pass a column
			// expression to sort by.
			strSql.Append(" ORDER BY " + filedOrder);
			// Top of zero or less adds no LIMIT and returns all matching rows.
			if(Top>0)
			{
				strSql.Append(" LIMIT "+Top.ToString());
			}
            return Executor.Query(strSql.ToString());

        }

        /// <summary>
        /// 分页
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby is trimmed before the test, so it must not be null; a non-empty value is
            // prefixed with "T." and must therefore start with a column of M_LoginLog.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                // With no ordering given, row numbers run from the newest ID downward.
                strSql.Append("order by T.ID desc");
            }
            strSql.Append(")AS Row, T.*  from M_LoginLog T ");
            // The filter sits inside the subquery, so ROW_NUMBER counts only the filtered rows.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = StringExtension.FormatExpression(strWhere);
				strSql.AppendFormat(" WHERE {0}",strWhere);
            }
            strSql.Append(" ) TT");
            // Both bounds are inclusive and numbering starts at 1. Page 2 with ten rows per page,
            // for example, needs startIndex 11 and endIndex 20.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return Executor.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql=new StringBuilder();
            // Applies the same filter formatting as GetList and GetListByPage, so passing the same
            // strWhere gives the total that matches those queries.
            strSql.Append("SELECT COUNT(1) FROM M_LoginLog ");
			if(!string.IsNullOrEmpty(strWhere))
			{
                strWhere = StringExtension.FormatExpression(strWhere);
                strSql.AppendFormat(" WHERE {0}", strWhere);
			}
			object obj = Executor.GetSingle(strSql.ToString());
			// A null scalar is reported as a count of 0.
			if (obj == null)
			{
				return 0;
			}
			else
			{
				return Convert.ToInt32(obj);
			}
        }
        #endregion
    }
}
