/*
 * Reads and writes rows of the B_InHospital_Health SQLite table, each tied to a stay by
 * InHospitalNo, and maps them to and from the InHospital_Health model. Rows can be removed in two
 * ways. Delete(int) and DeleteList erase rows outright, while UpdateIsDeleted and Delete(string)
 * set IsDeleted to 1 and stamp ModifiedOn with the local time. The list, paging and count queries
 * do not filter on IsDeleted, so callers must add that condition to strWhere when they need it.
 * Batch operations get their parameters from BuildIdParameters, and all SQL runs through Executor.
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
    /// 数据访问类:InHospital_Health
    /// </summary>
    public class InHospital_Health : DALBase, IInHospital_Health
    {
        public InHospital_Health()
        { }

        /// <summary>
        /// Returns a new instance rather than this one, so each caller gets its own object.
        /// </summary>
        public override IDALBase Copy()
        {
            return new InHospital_Health();
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(QUADARIO.PHM.Model.InHospital_Health model)
        {
            // The trailing LAST_INSERT_ROWID() makes the single value read back the ID SQLite gave
            // the new row, so Add returns that ID. It returns 0 when nothing came back.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO B_InHospital_Health(");
            strSql.Append("InHospitalNo,Remark,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
            strSql.Append(") VALUES (");
            strSql.Append("@InHospitalNo,@Remark,@CreatedBy,@CreatedOn,@ModifiedBy,@ModifiedOn,@IsDeleted");
            strSql.Append(") ");
            strSql.Append(";select LAST_INSERT_ROWID()");
            // Values are assigned by index below, so this order must match the assignments rather
            // than the column order in the SQL.
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@InHospitalNo", DbType.String),
                    new SQLiteParameter("@Remark", DbType.String),
                    new SQLiteParameter("@CreatedBy", DbType.String),
                    new SQLiteParameter("@CreatedOn", DbType.DateTime),
                    new SQLiteParameter("@ModifiedBy", DbType.String),
                    new SQLiteParameter("@ModifiedOn", DbType.DateTime),
                    new SQLiteParameter("@IsDeleted", DbType.Int32)};
            parameters[0].Value = IsNull(model.InHospitalNo);
            parameters[1].Value = IsNull(model.Remark);
            parameters[2].Value = IsNull(model.CreatedBy);
            parameters[3].Value = IsNull(model.CreatedOn);
            parameters[4].Value = IsNull(model.ModifiedBy);
            parameters[5].Value = IsNull(model.ModifiedOn);
            parameters[6].Value = IsNull(model.IsDeleted);

            object obj = Executor.GetSingle(strSql.ToString(), parameters);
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
        public bool Update(QUADARIO.PHM.Model.InHospital_Health model)
        {
            // Every column is overwritten from the model, including the created fields and
            // IsDeleted. A model that was not loaded first, for example with GetModel, can
            // therefore reset values that were stored.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("UPDATE B_InHospital_Health SET ");
            strSql.Append(" InHospitalNo = @InHospitalNo,");
            strSql.Append(" Remark = @Remark,");
            strSql.Append(" CreatedBy = @CreatedBy,");
            strSql.Append(" CreatedOn = @CreatedOn,");
            strSql.Append(" ModifiedBy = @ModifiedBy,");
            strSql.Append(" ModifiedOn = @ModifiedOn,");
            strSql.Append(" IsDeleted = @IsDeleted");
            strSql.Append(" WHERE ID=@ID");
            // @ID is bound by name, so its place at the front of the array does not need to match
            // its place at the end of the SQL.
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@ID", DbType.Int32),
                    new SQLiteParameter("@InHospitalNo", DbType.String),
                    new SQLiteParameter("@Remark", DbType.String),
                    new SQLiteParameter("@CreatedBy", DbType.String),
                    new SQLiteParameter("@CreatedOn", DbType.DateTime),
                    new SQLiteParameter("@ModifiedBy", DbType.String),
                    new SQLiteParameter("@ModifiedOn", DbType.DateTime),
                    new SQLiteParameter("@IsDeleted", DbType.Int32)};
            parameters[0].Value = IsNull(model.ID);
            parameters[1].Value = IsNull(model.InHospitalNo);
            parameters[2].Value = IsNull(model.Remark);
            parameters[3].Value = IsNull(model.CreatedBy);
            parameters[4].Value = IsNull(model.CreatedOn);
            parameters[5].Value = IsNull(model.ModifiedBy);
            parameters[6].Value = IsNull(model.ModifiedOn);
            parameters[7].Value = IsNull(model.IsDeleted);

            // True when at least one row had this ID.
            int rows = Executor.ExecuteSql(strSql.ToString(), parameters);
            return rows > 0;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int ID)
        {
            // Erases the row. This differs from the Delete(string) overload, which only flags rows
            // as deleted.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("DELETE FROM B_InHospital_Health ");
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
            // BuildIdParameters adds one parameter per parseable ID and returns their names, e.g.
            // "1,2" gives ID in (@ID0,@ID1). True when any row was erased.
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("DELETE FROM B_InHospital_Health ");
            strSql.Append(" WHERE ID in (" + BuildIdParameters(IDlist, parameters) + ")  ");
            int rows = Executor.ExecuteSql(strSql.ToString(), parameters.ToArray());
            return rows > 0;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public QUADARIO.PHM.Model.InHospital_Health GetModel(int ID)
        {
            // Maps only the first row found and returns null when no row has this ID. Rows flagged
            // IsDeleted are returned too.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,InHospitalNo,Remark,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
            strSql.Append(" from B_InHospital_Health ");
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
        public QUADARIO.PHM.Model.InHospital_Health DataRowToModel(DataRow row)
        {
            // A null row still yields a new model, with every field left at its default.
            QUADARIO.PHM.Model.InHospital_Health model = new QUADARIO.PHM.Model.InHospital_Health();
            if (row != null)
            {
                // Each field is set only when its column is not DBNull, not null and not empty
                // text. Integers and dates are parsed from the column's text, so malformed values
                // throw, and a column missing from the row makes the indexer throw.
                if (row["ID"] != DBNull.Value && row["ID"] != null && row["ID"].ToString() != "")
                {
                    model.ID = int.Parse(row["ID"].ToString());
                }
                if (row["InHospitalNo"] != DBNull.Value && row["InHospitalNo"] != null && row["InHospitalNo"].ToString() != "")
                {
                    model.InHospitalNo = row["InHospitalNo"].ToString();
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
            // Returns the whole table when strWhere is null or empty. Otherwise the formatted text
            // is used as the WHERE clause as it is.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM B_InHospital_Health ");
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
            // Keeps the rows numbered startIndex to endIndex inclusive, counting from 1. For
            // example, 1 and 20 give the first twenty rows.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // Trim is called on orderby first, so it must not be null. It is prefixed with "T.",
            // so it has to start with a column name; blank text orders by ID descending.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.ID desc");
            }
            strSql.Append(")AS Row, T.*  from B_InHospital_Health T ");
            // Filtering happens before numbering, so the page bounds refer to matching rows only.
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
            // Counts with the same filter as GetList, giving the total for paging. It returns 0
            // when no value comes back.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT COUNT(1) FROM B_InHospital_Health ");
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
        /// 批量更新为删除
        /// </summary>
        public bool UpdateIsDeleted(string IDlist)
        {
            // Soft-deletes by ID list: rows stay in the table with IsDeleted set to 1. True when
            // any listed ID existed, even if its row was already flagged.
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            StringBuilder strSql = new StringBuilder();
            // datetime('now','localtime') stamps ModifiedOn with the local time in SQLite's text
            // form.
            strSql.Append("update B_InHospital_Health set IsDeleted = 1,ModifiedOn=datetime('now','localtime') where ID in (" + BuildIdParameters(IDlist, parameters) + ")  ");
            int rows = Executor.ExecuteSql(strSql.ToString(), parameters.ToArray());
            return rows > 0;
        }

        /// <summary>
        /// 按住院号删除健康记录
        /// </summary>
        public int Delete(string inHospitalNo)
        {
            // Soft-deletes every row of one stay at once and returns how many rows were flagged,
            // not a bool like the ID-based methods.
            string strSql = "update B_InHospital_Health set IsDeleted=1,ModifiedOn=datetime('now','localtime') where InHospitalNo = @InHospitalNo;";
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@InHospitalNo", DbType.String)};
            // Null becomes an empty string, so it only matches rows whose InHospitalNo is empty,
            // never rows where it is NULL.
            parameters[0].Value = inHospitalNo ?? string.Empty;
            return Executor.ExecuteSql(strSql, parameters);
        }

        /// <summary>
        /// 由编号列表生成参数
        /// </summary>
        private static string BuildIdParameters(string IDlist, List<SQLiteParameter> parameters)
        {
            // Entries are trimmed of spaces and then single quotes and must parse as int; others
            // are dropped. Each name uses the entry's index, so "'5',x,6" yields @ID0=5 and @ID2=6
            // without clashes.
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
            // Comma-joined names for the IN clause. The result is empty when no entry parsed.
            return string.Join(",", names.ToArray());
        }
    }
}
