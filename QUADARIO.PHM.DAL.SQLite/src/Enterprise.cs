/*
 * Maps rows of the SQLite table B_Enterprise to Model.Enterprise objects and back, running SQL
 * text built in StringBuilders through the Executor inherited from DALBase. Add, Update, Delete
 * and DeleteList bind every value as a SQLiteParameter, while GetList, GetListByPage and
 * GetRecordCount place caller-supplied filter and ordering text straight into the statement.
 * GetModel reads one row and hands it to DataRowToModel, which callers can also use on rows from
 * the DataSets the list methods return. The class declares no fields, so nothing carries over
 * between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Text;
using QUADARIO.PHM.Client.IDAL;
using QUADARIO.PHM.Common;
using QUADARIO.PHM.DBUtility;
using QUADARIO.PHM.Model;

namespace QUADARIO.PHM.DAL.SQLite
{
    /// <summary>
    /// Every method works on the single table B_Enterprise and relies on the Executor provided by
    /// DALBase for running commands.
    /// </summary>
    public class Enterprise : DALBase, IEnterprise
    {
        #region  BasicMethod

        /// <summary>
        /// Returns a new Enterprise rather than a copy of this one; since the class holds no fields
        /// of its own, there is nothing else to carry over.
        /// </summary>
        public IDALBase Copy()
        {
            return new Enterprise();
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Model.Enterprise model)
        {
            // ID is absent from the column list, so SQLite assigns it when the row is inserted.
            var strSql = new StringBuilder();
            strSql.Append("INSERT INTO B_Enterprise(");
            strSql.Append("FullName,ShortName,EntNo,ResponseMan,EmailNO,Address,TelPhone,Fax,EMail,AreaCode,SerialNumber,Remark,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
            strSql.Append(") VALUES (");
            strSql.Append("@FullName,@ShortName,@EntNo,@ResponseMan,@EmailNO,@Address,@TelPhone,@Fax,@EMail,@AreaCode,@SerialNumber,@Remark,@CreatedBy,@CreatedOn,@ModifiedBy,@ModifiedOn,@IsDeleted");
            strSql.Append(") ");
            // The appended select runs in the same command as the insert, so the scalar GetSingle
            // returns is the rowid SQLite just assigned, which becomes the new ID.
            strSql.Append(";select LAST_INSERT_ROWID()");
            // Values are bound by position below, so adding or reordering an entry here means
            // shifting every index that follows it.
            var parameters = new[]
					{
						new SQLiteParameter("@FullName", DbType.String),
						new SQLiteParameter("@ShortName", DbType.String),
						new SQLiteParameter("@EntNo", DbType.String),
						new SQLiteParameter("@ResponseMan", DbType.String),
						new SQLiteParameter("@EmailNO", DbType.String),
						new SQLiteParameter("@Address", DbType.String),
						new SQLiteParameter("@TelPhone", DbType.String),
						new SQLiteParameter("@Fax", DbType.String),
						new SQLiteParameter("@EMail", DbType.String),
						new SQLiteParameter("@AreaCode", DbType.String),
						new SQLiteParameter("@SerialNumber", DbType.String),
						new SQLiteParameter("@Remark", DbType.String),
						new SQLiteParameter("@CreatedBy", DbType.String),
						new SQLiteParameter("@CreatedOn", DbType.DateTime),
						new SQLiteParameter("@ModifiedBy", DbType.String),
						new SQLiteParameter("@ModifiedOn", DbType.DateTime),
						new SQLiteParameter("@IsDeleted", DbType.Int32)};
            // Every model value goes through DALBase.IsNull before binding; ID is not bound
            // because the insert names no ID column.
            parameters[0].Value = DALBase.IsNull(model.FullName);
            parameters[1].Value = DALBase.IsNull(model.ShortName);
            parameters[2].Value = DALBase.IsNull(model.EntNo);
            parameters[3].Value = DALBase.IsNull(model.ResponseMan);
            parameters[4].Value = DALBase.IsNull(model.EmailNO);
            parameters[5].Value = DALBase.IsNull(model.Address);
            parameters[6].Value = DALBase.IsNull(model.TelPhone);
            parameters[7].Value = DALBase.IsNull(model.Fax);
            parameters[8].Value = DALBase.IsNull(model.EMail);
            parameters[9].Value = DALBase.IsNull(model.AreaCode);
            parameters[10].Value = DALBase.IsNull(model.SerialNumber);
            parameters[11].Value = DALBase.IsNull(model.Remark);
            parameters[12].Value = DALBase.IsNull(model.CreatedBy);
            parameters[13].Value = DALBase.IsNull(model.CreatedOn);
            parameters[14].Value = DALBase.IsNull(model.ModifiedBy);
            parameters[15].Value = DALBase.IsNull(model.ModifiedOn);
            parameters[16].Value = DALBase.IsNull(model.IsDeleted);

            // A null scalar yields 0, so callers can read 0 as "no ID came back"; otherwise
            // SQLite's 64-bit rowid is narrowed by Convert.ToInt32, which throws OverflowException
            // above Int32.MaxValue.
            object obj = this.Executor.GetSingle(strSql.ToString(), parameters);
            if (obj == null)
            {
                return 0;
            }
            return Convert.ToInt32(obj);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Enterprise model)
        {
            // Every column is rewritten, CreatedBy and CreatedOn included, so the model passed in
            // must already carry those values or they are replaced with whatever it holds.
            var strSql = new StringBuilder();
            strSql.Append("UPDATE B_Enterprise SET ");
            strSql.Append(" FullName = @FullName,");
            strSql.Append(" ShortName = @ShortName,");
            strSql.Append(" EntNo = @EntNo,");
            strSql.Append(" ResponseMan = @ResponseMan,");
            strSql.Append(" EmailNO = @EmailNO,");
            strSql.Append(" Address = @Address,");
            strSql.Append(" TelPhone = @TelPhone,");
            strSql.Append(" Fax = @Fax,");
            strSql.Append(" EMail = @EMail,");
            strSql.Append(" AreaCode = @AreaCode,");
            strSql.Append(" SerialNumber = @SerialNumber,");
            strSql.Append(" Remark = @Remark,");
            strSql.Append(" CreatedBy = @CreatedBy,");
            strSql.Append(" CreatedOn = @CreatedOn,");
            strSql.Append(" ModifiedBy = @ModifiedBy,");
            strSql.Append(" ModifiedOn = @ModifiedOn,");
            strSql.Append(" IsDeleted = @IsDeleted");
            // The 1=1 lets further AND terms be appended uniformly; the target row is picked by ID
            // alone.
            strSql.Append(" WHERE 1=1 AND ID=@ID COLLATE NOCASE");
            // @ID sits at index 0 here, so each field's index is one higher than in Add, and the
            // assignments below follow that shift.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32),
					new SQLiteParameter("@FullName", DbType.String),
					new SQLiteParameter("@ShortName", DbType.String),
					new SQLiteParameter("@EntNo", DbType.String),
					new SQLiteParameter("@ResponseMan", DbType.String),
					new SQLiteParameter("@EmailNO", DbType.String),
					new SQLiteParameter("@Address", DbType.String),
					new SQLiteParameter("@TelPhone", DbType.String),
					new SQLiteParameter("@Fax", DbType.String),
					new SQLiteParameter("@EMail", DbType.String),
					new SQLiteParameter("@AreaCode", DbType.String),
					new SQLiteParameter("@SerialNumber", DbType.String),
					new SQLiteParameter("@Remark", DbType.String),
					new SQLiteParameter("@CreatedBy", DbType.String),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@ModifiedBy", DbType.String),
					new SQLiteParameter("@ModifiedOn", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};
            parameters[0].Value = DALBase.IsNull(model.ID);
            parameters[1].Value = DALBase.IsNull(model.FullName);
            parameters[2].Value = DALBase.IsNull(model.ShortName);
            parameters[3].Value = DALBase.IsNull(model.EntNo);
            parameters[4].Value = DALBase.IsNull(model.ResponseMan);
            parameters[5].Value = DALBase.IsNull(model.EmailNO);
            parameters[6].Value = DALBase.IsNull(model.Address);
            parameters[7].Value = DALBase.IsNull(model.TelPhone);
            parameters[8].Value = DALBase.IsNull(model.Fax);
            parameters[9].Value = DALBase.IsNull(model.EMail);
            parameters[10].Value = DALBase.IsNull(model.AreaCode);
            parameters[11].Value = DALBase.IsNull(model.SerialNumber);
            parameters[12].Value = DALBase.IsNull(model.Remark);
            parameters[13].Value = DALBase.IsNull(model.CreatedBy);
            parameters[14].Value = DALBase.IsNull(model.CreatedOn);
            parameters[15].Value = DALBase.IsNull(model.ModifiedBy);
            parameters[16].Value = DALBase.IsNull(model.ModifiedOn);
            parameters[17].Value = DALBase.IsNull(model.IsDeleted);


            // True when at least one row changed; an ID that matches no row returns false rather
            // than throwing.
            int rows = this.Executor.ExecuteSql(strSql.ToString(), parameters);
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

            // Removes the row outright instead of setting IsDeleted; false means no row had that
            // ID.
            var strSql = new StringBuilder();
            strSql.Append("DELETE FROM B_Enterprise ");
            strSql.Append(" WHERE ID=@ID");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
            parameters[0].Value = ID;

            int rows = this.Executor.ExecuteSql(strSql.ToString(), parameters);
            if (rows > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string IDlist)
        {
            // Null input is treated as empty. For "3, '7',x,,12" the split yields "3", " '7'", "x"
            // and "12"; the empty entry between the commas is dropped.
            var ids = (IDlist ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            var parameters = new List<SQLiteParameter>();
            var names = new List<string>();
            foreach (var id in ids)
            {
                int value;
                // Spaces and single quotes are trimmed from both ends, so " '7'" parses as 7,
                // while "x" fails TryParse and is skipped without an error.
                if (int.TryParse(id.Trim(' ', '\''), out value))
                {
                    // Names come from the count of parameters already accepted, so they stay
                    // unique and consecutive even when tokens are skipped; the example above
                    // produces @ID0, @ID1 and @ID2.
                    var name = "@ID" + parameters.Count;
                    var parameter = new SQLiteParameter(name, DbType.Int32);
                    parameter.Value = value;
                    parameters.Add(parameter);
                    names.Add(name);
                }
            }
            // With no parseable ID the database is never touched and the method reports false.
            if (parameters.Count == 0)
            {
                return false;
            }
            var strSql = new StringBuilder();
            strSql.Append("DELETE FROM B_Enterprise ");
            // The IN list holds only generated parameter names, so no text from IDlist reaches the
            // SQL; the example gives "ID in (@ID0,@ID1,@ID2)".
            strSql.Append(" WHERE ID in (" + string.Join(",", names.ToArray()) + ")  ");
            // True when any row was deleted, even if some of the listed IDs matched nothing.
            int rows = this.Executor.ExecuteSql(strSql.ToString(), parameters.ToArray());
            if (rows > 0)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Enterprise GetModel(int ID)
        {

            var strSql = new StringBuilder();
            // The column list matches exactly what DataRowToModel reads, so each column name must
            // stay in step with that method.
            strSql.Append("select ID,FullName,ShortName,EntNo,ResponseMan,EmailNO,Address,TelPhone,Fax,EMail,AreaCode,SerialNumber,Remark,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
            strSql.Append(" from B_Enterprise ");
            strSql.Append(" where ID=@ID");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
            parameters[0].Value = ID;

            // Returns null when no row has the ID; only the first row of the first table is
            // mapped.
            DataSet ds = this.Executor.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Enterprise DataRowToModel(DataRow row)
        {
            // A null row yields a blank model rather than null, and any column that is DBNull,
            // null or empty text leaves the model's default in place.
            var model = new Model.Enterprise();
            if (row != null)
            {
                // The row must contain every column named below, because the DataRow indexer
                // throws ArgumentException for a missing column; rows from SELECT * or GetModel
                // satisfy this.
                if (row["ID"] != DBNull.Value && row["ID"] != null && row["ID"].ToString() != "")
                {
                    // The value goes through ToString and int.Parse, so an Int64 5 from SQLite
                    // becomes "5" and then 5; a value outside the Int32 range throws.
                    model.ID = int.Parse(row["ID"].ToString());
                }
                if (row["FullName"] != DBNull.Value && row["FullName"] != null && row["FullName"].ToString() != "")
                {
                    model.FullName = row["FullName"].ToString();
                }
                if (row["ShortName"] != DBNull.Value && row["ShortName"] != null && row["ShortName"].ToString() != "")
                {
                    model.ShortName = row["ShortName"].ToString();
                }
                if (row["EntNo"] != DBNull.Value && row["EntNo"] != null && row["EntNo"].ToString() != "")
                {
                    model.EntNo = row["EntNo"].ToString();
                }
                if (row["ResponseMan"] != DBNull.Value && row["ResponseMan"] != null && row["ResponseMan"].ToString() != "")
                {
                    model.ResponseMan = row["ResponseMan"].ToString();
                }
                if (row["EmailNO"] != DBNull.Value && row["EmailNO"] != null && row["EmailNO"].ToString() != "")
                {
                    model.EmailNO = row["EmailNO"].ToString();
                }
                if (row["Address"] != DBNull.Value && row["Address"] != null && row["Address"].ToString() != "")
                {
                    model.Address = row["Address"].ToString();
                }
                if (row["TelPhone"] != DBNull.Value && row["TelPhone"] != null && row["TelPhone"].ToString() != "")
                {
                    model.TelPhone = row["TelPhone"].ToString();
                }
                if (row["Fax"] != DBNull.Value && row["Fax"] != null && row["Fax"].ToString() != "")
                {
                    model.Fax = row["Fax"].ToString();
                }
                if (row["EMail"] != DBNull.Value && row["EMail"] != null && row["EMail"].ToString() != "")
                {
                    model.EMail = row["EMail"].ToString();
                }
                if (row["AreaCode"] != DBNull.Value && row["AreaCode"] != null && row["AreaCode"].ToString() != "")
                {
                    model.AreaCode = row["AreaCode"].ToString();
                }
                if (row["SerialNumber"] != DBNull.Value && row["SerialNumber"] != null && row["SerialNumber"].ToString() != "")
                {
                    model.SerialNumber = row["SerialNumber"].ToString();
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
                    // Both ToString and DateTime.Parse use the current culture, so the date
                    // survives the round trip as long as the culture does not change between the
                    // two calls.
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
                if (row["IsDeleted"] != DBNull.Value && row["IsDeleted"] != null && row["IsDeleted"].ToString() != "")
                {
                    // IsDeleted is read as an integer, matching the Int32 parameter used when it
                    // is written.
                    model.IsDeleted = int.Parse(row["IsDeleted"].ToString());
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
            strSql.Append("SELECT * FROM B_Enterprise ");
            // A null or empty filter returns the whole table; otherwise the text is passed through
            // FormatExpression and placed after WHERE as SQL.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = strWhere.FormatExpression();
                strSql.AppendFormat(" WHERE {0}", strWhere);
            }
            return this.Executor.Query(strSql.ToString());
        }
        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            var strSql = new StringBuilder();
            strSql.Append("SELECT ");
            strSql.Append(" * ");
            strSql.Append(" FROM B_Enterprise ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                // This overload places the filter unchanged, without FormatExpression, and SQL
                // binds the trailing COLLATE NOCASE only to the last term of the expression.
                strSql.AppendFormat(" WHERE {0} COLLATE NOCASE", strWhere);
            }
            // ORDER BY is always emitted, so filedOrder must hold a valid ordering expression for
            // the statement to run.
            strSql.Append(" ORDER BY " + filedOrder);
            // Top of 0 or less leaves out LIMIT and returns every matching row; Top of 10 appends
            // " LIMIT 10".
            if (Top > 0)
            {
                strSql.Append(" LIMIT " + Top.ToString());
            }
            return this.Executor.Query(strSql.ToString());
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            var strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // Trim is called on orderby directly, so it must not be null; an empty or blank value
            // falls back to ordering by ID descending.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // The "T." prefix attaches only to the start of orderby, so "FullName asc" becomes
                // "T.FullName asc".
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.ID desc");
            }
            strSql.Append(")AS Row, T.*  from B_Enterprise T ");
            // The filter sits inside the subquery, so ROW_NUMBER numbers only the matching rows
            // and the page boundaries count those rows alone.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = strWhere.FormatExpression();
                strSql.AppendFormat(" WHERE {0}", strWhere);
            }
            strSql.Append(" ) TT");
            // Row numbers start at 1 and BETWEEN includes both ends, so startIndex 11 with
            // endIndex 20 returns rows 11 through 20, the second page of ten.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return Executor.Query(strSql.ToString());
        }

        /// <summary>
        /// 获得数据总行数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            var strSql = new StringBuilder();
            // COUNT(1) counts every row that passes the filter; the filter text goes through
            // FormatExpression as in GetList.
            strSql.Append("SELECT COUNT(1) FROM B_Enterprise ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = strWhere.FormatExpression();
                strSql.AppendFormat(" WHERE {0}", strWhere);
            }
            object obj = this.Executor.GetSingle(strSql.ToString());
            // A null scalar is reported as 0; otherwise the count is converted with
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
