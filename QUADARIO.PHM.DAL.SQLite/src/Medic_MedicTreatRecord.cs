/*
 * Reads and writes rows of the B_Medic_MedicTreatRecord table and maps them to and from the
 * Medic_MedicTreatRecord model through the inherited Executor. Add returns the new rowid, and
 * Update overwrites every column by ID. Delete and DeleteList remove rows physically. The list,
 * paging and count methods build SELECT text from conditions the caller supplies, and single-row
 * reads end in DataRowToModel. Two reporting methods build on the same table. GetData counts
 * non-deleted records per year, month or day within a date range. GetWeekRecordCount counts
 * records with one fixed Status created since the start of the current week.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SQLite;
using QUADARIO.PHM.Model;
using QUADARIO.PHM.Client.IDAL;

namespace QUADARIO.PHM.DAL.SQLite
{
    /// <summary>
    /// 病志表
    /// </summary>
    public class Medic_MedicTreatRecord : DALBase, IMedic_MedicTreatRecord
    {
        public Medic_MedicTreatRecord()
        { }

        /// <summary>
        /// 复制接口
        /// </summary>
        /// <returns></returns>
        public IDALBase Copy()
        {
            // The class keeps no fields, so a new instance is equivalent to the one being copied.
            return new Medic_MedicTreatRecord();
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(QUADARIO.PHM.Model.Medic_MedicTreatRecord model)
        {
            // ID is left out of the column list so SQLite assigns it. The trailing SELECT
            // LAST_INSERT_ROWID() makes that new rowid the command's scalar result.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO B_Medic_MedicTreatRecord(");
            strSql.Append("PetID,MedicTreatmentCode,Register_No,Temperature,Heartbeat,Breath,BloodPressure,Rheme,Examination,Diagnosed,DoctorAdvice,Status,PaidStatus,GestName,Doctor,PetName,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
            strSql.Append(") VALUES (");
            strSql.Append("@PetID,@MedicTreatmentCode,@Register_No,@Temperature,@Heartbeat,@Breath,@BloodPressure,@Rheme,@Examination,@Diagnosed,@DoctorAdvice,@Status,@PaidStatus,@GestName,@Doctor,@PetName,@CreatedBy,@CreatedOn,@ModifiedBy,@ModifiedOn,@IsDeleted");
            strSql.Append(") ");
            strSql.Append(";select LAST_INSERT_ROWID()");

            // The order of this array drives the index assignments below: parameters[0] is @PetID
            // and parameters[20] is @IsDeleted. A new column needs entries in matching positions
            // in the column list, the VALUES list, this array and the assignments.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@PetID", DbType.Int32),
					new SQLiteParameter("@MedicTreatmentCode", DbType.String),
					new SQLiteParameter("@Register_No", DbType.String),
					new SQLiteParameter("@Temperature", DbType.String),
					new SQLiteParameter("@Heartbeat", DbType.String),
					new SQLiteParameter("@Breath", DbType.String),
					new SQLiteParameter("@BloodPressure", DbType.String),
					new SQLiteParameter("@Rheme", DbType.String),
					new SQLiteParameter("@Examination", DbType.String),
					new SQLiteParameter("@Diagnosed", DbType.String),
					new SQLiteParameter("@DoctorAdvice", DbType.String),
					new SQLiteParameter("@Status", DbType.String),
					new SQLiteParameter("@PaidStatus", DbType.String),
					new SQLiteParameter("@GestName", DbType.String),
					new SQLiteParameter("@Doctor", DbType.String),
					new SQLiteParameter("@PetName", DbType.String),
					new SQLiteParameter("@CreatedBy", DbType.String),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@ModifiedBy", DbType.String),
					new SQLiteParameter("@ModifiedOn", DbType.DateTime),
                    new SQLiteParameter("@IsDeleted", DbType.Int32),};
            // Indexes 0 to 20 follow the array above one for one. Shifting any of them binds a
            // value under the wrong parameter name.
            parameters[0].Value = IsNull(model.PetID);
            parameters[1].Value = IsNull(model.MedicTreatmentCode);
            parameters[2].Value = IsNull(model.Register_No);
            parameters[3].Value = IsNull(model.Temperature);
            parameters[4].Value = IsNull(model.Heartbeat);
            parameters[5].Value = IsNull(model.Breath);
            parameters[6].Value = IsNull(model.BloodPressure);
            parameters[7].Value = IsNull(model.Rheme);
            parameters[8].Value = IsNull(model.Examination);
            parameters[9].Value = IsNull(model.Diagnosed);
            parameters[10].Value = IsNull(model.DoctorAdvice);
            parameters[11].Value = IsNull(model.Status);
            parameters[12].Value = IsNull(model.PaidStatus);
            parameters[13].Value = IsNull(model.GestName);
            parameters[14].Value = IsNull(model.Doctor);
            parameters[15].Value = IsNull(model.PetName);
            parameters[16].Value = IsNull(model.CreatedBy);
            parameters[17].Value = IsNull(model.CreatedOn);
            parameters[18].Value = IsNull(model.ModifiedBy);
            parameters[19].Value = IsNull(model.ModifiedOn);
            parameters[20].Value = IsNull(model.IsDeleted);

            object obj = Executor.GetSingle(strSql.ToString(), parameters);
            // A null scalar maps to 0. Otherwise Convert.ToInt32 converts the rowid and throws
            // OverflowException when it is above Int32.MaxValue.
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
        public bool Update(QUADARIO.PHM.Model.Medic_MedicTreatRecord model)
        {
            // All 21 data columns are written, including CreatedBy and CreatedOn. A model loaded
            // by GetModel and then edited keeps them unchanged, but a freshly built model replaces
            // them with its own values.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("UPDATE B_Medic_MedicTreatRecord SET ");
            strSql.Append(" PetID = @PetID,");
            strSql.Append(" MedicTreatmentCode = @MedicTreatmentCode,");
            strSql.Append(" Register_No = @Register_No,");
            strSql.Append(" Temperature = @Temperature,");
            strSql.Append(" Heartbeat = @Heartbeat,");
            strSql.Append(" Breath = @Breath,");
            strSql.Append(" BloodPressure = @BloodPressure,");
            strSql.Append(" Rheme = @Rheme,");
            strSql.Append(" Examination = @Examination,");
            strSql.Append(" Diagnosed = @Diagnosed,");
            strSql.Append(" DoctorAdvice = @DoctorAdvice,");
            strSql.Append(" Status = @Status,");
            strSql.Append(" PaidStatus = @PaidStatus,");
            strSql.Append(" GestName = @GestName,");
            strSql.Append(" Doctor = @Doctor,");
            strSql.Append(" PetName = @PetName,");
            strSql.Append(" CreatedBy = @CreatedBy,");
            strSql.Append(" CreatedOn = @CreatedOn,");
            strSql.Append(" ModifiedBy = @ModifiedBy,");
            strSql.Append(" ModifiedOn = @ModifiedOn,");
            strSql.Append(" IsDeleted = @IsDeleted");
            // 1=1 is always true, so the row is selected by ID alone.
            strSql.Append(" WHERE 1=1 AND ID=@ID COLLATE NOCASE");

            // @ID comes first here, so each field sits one index above its position in Add:
            // parameters[1] is @PetID and parameters[21] is @IsDeleted.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32),
					new SQLiteParameter("@PetID", DbType.Int32),
					new SQLiteParameter("@MedicTreatmentCode", DbType.String),
					new SQLiteParameter("@Register_No", DbType.String),
					new SQLiteParameter("@Temperature", DbType.String),
					new SQLiteParameter("@Heartbeat", DbType.String),
					new SQLiteParameter("@Breath", DbType.String),
					new SQLiteParameter("@BloodPressure", DbType.String),
					new SQLiteParameter("@Rheme", DbType.String),
					new SQLiteParameter("@Examination", DbType.String),
					new SQLiteParameter("@Diagnosed", DbType.String),
					new SQLiteParameter("@DoctorAdvice", DbType.String),
					new SQLiteParameter("@Status", DbType.String),
					new SQLiteParameter("@PaidStatus", DbType.String),
					new SQLiteParameter("@GestName", DbType.String),
					new SQLiteParameter("@Doctor", DbType.String),
					new SQLiteParameter("@PetName", DbType.String),
					new SQLiteParameter("@CreatedBy", DbType.String),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@ModifiedBy", DbType.String),
					new SQLiteParameter("@ModifiedOn", DbType.DateTime),
                    new SQLiteParameter("@IsDeleted", DbType.Int32)};
            parameters[0].Value = IsNull(model.ID);
            parameters[1].Value = IsNull(model.PetID);
            parameters[2].Value = IsNull(model.MedicTreatmentCode);
            parameters[3].Value = IsNull(model.Register_No);
            parameters[4].Value = IsNull(model.Temperature);
            parameters[5].Value = IsNull(model.Heartbeat);
            parameters[6].Value = IsNull(model.Breath);
            parameters[7].Value = IsNull(model.BloodPressure);
            parameters[8].Value = IsNull(model.Rheme);
            parameters[9].Value = IsNull(model.Examination);
            parameters[10].Value = IsNull(model.Diagnosed);
            parameters[11].Value = IsNull(model.DoctorAdvice);
            parameters[12].Value = IsNull(model.Status);
            parameters[13].Value = IsNull(model.PaidStatus);
            parameters[14].Value = IsNull(model.GestName);
            parameters[15].Value = IsNull(model.Doctor);
            parameters[16].Value = IsNull(model.PetName);
            parameters[17].Value = IsNull(model.CreatedBy);
            parameters[18].Value = IsNull(model.CreatedOn);
            parameters[19].Value = IsNull(model.ModifiedBy);
            parameters[20].Value = IsNull(model.ModifiedOn);
            parameters[21].Value = IsNull(model.IsDeleted);

            int rows = Executor.ExecuteSql(strSql.ToString(), parameters);
            // True when at least one row matched. A missing ID gives false rather than an error.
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

            // Physically removes the record by ID and does not touch IsDeleted. The result is
            // false when no row had that ID.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("DELETE FROM B_Medic_MedicTreatRecord ");
            strSql.Append(" WHERE ID=@ID");

            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)        };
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
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string IDlist)
        {
            // Removes every row whose ID appears in IDlist. Returns true if at least one row was
            // removed, and IDs with no matching row are simply ignored.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("DELETE FROM B_Medic_MedicTreatRecord ");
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
        public QUADARIO.PHM.Model.Medic_MedicTreatRecord GetModel(int ID)
        {

            // Selects exactly the columns DataRowToModel reads by name. Returns null when no row
            // has the ID; otherwise only the first row becomes the model.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,PetID,MedicTreatmentCode,Register_No,Temperature,Heartbeat,Breath,BloodPressure,Rheme,Examination,Diagnosed,DoctorAdvice,Status,PaidStatus,GestName,Doctor,PetName,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
            strSql.Append(" from B_Medic_MedicTreatRecord ");
            strSql.Append(" where ID=@ID");

            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)            };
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
        public QUADARIO.PHM.Model.Medic_MedicTreatRecord DataRowToModel(DataRow row)
        {
            // A null row gives a default-constructed model, never null. Each column is copied only
            // when it is neither DBNull nor empty text, so such columns keep the model's defaults.
            QUADARIO.PHM.Model.Medic_MedicTreatRecord model = new QUADARIO.PHM.Model.Medic_MedicTreatRecord();
            if (row != null)
            {
                // The row must carry every column named below, or the indexer throws; both
                // GetModel and the SELECT * queries supply them. Vital signs such as Temperature,
                // Heartbeat and BloodPressure stay as text. Only the IDs, IsDeleted and the two
                // dates are parsed.
                if (row["ID"] != DBNull.Value && row["ID"] != null && row["ID"].ToString() != "")
                {
                    model.ID = int.Parse(row["ID"].ToString());
                }
                if (row["PetID"] != DBNull.Value && row["PetID"] != null && row["PetID"].ToString() != "")
                {
                    model.PetID = int.Parse(row["PetID"].ToString());
                }
                if (row["MedicTreatmentCode"] != DBNull.Value && row["MedicTreatmentCode"] != null && row["MedicTreatmentCode"].ToString() != "")
                {
                    model.MedicTreatmentCode = row["MedicTreatmentCode"].ToString();
                }
                if (row["Register_No"] != DBNull.Value && row["Register_No"] != null && row["Register_No"].ToString() != "")
                {
                    model.Register_No = row["Register_No"].ToString();
                }
                if (row["Temperature"] != DBNull.Value && row["Temperature"] != null && row["Temperature"].ToString() != "")
                {
                    model.Temperature = row["Temperature"].ToString();
                }
                if (row["Heartbeat"] != DBNull.Value && row["Heartbeat"] != null && row["Heartbeat"].ToString() != "")
                {
                    model.Heartbeat = row["Heartbeat"].ToString();
                }
                if (row["Breath"] != DBNull.Value && row["Breath"] != null && row["Breath"].ToString() != "")
                {
                    model.Breath = row["Breath"].ToString();
                }
                if (row["BloodPressure"] != DBNull.Value && row["BloodPressure"] != null && row["BloodPressure"].ToString() != "")
                {
                    model.BloodPressure = row["BloodPressure"].ToString();
                }
                if (row["Rheme"] != DBNull.Value && row["Rheme"] != null && row["Rheme"].ToString() != "")
                {
                    model.Rheme = row["Rheme"].ToString();
                }
                if (row["Examination"] != DBNull.Value && row["Examination"] != null && row["Examination"].ToString() != "")
                {
                    model.Examination = row["Examination"].ToString();
                }
                if (row["Diagnosed"] != DBNull.Value && row["Diagnosed"] != null && row["Diagnosed"].ToString() != "")
                {
                    model.Diagnosed = row["Diagnosed"].ToString();
                }
                if (row["DoctorAdvice"] != DBNull.Value && row["DoctorAdvice"] != null && row["DoctorAdvice"].ToString() != "")
                {
                    model.DoctorAdvice = row["DoctorAdvice"].ToString();
                }
                if (row["Status"] != DBNull.Value && row["Status"] != null && row["Status"].ToString() != "")
                {
                    model.Status = row["Status"].ToString();
                }
                if (row["PaidStatus"] != DBNull.Value && row["PaidStatus"] != null && row["PaidStatus"].ToString() != "")
                {
                    model.PaidStatus = row["PaidStatus"].ToString();
                }
                if (row["GestName"] != DBNull.Value && row["GestName"] != null && row["GestName"].ToString() != "")
                {
                    model.GestName = row["GestName"].ToString();
                }
                if (row["Doctor"] != DBNull.Value && row["Doctor"] != null && row["Doctor"].ToString() != "")
                {
                    model.Doctor = row["Doctor"].ToString();
                }
                if (row["PetName"] != DBNull.Value && row["PetName"] != null && row["PetName"].ToString() != "")
                {
                    model.PetName = row["PetName"].ToString();
                }
                if (row["CreatedBy"] != DBNull.Value && row["CreatedBy"] != null && row["CreatedBy"].ToString() != "")
                {
                    model.CreatedBy = row["CreatedBy"].ToString();
                }
                if (row["CreatedOn"] != DBNull.Value && row["CreatedOn"] != null && row["CreatedOn"].ToString() != "")
                {
                    // Dates are rebuilt with DateTime.Parse on the ToString() text under the
                    // current culture. Text that does not parse throws FormatException.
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
            // Returns all columns in no set order. A null or empty strWhere returns every row,
            // including rows with IsDeleted set, because no filter on that column is added here.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM B_Medic_MedicTreatRecord ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = QUADARIO.PHM.Common.StringExtension.FormatExpression(strWhere);
                strSql.AppendFormat(" WHERE {0}", strWhere);
            }
            return Executor.Query(strSql.ToString());
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            // strWhere is inserted as given, without FormatExpression, with COLLATE NOCASE
            // straight after it. ORDER BY is always emitted, so filedOrder must be a non-empty
            // ordering expression. Top above 0 adds LIMIT, so Top 5 returns at most five rows.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT ");
            strSql.Append(" * ");
            strSql.Append(" FROM B_Medic_MedicTreatRecord ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.AppendFormat(" WHERE {0} COLLATE NOCASE", strWhere);
            }
            strSql.Append(" ORDER BY " + filedOrder);
            if (Top > 0)
            {
                strSql.Append(" LIMIT " + Top.ToString());
            }
            return Executor.Query(strSql.ToString());
        }

        /// <summary>
        /// 获得数据列表-分页
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            // Rows are numbered from 1 in the chosen order, and the outer query keeps startIndex
            // through endIndex inclusive. With pages of 20, page 3 is startIndex 41 and endIndex
            // 60.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby must not be null, because Trim() is called on it. A blank value falls back
            // to ID descending, and only the first column in orderby gets the T. prefix.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.ID desc");
            }
            strSql.Append(")AS Row, T.*  from B_Medic_MedicTreatRecord T ");
            // Filtering happens inside the subquery, so the numbering counts only rows that pass
            // strWhere.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = Common.StringExtension.FormatExpression(strWhere);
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
            StringBuilder strSql = new StringBuilder();
            // Filter handling matches GetList(string), so for one strWhere the count equals that
            // method's row count. COUNT(1) returns a single row even for an empty table, giving 0.
            strSql.Append("SELECT COUNT(1) FROM B_Medic_MedicTreatRecord ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = QUADARIO.PHM.Common.StringExtension.FormatExpression(strWhere);
                strSql.AppendFormat(" WHERE {0}", strWhere);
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

        #region  ExtensionMethod
        /// <summary>
        /// 通过类型日期分组统计某一时间段内的病志数量
        /// </summary>
        public DataSet GetData(string dateTimeStyle, DateTime dt1, DateTime dt2)
        {
            // The three named styles map to strftime patterns at year, month and day granularity,
            // with the unit characters kept in the label. For example, "年月" gives "%Y年%m月", so
            // every record in one calendar month shares one fcGroup.
            switch (dateTimeStyle)
            {
                case ("年"):
                    dateTimeStyle = "%Y年";
                    break;
                case ("年月"):
                    dateTimeStyle = "%Y年%m月";
                    break;
                case ("年月日"):
                    dateTimeStyle = "%Y年%m月%d日";
                    break;
                default:
                    // Any other style is used as a raw strftime pattern. Single quotes are doubled
                    // because the pattern is placed inside a quoted SQL string literal, and a null
                    // style becomes an empty pattern.
                    dateTimeStyle = (dateTimeStyle ?? string.Empty).Replace("'", "''");
                    break;
            }
            // The range runs from the start of dt1's day to the last millisecond of dt2's day, and
            // only rows with IsDeleted=0 are counted. The bounds are text, so the test relies on
            // CreatedOn being stored in a sortable yyyy-MM-dd HH:mm:ss text form. A group appears
            // only when it has at least one record, so periods with no records produce no row.
            string sql = "select strftime('" + dateTimeStyle + "',CreatedOn) as fcGroup, count(*) as fnCount from B_Medic_MedicTreatRecord\r\n" +
            "            where 1=1 and IsDeleted=0 and CreatedOn between '" + dt1.ToString("yyyy-MM-dd") + " 00:00:00.000' and '" + dt2.ToString("yyyy-MM-dd") + " 23:59:59.999' \r\n" +
            "            group by strftime('" + dateTimeStyle + "',CreatedOn)";
            // The query runs through DbHelperSQLite.Query directly, not through the instance
            // Executor that the other methods use.
            return QUADARIO.PHM.DBUtility.DbHelperSQLite.Query(sql);
        }

        /// <summary>
        /// 统计某周内的病志数量
        /// </summary>
        public int GetWeekRecordCount()
        {
            string timeSpan = string.Empty;
            // Builds a day offset back to this week's Monday from strftime('%w'), where Sunday is
            // 0. Sunday gives -6, and Wednesday (3) gives -(3-1) = -2. The number is cast to text
            // and joined with ' day' to form a datetime modifier such as '-2 day'.
            var Monday = @"CAST(
                    case
                        cast (strftime('%w',datetime(CURRENT_TIMESTAMP,'localtime')) as integer)
                        when 0 then -6
                        else (-1 * (strftime('%w',datetime(CURRENT_TIMESTAMP,'localtime')) - 1))
                    end as TEXT
                    )  || ' day'";
            // Applied after 'start of day', the offset gives midnight local time on Monday, and
            // the window ends at the current local time. Only non-deleted rows whose Status equals
            // the fixed code are counted.
            timeSpan = " IsDeleted = 0 and Status='SM00037' and CreatedOn >=datetime('now','localtime','start of day'," + Monday + ") AND CreatedOn <= datetime(CURRENT_TIMESTAMP,'localtime') ";

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM B_Medic_MedicTreatRecord ");
            strSql.Append(" where " + timeSpan);
            // COUNT returns one row, so a week with no matching records gives 0. The null branch
            // covers only an executor that returns null.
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
    }
}
