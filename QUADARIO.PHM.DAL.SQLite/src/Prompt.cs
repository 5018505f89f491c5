/*
 * Reads and writes reminder rows in the SQLite table B_Prompt. CRUD and list methods build SQL
 * text, bind SQLiteParameter arrays and hand them to the shared Executor, and every row read back
 * into a model goes through DataRowToModel. Each Create... method pairs an UPDATE that retires
 * stale reminders with an INSERT ... SELECT that adds missing ones, derived from foster or
 * in-hospital records. The UpdateModifiedOn... and Delete... helpers only retire rows. Retiring
 * means setting IsDeleted=1, mostly with ModifiedOn stamped to local time; only Delete and
 * DeleteList remove rows. A reminder is tied to its source by RelationID plus PromptType and
 * counts as live while IsDeleted=0.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using System.Data.SQLite;
using Model = QUADARIO.PHM.Model;
using QUADARIO.PHM.Common;
using QUADARIO.PHM.Client.IDAL;
using System.Collections;

namespace QUADARIO.PHM.DAL.SQLite
{
    /// <summary>
    /// 数据访问类:Prompt
    /// </summary>
    public class Prompt : DALBase, IPrompt
    {
        /// <summary>
        /// 复制对象
        /// </summary>
        /// <returns></returns>
        public IDALBase Copy()
        {
            // Returns a fresh instance. The class declares no fields of its own, so nothing from
            // this instance is carried over.
            return new Prompt();
        }

        #region  ExtensionMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="model">提醒管理信息表</param>
        /// <returns>提醒管理信息表 ID (自动生成的ID)</returns>
        public int Add(Model.Prompt model)
        {
            // Inserts every column except ID, so SQLite assigns the key, and returns that key.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO B_Prompt(");
            strSql.Append("ConfigID,KeyCode,RelationID,GestID,GestName,Sex,PetID,PetName,Birthday,Birthdate,Days,CageNo,PackageUnit,ItemName,TotalMoney,InputMoney,StartTime,EndTime,ShootProcess,MobilePhone,SendStatus,PromptType,Status,ItemCount,WareHouse,UpLimit,DownLimit,ShootStatus,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
            strSql.Append(") VALUES (");
            strSql.Append("@ConfigID,@KeyCode,@RelationID,@GestID,@GestName,@Sex,@PetID,@PetName,@Birthday,@Birthdate,@Days,@CageNo,@PackageUnit,@ItemName,@TotalMoney,@InputMoney,@StartTime,@EndTime,@ShootProcess,@MobilePhone,@SendStatus,@PromptType,@Status,@ItemCount,@WareHouse,@UpLimit,@DownLimit,@ShootStatus,@CreatedBy,@CreatedOn,@ModifiedBy,@ModifiedOn,@IsDeleted");
            strSql.Append(") ");
            // The rowid query runs in the same batch as the INSERT, so a single GetSingle call
            // both writes the row and reads back the key it was given.
            strSql.Append(";select LAST_INSERT_ROWID()");
            // Each parameter's DbType here decides how its value is bound. Amounts are Decimal,
            // dates are DateTime, and ItemCount is bound as a String even though it reads like a
            // number.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ConfigID", DbType.Int32),
					new SQLiteParameter("@KeyCode", DbType.String),
					new SQLiteParameter("@RelationID", DbType.Int32),
					new SQLiteParameter("@GestID", DbType.Int32),
					new SQLiteParameter("@GestName", DbType.String),
					new SQLiteParameter("@Sex", DbType.String),
					new SQLiteParameter("@PetID", DbType.String),
					new SQLiteParameter("@PetName", DbType.String),
					new SQLiteParameter("@Birthday", DbType.DateTime),
					new SQLiteParameter("@Birthdate", DbType.DateTime),
					new SQLiteParameter("@Days", DbType.Int32),
					new SQLiteParameter("@CageNo", DbType.String),
					new SQLiteParameter("@PackageUnit", DbType.String),
					new SQLiteParameter("@ItemName", DbType.String),
					new SQLiteParameter("@TotalMoney", DbType.Decimal),
					new SQLiteParameter("@InputMoney", DbType.Decimal),
					new SQLiteParameter("@StartTime", DbType.DateTime),
					new SQLiteParameter("@EndTime", DbType.DateTime),
					new SQLiteParameter("@ShootProcess", DbType.String),
					new SQLiteParameter("@MobilePhone", DbType.String),
					new SQLiteParameter("@SendStatus", DbType.String),
					new SQLiteParameter("@PromptType", DbType.String),
					new SQLiteParameter("@Status", DbType.String),
					new SQLiteParameter("@ItemCount", DbType.String),
					new SQLiteParameter("@WareHouse", DbType.String),
					new SQLiteParameter("@UpLimit", DbType.Int32),
					new SQLiteParameter("@DownLimit", DbType.Int32),
					new SQLiteParameter("@ShootStatus", DbType.String),
					new SQLiteParameter("@CreatedBy", DbType.String),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@ModifiedBy", DbType.String),
					new SQLiteParameter("@ModifiedOn", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};
            // Values are assigned by array index, not by name. Each index must match the position
            // of the parameter declared above, so adding or reordering a column means changing
            // both lists together.
            parameters[0].Value = IsNull(model.ConfigID);
            parameters[1].Value = IsNull(model.KeyCode);
            parameters[2].Value = IsNull(model.RelationID);
            parameters[3].Value = IsNull(model.GestID);
            parameters[4].Value = IsNull(model.GestName);
            parameters[5].Value = IsNull(model.Sex);
            parameters[6].Value = IsNull(model.PetID);
            parameters[7].Value = IsNull(model.PetName);
            parameters[8].Value = IsNull(model.Birthday);
            parameters[9].Value = IsNull(model.Birthdate);
            parameters[10].Value = IsNull(model.Days);
            parameters[11].Value = IsNull(model.CageNo);
            parameters[12].Value = IsNull(model.PackageUnit);
            parameters[13].Value = IsNull(model.ItemName);
            parameters[14].Value = IsNull(model.TotalMoney);
            parameters[15].Value = IsNull(model.InputMoney);
            parameters[16].Value = IsNull(model.StartTime);
            parameters[17].Value = IsNull(model.EndTime);
            parameters[18].Value = IsNull(model.ShootProcess);
            parameters[19].Value = IsNull(model.MobilePhone);
            parameters[20].Value = IsNull(model.SendStatus);
            parameters[21].Value = IsNull(model.PromptType);
            parameters[22].Value = IsNull(model.Status);
            parameters[23].Value = IsNull(model.ItemCount);
            parameters[24].Value = IsNull(model.WareHouse);
            parameters[25].Value = IsNull(model.UpLimit);
            parameters[26].Value = IsNull(model.DownLimit);
            parameters[27].Value = IsNull(model.ShootStatus);
            parameters[28].Value = IsNull(model.CreatedBy);
            parameters[29].Value = IsNull(model.CreatedOn);
            parameters[30].Value = IsNull(model.ModifiedBy);
            parameters[31].Value = IsNull(model.ModifiedOn);
            parameters[32].Value = IsNull(model.IsDeleted);
            // GetSingle takes the scalar produced by the trailing rowid select.
            object obj = Executor.GetSingle(strSql.ToString(), parameters);
            // A null scalar yields 0. Callers can treat 0 as "no key obtained" because SQLite
            // never hands out rowid 0 on its own.
            if (obj == null)
            {
                return 0;
            }
            else
            {
                // The rowid comes back as a 64-bit value. Convert.ToInt32 throws OverflowException
                // if it exceeds Int32.MaxValue.
                return Convert.ToInt32(obj);
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="model">提醒管理信息表</param>
        /// <returns>是否成功</returns>
        public bool Update(Model.Prompt model)
        {
            // Overwrites every column of the row whose ID matches model.ID. Fields left unset on
            // the model are written as whatever IsNull yields for them, not skipped.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("UPDATE B_Prompt SET ");
            strSql.Append(" ConfigID = @ConfigID,");
            strSql.Append(" KeyCode = @KeyCode,");
            strSql.Append(" RelationID = @RelationID,");
            strSql.Append(" GestID = @GestID,");
            strSql.Append(" GestName = @GestName,");
            strSql.Append(" Sex = @Sex,");
            strSql.Append(" PetID = @PetID,");
            strSql.Append(" PetName = @PetName,");
            strSql.Append(" Birthday = @Birthday,");
            strSql.Append(" Birthdate = @Birthdate,");
            strSql.Append(" Days = @Days,");
            strSql.Append(" CageNo = @CageNo,");
            strSql.Append(" PackageUnit = @PackageUnit,");
            strSql.Append(" ItemName = @ItemName,");
            strSql.Append(" TotalMoney = @TotalMoney,");
            strSql.Append(" InputMoney = @InputMoney,");
            strSql.Append(" StartTime = @StartTime,");
            strSql.Append(" EndTime = @EndTime,");
            strSql.Append(" ShootProcess = @ShootProcess,");
            strSql.Append(" MobilePhone = @MobilePhone,");
            strSql.Append(" SendStatus = @SendStatus,");
            strSql.Append(" PromptType = @PromptType,");
            strSql.Append(" Status = @Status,");
            strSql.Append(" ItemCount = @ItemCount,");
            strSql.Append(" WareHouse = @WareHouse,");
            strSql.Append(" UpLimit = @UpLimit,");
            strSql.Append(" DownLimit = @DownLimit,");
            strSql.Append(" ShootStatus = @ShootStatus,");
            strSql.Append(" CreatedBy = @CreatedBy,");
            strSql.Append(" CreatedOn = @CreatedOn,");
            strSql.Append(" ModifiedBy = @ModifiedBy,");
            strSql.Append(" ModifiedOn = @ModifiedOn,");
            strSql.Append(" IsDeleted = @IsDeleted");
            // "1=1 AND" changes nothing in the match; the row is chosen by ID alone.
            strSql.Append(" WHERE 1=1 AND ID=@ID COLLATE NOCASE");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32),
					new SQLiteParameter("@ConfigID", DbType.Int32),
					new SQLiteParameter("@KeyCode", DbType.String),
					new SQLiteParameter("@RelationID", DbType.Int32),
					new SQLiteParameter("@GestID", DbType.Int32),
					new SQLiteParameter("@GestName", DbType.String),
					new SQLiteParameter("@Sex", DbType.String),
					new SQLiteParameter("@PetID", DbType.String),
					new SQLiteParameter("@PetName", DbType.String),
					new SQLiteParameter("@Birthday", DbType.DateTime),
					new SQLiteParameter("@Birthdate", DbType.DateTime),
					new SQLiteParameter("@Days", DbType.Int32),
					new SQLiteParameter("@CageNo", DbType.String),
					new SQLiteParameter("@PackageUnit", DbType.String),
					new SQLiteParameter("@ItemName", DbType.String),
					new SQLiteParameter("@TotalMoney", DbType.Decimal),
					new SQLiteParameter("@InputMoney", DbType.Decimal),
					new SQLiteParameter("@StartTime", DbType.DateTime),
					new SQLiteParameter("@EndTime", DbType.DateTime),
					new SQLiteParameter("@ShootProcess", DbType.String),
					new SQLiteParameter("@MobilePhone", DbType.String),
					new SQLiteParameter("@SendStatus", DbType.String),
					new SQLiteParameter("@PromptType", DbType.String),
					new SQLiteParameter("@Status", DbType.String),
					new SQLiteParameter("@ItemCount", DbType.String),
					new SQLiteParameter("@WareHouse", DbType.String),
					new SQLiteParameter("@UpLimit", DbType.Int32),
					new SQLiteParameter("@DownLimit", DbType.Int32),
					new SQLiteParameter("@ShootStatus", DbType.String),
					new SQLiteParameter("@CreatedBy", DbType.String),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@ModifiedBy", DbType.String),
					new SQLiteParameter("@ModifiedOn", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};
            // The extra @ID parameter sits at index 0, so every other index here is one higher
            // than its counterpart in Add.
            parameters[0].Value = IsNull(model.ID);
            parameters[1].Value = IsNull(model.ConfigID);
            parameters[2].Value = IsNull(model.KeyCode);
            parameters[3].Value = IsNull(model.RelationID);
            parameters[4].Value = IsNull(model.GestID);
            parameters[5].Value = IsNull(model.GestName);
            parameters[6].Value = IsNull(model.Sex);
            parameters[7].Value = IsNull(model.PetID);
            parameters[8].Value = IsNull(model.PetName);
            parameters[9].Value = IsNull(model.Birthday);
            parameters[10].Value = IsNull(model.Birthdate);
            parameters[11].Value = IsNull(model.Days);
            parameters[12].Value = IsNull(model.CageNo);
            parameters[13].Value = IsNull(model.PackageUnit);
            parameters[14].Value = IsNull(model.ItemName);
            parameters[15].Value = IsNull(model.TotalMoney);
            parameters[16].Value = IsNull(model.InputMoney);
            parameters[17].Value = IsNull(model.StartTime);
            parameters[18].Value = IsNull(model.EndTime);
            parameters[19].Value = IsNull(model.ShootProcess);
            parameters[20].Value = IsNull(model.MobilePhone);
            parameters[21].Value = IsNull(model.SendStatus);
            parameters[22].Value = IsNull(model.PromptType);
            parameters[23].Value = IsNull(model.Status);
            parameters[24].Value = IsNull(model.ItemCount);
            parameters[25].Value = IsNull(model.WareHouse);
            parameters[26].Value = IsNull(model.UpLimit);
            parameters[27].Value = IsNull(model.DownLimit);
            parameters[28].Value = IsNull(model.ShootStatus);
            parameters[29].Value = IsNull(model.CreatedBy);
            parameters[30].Value = IsNull(model.CreatedOn);
            parameters[31].Value = IsNull(model.ModifiedBy);
            parameters[32].Value = IsNull(model.ModifiedOn);
            parameters[33].Value = IsNull(model.IsDeleted);

            // ExecuteSql returns the affected-row count.
            int rows = Executor.ExecuteSql(strSql.ToString(), parameters);
            // The result is true only when at least one row matched the ID. A missing ID gives
            // false rather than an exception.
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
        /// <param name="ID">提醒管理信息表 ID</param>
        ///<returns>是否成功</returns>
        public bool Delete(int ID)
        {

            // A physical delete, unlike the soft deletes further down. The row is gone, including
            // for GetModel and any RelationID lookups.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("DELETE FROM B_Prompt ");
            strSql.Append(" WHERE ID=@ID");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
            parameters[0].Value = ID;

            // Returns true when a row was removed and false when no row had this ID.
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
        /// <returns>是否成功</returns>
        public bool DeleteList(string IDlist)
        {
            // IDlist goes verbatim inside the IN list, so it must already be comma-separated
            // numeric IDs. For example, "3,7,9" gives WHERE ID in (3,7,9).
            StringBuilder strSql = new StringBuilder();
            strSql.Append("DELETE FROM B_Prompt ");
            strSql.Append(" WHERE ID in (" + IDlist + ")  ");
            // No parameters are bound; the whole statement is plain text.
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
        /// <param name="ID">提醒管理信息表 ID</param>
        /// <returns>提醒管理信息表 实体</returns>
        public Model.Prompt GetModel(int ID)
        {
            // Stays null when no row is found, so callers must check for null.
            Model.Prompt model = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,ConfigID,KeyCode,RelationID,GestID,GestName,Sex,PetID,PetName,Birthday,Birthdate,Days,CageNo,PackageUnit,ItemName,TotalMoney,InputMoney,StartTime,EndTime,ShootProcess,MobilePhone,SendStatus,PromptType,Status,ItemCount,WareHouse,UpLimit,DownLimit,ShootStatus,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
            strSql.Append(" from B_Prompt ");
            strSql.Append(" where ID=@ID");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
            parameters[0].Value = ID;

            // Query returns a DataSet whose first table holds the result rows.
            DataSet ds = Executor.Query(strSql.ToString(), parameters);
            // Only the first row is converted; with ID as the filter, at most one row is expected.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return DataRowToModel(ds.Tables[0].Rows[0]);
            }
            else
            {
                return model;
            }
        }

        /// <summary>
        /// 将一行数据转换成对象
        /// </summary>
        /// <param name="row">数据行</param>
        /// <returns>对象</returns>
        public Model.Prompt DataRowToModel(DataRow row)
        {
            // A null row yields a model with every property at its default, not null.
            Model.Prompt model = new Model.Prompt();
            if (row != null)
            {
                // Each column is copied only if it is neither null, DBNull nor an empty string.
                // Otherwise the property keeps the default set by the Model.Prompt constructor.
                // Reading a column that is absent from row.Table throws ArgumentException, so any
                // query feeding this method must return all of these columns.
                if (row["ID"] != null && row["ID"] != DBNull.Value && row["ID"].ToString() != "")
                {
                    // Numeric columns round-trip through ToString and int.Parse. Stored text that
                    // is not an integer throws FormatException.
                    model.ID = int.Parse(row["ID"].ToString());
                }
                if (row["ConfigID"] != null && row["ConfigID"] != DBNull.Value && row["ConfigID"].ToString() != "")
                {
                    model.ConfigID = int.Parse(row["ConfigID"].ToString());
                }
                if (row["KeyCode"] != null && row["KeyCode"] != DBNull.Value && row["KeyCode"].ToString() != "")
                {
                    model.KeyCode = row["KeyCode"].ToString();
                }
                if (row["RelationID"] != null && row["RelationID"] != DBNull.Value && row["RelationID"].ToString() != "")
                {
                    model.RelationID = int.Parse(row["RelationID"].ToString());
                }
                if (row["GestID"] != null && row["GestID"] != DBNull.Value && row["GestID"].ToString() != "")
                {
                    model.GestID = int.Parse(row["GestID"].ToString());
                }
                if (row["GestName"] != null && row["GestName"] != DBNull.Value && row["GestName"].ToString() != "")
                {
                    model.GestName = row["GestName"].ToString();
                }
                if (row["Sex"] != null && row["Sex"] != DBNull.Value && row["Sex"].ToString() != "")
                {
                    model.Sex = row["Sex"].ToString();
                }
                if (row["PetID"] != null && row["PetID"] != DBNull.Value && row["PetID"].ToString() != "")
                {
                    model.PetID = row["PetID"].ToString();
                }
                if (row["PetName"] != null && row["PetName"] != DBNull.Value && row["PetName"].ToString() != "")
                {
                    model.PetName = row["PetName"].ToString();
                }
                if (row["Birthday"] != null && row["Birthday"] != DBNull.Value && row["Birthday"].ToString() != "")
                {
                    // DateTime.Parse uses the current culture. Stored date text must be in a form
                    // that culture accepts.
                    model.Birthday = DateTime.Parse(row["Birthday"].ToString());
                }
                if (row["Birthdate"] != null && row["Birthdate"] != DBNull.Value && row["Birthdate"].ToString() != "")
                {
                    model.Birthdate = DateTime.Parse(row["Birthdate"].ToString());
                }
                if (row["Days"] != null && row["Days"] != DBNull.Value && row["Days"].ToString() != "")
                {
                    model.Days = int.Parse(row["Days"].ToString());
                }
                if (row["CageNo"] != null && row["CageNo"] != DBNull.Value && row["CageNo"].ToString() != "")
                {
                    model.CageNo = row["CageNo"].ToString();
                }
                if (row["PackageUnit"] != null && row["PackageUnit"] != DBNull.Value && row["PackageUnit"].ToString() != "")
                {
                    model.PackageUnit = row["PackageUnit"].ToString();
                }
                if (row["ItemName"] != null && row["ItemName"] != DBNull.Value && row["ItemName"].ToString() != "")
                {
                    model.ItemName = row["ItemName"].ToString();
                }
                if (row["TotalMoney"] != null && row["TotalMoney"] != DBNull.Value && row["TotalMoney"].ToString() != "")
                {
                    // decimal.Parse is culture-dependent as well, for example the decimal
                    // separator.
                    model.TotalMoney = decimal.Parse(row["TotalMoney"].ToString());
                }
                if (row["InputMoney"] != null && row["InputMoney"] != DBNull.Value && row["InputMoney"].ToString() != "")
                {
                    model.InputMoney = decimal.Parse(row["InputMoney"].ToString());
                }
                if (row["StartTime"] != null && row["StartTime"] != DBNull.Value && row["StartTime"].ToString() != "")
                {
                    model.StartTime = DateTime.Parse(row["StartTime"].ToString());
                }
                if (row["EndTime"] != null && row["EndTime"] != DBNull.Value && row["EndTime"].ToString() != "")
                {
                    model.EndTime = DateTime.Parse(row["EndTime"].ToString());
                }
                if (row["ShootProcess"] != null && row["ShootProcess"] != DBNull.Value && row["ShootProcess"].ToString() != "")
                {
                    model.ShootProcess = row["ShootProcess"].ToString();
                }
                if (row["MobilePhone"] != null && row["MobilePhone"] != DBNull.Value && row["MobilePhone"].ToString() != "")
                {
                    model.MobilePhone = row["MobilePhone"].ToString();
                }
                if (row["SendStatus"] != null && row["SendStatus"] != DBNull.Value && row["SendStatus"].ToString() != "")
                {
                    model.SendStatus = row["SendStatus"].ToString();
                }
                if (row["PromptType"] != null && row["PromptType"] != DBNull.Value && row["PromptType"].ToString() != "")
                {
                    model.PromptType = row["PromptType"].ToString();
                }
                if (row["Status"] != null && row["Status"] != DBNull.Value && row["Status"].ToString() != "")
                {
                    model.Status = row["Status"].ToString();
                }
                if (row["ItemCount"] != null && row["ItemCount"] != DBNull.Value && row["ItemCount"].ToString() != "")
                {
                    model.ItemCount = row["ItemCount"].ToString();
                }
                if (row["WareHouse"] != null && row["WareHouse"] != DBNull.Value && row["WareHouse"].ToString() != "")
                {
                    model.WareHouse = row["WareHouse"].ToString();
                }
                if (row["UpLimit"] != null && row["UpLimit"] != DBNull.Value && row["UpLimit"].ToString() != "")
                {
                    model.UpLimit = int.Parse(row["UpLimit"].ToString());
                }
                if (row["DownLimit"] != null && row["DownLimit"] != DBNull.Value && row["DownLimit"].ToString() != "")
                {
                    model.DownLimit = int.Parse(row["DownLimit"].ToString());
                }
                if (row["ShootStatus"] != null && row["ShootStatus"] != DBNull.Value && row["ShootStatus"].ToString() != "")
                {
                    model.ShootStatus = row["ShootStatus"].ToString();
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
            // The same instance is returned whether or not any column was filled.
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <returns>数据列表</returns>
        public DataSet GetList(string strWhere)
        {
            // Returns every column of the matching rows, or the whole table when strWhere is null
            // or empty.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM B_Prompt ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                // The filter is passed through the FormatExpression extension before being
                // appended. The Top overload below skips this step.
                strWhere = strWhere.FormatExpression();
                strSql.AppendFormat(" WHERE {0}", strWhere);
            }
            return Executor.Query(strSql.ToString());
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        /// <returns>数据列表</returns>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            // Top limits the row count, strWhere is a raw SQL filter, and filedOrder is a raw
            // ORDER BY expression.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT ");
            strSql.Append(" * ");
            strSql.Append(" FROM B_Prompt ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                // COLLATE NOCASE attaches to the last operand of the supplied condition. For
                // example, "Status = 'a'" gives "Status = 'a' COLLATE NOCASE", making that
                // comparison case-insensitive.
                strSql.AppendFormat(" WHERE {0} COLLATE NOCASE", strWhere);
            }
            // ORDER BY is always appended, so filedOrder must be a non-empty column expression
            // such as "ID desc".
            strSql.Append(" ORDER BY " + filedOrder);
            // A Top of zero or less adds no LIMIT and returns all matching rows.
            if (Top > 0)
            {
                strSql.Append(" LIMIT " + Top.ToString());
            }
            return Executor.Query(strSql.ToString());
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        /// <returns>数据列表</returns>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            // Numbers the filtered rows with ROW_NUMBER in the outer order and keeps the window
            // startIndex..endIndex.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby must not be null, because Trim is called on it before the emptiness test.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // The order expression is prefixed with "T.", so a single column such as
                // "CreatedOn desc" works. A list of several columns gets the prefix only on the
                // first one.
                strSql.Append("order by T." + orderby);
            }
            else
            {
                // Without an order expression, rows are numbered from the highest ID down.
                strSql.Append("order by T.ID desc");
            }
            // Row starts at 1 for the first row of the chosen order.
            strSql.Append(")AS Row, T.*  from B_Prompt T ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = strWhere.FormatExpression();
                strSql.AppendFormat(" WHERE {0}", strWhere);
            }
            strSql.Append(" ) TT");
            // BETWEEN is inclusive at both ends. For example, startIndex 11 and endIndex 20 return
            // rows 11 through 20, ten rows at most.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return Executor.Query(strSql.ToString());
        }

        /// <summary>
        /// 重构总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            // Counts rows with the same FormatExpression filtering as GetList(strWhere), so counts
            // and pages agree for the same filter.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT COUNT(1) FROM B_Prompt ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = strWhere.FormatExpression();
                strSql.AppendFormat(" WHERE {0}", strWhere);
            }
            // A null scalar is reported as 0.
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

        #endregion
        #region  BasicMethod
        /// <summary>
        /// 修改已经过生日的日期
        /// </summary>
        public void UpdateModifiedOn(string promptType)
        {
            // Retires reminders of the given type whose Birthdate falls on today or earlier. The
            // cutoff is tomorrow's date, formatted into the text and compared with a strict "<".
            // For example, a Birthdate dated today passes, because today < tomorrow. Times of day
            // are dropped on both sides by date().
            string str = string.Format(@"UPDATE B_Prompt SET IsDeleted=1,ModifiedOn=datetime('now','localtime') Where PromptType=@PromptType and date(Birthdate) < date('{0:yyyy-MM-dd}')", DateTime.Now.AddDays(1));
            // Only the prompt type is bound; the date is part of the SQL text.
            SQLiteParameter[] parameters = { new SQLiteParameter("@PromptType", promptType) };
            Executor.ExecuteSql(str, parameters);
        }
        /// <summary>
        /// 更改已经缴费完成的提醒信息
        /// </summary>
        public void UpdateModifiedOnByRelationID(string promptType)
        {
            StringBuilder sql = new StringBuilder();
            // AND binds tighter than OR here. A foster record qualifies when Status is 'SM00050',
            // or when InputMoney >= TotalMoney and IsDeleted=0. The IsDeleted test does not apply
            // to the status branch.
            sql.Append("UPDATE B_Prompt SET IsDeleted=1,ModifiedOn=datetime('now','localtime')  where RelationID in(select ID from B_Foster_Record where  Status='SM00050' or InputMoney>=TotalMoney AND IsDeleted=0) AND PromptType= @PromptType ");
            SQLiteParameter[] parameters = { new SQLiteParameter("@PromptType", promptType) };
            Executor.ExecuteSql(sql.ToString(), parameters);
        }

        /// <summary>
        /// 修改住院已经缴费完成的提醒
        /// </summary>
        public void UpdateModifiedOnByRelationIDInHospital(string promptType)
        {
            StringBuilder sql = new StringBuilder();
            // Retires reminders whose in-hospital record has Status 'SM00039' or InputMoney at
            // least TotalMoney. The IsDeleted flag of that record is not consulted.
            sql.Append("UPDATE B_Prompt SET IsDeleted=1,ModifiedOn=datetime('now','localtime')  where RelationID in(select ID from B_InHospital_Record where Status='SM00039' or InputMoney>=TotalMoney ) AND PromptType = @PromptType");
            SQLiteParameter[] parameters = { new SQLiteParameter("@PromptType", promptType) };
            Executor.ExecuteSql(sql.ToString(), parameters);
        }
        /// <summary>
        /// 修改已经取消寄养的提醒信息
        /// </summary>
        public void UpdateModifiedOnByNotRelationID(string promptType)
        {
            StringBuilder sql = new StringBuilder();
            // Retires every reminder of this type whose RelationID does not point to a live foster
            // record with Status 'SM00049'. Reminders whose foster row was deleted, or has moved
            // to any other status, are retired too.
            sql.Append("UPDATE B_Prompt SET IsDeleted=1,ModifiedOn=datetime('now','localtime')  where PromptType = @PromptType and  [RelationID] not in (select ID from B_Foster_Record where Status='SM00049' and IsDeleted=0)");
            SQLiteParameter[] parameters = { new SQLiteParameter("@PromptType", promptType) };
            Executor.ExecuteSql(sql.ToString(), parameters);
        }

        /// <summary>
        /// 修改已经取消住院的提醒
        /// </summary>
        public void UpdateModifiedOnByNotRelationIDInHospital(string promptType)
        {
            // Same rule as the foster version but against B_InHospital_Record. Only rows with
            // Status 'SM00038' and IsDeleted=0 keep their reminders.
            string sql = "UPDATE B_Prompt SET IsDeleted=1,ModifiedOn=datetime('now','localtime')  where PromptType = @PromptType and  [RelationID] not in (select ID from B_InHospital_Record where Status='SM00038' and IsDeleted=0)";
            SQLiteParameter[] parameters = { new SQLiteParameter("@PromptType", promptType) };
            Executor.ExecuteSql(sql, parameters);
        }
        /// <summary>
        /// 修改已经取消库存低于下限的提醒信息
        /// </summary>
        public void UpdateModifiedOnByRelationIDInItemCount(string promptType)
        {
            StringBuilder sql = new StringBuilder();
            // Keeps reminders only for live B_ItemCount rows whose ItemCountNum is at or below
            // WareDownLimit. For example, 5 against a limit of 10 keeps it, while 12 against 10
            // retires it.
            sql.Append("UPDATE B_Prompt SET IsDeleted=1,ModifiedOn=datetime('now','localtime')  where PromptType = @PromptType and  [RelationID] not in (select ID from B_ItemCount where ItemCountNum <= WareDownLimit and IsDeleted=0) ");
            SQLiteParameter[] parameters = { new SQLiteParameter("@PromptType", promptType) };
            Executor.ExecuteSql(sql.ToString(), parameters);
        }
        /// <summary>
        /// 修改已经取消疫苗超期的提醒信息
        /// </summary>
        public void UpdateModifiedOnByRelationIDInMedicVaccine(string promptType)
        {
            StringBuilder sql = new StringBuilder();
            // Keeps reminders only for live B_Medic_Vaccine rows whose ShootStatus is 'SM00029'.
            // Every other reminder of this type is retired.
            sql.Append("UPDATE B_Prompt SET IsDeleted=1,ModifiedOn=datetime('now','localtime')  where PromptType = @PromptType and  [RelationID] not in (select ID from B_Medic_Vaccine where ShootStatus = 'SM00029' and IsDeleted=0) ");
            SQLiteParameter[] parameters = { new SQLiteParameter("@PromptType", promptType) };
            Executor.ExecuteSql(sql.ToString(), parameters);
        }

        /// <summary>
        /// 修改收费状态
        /// </summary>
        public void UpdateStatus(string status, string id)
        {
            // Besides setting Status, this sets IsDeleted back to 0, so a retired reminder becomes
            // live again.
            string str = "Update B_Prompt set Status = @Status,IsDeleted=0,ModifiedOn=datetime('now','localtime') where ID = @ID";
            // Both values bind as text, so id is compared to the integer ID column through
            // SQLite's type conversion.
            SQLiteParameter[] parameters = { new SQLiteParameter("@Status", status), new SQLiteParameter("@ID", id) };
            Executor.ExecuteSql(str, parameters);
        }

        /// <summary>
        /// 根据宠物删除提示语
        /// </summary>
        /// <param name="id">宠物编号</param>
        public void DeleteItems(string id, string type)
        {
            // Retires, without removing, the reminders of one type for one PetID. The PetID column
            // is text, matching the string argument.
            string sql = @"update  B_Prompt set IsDeleted=1,ModifiedOn=datetime('now','localtime') where PromptType = @PromptType and PetID = @PetID;";
            SQLiteParameter[] parameters = { new SQLiteParameter("@PromptType", type), new SQLiteParameter("@PetID", id) };
            Executor.ExecuteSql(sql, parameters);
        }

        /// <summary>
        /// 根据会员删除提示语
        /// </summary>
        public void DeleteItemsByGestIds(string ids, string type)
        {
            // ids is spliced into the IN list as-is and must be a comma-separated list of guest
            // IDs. Only the prompt type is bound.
            string sql = "update  B_Prompt set IsDeleted=1,ModifiedOn=datetime('now','localtime') where PromptType = @PromptType and GestID in (" + ids + ") ";
            SQLiteParameter[] parameters = { new SQLiteParameter("@PromptType", type) };
            Executor.ExecuteSql(sql, parameters);
        }

        /// <summary>
        /// 根据会员删除提示语
        /// </summary>
        public int DeleteItemsByGestId(string id, string type)
        {
            // Single-guest form of the method above, with GestID bound as a parameter.
            string sql = "update  B_Prompt set IsDeleted=1,ModifiedOn=datetime('now','localtime') where PromptType = @PromptType and GestID = @GestID; ";
            SQLiteParameter[] parameters = { new SQLiteParameter("@PromptType", type), new SQLiteParameter("@GestID", id) };
            // Returns how many reminders were retired; zero means none matched.
            return Executor.ExecuteSql(sql, parameters);
        }

        /// <summary>
        /// 根据提示类别与关系编号删除提示记录
        /// </summary>
        public void DeleteByPromptTypeAndRelationID(string promptType, string relationId)
        {
            // Unlike most retire helpers here, this one leaves ModifiedOn unchanged. The lowercase
            // column names still match, because SQLite compares identifiers case-insensitively.
            string sql = " Update B_Prompt set isdeleted=1 where promptType = @PromptType and relationId = @RelationID ";
            SQLiteParameter[] parameters = { new SQLiteParameter("@PromptType", promptType), new SQLiteParameter("@RelationID", relationId) };
            Executor.ExecuteSql(sql, parameters);
        }

        /// <summary>
        /// 根据提示类别与关系编号获取提示记录
        /// </summary>
        public ICollection<Model.Prompt> GetPrompts(string relationId, string promptType)
        {
            SQLiteParameter[] parameters = { new SQLiteParameter("@PromptType", promptType), new SQLiteParameter("@RelationID", relationId) };
            // Only live reminders (IsDeleted=0) for this source row and type are returned.
            DataSet ds = Executor.Query(" Select * From B_Prompt where (promptType = @PromptType) and (relationId = @RelationID) and (IsDeleted=0) ", parameters);
            List<Model.Prompt> prompts = new List<Model.Prompt>();
            
            // A null DataSet or one without tables gives an empty list rather than null.
            if(ds != null && ds.Tables.Count > 0)
            {           
                foreach(DataRow row in ds.Tables[0].Rows)
                {
                    prompts.Add(this.DataRowToModel(row));
                }
            }
            
            return prompts;
        }

        /// <summary>
        /// 更新提示信息
        /// </summary>
        public void Update(string id, Dictionary<string, string> updateItems)
        {
            // Builds a partial UPDATE from column-name/value pairs, binding each value as text
            // under @p0, @p1 and so on.
            string updateSql = string.Empty;
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();

            // Keys become column names in the SQL text unbound, so each one must be an exact
            // B_Prompt column name. At least one entry is required, or the statement has nothing
            // after SET.
            foreach (string k in updateItems.Keys)
            {
                if (!string.IsNullOrEmpty(updateSql))
                    updateSql += " , ";
                // The parameter index is taken before the parameter is added, so the name in the
                // text and the name of the new parameter agree. For example, {Status, SendStatus}
                // becomes "Status=@p0 , SendStatus=@p1".
                updateSql += k + "=@p" + parameters.Count + " ";
                parameters.Add(new SQLiteParameter("@p" + parameters.Count, updateItems[k]));
            }

            // @ID is added last, after all the @pN names, so it cannot clash with them.
            updateSql = " Update B_Prompt set " + updateSql + " where ID = @ID; ";
            parameters.Add(new SQLiteParameter("@ID", id));

            // No row count is returned; an unknown id silently updates nothing.
            Executor.ExecuteSql(updateSql, parameters.ToArray());
        }

        /// <summary>
        /// 创建寄养记录的预付不足信息
        /// </summary>
        public void CreateFosterArrearsRecord()
        {
            //查询寄养记录的预付不足查询语句
            string fosterFullSql = "";
            // Selects the 17 values the INSERT below expects, in its column order, for each live
            // foster record whose total charge exceeds its total prepayment. The total is the
            // non-boarding detail sum plus the boarding charge. For example, boarding that started
            // 3 days ago counts 3 + 1 = 4 days; at a SellPrice of 50 that is 200, plus other items
            // of 30 gives 230. With prepayments of 100, 230 > 100, so the record qualifies. The
            // text must end with its WHERE clause, because callers append further AND conditions
            // to it.
            fosterFullSql += @"Select  
	                     a.GestID , a.GestName , a.PetID , a.PetName ,       a.ID , (ifnull( b.sum , 0 ) + a1.Sum) as _TotalMoney , ifnull(c.sum,0) as _InputMoney , d.MobilePhone ,  '0' , '未发送'   , 3        , '寄养预付不足提醒'     , '系统自动' , DateTime('now','localtime') , '系统自动' , DateTime('now','localtime') , 0            
From B_Foster_Record as a 
     Inner Join     
                     (           
                            /*寄养费用合计*/           
                           Select 
                                t1.FosterNo,sum((julianday(date('now','localtime')) - julianday(date(t1.StartTime)) + 1) * t2.SellPrice) As Sum 
                           From B_Foster_RecordDetail as t2 
                                    Inner Join B_Foster_Record as t1 On ( t2.FosterNo = t1.FosterNo ) 
                           Where t1.Status != 'SM00050' And t2.IsDeleted='0' And t1.IsDeleted='0' 
                                 And (t2.ItemCode In ( Select ItemCode From M_ItemType Where BusiTypeID=11  and IsDeleted = '0' ) ) 
                           Group By t1.FosterNo 
                     ) as a1 on ( a.FosterNo = a1.FosterNo ) 
     Left Outer Join       
                     (     
                           /*消费明细(除开寄养)合计*/                  
                           Select 
                                 FosterNo, 
                                 Sum(ItemNum * SellPrice) As Sum 
                           From B_Foster_RecordDetail 
                           Where (ItemCode not in ( Select ItemCode From M_ItemType Where BusiTypeID=11  and IsDeleted = '0' )) And IsDeleted='0'                
                           Group By FosterNo 
                     ) As b on ( a.FosterNo = b.FosterNo )                      
     Left Outer Join       
                     (                      
                            /*预付现金合计*/ 
                            Select                 
                                   FosterNo, 
                                   Sum(InputMoney) as Sum  
                            From B_Foster_Prepayment  
                            Where IsDeleted='0'  
                            Group By FosterNo  
                     ) As c on ( a.FosterNo = c.FosterNo )  
     Left Outer Join M_Gest as D On ( a.GestCode = d.GestCode ) 
Where a.Status != 'SM00050' and a.IsDeleted = '0' And  (ifnull( b.sum , 0 ) + a1.Sum) > ifnull(c.sum,0) ";

            // Two statements are placed in the list. The first retires reminders that no longer
            // qualify and the second inserts reminders for newly qualifying records.
            ArrayList arrayList = new ArrayList();

            arrayList.Add("");
            arrayList.Add("");
            // Retires live reminders of this type whose RelationID is no longer in the arrears
            // set, for example because prepayments now cover the charges.
            arrayList[0] = "UPDATE B_Prompt SET IsDeleted=1,ModifiedOn=datetime('now','localtime')  where IsDeleted=0 AND PromptType= '寄养预付不足提醒' And ( RelationID Not In (Select ID From (" + fosterFullSql + ") as t ) ) ";
            // The INSERT names its 17 target columns. The SELECT in fosterFullSql fills them
            // purely by position, so both lists must change together.
            arrayList[1] += "Insert Into B_Prompt( GestId   ,   GestName ,   PetId ,   PetName , RelationID ,  TotalMoney                                   ,                     InputMoney ,   MobilePhone , Status , SendStatus , ConfigID , PromptType ,  CreatedBy , CreatedOn                   , ModifiedBy , ModifiedOn                , IsDeleted)   \r";
            // The inner join on the boarding subtotal a1 means a foster record with no detail rows
            // of BusiTypeID 11 never appears in this set.
            arrayList[1] += fosterFullSql;
            // Extends the WHERE of fosterFullSql so a record that already has a live reminder of
            // this type does not get a second one.
            arrayList[1] += " And (a.ID Not In ( Select RelationID From B_Prompt where PromptType = '寄养预付不足提醒' And IsDeleted=0 ) ) ";
            // Both statements are handed to Executor.ExecuteSql together, in list order.
            Executor.ExecuteSql(arrayList);
        }

        /// <summary>
        /// 创建住院记录的预付不足信息
        /// </summary>
        public void CreateHospitalArrearsRecord()
        {
            //查询住院记录的预付不足查询语句
            string hospitalFullSql = "";
            // Selects the 17 insert values for each live in-hospital record whose charges exceed
            // its prepayments. Charges are B, the detail rows outside BusiTypeID 6 at ItemNum ×
            // SellPrice, plus E, the BusiTypeID 6 rows at days stayed × SellPrice. Days count
            // inclusively, so a stay that started today counts 1. Because F is an inner join on
            // M_Gest, a record without a matching guest is never selected. The text must end with
            // its WHERE clause, since callers append to it.
            hospitalFullSql += @"Select 
	                     a.GestID , a.GestName , a.PetID , a.PetName ,       a.ID , ifnull( B.sum , 0 ) + 0 + ifnull( E.sum , 0 ) as _TotalMoney , ifnull(c.sum,0) as _InputMoney , F.MobilePhone ,  '0' , '未发送'   , 4        , '住院预付不足提醒'     , '系统自动' , DateTime('now','localtime') , '系统自动' , DateTime('now','localtime') , 0 
From B_InHospital_Record As A 
     Left Outer Join  
          ( 
            /*住院消费（药品、器械）*/ 
            Select Sum(ItemNum * SellPrice) as Sum , InHospitalNo 
            From B_InHospital_RecordDetail as c 
            Where (ItemCode Not In  
                            ( 
                             /*住院服务项目*/  
                             Select ItemCode From M_ItemType 
                             Where BusiTypeID=6  and IsDeleted = '0' 
                             )) And IsDeleted = 0 
                             Group By InHospitalNo 
          ) As B On ( A.InHospitalNo = B.InHospitalNo ) 
     Left Outer Join       
          ( 
            /*预付金额*/ 
            Select  
                   Sum( InputMoney ) as Sum , InHospitalNo 
            From B_InHospital_Prepayment 
            Where IsDeleted = 0 
            Group By InHospitalNo             
          ) As C On ( A.InHospitalNo = C.InHospitalNo ) 
      Left Outer Join  
          ( 
            /*住院实际金额*/ 
             Select  
                   Sum( 
                        (julianday(date('now','localtime')) - julianday(date(t2.StartTime)) + 1) 
                         * 
                         t1.SellPrice 
                      ) as Sum , t2.InHospitalNo 
             From B_InHospital_RecordDetail as t1 
                  Inner Join B_InHospital_Record as t2 On ( t1.InHospitalNo = t2.InHospitalNo )     
             Where (t1.ItemCode In 
                              (
                              /*住院服务项目*/ 
                              Select ItemCode From M_ItemType
                              Where BusiTypeID=6  and IsDeleted = '0'
                              )
                 ) And t1.IsDeleted = 0 And t2.Status != 'SM00039' And t2.[IsDeleted] = 0    
             Group By t2.InHospitalNo           
           ) As E On ( A.InHospitalNo = E.InHospitalNo ) 
       Inner Join M_Gest As F on (a.GestCode = F.GestCode)          
Where A.Status != 'SM00039' And A.IsDeleted = 0 And (ifnull( B.sum , 0 ) + 0 + ifnull( E.sum , 0 ) > ifnull(c.sum,0)) 
";

            ArrayList arrayList = new ArrayList();
            arrayList.Add("");
            arrayList.Add("");
            // Retires reminders of this type that fall outside the current arrears set. The rows'
            // present IsDeleted value is not tested, so already retired rows get a fresh
            // ModifiedOn.
            arrayList[0] = @" UPDATE B_Prompt SET IsDeleted=1,ModifiedOn=datetime('now','localtime')  where PromptType = '住院预付不足提醒' and ([RelationID] Not In ( Select ID From ( 
 " + hospitalFullSql + @" 
) as t ))";
            // Target column list for the positional SELECT in hospitalFullSql, 17 columns in both.
            arrayList[1] += @"Insert Into B_Prompt( GestId   ,   GestName ,   PetId ,   PetName , RelationID ,  TotalMoney                                                                     ,                     InputMoney ,   MobilePhone , Status , SendStatus , ConfigID , PromptType ,  CreatedBy , CreatedOn                   , ModifiedBy , ModifiedOn                , IsDeleted) 
";

            arrayList[1] += hospitalFullSql;
            // Skips records that already have a live reminder of this type, so repeated runs do
            // not duplicate them.
            arrayList[1] += " And (a.ID Not In ( Select RelationID From B_Prompt where PromptType = '住院预付不足提醒' And IsDeleted=0 ) ) ";
            // The retire statement is listed before the insert, and both are handed to the
            // Executor together.
            Executor.ExecuteSql(arrayList);
        }

        /// <summary>
        /// 生成住院即将超时的提醒信息
        /// </summary>
        /// <param name="dayNum">超期天数</param>
        public void CreateHospitalBeOverdue(int dayNum)
        {
            // dayNum is the lead time: a stay gets a reminder once it is within dayNum days of its
            // PreDays limit.
            ArrayList arrayList = new ArrayList();
            arrayList.Add("");
            arrayList.Add("");

            // Retires reminders whose in-hospital record is no longer live with Status 'SM00038'.
            arrayList[0] = "UPDATE B_Prompt SET IsDeleted=1,ModifiedOn=datetime('now','localtime')  where PromptType = '住院过期提醒' and  [RelationID] not in (select ID from B_InHospital_Record where Status='SM00038' and IsDeleted=0)";
            arrayList[1] += "Insert Into B_Prompt( GestId   ,   GestName ,   PetId ,   PetName , RelationID ,ItemName  ,CageNo  ,   MobilePhone , Status , SendStatus , ConfigID , PromptType         ,  StartTime,EndTime                                     ,  CreatedBy , CreatedOn                   , ModifiedBy , ModifiedOn                  , IsDeleted)   \r";
            arrayList[1] += "Select  \r";
            // EndTime is written as StartTime plus PreDays days. The 19 selected values line up
            // with the INSERT columns above by position.
            arrayList[1] += "	                     a.GestID , a.GestName , a.PetID , a.PetName ,       a.ID ,a.ItemName,a.CageNo, d.MobilePhone ,  '0'   , '未发送'   , 6        , '住院过期提醒'     ,a.StartTime,datetime( a.starttime , PreDays || ' days' ), '系统自动' , DateTime('now','localtime') , '系统自动' , DateTime('now','localtime') , 0            \r";
            arrayList[1] += "From B_InHospital_Record as a \r";
            arrayList[1] += "     Left Outer Join M_Gest as D On ( a.GestCode = d.GestCode ) \r";
            // dayNum goes into the text as a number. Worked case: PreDays 10 and dayNum 2 give the
            // modifier "8 days", so a stay that started 8 or more days ago qualifies. The
            // subtraction happens in SQL, so PreDays must be numeric on every row.
            arrayList[1] += "Where a.Status != 'SM00039' and a.IsDeleted=0 and datetime( a.starttime , (PreDays - " + dayNum + ") || ' days' ) <= datetime('now','localtime') \r";
            // Records that already have a live reminder of this type are skipped.
            arrayList[1] += " And (a.ID Not In ( Select RelationID From B_Prompt where PromptType = '住院过期提醒' And IsDeleted=0 ) ) ";
            Executor.ExecuteSql(arrayList);

        }

        /// <summary>
        /// 生成寄养即将超时的提醒消息
        /// </summary>
        /// <param name="dayNum">超期天数</param>
        public void CreateFosterBeOverdue(int dayNum)
        {
            // Foster counterpart of CreateHospitalBeOverdue, with the same lead-time rule on
            // PreDays.
            ArrayList arrayList = new ArrayList();
            arrayList.Add("");
            arrayList.Add("");

            // Only reminders pointing at a live foster record with Status 'SM00049' survive this
            // statement.
            arrayList[0] = "UPDATE B_Prompt SET IsDeleted=1,ModifiedOn=datetime('now','localtime')  where PromptType = '寄养过期提醒' and  [RelationID] not in (select ID from B_Foster_Record where Status='SM00049' and IsDeleted=0)";
            // The column order here differs from the hospital version, with ItemName and CageNo in
            // other places. The SELECT below follows this exact order.
            arrayList[1] += "Insert Into B_Prompt( GestId   ,   GestName ,   PetId ,   PetName , RelationID ,   MobilePhone , Status , SendStatus , ConfigID ,ItemName  , PromptType         ,CageNo  ,StartTime  ,EndTime                                     ,  CreatedBy , CreatedOn                   , ModifiedBy , ModifiedOn                  , IsDeleted)   \r";
            arrayList[1] += "Select  \r";
            arrayList[1] += "	                     a.GestID , a.GestName , a.PetID , a.PetName ,       a.ID , d.MobilePhone ,  '0'   , '未发送'   , 5        ,a.ItemName, '寄养过期提醒'     ,a.CageNo,a.StartTime,datetime( a.starttime , PreDays || ' days' ), '系统自动' , DateTime('now','localtime') , '系统自动' , DateTime('now','localtime') , 0            \r";
            arrayList[1] += "From B_Foster_Record as a \r";
            arrayList[1] += "     Left Outer Join M_Gest as D On ( a.GestCode = d.GestCode ) \r";
            // Candidates are live foster records not in status 'SM00050' that are within dayNum
            // days of StartTime plus PreDays.
            arrayList[1] += "Where a.Status != 'SM00050' and a.IsDeleted=0 and datetime( a.starttime , (PreDays - " + dayNum + ") || ' days' ) <= datetime('now','localtime') \r";
            arrayList[1] += " And (a.ID Not In ( Select RelationID From B_Prompt where PromptType = '寄养过期提醒' And IsDeleted=0 ) ) ";
            Executor.ExecuteSql(arrayList);
        }

        /// <summary>
        /// 获取不同类型的提示信息
        /// </summary>
        /// <param name="promptType">类型</param>
        /// <returns></returns>
        public ICollection<Model.Prompt> GetListByPromptType(string promptType)
        {
            // Returns live reminders of one type as models.
            StringBuilder strSql = new StringBuilder();
            // DISTINCT over all columns, ID included, cannot merge rows, since each row has its
            // own ID.
            strSql.Append(" Select distinct ID,ConfigID,KeyCode,RelationID,GestID,GestName,Sex,PetID,PetName,Birthday,Birthdate,Days,CageNo,PackageUnit,ItemName,TotalMoney,InputMoney,StartTime,EndTime,ShootProcess,MobilePhone,SendStatus,PromptType,Status,ItemCount,WareHouse,UpLimit,DownLimit,ShootStatus,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted ");
            strSql.Append(" FROM B_Prompt ");
            // IsDeleted is compared with the text '0'.
            strSql.Append(" Where PromptType = @PromptType and IsDeleted = '0' ");
            SQLiteParameter[] parameters = { new SQLiteParameter("@PromptType", promptType) };

            DataSet ds = Executor.Query(strSql.ToString(), parameters);

            List<Model.Prompt> lstPrompt = new List<Model.Prompt>();

            // Assumes the query produced at least one table; Tables[0] is read without a check.
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                lstPrompt.Add(this.DataRowToModel(row));
            }

            return lstPrompt;
        }

        /// <summary>
        /// 重构总数
        /// </summary>
        public int GetGestBirthdateRecordCount(int gestId, DateTime birthdate)
        {
            // Counts reminders of any PromptType, live or retired, for this guest whose Birthdate
            // falls on the given calendar day.
            StringBuilder strSql = new StringBuilder();
            // Both the ID and the date are written into the SQL text. The date is cut to
            // yyyy-MM-dd, so the time of day plays no part in the match.
            strSql.Append("SELECT COUNT(1) FROM B_Prompt Where GestID=" + gestId.ToString() + " And date(Birthdate)=date('" + birthdate.Date.ToString("yyyy-MM-dd") + "') ");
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
        /// 重构总数
        /// </summary>
        public int GetPetBirthdateRecordCount(int petID, DateTime _birthdate)
        {
            // Counts reminders of any PromptType, live or retired, for this pet whose Birthdate
            // falls on the given calendar day.
            StringBuilder strSql = new StringBuilder();
            // petID goes into the text as a bare number, while PetID is bound as a string
            // elsewhere. The match therefore relies on SQLite comparing the number with the stored
            // value.
            strSql.Append("SELECT COUNT(1) FROM B_Prompt Where PetID=" + petID.ToString() + " And date(Birthdate)=date('" + _birthdate.Date.ToString("yyyy-MM-dd") + "') ");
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
        /// Retires reminders of one type by KeyCode rather than by RelationID.
        /// </summary>
        public int DeleteFromKeyCode(string keyCode, string promptType)
        {
            // Like DeleteByPromptTypeAndRelationID, this sets only IsDeleted and leaves ModifiedOn
            // unchanged.
            string sql = " Update B_Prompt set isdeleted=1 where promptType = @PromptType and keyCode = @KeyCode ";
            SQLiteParameter[] parameters = { new SQLiteParameter("@PromptType", promptType), new SQLiteParameter("@KeyCode", keyCode) };
            // Returns the number of reminders retired.
            return Executor.ExecuteSql(sql, parameters);
        }

        #endregion  BasicMethod


    }
}
