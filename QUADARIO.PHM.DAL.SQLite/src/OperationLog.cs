/*
 * Reads and writes rows of the SQLite table M_OperationLog for the OperationLog model, building
 * each SQL statement in a StringBuilder and handing it to the inherited Executor. Single-row
 * insert, update, delete and fetch bind values through named SQLiteParameter objects, while the
 * list, paging and count queries splice the caller's filter and order text straight into the
 * statement. Rows read back go through DataRowToModel, which GetModel uses to turn the first
 * matching row into a model. No state is kept between calls, so methods can be called in any order
 * and Copy can hand out a fresh instance. A parameterless Update marks rows older than a rolling
 * cutoff as deleted instead of removing them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using QUADARIO.PHM.Common;
using QUADARIO.PHM.DBUtility;
using QUADARIO.PHM.Model;

namespace QUADARIO.PHM.DAL.SQLite
{
    /// <summary>
    /// 数据访问类:OperationLog
    /// </summary>
    public class OperationLog: DALBase, QUADARIO.PHM.Client.IDAL.IOperationLog
    {
        public OperationLog()
        { }

        #region IOperationLog 成员

        /// <summary>
        /// Returns a new, independent instance; since the class keeps no fields of its own, nothing
        /// from this instance carries over.
        /// </summary>
        public QUADARIO.PHM.Client.IDAL.IDALBase Copy()
        {
            return new OperationLog();
        }

        #endregion

        #region  BasicMethod


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int  Add(QUADARIO.PHM.Model.OperationLog model)
        {
            // Every column except ID is listed, so ID is left for SQLite to assign on insert.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO M_OperationLog(");
            strSql.Append("FunDesc,MFMCode,TalbeName,PrimKey,OpType,Content,DealerOrgID,OperationBy,AppType,OperationOn,CreatedOn,IsDeleted");
            strSql.Append(") VALUES (");
            strSql.Append("@FunDesc,@MFMCode,@TalbeName,@PrimKey,@OpType,@Content,@DealerOrgID,@OperationBy,@AppType,@OperationOn,@CreatedOn,@IsDeleted");
            strSql.Append(") ");

            // The trailing statement runs in the same batch, so the single value read back is the
            // rowid that SQLite gave the row just inserted, not a row count.
            strSql.Append(";select LAST_INSERT_ROWID()");

            // Array order matches the column list above, because the values are assigned by index
            // just below.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@FunDesc", DbType.String),
					new SQLiteParameter("@MFMCode", DbType.String),
					new SQLiteParameter("@TalbeName", DbType.String),
					new SQLiteParameter("@PrimKey", DbType.String),
					new SQLiteParameter("@OpType", DbType.Int16),
					new SQLiteParameter("@Content", DbType.String),
					new SQLiteParameter("@DealerOrgID", DbType.Int32),
					new SQLiteParameter("@OperationBy", DbType.String),
					new SQLiteParameter("@AppType", DbType.Int16),
					new SQLiteParameter("@OperationOn", DbType.DateTime),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};
            // Each model value goes through DALBase.IsNull before binding, so every column is
            // passed through the same inherited conversion.
            parameters[0].Value = DALBase.IsNull (model.FunDesc);
            parameters[1].Value = DALBase.IsNull(model.MFMCode);
            parameters[2].Value = DALBase.IsNull(model.TalbeName);
            parameters[3].Value = DALBase.IsNull(model.PrimKey);
            parameters[4].Value = DALBase.IsNull(model.OpType);
            parameters[5].Value = DALBase.IsNull(model.Content);
            parameters[6].Value = DALBase.IsNull(model.DealerOrgID);
            parameters[7].Value = DALBase.IsNull(model.OperationBy);
            parameters[8].Value = DALBase.IsNull(model.AppType);
            parameters[9].Value = DALBase.IsNull(model.OperationOn);
            parameters[10].Value = DALBase.IsNull(model.CreatedOn);
            parameters[11].Value =DALBase. IsNull(model.IsDeleted);

            object obj = Executor.GetSingle(strSql.ToString(), parameters);
            // A null result comes back as 0, so callers can treat 0 as no ID being returned.
            if (obj == null)
            {
                return 0;
            }
            else
            {
                // Convert.ToInt32 turns the scalar into the int that is returned; an ID beyond the
                // Int32 range would make this call throw.
                return Convert.ToInt32(obj);
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(QUADARIO.PHM.Model.OperationLog model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("UPDATE M_OperationLog SET ");
            strSql.Append(" FunDesc = @FunDesc,");
            strSql.Append(" MFMCode = @MFMCode,");
            strSql.Append(" TalbeName = @TalbeName,");
            strSql.Append(" PrimKey = @PrimKey,");
            strSql.Append(" OpType = @OpType,");
            strSql.Append(" Content = @Content,");
            strSql.Append(" DealerOrgID = @DealerOrgID,");
            strSql.Append(" OperationBy = @OperationBy,");
            strSql.Append(" AppType = @AppType,");
            strSql.Append(" OperationOn = @OperationOn,");
            strSql.Append(" CreatedOn = @CreatedOn,");
            strSql.Append(" IsDeleted = @IsDeleted");
            // Only the row whose ID matches is touched, and every column is overwritten, so a
            // model that was only partly filled in replaces the stored values with whatever IsNull
            // yields for the unset fields.
            strSql.Append(" WHERE 1=1 AND ID=@ID COLLATE NOCASE");
            // @ID is first in this array but last in the SQL text; the parameters are bound by
            // name, so their order here does not have to follow the statement.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32),
					new SQLiteParameter("@FunDesc", DbType.String),
					new SQLiteParameter("@MFMCode", DbType.String),
					new SQLiteParameter("@TalbeName", DbType.String),
					new SQLiteParameter("@PrimKey", DbType.String),
					new SQLiteParameter("@OpType", DbType.Int16),
					new SQLiteParameter("@Content", DbType.String),
					new SQLiteParameter("@DealerOrgID", DbType.Int32),
					new SQLiteParameter("@OperationBy", DbType.String),
					new SQLiteParameter("@AppType", DbType.Int16),
					new SQLiteParameter("@OperationOn", DbType.DateTime),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};
            // Assignment by index has to follow the array order above, not the order of the SET
            // clause.
            parameters[0].Value = DALBase.IsNull(model.ID);
            parameters[1].Value = DALBase.IsNull(model.FunDesc);
            parameters[2].Value = DALBase.IsNull(model.MFMCode);
            parameters[3].Value = DALBase.IsNull(model.TalbeName);
            parameters[4].Value = DALBase.IsNull(model.PrimKey);
            parameters[5].Value = DALBase.IsNull(model.OpType);
            parameters[6].Value = DALBase.IsNull(model.Content);
            parameters[7].Value = DALBase.IsNull(model.DealerOrgID);
            parameters[8].Value = DALBase.IsNull(model.OperationBy);
            parameters[9].Value = DALBase.IsNull(model.AppType);
            parameters[10].Value = DALBase.IsNull(model.OperationOn);
            parameters[11].Value = DALBase.IsNull(model.CreatedOn);
            parameters[12].Value = DALBase.IsNull(model.IsDeleted);

            int rows = Executor.ExecuteSql(strSql.ToString(), parameters);
            // True only when at least one row changed; an ID with no row gives false rather than
            // an exception.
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

            StringBuilder strSql = new StringBuilder();
            strSql.Append("DELETE FROM M_OperationLog ");
            strSql.Append(" WHERE ID=@ID");
            // The 4 is the parameter size, matching a four-byte Int32.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
            parameters[0].Value = ID;

            // Deleting an ID that does not exist returns false, the same as any other case where
            // zero rows are affected.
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
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string IDlist)
        {
            List<string> ids = new List<string>();
            // A null list is treated as empty, and each comma-separated piece is trimmed of spaces
            // and single quotes before parsing, so both 1,2 and '1','2' are accepted.
            foreach (string part in (IDlist ?? "").Split(','))
            {
                int id;
                // Pieces that are not integers are dropped without notice; for example "3,
                // '7',abc" yields the IDs 3 and 7.
                if (int.TryParse(part.Trim().Trim('\''), out id))
                {
                    // The text spliced into the SQL is rebuilt from the parsed int, not copied
                    // from the input, so only the integer's digits and sign reach the statement.
                    ids.Add(id.ToString());
                }
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append("DELETE FROM M_OperationLog ");
            // With the example above this becomes "WHERE ID in (3,7)"; the statement runs without
            // parameters because the IDs are already in the text.
            strSql.Append(" WHERE ID in (" + string.Join(",", ids) + ")  ");
            int rows = Executor.ExecuteSql(strSql.ToString());
            // True if at least one listed row was removed, even if some of the IDs matched
            // nothing.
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
        public QUADARIO.PHM.Model.OperationLog GetModel(int ID)
        {

            // The columns are named explicitly, and each one has a matching lookup in
            // DataRowToModel.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,FunDesc,MFMCode,TalbeName,PrimKey,OpType,Content,DealerOrgID,OperationBy,AppType,OperationOn,CreatedOn,IsDeleted");
            strSql.Append(" from M_OperationLog ");
            strSql.Append(" where ID=@ID");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
            parameters[0].Value = ID;

            DataSet ds = Executor.Query(strSql.ToString(), parameters);
            // Only the first row is converted; with no match the method returns null instead of an
            // empty model.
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
        /// 得到一个对象实体
        /// </summary>
        public QUADARIO.PHM.Model.OperationLog DataRowToModel(DataRow row)
        {
            // A null row still produces a model, one with every property left at its default.
            QUADARIO.PHM.Model.OperationLog model = new QUADARIO.PHM.Model.OperationLog();
            if (row != null)
            {
                // Each column is set only when it is present, not DBNull and not empty text;
                // otherwise the property keeps its default.
                if (row["ID"] != null && row["ID"] != DBNull.Value && row["ID"].ToString() != "")
                {
                    // Numeric and date columns are parsed from their string form, so a stored
                    // value that does not parse as the target type throws a FormatException here.
                    model.ID = int.Parse(row["ID"].ToString());
                }
                if (row["FunDesc"] != null && row["FunDesc"] != DBNull.Value && row["FunDesc"].ToString() != "")
                {
                    model.FunDesc = row["FunDesc"].ToString();
                }
                if (row["MFMCode"] != null && row["MFMCode"] != DBNull.Value && row["MFMCode"].ToString() != "")
                {
                    model.MFMCode = row["MFMCode"].ToString();
                }
                if (row["TalbeName"] != null && row["TalbeName"] != DBNull.Value && row["TalbeName"].ToString() != "")
                {
                    model.TalbeName = row["TalbeName"].ToString();
                }
                if (row["PrimKey"] != null && row["PrimKey"] != DBNull.Value && row["PrimKey"].ToString() != "")
                {
                    model.PrimKey = row["PrimKey"].ToString();
                }
                if (row["OpType"] != null && row["OpType"] != DBNull.Value && row["OpType"].ToString() != "")
                {
                    // OpType and AppType are parsed as short, matching the Int16 parameters used
                    // when writing them.
                    model.OpType = short.Parse(row["OpType"].ToString());
                }
                if (row["Content"] != null && row["Content"] != DBNull.Value && row["Content"].ToString() != "")
                {
                    model.Content = row["Content"].ToString();
                }
                if (row["DealerOrgID"] != null && row["DealerOrgID"] != DBNull.Value && row["DealerOrgID"].ToString() != "")
                {
                    model.DealerOrgID = int.Parse(row["DealerOrgID"].ToString());
                }
                if (row["OperationBy"] != null && row["OperationBy"] != DBNull.Value && row["OperationBy"].ToString() != "")
                {
                    model.OperationBy = row["OperationBy"].ToString();
                }
                if (row["AppType"] != null && row["AppType"] != DBNull.Value && row["AppType"].ToString() != "")
                {
                    model.AppType = short.Parse(row["AppType"].ToString());
                }
                if (row["OperationOn"] != null && row["OperationOn"] != DBNull.Value && row["OperationOn"].ToString() != "")
                {
                    // DateTime.Parse reads the text under the current culture, so the result
                    // depends on how the value was stored and on the thread's culture settings.
                    model.OperationOn = DateTime.Parse(row["OperationOn"].ToString());
                }
                if (row["CreatedOn"] != null && row["CreatedOn"] != DBNull.Value && row["CreatedOn"].ToString() != "")
                {
                    model.CreatedOn = DateTime.Parse(row["CreatedOn"].ToString());
                }
                if (row["IsDeleted"] != null && row["IsDeleted"] != DBNull.Value && row["IsDeleted"].ToString() != "")
                {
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
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM M_OperationLog ");
            // A null or empty filter leaves out the WHERE clause, so every row in the table is
            // returned.
            if (!string.IsNullOrEmpty(strWhere))
            {
                // The caller's filter passes through the FormatExpression extension before it is
                // spliced in, and no parameters are bound for the query.
                strWhere = strWhere.FormatExpression();
                strSql.AppendFormat(" WHERE {0}", strWhere);
            }
            return Executor.Query(strSql.ToString(), new DbParameter[0]);
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT ");
            strSql.Append(" * ");
            strSql.Append(" FROM M_OperationLog ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                // COLLATE NOCASE is appended after the caller's whole condition, so it binds only
                // to the last term of that condition.
                strSql.AppendFormat(" WHERE {0} COLLATE NOCASE", strWhere);
            }
            // ORDER BY is always added, so filedOrder must hold a valid ordering expression, for
            // example "ID desc".
            strSql.Append(" ORDER BY " + filedOrder);
            // A Top of zero or less adds no LIMIT and returns every matching row.
            if (Top > 0)
            {
                strSql.Append(" LIMIT " + Top.ToString());
            }
            return Executor.Query(strSql.ToString(), new DbParameter[0]);
        }

        /// <summary>
        /// 获得查询分页数据
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            // ROW_NUMBER numbers the filtered rows from 1 in the chosen order, and the outer query
            // then keeps a window of those numbers.
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // The order text is prefixed with the alias T., so the caller supplies a bare
                // column name such as "CreatedOn desc".
                strSql.Append("order by T." + orderby);
            }
            else
            {
                // With a blank order, the newest IDs come first.
                strSql.Append("order by T.ID desc");
            }
            strSql.Append(")AS Row, T.*  from M_OperationLog T ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = strWhere.FormatExpression();
                strSql.AppendFormat(" WHERE {0}", strWhere);
            }
            strSql.Append(" ) TT");
            // BETWEEN is inclusive at both ends; for example startIndex 11 and endIndex 20 return
            // rows 11 through 20, the second page of ten.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return Executor.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT COUNT(1) FROM M_OperationLog ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = strWhere.FormatExpression();
                strSql.AppendFormat(" WHERE {0}", strWhere);
            }
            // The query has no bound parameters; any filter is already in the SQL text.
            object obj = Executor.GetSingle(strSql.ToString(), new DbParameter[0]);
            if (obj == null)
            {
                // A null scalar is reported as 0; COUNT(1) counts every row that passes the
                // filter.
                return 0;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }

       public void Update()
        {
		   // The date modifiers are applied in order: start from now, move to midnight, go back 90
		   // days, then move forward to the next Monday, or stay if that day is already a Monday.
		   // Rows whose CreatedOn is at or before that cutoff are flagged with IsDeleted = 1, and
		   // no rows are removed.
		   string sql = "Update M_OperationLog Set IsDeleted = 1 Where CreatedOn <= datetime('now','start of day','-90 day','weekday 1'); ";
           // The count of affected rows is discarded, so callers get no word on how many rows were
           // flagged.
           Executor.ExecuteSql(sql);
        }

        #endregion  BasicMethod

    }
}
