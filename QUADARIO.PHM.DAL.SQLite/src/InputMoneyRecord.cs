/*
 * Reads and writes rows of the B_InputMoneyRecord table in SQLite and converts between those rows
 * and InputMoneyRecord model objects. Every method builds its SQL text in a StringBuilder and
 * passes it to the inherited Executor. Caller-supplied values go in SQLiteParameter arrays, and
 * Executor returns a scalar, an affected-row count or a DataSet. Add, Update and GetModel each
 * move a whole model at once, and GetModel turns the row it reads back into a model through
 * DataRowToModel. The list and count methods put caller-supplied filter and ordering strings
 * directly into the SQL text, in most of them after StringExtension.FormatExpression. No state is
 * kept between calls, so the methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using QUADARIO.PHM.Client.IDAL;
using QUADARIO.PHM.Common;
using QUADARIO.PHM.DBUtility;
using System.Data.SQLite;

namespace QUADARIO.PHM.DAL.SQLite
{
    /// <summary>
    /// 数据访问类:InputMoneyRecord
    /// </summary>
    public class InputMoneyRecord : DALBase, IInputMoneyRecord
    {
        public InputMoneyRecord()
        { }

        /// <summary>
        /// Returns a fresh InputMoneyRecord to meet the IDALBase contract; the class holds no
        /// fields, so nothing carries over from this instance.
        /// </summary>
        public IDALBase Copy()
        {
            return new InputMoneyRecord();
        }

        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(QUADARIO.PHM.Model.InputMoneyRecord model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO B_InputMoneyRecord(");
            strSql.Append("InputMoneyDate,GestName,GestID,InputMoney,VIPAccount,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
            strSql.Append(") VALUES (");
            strSql.Append("@InputMoneyDate,@GestName,@GestID,@InputMoney,@VIPAccount,@CreatedBy,@CreatedOn,@ModifiedBy,@ModifiedOn,@IsDeleted");
            strSql.Append(") ");
            // The trailing select LAST_INSERT_ROWID() runs as a second statement in the same
            // command, so the scalar returned by GetSingle is the ID SQLite assigned to the
            // inserted row, not an affected-row count.
            strSql.Append(";select LAST_INSERT_ROWID()");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@InputMoneyDate", DbType.DateTime),
					new SQLiteParameter("@GestName", DbType.String),
					new SQLiteParameter("@GestID", DbType.Int32),
					new SQLiteParameter("@InputMoney", DbType.Decimal),
					new SQLiteParameter("@VIPAccount", DbType.Decimal),
					new SQLiteParameter("@CreatedBy", DbType.String),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@ModifiedBy", DbType.String),
					new SQLiteParameter("@ModifiedOn", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};
            // Values are set by array position, so this order must stay in step with the
            // declarations above. Adding a column means adding it to the column list, the VALUES
            // list, the array and here. ID is not inserted because it is read back from
            // LAST_INSERT_ROWID.
            parameters[0].Value = IsNull(model.InputMoneyDate);
            parameters[1].Value = IsNull(model.GestName);
            parameters[2].Value = IsNull(model.GestID);
            parameters[3].Value = IsNull(model.InputMoney);
            parameters[4].Value = IsNull(model.VIPAccount);
            parameters[5].Value = IsNull(model.CreatedBy);
            parameters[6].Value = IsNull(model.CreatedOn);
            parameters[7].Value = IsNull(model.ModifiedBy);
            parameters[8].Value = IsNull(model.ModifiedOn);
            parameters[9].Value = IsNull(model.IsDeleted);

            object obj = Executor.GetSingle(strSql.ToString(), parameters);
            // A null scalar yields 0, so 0 means no ID was obtained; otherwise a returned row ID
            // such as 42 is converted to the int 42.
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
        public bool Update(QUADARIO.PHM.Model.InputMoneyRecord model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("UPDATE B_InputMoneyRecord SET ");
            strSql.Append(" InputMoneyDate = @InputMoneyDate,");
            strSql.Append(" GestName = @GestName,");
            strSql.Append(" GestID = @GestID,");
            strSql.Append(" InputMoney = @InputMoney,");
            strSql.Append(" VIPAccount = @VIPAccount,");
            strSql.Append(" CreatedBy = @CreatedBy,");
            strSql.Append(" CreatedOn = @CreatedOn,");
            strSql.Append(" ModifiedBy = @ModifiedBy,");
            strSql.Append(" ModifiedOn = @ModifiedOn,");
            strSql.Append(" IsDeleted = @IsDeleted");
            strSql.Append(" WHERE 1=1 AND ID=@ID COLLATE NOCASE");
            // @ID comes first in the array but last in the SQL. Parameters bind by name, so array
            // positions only need to match the index assignments below, not the order in the SQL
            // text.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32),
					new SQLiteParameter("@InputMoneyDate", DbType.DateTime),
					new SQLiteParameter("@GestName", DbType.String),
					new SQLiteParameter("@GestID", DbType.Int32),
					new SQLiteParameter("@InputMoney", DbType.Decimal),
					new SQLiteParameter("@VIPAccount", DbType.Decimal),
					new SQLiteParameter("@CreatedBy", DbType.String),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@ModifiedBy", DbType.String),
					new SQLiteParameter("@ModifiedOn", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};
            // Every column is overwritten, including CreatedBy and CreatedOn, so the model must
            // carry the stored values for any fields that should stay unchanged.
            parameters[0].Value = IsNull( model.ID);
            parameters[1].Value = IsNull(model.InputMoneyDate);
            parameters[2].Value = IsNull(model.GestName);
            parameters[3].Value = IsNull(model.GestID);
            parameters[4].Value = IsNull(model.InputMoney);
            parameters[5].Value = IsNull(model.VIPAccount);
            parameters[6].Value = IsNull(model.CreatedBy);
            parameters[7].Value = IsNull(model.CreatedOn);
            parameters[8].Value = IsNull(model.ModifiedBy);
            parameters[9].Value = IsNull(model.ModifiedOn);
            parameters[10].Value = IsNull(model.IsDeleted);

            int rows = Executor.ExecuteSql(strSql.ToString(), parameters);
            // True when at least one row was changed; a model whose ID matches no row gives false
            // rather than an exception.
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
            strSql.Append("DELETE FROM B_InputMoneyRecord ");
            strSql.Append(" WHERE ID=@ID");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
            parameters[0].Value = ID;

            // The row is physically removed whatever its IsDeleted value; false when no row has
            // this ID.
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
            // A null list is treated as empty and empty entries are dropped, so "3, 7,,12" yields
            // "3", " 7" and "12"; the spaces are trimmed before parsing.
            string[] ids = (IDlist ?? string.Empty).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            List<string> names = new List<string>();
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            foreach (string id in ids)
            {
                int value;
                // Any entry that is not an int, such as "x" in "3,x", makes the whole call return
                // false before anything is deleted.
                if (!int.TryParse(id.Trim(), out value))
                {
                    return false;
                }
                // Names come from the running count, so the example gives @ID0, @ID1 and @ID2. The
                // values are bound as parameters, and only these generated names enter the SQL
                // text.
                string name = "@ID" + parameters.Count.ToString();
                SQLiteParameter parameter = new SQLiteParameter(name, DbType.Int32, 4);
                parameter.Value = value;
                parameters.Add(parameter);
                names.Add(name);
            }
            // An empty or all-blank list returns false without touching the database, which also
            // avoids building an empty IN () list.
            if (parameters.Count == 0)
            {
                return false;
            }

            StringBuilder strSql = new StringBuilder();
            strSql.Append("DELETE FROM B_InputMoneyRecord ");
            // For the example this becomes WHERE ID in (@ID0,@ID1,@ID2). Duplicates such as "5,5"
            // do no harm, and the result is true if any listed ID was deleted.
            strSql.Append(" WHERE ID in (" + string.Join(",", names) + ")  ");
            int rows = Executor.ExecuteSql(strSql.ToString(), parameters.ToArray());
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
        public QUADARIO.PHM.Model.InputMoneyRecord GetModel(int ID)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,InputMoneyDate,GestName,GestID,InputMoney,VIPAccount,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
            strSql.Append(" from B_InputMoneyRecord ");
            strSql.Append(" where ID=@ID");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
            parameters[0].Value = ID;

            // Assumes the query always yields at least one table; a missing ID gives null rather
            // than an empty model.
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
        public QUADARIO.PHM.Model.InputMoneyRecord DataRowToModel(DataRow row)
        {
            // A null row still returns a new model with default field values, never null.
            QUADARIO.PHM.Model.InputMoneyRecord model = new QUADARIO.PHM.Model.InputMoneyRecord();
            if (row != null)
            {
                // Each column is copied only when it is not null, not DBNull and not an empty
                // string; otherwise the model keeps its default. Numeric and date columns go
                // through ToString and then Parse, so the text must parse under the current
                // culture, and a value that does not parse throws FormatException.
                if (row["ID"] != null && row["ID"] != DBNull.Value && row["ID"].ToString() != "")
                {
                    model.ID = int.Parse(row["ID"].ToString());
                }
                if (row["InputMoneyDate"] != null && row["InputMoneyDate"] != DBNull.Value && row["InputMoneyDate"].ToString() != "")
                {
                    model.InputMoneyDate = DateTime.Parse(row["InputMoneyDate"].ToString());
                }
                if (row["GestName"] != null && row["GestName"] != DBNull.Value &&  row["GestName"].ToString() != "")
                {
                    model.GestName = row["GestName"].ToString();
                }
                if (row["GestID"] != null && row["GestID"] != DBNull.Value &&  row["GestID"].ToString() != "")
                {
                    model.GestID = int.Parse(row["GestID"].ToString());
                }
                if (row["InputMoney"] != null && row["InputMoney"] != DBNull.Value &&  row["InputMoney"].ToString() != "")
                {
                    model.InputMoney = decimal.Parse(row["InputMoney"].ToString());
                }
                if (row["VIPAccount"] != null && row["VIPAccount"] != DBNull.Value && row["VIPAccount"].ToString() != "")
                {
                    model.VIPAccount = decimal.Parse(row["VIPAccount"].ToString());
                }
                if (row["CreatedBy"] != null && row["CreatedBy"] != DBNull.Value &&  row["CreatedBy"].ToString() != "")
                {
                    model.CreatedBy = row["CreatedBy"].ToString();
                }
                if (row["CreatedOn"] != null && row["CreatedOn"] != DBNull.Value &&  row["CreatedOn"].ToString() != "")
                {
                    model.CreatedOn = DateTime.Parse(row["CreatedOn"].ToString());
                }
                if (row["ModifiedBy"] != null && row["ModifiedBy"] != DBNull.Value &&  row["ModifiedBy"].ToString() != "")
                {
                    model.ModifiedBy = row["ModifiedBy"].ToString();
                }
                if (row["ModifiedOn"] != null && row["ModifiedOn"] != DBNull.Value &&  row["ModifiedOn"].ToString() != "")
                {
                    model.ModifiedOn = DateTime.Parse(row["ModifiedOn"].ToString());
                }
                if (row["IsDeleted"] != null && row["IsDeleted"] != DBNull.Value &&  row["IsDeleted"].ToString() != "")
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
            strSql.Append("SELECT * FROM B_InputMoneyRecord ");
            // A null or empty filter returns every row; otherwise the filter goes through
            // StringExtension.FormatExpression before it is placed after WHERE.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = StringExtension.FormatExpression(strWhere);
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
            strSql.Append(" FROM B_InputMoneyRecord ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                // This overload uses the filter as given, without FormatExpression. The appended
                // COLLATE NOCASE applies only to the expression term just before it, not to the
                // whole filter.
                strSql.AppendFormat(" WHERE {0} COLLATE NOCASE",strWhere);
            }
            // filedOrder is always appended, so it must be a non-empty ORDER BY list such as
            // "InputMoneyDate desc".
            strSql.Append(" ORDER BY " + filedOrder);
            // A Top of 0 or less adds no LIMIT, so all matching rows come back; Top 10 appends
            // LIMIT 10.
            if (Top > 0)
            {
                strSql.Append(" LIMIT " + Top.ToString());
            }
            return Executor.Query(strSql.ToString());
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby must not be null, since Trim is called on it, and a blank value falls back
            // to the highest ID first. Only the first term gets the T. prefix, so "InputMoneyDate
            // desc" becomes order by T.InputMoneyDate desc.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby );
            }
            else
            {
                strSql.Append("order by T.ID desc");
            }
            strSql.Append(")AS Row, T.*  from B_InputMoneyRecord T ");
            // The filter sits inside the subquery, so numbering runs over matching rows only, and
            // the page bounds count filtered rows.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = StringExtension.FormatExpression(strWhere);
                strSql.AppendFormat(" WHERE {0}",strWhere);
            }
            strSql.Append(" ) TT");
            // ROW_NUMBER starts at 1 and BETWEEN includes both ends, so startIndex 11 and endIndex
            // 20 return the eleventh to twentieth rows, ten in all.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return Executor.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT COUNT(1) FROM B_InputMoneyRecord ");
            // The filter is handled as in GetList(string), through FormatExpression before WHERE.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = StringExtension.FormatExpression(strWhere);
                strSql.AppendFormat(" WHERE {0}", strWhere);
            }
            object obj = Executor.GetSingle(strSql.ToString());
            // COUNT(1) yields one value even when nothing matches, giving 0. The null check also
            // maps a missing scalar to 0.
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
