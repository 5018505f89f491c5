/*
 * Reads and writes rows of the B_GestPaidRecord SQLite table and maps them to and from the
 * GestPaidRecord model. Insert, update and single-row reads bind every value as a named parameter.
 * The list, paging and count queries instead put a caller-supplied filter, after FormatExpression,
 * straight into the SQL text. GetModel reads one row and hands it to DataRowToModel, and
 * DeleteList relies on BuildIdParameters to turn a comma-separated ID string into one parameter
 * per ID. All SQL runs through Executor, and the class keeps no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Data.SQLite;
using QUADARIO.PHM.Common;
using QUADARIO.PHM.Client.IDAL;

namespace QUADARIO.PHM.DAL.SQLite
{
    /// <summary>
    /// 数据访问类:GestPaidRecord
    /// </summary>
    public class GestPaidRecord : DALBase, IGestPaidRecord
    {
        public GestPaidRecord()
        { }

        /// <summary>
        /// Returns a new instance rather than this one, so each caller gets its own object.
        /// </summary>
        public override IDALBase Copy()
        {
            return new GestPaidRecord();
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(QUADARIO.PHM.Model.GestPaidRecord model)
        {
            // The command holds two statements: the INSERT and then LAST_INSERT_ROWID(). The
            // single value read back is therefore the ID SQLite assigned to the new row, and that
            // is what Add returns. ID is never inserted from the model.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO B_GestPaidRecord(");
            strSql.Append("GestID,GestName,OperateAction,OperateContent,SettleAccountsID,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
            strSql.Append(") VALUES (");
            strSql.Append("@GestID,@GestName,@OperateAction,@OperateContent,@SettleAccountsID,@CreatedBy,@CreatedOn,@ModifiedBy,@ModifiedOn,@IsDeleted");
            strSql.Append(") ");
            strSql.Append(";select LAST_INSERT_ROWID()");
            // Values are set by index below, so a column added to the SQL needs a parameter at the
            // same position here and a matching assignment.
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@GestID", DbType.Int32),
                    new SQLiteParameter("@GestName", DbType.String),
                    new SQLiteParameter("@OperateAction", DbType.String),
                    new SQLiteParameter("@OperateContent", DbType.String),
                    new SQLiteParameter("@SettleAccountsID", DbType.Int32),
                    new SQLiteParameter("@CreatedBy", DbType.String),
                    new SQLiteParameter("@CreatedOn", DbType.DateTime),
                    new SQLiteParameter("@ModifiedBy", DbType.String),
                    new SQLiteParameter("@ModifiedOn", DbType.DateTime),
                    new SQLiteParameter("@IsDeleted", DbType.Int32)};
            parameters[0].Value = IsNull(model.GestID);
            parameters[1].Value = IsNull(model.GestName);
            parameters[2].Value = IsNull(model.OperateAction);
            parameters[3].Value = IsNull(model.OperateContent);
            parameters[4].Value = IsNull(model.SettleAccountsID);
            parameters[5].Value = IsNull(model.CreatedBy);
            parameters[6].Value = IsNull(model.CreatedOn);
            parameters[7].Value = IsNull(model.ModifiedBy);
            parameters[8].Value = IsNull(model.ModifiedOn);
            parameters[9].Value = IsNull(model.IsDeleted);

            object obj = Executor.GetSingle(strSql.ToString(), parameters);
            // A null result means no value came back, and 0 is returned. Callers can tell this
            // apart from a real ID because rowids that SQLite assigns on insert start at 1.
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
        public bool Update(QUADARIO.PHM.Model.GestPaidRecord model)
        {
            // Every column is overwritten from the model, CreatedBy and CreatedOn included. The
            // model should therefore be complete, for example one loaded with GetModel and then
            // changed, or any unset field replaces the stored value.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("UPDATE B_GestPaidRecord SET ");
            strSql.Append(" GestID = @GestID,");
            strSql.Append(" GestName = @GestName,");
            strSql.Append(" OperateAction = @OperateAction,");
            strSql.Append(" OperateContent = @OperateContent,");
            strSql.Append(" SettleAccountsID = @SettleAccountsID,");
            strSql.Append(" CreatedBy = @CreatedBy,");
            strSql.Append(" CreatedOn = @CreatedOn,");
            strSql.Append(" ModifiedBy = @ModifiedBy,");
            strSql.Append(" ModifiedOn = @ModifiedOn,");
            strSql.Append(" IsDeleted = @IsDeleted");
            strSql.Append(" WHERE ID=@ID");
            // @ID is first in this array but last in the SQL. Binding is by name, so only the
            // index used in the assignments below has to agree with this order.
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@ID", DbType.Int32),
                    new SQLiteParameter("@GestID", DbType.Int32),
                    new SQLiteParameter("@GestName", DbType.String),
                    new SQLiteParameter("@OperateAction", DbType.String),
                    new SQLiteParameter("@OperateContent", DbType.String),
                    new SQLiteParameter("@SettleAccountsID", DbType.Int32),
                    new SQLiteParameter("@CreatedBy", DbType.String),
                    new SQLiteParameter("@CreatedOn", DbType.DateTime),
                    new SQLiteParameter("@ModifiedBy", DbType.String),
                    new SQLiteParameter("@ModifiedOn", DbType.DateTime),
                    new SQLiteParameter("@IsDeleted", DbType.Int32)};
            parameters[0].Value = IsNull(model.ID);
            parameters[1].Value = IsNull(model.GestID);
            parameters[2].Value = IsNull(model.GestName);
            parameters[3].Value = IsNull(model.OperateAction);
            parameters[4].Value = IsNull(model.OperateContent);
            parameters[5].Value = IsNull(model.SettleAccountsID);
            parameters[6].Value = IsNull(model.CreatedBy);
            parameters[7].Value = IsNull(model.CreatedOn);
            parameters[8].Value = IsNull(model.ModifiedBy);
            parameters[9].Value = IsNull(model.ModifiedOn);
            parameters[10].Value = IsNull(model.IsDeleted);

            int rows = Executor.ExecuteSql(strSql.ToString(), parameters);
            // True when the WHERE matched at least one row. An ID with no row gives false and
            // changes nothing.
            return rows > 0;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int ID)
        {
            // Removes the row outright and does not touch the IsDeleted column. Returns true only
            // when a row with this ID existed.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("DELETE FROM B_GestPaidRecord ");
            strSql.Append(" WHERE ID=@ID");
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@ID", DbType.Int32, 4) };
            parameters[0].Value = ID;

            int rows = Executor.ExecuteSql(strSql.ToString(), parameters);
            return rows > 0;
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string IDlist)
        {
            // BuildIdParameters fills this list and returns the matching names, so the IN list and
            // the parameter array always agree. For "3, '7'" the SQL reads ID in (@ID0,@ID1) with
            // values 3 and 7. If no entry parses, the IN list is empty and no parameters are
            // passed.
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("DELETE FROM B_GestPaidRecord ");
            strSql.Append(" WHERE ID in (" + BuildIdParameters(IDlist, parameters) + ")  ");
            int rows = Executor.ExecuteSql(strSql.ToString(), parameters.ToArray());
            return rows > 0;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public QUADARIO.PHM.Model.GestPaidRecord GetModel(int ID)
        {
            // Only the first row of the result is mapped, and null is returned when no row has
            // this ID.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,GestID,GestName,OperateAction,OperateContent,SettleAccountsID,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
            strSql.Append(" from B_GestPaidRecord ");
            strSql.Append(" where ID=@ID");
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@ID", DbType.Int32, 4) };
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
        /// 得到一个对象实体
        /// </summary>
        public QUADARIO.PHM.Model.GestPaidRecord DataRowToModel(DataRow row)
        {
            // The model is always created, so a null row yields a model with every field at its
            // default.
            QUADARIO.PHM.Model.GestPaidRecord model = new QUADARIO.PHM.Model.GestPaidRecord();
            if (row != null)
            {
                // A column is copied only when it is not DBNull, not null and not empty text;
                // otherwise the field keeps its default. The row must contain every column named
                // here, or the indexer throws. Numbers are parsed from the column's text, so a
                // non-integer value throws.
                if (row["ID"] != DBNull.Value && row["ID"] != null && row["ID"].ToString() != "")
                {
                    model.ID = int.Parse(row["ID"].ToString());
                }
                if (row["GestID"] != DBNull.Value && row["GestID"] != null && row["GestID"].ToString() != "")
                {
                    model.GestID = int.Parse(row["GestID"].ToString());
                }
                if (row["GestName"] != DBNull.Value && row["GestName"] != null && row["GestName"].ToString() != "")
                {
                    model.GestName = row["GestName"].ToString();
                }
                if (row["OperateAction"] != DBNull.Value && row["OperateAction"] != null && row["OperateAction"].ToString() != "")
                {
                    model.OperateAction = row["OperateAction"].ToString();
                }
                if (row["OperateContent"] != DBNull.Value && row["OperateContent"] != null && row["OperateContent"].ToString() != "")
                {
                    model.OperateContent = row["OperateContent"].ToString();
                }
                if (row["SettleAccountsID"] != DBNull.Value && row["SettleAccountsID"] != null && row["SettleAccountsID"].ToString() != "")
                {
                    model.SettleAccountsID = int.Parse(row["SettleAccountsID"].ToString());
                }
                if (row["CreatedBy"] != DBNull.Value && row["CreatedBy"] != null && row["CreatedBy"].ToString() != "")
                {
                    model.CreatedBy = row["CreatedBy"].ToString();
                }
                if (row["CreatedOn"] != DBNull.Value && row["CreatedOn"] != null && row["CreatedOn"].ToString() != "")
                {
                    // DateTime.Parse reads the stored text using the current culture's rules, so
                    // an unparsable date throws.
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
            // A null or empty strWhere returns the whole table, rows flagged IsDeleted included.
            // Any other text, after FormatExpression, becomes the WHERE clause as it is.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM B_GestPaidRecord ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.AppendFormat(" WHERE {0}", strWhere.FormatExpression());
            }
            return Executor.Query(strSql.ToString());
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            // Numbers the filtered rows from 1 in the chosen order, then keeps those whose number
            // lies between startIndex and endIndex inclusive. For pages of 10 rows, page 2 is
            // startIndex 11 and endIndex 20.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby must not be null, because Trim is called before the emptiness check. The
            // text is written after "T.", so it must begin with a column name: "CreatedOn desc"
            // becomes order by T.CreatedOn desc. Blank text falls back to the highest ID first.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.ID desc");
            }
            strSql.Append(")AS Row, T.*  from B_GestPaidRecord T ");
            // The filter sits inside the subquery, so only matching rows are numbered and the page
            // bounds count filtered results.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.AppendFormat(" WHERE {0}", strWhere.FormatExpression());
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
            // Uses the same filter handling as GetList, so the count matches the total behind a
            // paged query with the same strWhere. It is 0 when no value comes back.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT COUNT(1) FROM B_GestPaidRecord ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.AppendFormat(" WHERE {0}", strWhere.FormatExpression());
            }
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
        /// 由编号列表生成参数
        /// </summary>
        private static string BuildIdParameters(string IDlist, List<SQLiteParameter> parameters)
        {
            // Splits on commas, trims spaces and then single quotes from each entry, and keeps
            // only entries that parse as int; the rest are skipped silently. A null list is
            // treated as empty. Names use each entry's position, so they stay unique even where
            // skipped entries leave gaps: " 4 ,abc,'9'" gives @ID0=4 and @ID2=9. A repeated ID
            // gets two parameters but still matches its row only once.
            List<string> names = new List<string>();
            string[] ids = (IDlist ?? string.Empty).Split(',');
            for (int i = 0; i < ids.Length; i++)
            {
                int id;
                if (int.TryParse(ids[i].Trim().Trim('\''), out id))
                {
                    SQLiteParameter parameter = new SQLiteParameter("@ID" + i, DbType.Int32);
                    parameter.Value = id;
                    parameters.Add(parameter);
                    names.Add(parameter.ParameterName);
                }
            }
            // Joins the names with commas for the IN clause. The result is empty when nothing
            // parsed.
            return string.Join(",", names.ToArray());
        }
    }
}
