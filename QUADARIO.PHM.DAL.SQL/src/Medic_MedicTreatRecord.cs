/*
 * Data access for the B_Medic_MedicTreatRecord table, mapping rows to and from
 * Model.Medic_MedicTreatRecord. The CRUD methods build SQL with SqlParameter arrays and run it
 * through the inherited Executor. DataRowToModel converts any row that has the full column set,
 * and GetModel relies on it. Listing, paging and counting add caller WHERE text to fixed queries.
 * Two reporting queries count non-deleted records: one groups records by year, month or day over a
 * date range, and the other counts records with one status code since the start of the current
 * week.
 */
using System;
using QUADARIO.PHM.Client.IDAL;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using QUADARIO.PHM.DBUtility;
using System.Collections.Generic;
namespace QUADARIO.PHM.DAL.SQL
{
    /// <summary>
    /// 数据访问类:Medic_MedicTreatRecord
    /// </summary>
    public class Medic_MedicTreatRecord : DALBase, IMedic_MedicTreatRecord
    {
        #region  构造函数
        
        /// <summary>
        /// Parameterless constructor. The class keeps no fields, so there is nothing to initialise.
        /// </summary>
        public Medic_MedicTreatRecord()
        { }

        /// <summary>
        /// 实现对象复制
        /// </summary>
        /// <returns></returns>
        public IDALBase Copy()
        {
            // Creates a new independent instance. It is equivalent to the original because there
            // is no instance state.
            return new QUADARIO.PHM.DAL.SQL.Medic_MedicTreatRecord();
        }
        #endregion  构造函数
        #region  ExtensionMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(QUADARIO.PHM.Model.Medic_MedicTreatRecord model)
        {
            // Inserts all columns except ID and returns the generated identity, or 0 when no
            // scalar comes back.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO B_Medic_MedicTreatRecord(");
            strSql.Append("PetID,MedicTreatmentCode,Register_No,Temperature,Heartbeat,Breath,BloodPressure,Rheme,Examination,Diagnosed,DoctorAdvice,Status,PaidStatus,GestName,Doctor,PetName,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
            strSql.Append(") VALUES (");
            strSql.Append("@PetID,@MedicTreatmentCode,@Register_No,@Temperature,@Heartbeat,@Breath,@BloodPressure,@Rheme,@Examination,@Diagnosed,@DoctorAdvice,@Status,@PaidStatus,@GestName,@Doctor,@PetName,@CreatedBy,@CreatedOn,@ModifiedBy,@ModifiedOn,@IsDeleted");
            strSql.Append(") ");
            // This SELECT runs in the same batch, so it returns the identity value created by the
            // INSERT above.
            strSql.Append(";SELECT @@IDENTITY");
            // The four long free-text fields (Rheme, Examination, Diagnosed and DoctorAdvice) are
            // typed as Text, and the other strings as VarChar. Array positions must stay aligned
            // with the index assignments that follow.
            SqlParameter[] parameters = {
					new SqlParameter("@PetID", SqlDbType.Int),
					new SqlParameter("@MedicTreatmentCode", SqlDbType.VarChar),
					new SqlParameter("@Register_No", SqlDbType.VarChar),
					new SqlParameter("@Temperature", SqlDbType.VarChar),
					new SqlParameter("@Heartbeat", SqlDbType.VarChar),
					new SqlParameter("@Breath", SqlDbType.VarChar),
					new SqlParameter("@BloodPressure", SqlDbType.VarChar),
					new SqlParameter("@Rheme", SqlDbType.Text),
					new SqlParameter("@Examination", SqlDbType.Text),
					new SqlParameter("@Diagnosed", SqlDbType.Text),
					new SqlParameter("@DoctorAdvice", SqlDbType.Text),
					new SqlParameter("@Status", SqlDbType.VarChar),
					new SqlParameter("@PaidStatus", SqlDbType.VarChar),
					new SqlParameter("@GestName", SqlDbType.VarChar),
					new SqlParameter("@Doctor", SqlDbType.VarChar),
					new SqlParameter("@PetName", SqlDbType.VarChar),
					new SqlParameter("@CreatedBy", SqlDbType.VarChar),
					new SqlParameter("@CreatedOn", SqlDbType.DateTime),
					new SqlParameter("@ModifiedBy", SqlDbType.VarChar),
					new SqlParameter("@ModifiedOn", SqlDbType.DateTime),
					new SqlParameter("@IsDeleted", SqlDbType.Int)};
            // Indexes 0 to 20 follow the parameter array order exactly. PetID is at 0 and
            // IsDeleted is at 20.
            parameters[0].Value =IsNull(model.PetID) ;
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
            parameters[17].Value = IsNull(model.CreatedOn) ;
            parameters[18].Value = IsNull(model.ModifiedBy);
            parameters[19].Value = IsNull(model.ModifiedOn) ;
            parameters[20].Value =IsNull(model.IsDeleted) ;
            // GetSingle yields the first column of the first result row, which is the identity
            // from the trailing SELECT.
            object obj = Executor.GetSingle(strSql.ToString(),parameters);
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
            // Rewrites every column of the row matching model.ID, including CreatedBy and
            // CreatedOn. The caller must pass a fully populated model, or those fields are
            // overwritten with the model's values.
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
            // The "1=1 AND" prefix does not narrow the match: only ID selects the row.
            strSql.Append(" WHERE 1=1 AND ID=@ID ");
            // @ID comes first here, so each field is one index higher than in Add. For example,
            // PetID is at index 1 here but at index 0 in Add.
            SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int),
					new SqlParameter("@PetID", SqlDbType.Int),
					new SqlParameter("@MedicTreatmentCode", SqlDbType.VarChar),
					new SqlParameter("@Register_No", SqlDbType.VarChar),
					new SqlParameter("@Temperature", SqlDbType.VarChar),
					new SqlParameter("@Heartbeat", SqlDbType.VarChar),
					new SqlParameter("@Breath", SqlDbType.VarChar),
					new SqlParameter("@BloodPressure", SqlDbType.VarChar),
					new SqlParameter("@Rheme", SqlDbType.Text),
					new SqlParameter("@Examination", SqlDbType.Text),
					new SqlParameter("@Diagnosed", SqlDbType.Text),
					new SqlParameter("@DoctorAdvice", SqlDbType.Text),
					new SqlParameter("@Status", SqlDbType.VarChar),
					new SqlParameter("@PaidStatus", SqlDbType.VarChar),
					new SqlParameter("@GestName", SqlDbType.VarChar),
					new SqlParameter("@Doctor", SqlDbType.VarChar),
					new SqlParameter("@PetName", SqlDbType.VarChar),
					new SqlParameter("@CreatedBy", SqlDbType.VarChar),
					new SqlParameter("@CreatedOn", SqlDbType.DateTime),
					new SqlParameter("@ModifiedBy", SqlDbType.VarChar),
					new SqlParameter("@ModifiedOn", SqlDbType.DateTime),
					new SqlParameter("@IsDeleted", SqlDbType.Int)};
            // Indexes 0 to 21 must follow the parameter array above, from ID at 0 to IsDeleted at
            // 21.
            parameters[0].Value =IsNull(model.ID) ;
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
            parameters[18].Value = IsNull(model.CreatedOn) ;
            parameters[19].Value = IsNull(model.ModifiedBy);
            parameters[20].Value = IsNull(model.ModifiedOn) ;
            parameters[21].Value =IsNull(model.IsDeleted) ;
            // Returns true only when a row with that ID existed and was updated.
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
            // Hard-deletes the row with this primary key and returns true only when a row was
            // removed.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("DELETE FROM B_Medic_MedicTreatRecord ");
            strSql.Append(" WHERE ID=@ID");
            SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4)};
            parameters[0].Value =ID;

            // Uses the parameterised overload of ExecuteSql, so the ID is sent as an Int
            // parameter.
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
        public bool DeleteList(string IDlist )
        {
            // Hard-deletes every ID in a comma-separated list and returns false without touching
            // the database when the list is null, empty or contains any item that is not an
            // integer.
            if (string.IsNullOrEmpty(IDlist))
            {
                return false;
            }
            // The IDs are collected first and the SQL is built afterward, so a single bad item
            // cancels the whole delete.
            List<string> ids = new List<string>();
            // An empty segment, as in "1,,2" or a trailing comma, fails TryParse and makes the
            // method return false. This differs from the detail table's list handling, which skips
            // such segments.
            foreach (string item in IDlist.Split(','))
            {
                int id;
                // Surrounding spaces and single quotes are stripped, so " '5' " parses as 5. Text
                // such as "5a", or a value outside the Int32 range, fails.
                if (!int.TryParse(item.Trim().Trim('\''), out id))
                {
                    return false;
                }
                // Each ID is written back from the parsed int, so the IN list holds only integer
                // text. For example, "1, '2',3" becomes "1,2,3".
                ids.Add(id.ToString());
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append("DELETE FROM B_Medic_MedicTreatRecord ");
            // The ids list is never empty at this point, because an empty IDlist returned earlier
            // and every segment was parsed.
            strSql.Append(" WHERE ID in ("+string.Join(",", ids) + ")  ");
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
            // Reads one record by primary key and returns null when it is absent. The column list
            // matches what DataRowToModel reads.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,PetID,MedicTreatmentCode,Register_No,Temperature,Heartbeat,Breath,BloodPressure,Rheme,Examination,Diagnosed,DoctorAdvice,Status,PaidStatus,GestName,Doctor,PetName,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
            strSql.Append("  from B_Medic_MedicTreatRecord ");
            strSql.Append(" where ID=@ID");
            SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4)};
            parameters[0].Value =ID;

            DataSet ds = Executor.Query(strSql.ToString(), parameters);
            // Only the first row is mapped, since ID identifies at most one record.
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
            // Copies each column into the model only when it is neither DBNull nor empty text, so
            // missing values leave the model's defaults. Every named column must exist in the
            // row's table, or the indexer throws.
            QUADARIO.PHM.Model.Medic_MedicTreatRecord model=new QUADARIO.PHM.Model.Medic_MedicTreatRecord();
            // A null row returns a model with all defaults rather than null.
            if (row != null)
            {
                // Integer and date columns are converted through their text form with int.Parse
                // and DateTime.Parse in the current culture.
                if(row["ID"]!=null && row["ID"]!=DBNull.Value && row["ID"].ToString() != ""	)
                {
                    model.ID=int.Parse(row["ID"].ToString());
                }
                if(row["PetID"]!=null && row["PetID"]!=DBNull.Value && row["PetID"].ToString() != ""	)
                {
                    model.PetID=int.Parse(row["PetID"].ToString());
                }
                if(row["MedicTreatmentCode"]!=null && row["MedicTreatmentCode"]!=DBNull.Value && row["MedicTreatmentCode"].ToString() != ""	)
                {
                    model.MedicTreatmentCode=row["MedicTreatmentCode"].ToString();
                }
                if(row["Register_No"]!=null && row["Register_No"]!=DBNull.Value && row["Register_No"].ToString() != ""	)
                {
                    model.Register_No=row["Register_No"].ToString();
                }
                if(row["Temperature"]!=null && row["Temperature"]!=DBNull.Value && row["Temperature"].ToString() != ""	)
                {
                    model.Temperature=row["Temperature"].ToString();
                }
                if(row["Heartbeat"]!=null && row["Heartbeat"]!=DBNull.Value && row["Heartbeat"].ToString() != ""	)
                {
                    model.Heartbeat=row["Heartbeat"].ToString();
                }
                if(row["Breath"]!=null && row["Breath"]!=DBNull.Value && row["Breath"].ToString() != ""	)
                {
                    model.Breath=row["Breath"].ToString();
                }
                if(row["BloodPressure"]!=null && row["BloodPressure"]!=DBNull.Value && row["BloodPressure"].ToString() != ""	)
                {
                    model.BloodPressure=row["BloodPressure"].ToString();
                }
                if(row["Rheme"]!=null && row["Rheme"]!=DBNull.Value && row["Rheme"].ToString() != ""	)
                {
                    model.Rheme=row["Rheme"].ToString();
                }
                if(row["Examination"]!=null && row["Examination"]!=DBNull.Value && row["Examination"].ToString() != ""	)
                {
                    model.Examination=row["Examination"].ToString();
                }
                if(row["Diagnosed"]!=null && row["Diagnosed"]!=DBNull.Value && row["Diagnosed"].ToString() != ""	)
                {
                    model.Diagnosed=row["Diagnosed"].ToString();
                }
                if(row["DoctorAdvice"]!=null && row["DoctorAdvice"]!=DBNull.Value && row["DoctorAdvice"].ToString() != ""	)
                {
                    model.DoctorAdvice=row["DoctorAdvice"].ToString();
                }
                if(row["Status"]!=null && row["Status"]!=DBNull.Value && row["Status"].ToString() != ""	)
                {
                    model.Status=row["Status"].ToString();
                }
                if(row["PaidStatus"]!=null && row["PaidStatus"]!=DBNull.Value && row["PaidStatus"].ToString() != ""	)
                {
                    model.PaidStatus=row["PaidStatus"].ToString();
                }
                if(row["GestName"]!=null && row["GestName"]!=DBNull.Value && row["GestName"].ToString() != ""	)
                {
                    model.GestName=row["GestName"].ToString();
                }
                if(row["Doctor"]!=null && row["Doctor"]!=DBNull.Value && row["Doctor"].ToString() != ""	)
                {
                    model.Doctor=row["Doctor"].ToString();
                }
                if(row["PetName"]!=null && row["PetName"]!=DBNull.Value && row["PetName"].ToString() != ""	)
                {
                    model.PetName=row["PetName"].ToString();
                }
                if(row["CreatedBy"]!=null && row["CreatedBy"]!=DBNull.Value && row["CreatedBy"].ToString() != ""	)
                {
                    model.CreatedBy=row["CreatedBy"].ToString();
                }
                if (row["CreatedOn"] != null && row["CreatedOn"] != DBNull.Value && row["CreatedOn"].ToString() != "")
                {
                    // The ToString output of a DateTime column is parsed back with DateTime.Parse,
                    // which works because both steps use the same current culture.
                    model.CreatedOn = DateTime.Parse(row["CreatedOn"].ToString());
                }
                if(row["ModifiedBy"]!=null && row["ModifiedBy"]!=DBNull.Value && row["ModifiedBy"].ToString() != ""	)
                {
                    model.ModifiedBy=row["ModifiedBy"].ToString();
                }
                if (row["ModifiedOn"] != null && row["ModifiedOn"] != DBNull.Value && row["ModifiedOn"].ToString() != "")
                {
                    model.ModifiedOn = DateTime.Parse(row["ModifiedOn"].ToString());
                }
                if(row["IsDeleted"]!=null && row["IsDeleted"]!=DBNull.Value && row["IsDeleted"].ToString() != ""	)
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
            // Returns every column for rows matching strWhere, or for all rows when it is blank.
            // strWhere must not be null, because it is trimmed.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM B_Medic_MedicTreatRecord ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" WHERE " + strWhere);
            }
            // Uses the Query overload with no parameters, since the WHERE text is inserted
            // directly.
            return Executor.Query(strSql.ToString());
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            // Optional row limit plus a required ordering over the same filter as
            // GetList(strWhere).
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT ");
            // A Top of 0 or less returns all matching rows with no TOP clause.
            if (Top > 0)
            {
                strSql.Append(" TOP " + Top.ToString());
            }
            strSql.Append(" * ");
            strSql.Append(" FROM B_Medic_MedicTreatRecord ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" WHERE " + strWhere);
            }
            // ORDER BY is always appended, so filedOrder must be a valid ordering expression and
            // must not be blank.
            strSql.Append(" ORDER BY " + filedOrder);
            return Executor.Query(strSql.ToString());
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            // Numbers rows with ROW_NUMBER inside a subquery and keeps the inclusive row range
            // from startIndex to endIndex. Numbering starts at 1, so 1 to 20 returns the first
            // twenty rows. The result carries an extra Row column.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // When orderby is blank, the default order is newest ID first. A non-blank value gets
            // the "T." prefix, so it must start with a column name such as "PetID asc".
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby );
            } else {
                strSql.Append("order by T.ID desc");
            }
            strSql.Append(")AS Row, T.*  from B_Medic_MedicTreatRecord T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            // Both bounds are included. A startIndex larger than endIndex returns no rows.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return Executor.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            // Counts matching rows, or all rows when strWhere is blank. A null scalar becomes 0.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT COUNT(1) FROM B_Medic_MedicTreatRecord ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" WHERE " + strWhere);
            }
            // COUNT(1) counts rows regardless of any column's nulls, and GetSingle returns that
            // count as the scalar.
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
        /// 根据时间显示疾病种类及数量
        /// </summary>
        /// <returns></returns>
        public DataSet GetData(string dateTimeStyle, DateTime dt1, DateTime dt2)
        {

            // Maps the requested granularity key to a SQL expression that builds a text label from
            // CreatedOn. The keys are year (年), year and month (年月), or year, month and day (年月日).
            // The chosen expression is used both as the selected label and as the grouping key.
            switch (dateTimeStyle)
            {
                // For "年", the label is the four-digit year followed by the character 年. Every
                // record from the same year falls into one group.
                case "年":
                    dateTimeStyle = "convert(varchar(50),DATEPART(yy,CreatedOn)) + '年'";
                    break;
                case "年月":
                    dateTimeStyle ="convert(varchar(50),DATEPART(yy,CreatedOn)) + '年' + convert(varchar(50),DATEPART(mm,CreatedOn)) + '月'";
                    break;
                case "年月日":
                    dateTimeStyle ="convert(varchar(50),DATEPART(yy,CreatedOn)) + '年' + convert(varchar(50),DATEPART(mm,CreatedOn)) + '月' + convert(varchar(50),DATEPART(dd,CreatedOn)) + '日'";
                    break;
                default:
                    // Any other key is rejected here, before any SQL is built or run.
                    throw new ArgumentOutOfRangeException("dateTimeStyle");
            }

            // Returns one row per label: fcGroup holds the label and fnCount holds the number of
            // non-deleted records. The same expression text appears in the SELECT and the GROUP
            // BY, which SQL Server requires for a computed grouping column. The range covers whole
            // days: times on dt1 and dt2 are dropped by the yyyy-MM-dd format, and the range runs
            // from 00:00 on dt1 to the last millisecond of dt2.
            string cmdText = "select " + dateTimeStyle + " as fcGroup, count(*) as fnCount from B_Medic_MedicTreatRecord" +
            @"
            where 1=1 and IsDeleted=0 and (CreatedOn >= '" + dt1.ToString("yyyy-MM-dd") + @" 00:00:00.000' and CreatedOn <= '" + dt2.ToString("yyyy-MM-dd") + @" 23:59:59.999' )
            group by " + dateTimeStyle;

            // Runs through the static DbHelperSQL rather than the instance Executor.
            return DbHelperSQL.Query(cmdText);
        }

        /// <summary>
        /// 统计本周诊疗数
        /// </summary>
        /// <returns></returns>
        public int GetWeekRecordCount()
        {
            // Counts non-deleted records with status code SM00037 that were created from the start
            // of the current week up to the present moment.
            string strWhere = string.Empty;
            // Computes Monday 00:00 of the current week. Adding @@DateFirst - 1 days before taking
            // DATEPART(weekday) makes Sunday always evaluate to 7, whatever DATEFIRST is set to.
            // DATEDIFF in weeks counts Sunday boundaries, so on a Sunday it has already moved to
            // the next week, and the offset of -7 steps back to the Monday six days earlier. On
            // other days, the offset of 0 lands on the Monday of the current week, since day zero
            // falls on a Monday.
            string end = @"Case When Datepart(weekday, getdate() + @@DateFirst - 1) = 7 Then DATEADD(wk, DATEDIFF(wk,0,GetDate()) ,-7)
	                              Else DATEADD(wk, DATEDIFF(wk,0,GetDate()) ,1-1)
                             End";
                         
            //本周
            strWhere = " IsDeleted = 0 and Status='SM00037' and (CreatedOn >="
                     + end + ") AND CreatedOn <= getdate() ";

            
            // The WHERE text is built entirely from fixed strings and server functions, so no
            // parameters are needed.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM B_Medic_MedicTreatRecord ");
            strSql.Append(" where " + strWhere);
            // A null scalar is returned as 0, and otherwise the count is converted to int.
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
        #endregion  ExtensionMethod
    }
}
