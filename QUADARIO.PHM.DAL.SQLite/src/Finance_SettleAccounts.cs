/*
 * Reads and writes settlement rows of the B_Finance_SettleAccounts table, a name that differs from
 * the class and model name Finance_SettleAccounts. Each call assembles SQL text and runs it
 * through the Executor that DALBase builds from DBContent, so DBContent has to be set first.
 * Single-row insert, update, delete and read bind named parameters, with IsNull turning null
 * properties into DBNull; GetModel passes its first row to DataRowToModel. The list, paging, count
 * and bulk-delete methods put caller-supplied SQL text into the statement, and DeleteList takes
 * its ID list verbatim.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SQLite;
using QUADARIO.PHM.Common;
using QUADARIO.PHM.DBUtility;
using QUADARIO.PHM.Client.IDAL;

namespace QUADARIO.PHM.DAL.SQLite
{
    /// <summary>
    /// 数据访问类:Finance_SettleAccounts
    /// </summary>
    public class Finance_SettleAccounts : DALBase, IFinance_SettleAccounts
    {

        /// <summary>
        /// DALBase.Copy's reflection call relies on this parameterless constructor; DBContent is
        /// left for the caller to assign.
        /// </summary>
        public Finance_SettleAccounts()
        { }

        /// <summary>
        /// Gives back a new instance with DBContent unset; it hides DALBase.Copy instead of
        /// overriding it, so calls through a DALBase reference reach the base version, which
        /// creates this same type by reflection.
        /// </summary>
        public QUADARIO.PHM.Client.IDAL.IDALBase Copy()
        {
            return new Finance_SettleAccounts();
        }

        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(QUADARIO.PHM.Model.Finance_SettleAccounts model)
        {
            // Inserts one settlement row into B_Finance_SettleAccounts and returns its new ID, or
            // 0 on a null scalar; ID is absent from the column list, so the database assigns it.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO B_Finance_SettleAccounts(");
            strSql.Append("SettleCode,GestID,GestCode,GestName,PetCode,PetName,TotalMoney,DisCountMoney,ShouldPaidMoney,FactPaidMoney,BackMoney,BackReason,PaidStatus,PaidTime,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
            strSql.Append(") VALUES (");
            strSql.Append("@SettleCode,@GestID,@GestCode,@GestName,@PetCode,@PetName,@TotalMoney,@DisCountMoney,@ShouldPaidMoney,@FactPaidMoney,@BackMoney,@BackReason,@PaidStatus,@PaidTime,@CreatedBy,@CreatedOn,@ModifiedBy,@ModifiedOn,@IsDeleted");
            strSql.Append(") ");
            // Sent in the same command text as the insert, so GetSingle's scalar is the rowid
            // SQLite just gave the new row.
            strSql.Append(";select LAST_INSERT_ROWID()");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@SettleCode", DbType.String),
					new SQLiteParameter("@GestID", DbType.Int32),
					new SQLiteParameter("@GestCode", DbType.String),
					new SQLiteParameter("@GestName", DbType.String),
					new SQLiteParameter("@PetCode", DbType.String),
					new SQLiteParameter("@PetName", DbType.String),
					new SQLiteParameter("@TotalMoney", DbType.Decimal),
					new SQLiteParameter("@DisCountMoney", DbType.Decimal),
					new SQLiteParameter("@ShouldPaidMoney", DbType.Decimal),
					new SQLiteParameter("@FactPaidMoney", DbType.Decimal),
					new SQLiteParameter("@BackMoney", DbType.Decimal),
					new SQLiteParameter("@BackReason", DbType.String),
					new SQLiteParameter("@PaidStatus", DbType.String),
					new SQLiteParameter("@PaidTime", DbType.DateTime),
					new SQLiteParameter("@CreatedBy", DbType.String),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@ModifiedBy", DbType.String),
					new SQLiteParameter("@ModifiedOn", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};
            // Array order rules here, not SQL order: GestID is index 1 and IsDeleted 18, with 19
            // parameters in all. IsNull, inherited from DALBase, sends null properties as SQL
            // NULL; money fields are bound as Decimal.
            parameters[0].Value = IsNull(model.SettleCode);
            parameters[1].Value = IsNull(model.GestID);
            parameters[2].Value = IsNull(model.GestCode);
            parameters[3].Value = IsNull(model.GestName);
            parameters[4].Value = IsNull(model.PetCode);
            parameters[5].Value = IsNull(model.PetName);
            parameters[6].Value = IsNull(model.TotalMoney);
            parameters[7].Value = IsNull(model.DisCountMoney);
            parameters[8].Value = IsNull(model.ShouldPaidMoney);
            parameters[9].Value = IsNull(model.FactPaidMoney);
            parameters[10].Value = IsNull(model.BackMoney);
            parameters[11].Value = IsNull(model.BackReason);
            parameters[12].Value = IsNull(model.PaidStatus);
            parameters[13].Value = IsNull(model.PaidTime);
            parameters[14].Value = IsNull(model.CreatedBy);
            parameters[15].Value = IsNull(model.CreatedOn);
            parameters[16].Value = IsNull(model.ModifiedBy);
            parameters[17].Value = IsNull(model.ModifiedOn);
            parameters[18].Value = IsNull(model.IsDeleted);

            object obj = Executor.GetSingle(strSql.ToString(), parameters);
            if (obj == null)
            {
                return 0;
            }
            else
            {
                // Narrowing the rowid with Convert.ToInt32 throws OverflowException once it
                // exceeds Int32.MaxValue.
                return Convert.ToInt32(obj);
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(QUADARIO.PHM.Model.Finance_SettleAccounts model)
        {
            // Rewrites all 19 data columns of the row with the model's ID, CreatedBy and CreatedOn
            // included, so null model fields become NULL; the money columns are stored as given,
            // none is computed from another. False when no row matches.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("UPDATE B_Finance_SettleAccounts SET ");
            strSql.Append(" SettleCode = @SettleCode,");
            strSql.Append(" GestID = @GestID,");
            strSql.Append(" GestCode = @GestCode,");
            strSql.Append(" GestName = @GestName,");
            strSql.Append(" PetCode = @PetCode,");
            strSql.Append(" PetName = @PetName,");
            strSql.Append(" TotalMoney = @TotalMoney,");
            strSql.Append(" DisCountMoney = @DisCountMoney,");
            strSql.Append(" ShouldPaidMoney = @ShouldPaidMoney,");
            strSql.Append(" FactPaidMoney = @FactPaidMoney,");
            strSql.Append(" BackMoney = @BackMoney,");
            strSql.Append(" BackReason = @BackReason,");
            strSql.Append(" PaidStatus = @PaidStatus,");
            strSql.Append(" PaidTime = @PaidTime,");
            strSql.Append(" CreatedBy = @CreatedBy,");
            strSql.Append(" CreatedOn = @CreatedOn,");
            strSql.Append(" ModifiedBy = @ModifiedBy,");
            strSql.Append(" ModifiedOn = @ModifiedOn,");
            strSql.Append(" IsDeleted = @IsDeleted");
            // 1=1 never filters anything, so the ID test alone picks the row; COLLATE NOCASE
            // applies to the @ID side of it.
            strSql.Append(" WHERE 1=1 AND ID=@ID COLLATE NOCASE");
            // @ID leads the array though it ends the SQL; binding is by parameter name, so only
            // the index assignments below depend on this order.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32),
					new SQLiteParameter("@SettleCode", DbType.String),
					new SQLiteParameter("@GestID", DbType.Int32),
					new SQLiteParameter("@GestCode", DbType.String),
					new SQLiteParameter("@GestName", DbType.String),
					new SQLiteParameter("@PetCode", DbType.String),
					new SQLiteParameter("@PetName", DbType.String),
					new SQLiteParameter("@TotalMoney", DbType.Decimal),
					new SQLiteParameter("@DisCountMoney", DbType.Decimal),
					new SQLiteParameter("@ShouldPaidMoney", DbType.Decimal),
					new SQLiteParameter("@FactPaidMoney", DbType.Decimal),
					new SQLiteParameter("@BackMoney", DbType.Decimal),
					new SQLiteParameter("@BackReason", DbType.String),
					new SQLiteParameter("@PaidStatus", DbType.String),
					new SQLiteParameter("@PaidTime", DbType.DateTime),
					new SQLiteParameter("@CreatedBy", DbType.String),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@ModifiedBy", DbType.String),
					new SQLiteParameter("@ModifiedOn", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};
            // Indexes run one above Add's because @ID holds 0: GestID is 2 here against 1 in Add,
            // IsDeleted 19 against 18.
            parameters[0].Value = IsNull(model.ID);
            parameters[1].Value = IsNull(model.SettleCode);
            parameters[2].Value = IsNull(model.GestID);
            parameters[3].Value = IsNull(model.GestCode);
            parameters[4].Value = IsNull(model.GestName);
            parameters[5].Value = IsNull(model.PetCode);
            parameters[6].Value = IsNull(model.PetName);
            parameters[7].Value = IsNull(model.TotalMoney);
            parameters[8].Value = IsNull(model.DisCountMoney);
            parameters[9].Value = IsNull(model.ShouldPaidMoney);
            parameters[10].Value = IsNull(model.FactPaidMoney);
            parameters[11].Value = IsNull(model.BackMoney);
            parameters[12].Value = IsNull(model.BackReason);
            parameters[13].Value = IsNull(model.PaidStatus);
            parameters[14].Value = IsNull(model.PaidTime);
            parameters[15].Value = IsNull(model.CreatedBy);
            parameters[16].Value = IsNull(model.CreatedOn);
            parameters[17].Value = IsNull(model.ModifiedBy);
            parameters[18].Value = IsNull(model.ModifiedOn);
            parameters[19].Value = IsNull(model.IsDeleted);

            // A count of 1 for a matched ID returns true; 0 returns false rather than throwing.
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
        /// 删除一条数据
        /// </summary>
        public bool Delete(int ID)
        {

            // Deletes the row physically instead of flagging IsDeleted; false when the ID did not
            // exist.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("DELETE FROM B_Finance_SettleAccounts ");
            strSql.Append(" WHERE ID=@ID");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
            parameters[0].Value = ID;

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

        public bool DeleteList(string IDlist)
        {
            // IDlist is copied into the IN list exactly as written, with no parsing, so the caller
            // must pass comma-separated SQL values such as "3,7", which deletes IDs 3 and 7.
            // Returns true when at least one row went.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("DELETE FROM B_Finance_SettleAccounts ");
            strSql.Append(" WHERE ID in (" + IDlist + ")  ");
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
        public QUADARIO.PHM.Model.Finance_SettleAccounts GetModel(int ID)
        {

            // Reads the row with that ID through an explicit column list and converts only its
            // first result row via DataRowToModel; null when the ID is absent.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,SettleCode,GestID,GestCode,GestName,PetCode,PetName,TotalMoney,DisCountMoney,ShouldPaidMoney,FactPaidMoney,BackMoney,BackReason,PaidStatus,PaidTime,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
            strSql.Append(" from B_Finance_SettleAccounts ");
            strSql.Append(" where ID=@ID");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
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
        public QUADARIO.PHM.Model.Finance_SettleAccounts DataRowToModel(DataRow row)
        {
            // Works on any row carrying all twenty columns, as from GetModel or SELECT *; a
            // missing column throws ArgumentException at the indexer. A null row yields an empty
            // model rather than null, and a cell that is null, DBNull or empty text is skipped,
            // leaving the model's default.
            QUADARIO.PHM.Model.Finance_SettleAccounts model = new QUADARIO.PHM.Model.Finance_SettleAccounts();
            if (row != null)
            {
                if (row["ID"] != null && row["ID"] != DBNull.Value && row["ID"].ToString() != "")
                {
                    // Integer, decimal and date cells are turned to text and parsed back in the
                    // current culture; text that fails to parse, such as a GestID cell holding
                    // "x", throws FormatException.
                    model.ID = int.Parse(row["ID"].ToString());
                }
                if (row["SettleCode"] != null && row["SettleCode"] != DBNull.Value && row["SettleCode"].ToString() != "")
                {
                    model.SettleCode = row["SettleCode"].ToString();
                }
                if (row["GestID"] != null && row["GestID"] != DBNull.Value && row["GestID"].ToString() != "")
                {
                    model.GestID = int.Parse(row["GestID"].ToString());
                }
                if (row["GestCode"] != null && row["GestCode"] != DBNull.Value && row["GestCode"].ToString() != "")
                {
                    model.GestCode = row["GestCode"].ToString();
                }
                if (row["GestName"] != null && row["GestName"] != DBNull.Value && row["GestName"].ToString() != "")
                {
                    model.GestName = row["GestName"].ToString();
                }
                if (row["PetCode"] != null && row["PetCode"] != DBNull.Value && row["PetCode"].ToString() != "")
                {
                    model.PetCode = row["PetCode"].ToString();
                }
                if (row["PetName"] != null && row["PetName"] != DBNull.Value && row["PetName"].ToString() != "")
                {
                    model.PetName = row["PetName"].ToString();
                }
                if (row["TotalMoney"] != null && row["TotalMoney"] != DBNull.Value && row["TotalMoney"].ToString() != "")
                {
                    // The five money columns each take this text round trip, so a stored 150 comes
                    // back as 150m; both steps share the current culture.
                    model.TotalMoney = decimal.Parse(row["TotalMoney"].ToString());
                }
                if (row["DisCountMoney"] != null && row["DisCountMoney"] != DBNull.Value && row["DisCountMoney"].ToString() != "")
                {
                    model.DisCountMoney = decimal.Parse(row["DisCountMoney"].ToString());
                }
                if (row["ShouldPaidMoney"] != null && row["ShouldPaidMoney"] != DBNull.Value && row["ShouldPaidMoney"].ToString() != "")
                {
                    model.ShouldPaidMoney = decimal.Parse(row["ShouldPaidMoney"].ToString());
                }
                if (row["FactPaidMoney"] != null && row["FactPaidMoney"] != DBNull.Value && row["FactPaidMoney"].ToString() != "")
                {
                    model.FactPaidMoney = decimal.Parse(row["FactPaidMoney"].ToString());
                }
                if (row["BackMoney"] != null && row["BackMoney"] != DBNull.Value && row["BackMoney"].ToString() != "")
                {
                    model.BackMoney = decimal.Parse(row["BackMoney"].ToString());
                }
                if (row["BackReason"] != null && row["BackReason"] != DBNull.Value && row["BackReason"].ToString() != "")
                {
                    model.BackReason = row["BackReason"].ToString();
                }
                if (row["PaidStatus"] != null && row["PaidStatus"] != DBNull.Value && row["PaidStatus"].ToString() != "")
                {
                    model.PaidStatus = row["PaidStatus"].ToString();
                }
                if (row["PaidTime"] != null && row["PaidTime"] != DBNull.Value && row["PaidTime"].ToString() != "")
                {
                    // PaidTime, CreatedOn and ModifiedOn must hold text DateTime.Parse accepts in
                    // the current culture.
                    model.PaidTime = DateTime.Parse(row["PaidTime"].ToString());
                }
                if (row["CreatedBy"] != null && row["CreatedBy"] != DBNull.Value && row["CreatedBy"].ToString() != "")
                {
                    model.CreatedBy = row["CreatedBy"].ToString();
                }
                if (row["CreatedOn"] != null && row["CreatedOn"] != DBNull.Value && row["CreatedOn"].ToString() != "")
                {
                    model.CreatedOn = DateTime.Parse(row["CreatedOn"].ToString());
                }
                if (row["ModifiedBy"] != null && row["ModifiedBy"] != DBNull.Value && row["ModifiedBy"].ToString() != "")
                {
                    model.ModifiedBy = row["ModifiedBy"].ToString();
                }
                if (row["ModifiedOn"] != null && row["ModifiedOn"] != DBNull.Value && row["ModifiedOn"].ToString() != "")
                {
                    model.ModifiedOn = DateTime.Parse(row["ModifiedOn"].ToString());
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
            // strWhere is SQL condition text that FormatExpression processes before it follows
            // WHERE; null or empty returns the whole table, any IsDeleted value included.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM B_Finance_SettleAccounts ");
            if (!string.IsNullOrEmpty(strWhere))
            {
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
            // Here strWhere skips FormatExpression and gets COLLATE NOCASE appended, which binds
            // to its last operand only: "PetName = 'a' AND PaidStatus = 'b'" ends as "...
            // PaidStatus = 'b' COLLATE NOCASE", so just that test ignores case.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT ");
            strSql.Append(" * ");
            strSql.Append(" FROM B_Finance_SettleAccounts ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.AppendFormat(" WHERE {0} COLLATE NOCASE", strWhere);

            }
            // filedOrder is appended every time and must name a column; an empty value leaves
            // "ORDER BY" with nothing after it, which SQLite rejects.
            strSql.Append(" ORDER BY " + filedOrder);
            // Top 0 or below means no LIMIT and all matching rows; Top 10 adds " LIMIT 10".
            if (Top > 0)
            {
                strSql.Append(" LIMIT " + Top.ToString());
            }
            return Executor.Query(strSql.ToString());
        }
        /// <summary>
        /// 获得查询分页数据
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            // Assigns ROW_NUMBER to the matching rows in the chosen order and returns those
            // numbered startIndex to endIndex inclusive, counting from 1: 1 and 20 give the first
            // twenty rows, and a start above the end returns none.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // A null orderby throws at Trim; empty or blank falls back to ID descending. Just the
            // first column gets the T. prefix, so "PaidTime desc, ID" turns into "T.PaidTime desc,
            // ID".
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.ID desc");
            }
            strSql.Append(")AS Row, T.*  from B_Finance_SettleAccounts T ");
            // Filtering happens inside the subquery before numbering, so Row counts only matching
            // rows.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = strWhere.FormatExpression();
                strSql.AppendFormat(" WHERE {0}", strWhere);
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
            // Counts rows matching the formatted strWhere, or every row when it is null or empty.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT COUNT(1) FROM B_Finance_SettleAccounts ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = strWhere.FormatExpression();
                strSql.AppendFormat(" WHERE {0}", strWhere);
            }
            // COUNT always returns one value, so 0 usually means nothing matched; Convert.ToInt32
            // narrows SQLite's integer result.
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
        #endregion  BasicMethod
    }
}
