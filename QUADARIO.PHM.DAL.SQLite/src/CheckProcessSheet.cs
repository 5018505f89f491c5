/*
 * Moves check process sheets between the SQLite table Evt_CheckProcessSheet and the
 * CheckProcessSheet model. Add and Update bind each model property to a named parameter. GetModel
 * selects one row and hands it to DataRowToModel. GetList, GetListByPage and GetRecordCount build
 * SQL around condition and ordering text written by the caller, and return raw DataSets or a
 * count. Rows are removed physically by int ID or by a comma-separated id list, or only flagged
 * through IsDeleted by the string-ID Delete. Every statement runs through the inherited Executor,
 * and the class declares no fields of its own, so one instance can stand in for another.
 */
namespace QUADARIO.PHM.DAL.SQLite
{
    using System;
    using QUADARIO.PHM.Client.IDAL;
    using QUADARIO.PHM.Common;
    using System.Data;
    using System.Data.SQLite;
    using System.Text;
    using QUADARIO.PHM.DBUtility;
    using QUADARIO.PHM.Model;

    /// <summary>
    /// Implements the check-process-sheet data access contract on top of DALBase. DALBase supplies
    /// the Executor that runs every statement and the IsNull helper that fills every parameter
    /// value.
    /// </summary>
    public class CheckProcessSheet : DALBase, ICheckProcessSheet,IDALBase
    {
        /// <summary>
        /// Returns a fresh instance; no fields are declared in this class, so nothing is carried
        /// over from the current object.
        /// </summary>
        public IDALBase Copy()
        {
            return new CheckProcessSheet();
        }

        /// <summary>
        /// Inserts one row from the model and returns its new row id, or 0 when the query yields
        /// nothing. ID is absent from the column list, so the database assigns it and any ID
        /// already set on the model is ignored.
        /// </summary>
        public int Add(QUADARIO.PHM.Model.CheckProcessSheet model)
        {
            var strSql = new StringBuilder();
            strSql.Append("INSERT INTO Evt_CheckProcessSheet(");
            strSql.Append(
                "SheetNo,ResourceSheetNo,LibCenterRequestID,HospitalNo,HospitalName,DoctorNo,DoctorName,SamplingDate,GuestName,GuestPhone,PetMode,PetName,PetPZ,PetAge,PetSex,PetJY,SamplingPart,SampleItem,CheckItem,MedicinalHistory,Status,SendToLibraryAddress,PetID,SampleStr,SampleValue,NormalCheckStr,NormalCheckValue,AdvCheckStr,AdvCheckValue,MedicTreatmentCode,LastSheetNo,CreatedOn,CreatedBy,ModifiedOn,ModifiedBy,QueryStatus,GuestID,SentToLibrary,GestCode,IsDeleted");
            strSql.Append(") VALUES (");
            strSql.Append(
                "@SheetNo,@ResourceSheetNo,@LibCenterRequestID,@HospitalNo,@HospitalName,@DoctorNo,@DoctorName,@SamplingDate,@GuestName,@GuestPhone,@PetMode,@PetName,@PetPZ,@PetAge,@PetSex,@PetJY,@SamplingPart,@SampleItem,@CheckItem,@MedicinalHistory,@Status,@SendToLibraryAddress,@PetID,@SampleStr,@SampleValue,@NormalCheckStr,@NormalCheckValue,@AdvCheckStr,@AdvCheckValue,@MedicTreatmentCode,@LastSheetNo,@CreatedOn,@CreatedBy,@ModifiedOn,@ModifiedBy,@QueryStatus,@GuestID,@SentToLibrary,@GestCode,@IsDeleted");
            strSql.Append(") ");
            // Runs in the same command right after the insert, so the id it selects belongs to the
            // row just written; that id is what Add converts and returns, e.g. 17 when the new row
            // gets rowid 17.
            strSql.Append(";select LAST_INSERT_ROWID()");
            // Parameters bind by name, but values are filled by array index below, so each entry's
            // position here must match the index used for its model property. Inserting a
            // parameter in the middle shifts every later assignment onto the wrong column.
            var parameters = new[]
            {
                new SQLiteParameter("@SheetNo", DbType.String), new SQLiteParameter("@ResourceSheetNo", DbType.String),
                new SQLiteParameter("@LibCenterRequestID", DbType.String), new SQLiteParameter("@HospitalNo", DbType.String), new SQLiteParameter("@HospitalName", DbType.String),
                new SQLiteParameter("@DoctorNo", DbType.String), new SQLiteParameter("@DoctorName", DbType.String), new SQLiteParameter("@SamplingDate", DbType.DateTime),
                new SQLiteParameter("@GuestName", DbType.String), new SQLiteParameter("@GuestPhone", DbType.String), new SQLiteParameter("@PetMode", DbType.String),
                new SQLiteParameter("@PetName", DbType.String), new SQLiteParameter("@PetPZ", DbType.String), new SQLiteParameter("@PetAge", DbType.String),
                new SQLiteParameter("@PetSex", DbType.String), new SQLiteParameter("@PetJY", DbType.String), new SQLiteParameter("@SamplingPart", DbType.String),
                new SQLiteParameter("@SampleItem", DbType.String), new SQLiteParameter("@CheckItem", DbType.String), new SQLiteParameter("@MedicinalHistory", DbType.String),
                new SQLiteParameter("@Status", DbType.String), new SQLiteParameter("@SendToLibraryAddress", DbType.String), new SQLiteParameter("@PetID", DbType.Int32),
                new SQLiteParameter("@SampleStr", DbType.String), new SQLiteParameter("@SampleValue", DbType.String), new SQLiteParameter("@NormalCheckStr", DbType.String),
                new SQLiteParameter("@NormalCheckValue", DbType.String), new SQLiteParameter("@AdvCheckStr", DbType.String), new SQLiteParameter("@AdvCheckValue", DbType.String),
                new SQLiteParameter("@MedicTreatmentCode", DbType.String), new SQLiteParameter("@LastSheetNo", DbType.String), new SQLiteParameter("@CreatedOn", DbType.DateTime),
                new SQLiteParameter("@CreatedBy", DbType.String), new SQLiteParameter("@ModifiedOn", DbType.DateTime), new SQLiteParameter("@ModifiedBy", DbType.String),
                new SQLiteParameter("@QueryStatus", DbType.String), new SQLiteParameter("@GuestID", DbType.Int32), new SQLiteParameter("@SentToLibrary", DbType.String),
                new SQLiteParameter("@GestCode", DbType.String), new SQLiteParameter("@IsDeleted", DbType.Int32)
            };
            // Every value passes through the inherited IsNull before binding. PetID, GuestID and
            // IsDeleted are declared Int32 and the three dates DateTime, matching how
            // DataRowToModel parses them back.
            parameters[0].Value = IsNull(model.SheetNo);
            parameters[1].Value = IsNull(model.ResourceSheetNo);
            parameters[2].Value = IsNull(model.LibCenterRequestID);
            parameters[3].Value = IsNull(model.HospitalNo);
            parameters[4].Value = IsNull(model.HospitalName);
            parameters[5].Value = IsNull(model.DoctorNo);
            parameters[6].Value = IsNull(model.DoctorName);
            parameters[7].Value = IsNull(model.SamplingDate);
            parameters[8].Value = IsNull(model.GuestName);
            parameters[9].Value = IsNull(model.GuestPhone);
            parameters[10].Value = IsNull(model.PetMode);
            parameters[11].Value = IsNull(model.PetName);
            parameters[12].Value = IsNull(model.PetPZ);
            parameters[13].Value = IsNull(model.PetAge);
            parameters[14].Value = IsNull(model.PetSex);
            parameters[15].Value = IsNull(model.PetJY);
            parameters[16].Value = IsNull(model.SamplingPart);
            parameters[17].Value = IsNull(model.SampleItem);
            parameters[18].Value = IsNull(model.CheckItem);
            parameters[19].Value = IsNull(model.MedicinalHistory);
            parameters[20].Value = IsNull(model.Status);
            parameters[21].Value = IsNull(model.SendToLibraryAddress);
            parameters[22].Value = IsNull(model.PetID);
            parameters[23].Value = IsNull(model.SampleStr);
            parameters[24].Value = IsNull(model.SampleValue);
            parameters[25].Value = IsNull(model.NormalCheckStr);
            parameters[26].Value = IsNull(model.NormalCheckValue);
            parameters[27].Value = IsNull(model.AdvCheckStr);
            parameters[28].Value = IsNull(model.AdvCheckValue);
            parameters[29].Value = IsNull(model.MedicTreatmentCode);
            parameters[30].Value = IsNull(model.LastSheetNo);
            parameters[31].Value = IsNull(model.CreatedOn);
            parameters[32].Value = IsNull(model.CreatedBy);
            parameters[33].Value = IsNull(model.ModifiedOn);
            parameters[34].Value = IsNull(model.ModifiedBy);
            parameters[35].Value = IsNull(model.QueryStatus);
            parameters[36].Value = IsNull(model.GuestID);
            parameters[37].Value = IsNull(model.SentToLibrary);
            parameters[38].Value = IsNull(model.GestCode);
            parameters[39].Value = IsNull(model.IsDeleted);
            // A null result becomes 0; otherwise Convert.ToInt32 turns the returned scalar into
            // the new id.
            var obj = Executor.GetSingle(strSql.ToString(), parameters);
            return obj == null ? 0 : Convert.ToInt32(obj);
        }

        /// <summary>
        /// Overwrites every column of the row whose ID equals model.ID, including CreatedOn and
        /// CreatedBy, so properties the caller never filled are written over the stored values.
        /// Returns true when at least one row changed and false when no row has that ID.
        /// </summary>
        public bool Update(QUADARIO.PHM.Model.CheckProcessSheet model)
        {
            var strSql = new StringBuilder();
            strSql.Append("UPDATE Evt_CheckProcessSheet SET ");
            strSql.Append(" SheetNo = @SheetNo,");
            strSql.Append(" ResourceSheetNo = @ResourceSheetNo,");
            strSql.Append(" LibCenterRequestID = @LibCenterRequestID,");
            strSql.Append(" HospitalNo = @HospitalNo,");
            strSql.Append(" HospitalName = @HospitalName,");
            strSql.Append(" DoctorNo = @DoctorNo,");
            strSql.Append(" DoctorName = @DoctorName,");
            strSql.Append(" SamplingDate = @SamplingDate,");
            strSql.Append(" GuestName = @GuestName,");
            strSql.Append(" GuestPhone = @GuestPhone,");
            strSql.Append(" PetMode = @PetMode,");
            strSql.Append(" PetName = @PetName,");
            strSql.Append(" PetPZ = @PetPZ,");
            strSql.Append(" PetAge = @PetAge,");
            strSql.Append(" PetSex = @PetSex,");
            strSql.Append(" PetJY = @PetJY,");
            strSql.Append(" SamplingPart = @SamplingPart,");
            strSql.Append(" SampleItem = @SampleItem,");
            strSql.Append(" CheckItem = @CheckItem,");
            strSql.Append(" MedicinalHistory = @MedicinalHistory,");
            strSql.Append(" Status = @Status,");
            strSql.Append(" SendToLibraryAddress = @SendToLibraryAddress,");
            strSql.Append(" PetID = @PetID,");
            strSql.Append(" SampleStr = @SampleStr,");
            strSql.Append(" SampleValue = @SampleValue,");
            strSql.Append(" NormalCheckStr = @NormalCheckStr,");
            strSql.Append(" NormalCheckValue = @NormalCheckValue,");
            strSql.Append(" AdvCheckStr = @AdvCheckStr,");
            strSql.Append(" AdvCheckValue = @AdvCheckValue,");
            strSql.Append(" MedicTreatmentCode = @MedicTreatmentCode,");
            strSql.Append(" LastSheetNo = @LastSheetNo,");
            strSql.Append(" CreatedOn = @CreatedOn,");
            strSql.Append(" CreatedBy = @CreatedBy,");
            strSql.Append(" ModifiedOn = @ModifiedOn,");
            strSql.Append(" ModifiedBy = @ModifiedBy,");
            strSql.Append(" QueryStatus = @QueryStatus,");
            strSql.Append(" GuestID = @GuestID,");
            strSql.Append(" SentToLibrary = @SentToLibrary,");
            strSql.Append(" GestCode = @GestCode,");
            strSql.Append(" IsDeleted = @IsDeleted");
            // The 1=1 prefix lets further AND terms follow without treating the first one
            // specially; COLLATE NOCASE makes the ID comparison case-insensitive.
            strSql.Append(" WHERE 1=1 AND ID=@ID COLLATE NOCASE");
            // Unlike Add, index 0 here is @ID, so every other parameter sits one position later
            // than in Add. For example, SheetNo is index 1 here but 0 in Add, and the assignments
            // below follow this shifted layout.
            var parameters = new[]
            {
                new SQLiteParameter("@ID", DbType.Int32), new SQLiteParameter("@SheetNo", DbType.String),
                new SQLiteParameter("@ResourceSheetNo", DbType.String), new SQLiteParameter("@LibCenterRequestID", DbType.String), new SQLiteParameter("@HospitalNo", DbType.String),
                new SQLiteParameter("@HospitalName", DbType.String), new SQLiteParameter("@DoctorNo", DbType.String), new SQLiteParameter("@DoctorName", DbType.String),
                new SQLiteParameter("@SamplingDate", DbType.DateTime), new SQLiteParameter("@GuestName", DbType.String), new SQLiteParameter("@GuestPhone", DbType.String),
                new SQLiteParameter("@PetMode", DbType.String), new SQLiteParameter("@PetName", DbType.String), new SQLiteParameter("@PetPZ", DbType.String),
                new SQLiteParameter("@PetAge", DbType.String), new SQLiteParameter("@PetSex", DbType.String), new SQLiteParameter("@PetJY", DbType.String),
                new SQLiteParameter("@SamplingPart", DbType.String), new SQLiteParameter("@SampleItem", DbType.String), new SQLiteParameter("@CheckItem", DbType.String),
                new SQLiteParameter("@MedicinalHistory", DbType.String), new SQLiteParameter("@Status", DbType.String), new SQLiteParameter("@SendToLibraryAddress", DbType.String),
                new SQLiteParameter("@PetID", DbType.Int32), new SQLiteParameter("@SampleStr", DbType.String), new SQLiteParameter("@SampleValue", DbType.String),
                new SQLiteParameter("@NormalCheckStr", DbType.String), new SQLiteParameter("@NormalCheckValue", DbType.String), new SQLiteParameter("@AdvCheckStr", DbType.String),
                new SQLiteParameter("@AdvCheckValue", DbType.String), new SQLiteParameter("@MedicTreatmentCode", DbType.String), new SQLiteParameter("@LastSheetNo", DbType.String),
                new SQLiteParameter("@CreatedOn", DbType.DateTime), new SQLiteParameter("@CreatedBy", DbType.String), new SQLiteParameter("@ModifiedOn", DbType.DateTime),
                new SQLiteParameter("@ModifiedBy", DbType.String), new SQLiteParameter("@QueryStatus", DbType.String), new SQLiteParameter("@GuestID", DbType.Int32),
                new SQLiteParameter("@SentToLibrary", DbType.String), new SQLiteParameter("@GestCode", DbType.String), new SQLiteParameter("@IsDeleted", DbType.Int32)
            };
            parameters[0].Value = IsNull(model.ID);
            parameters[1].Value = IsNull(model.SheetNo);
            parameters[2].Value = IsNull(model.ResourceSheetNo);
            parameters[3].Value = IsNull(model.LibCenterRequestID);
            parameters[4].Value = IsNull(model.HospitalNo);
            parameters[5].Value = IsNull(model.HospitalName);
            parameters[6].Value = IsNull(model.DoctorNo);
            parameters[7].Value = IsNull(model.DoctorName);
            parameters[8].Value = IsNull(model.SamplingDate);
            parameters[9].Value = IsNull(model.GuestName);
            parameters[10].Value = IsNull(model.GuestPhone);
            parameters[11].Value = IsNull(model.PetMode);
            parameters[12].Value = IsNull(model.PetName);
            parameters[13].Value = IsNull(model.PetPZ);
            parameters[14].Value = IsNull(model.PetAge);
            parameters[15].Value = IsNull(model.PetSex);
            parameters[16].Value = IsNull(model.PetJY);
            parameters[17].Value = IsNull(model.SamplingPart);
            parameters[18].Value = IsNull(model.SampleItem);
            parameters[19].Value = IsNull(model.CheckItem);
            parameters[20].Value = IsNull(model.MedicinalHistory);
            parameters[21].Value = IsNull(model.Status);
            parameters[22].Value = IsNull(model.SendToLibraryAddress);
            parameters[23].Value = IsNull(model.PetID);
            parameters[24].Value = IsNull(model.SampleStr);
            parameters[25].Value = IsNull(model.SampleValue);
            parameters[26].Value = IsNull(model.NormalCheckStr);
            parameters[27].Value = IsNull(model.NormalCheckValue);
            parameters[28].Value = IsNull(model.AdvCheckStr);
            parameters[29].Value = IsNull(model.AdvCheckValue);
            parameters[30].Value = IsNull(model.MedicTreatmentCode);
            parameters[31].Value = IsNull(model.LastSheetNo);
            parameters[32].Value = IsNull(model.CreatedOn);
            parameters[33].Value = IsNull(model.CreatedBy);
            parameters[34].Value = IsNull(model.ModifiedOn);
            parameters[35].Value = IsNull(model.ModifiedBy);
            parameters[36].Value = IsNull(model.QueryStatus);
            parameters[37].Value = IsNull(model.GuestID);
            parameters[38].Value = IsNull(model.SentToLibrary);
            parameters[39].Value = IsNull(model.GestCode);
            parameters[40].Value = IsNull(model.IsDeleted);
            // ExecuteSql reports the number of affected rows, which the method reduces to true or
            // false.
            var rows = Executor.ExecuteSql(strSql.ToString(), parameters);
            return rows > 0;
        }

        /// <summary>
        /// Removes the row physically, unlike Delete(string) further down, which only flags it.
        /// Returns true when a row with that ID existed and was removed.
        /// </summary>
        public bool Delete(int ID)
        {
            var strSql = new StringBuilder();
            strSql.Append("DELETE FROM Evt_CheckProcessSheet ");
            strSql.Append(" WHERE ID=@ID");
            var parameters = new[]
            {
                new SQLiteParameter("@ID", DbType.Int32, 4)
            };
            parameters[0].Value = ID;
            var rows = Executor.ExecuteSql(strSql.ToString(), parameters);
            return rows > 0;
        }

        /// <summary>
        /// Removes every row whose ID appears in a comma-separated list and returns true if at
        /// least one was removed. Each id gets its own numbered parameter, so the values are bound
        /// rather than pasted into the SQL text.
        /// </summary>
        public bool DeleteList(string IDlist)
        {
            // Null is treated as an empty string, and RemoveEmptyEntries drops the blanks between
            // doubled commas. So "3, '5',,7" splits into "3", " '5'" and "7".
            var ids = (IDlist ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            var names = new string[ids.Length];
            var parameters = new SQLiteParameter[ids.Length];
            for (var i = 0; i < ids.Length; i++)
            {
                names[i] = "@ID" + i;
                // Spaces and then single quotes are trimmed from both ends, so " '5'" is bound as
                // the text 5. Values are bound as strings with no DbType, under the names @ID0,
                // @ID1, @ID2 for the three ids of the example.
                parameters[i] = new SQLiteParameter(names[i], ids[i].Trim().Trim('\''));
            }

            var strSql = new StringBuilder();
            strSql.Append("DELETE FROM Evt_CheckProcessSheet ");
            // The placeholder names are joined into the IN list, giving ID in (@ID0,@ID1,@ID2) for
            // the example; the number of placeholders always equals the number of parameters.
            strSql.Append(" WHERE ID in (" + string.Join(",", names) + ")  ");
            var rows = Executor.ExecuteSql(strSql.ToString(), parameters);
            return rows > 0;
        }

        /// <summary>
        /// Loads one sheet by ID, returning null when no row matches and otherwise the mapped first
        /// row. The select list names every column DataRowToModel reads, which that method needs
        /// because it looks up each column by name.
        /// </summary>
        public QUADARIO.PHM.Model.CheckProcessSheet GetModel(int ID)
        {
            var strSql = new StringBuilder();
            strSql.Append(
                "select ID,SheetNo,ResourceSheetNo,LibCenterRequestID,HospitalNo,HospitalName,DoctorNo,DoctorName,SamplingDate,GuestName,GuestPhone,PetMode,PetName,PetPZ,PetAge,PetSex,PetJY,SamplingPart,SampleItem,CheckItem,MedicinalHistory,Status,SendToLibraryAddress,PetID,SampleStr,SampleValue,NormalCheckStr,NormalCheckValue,AdvCheckStr,AdvCheckValue,MedicTreatmentCode,LastSheetNo,CreatedOn,CreatedBy,ModifiedOn,ModifiedBy,QueryStatus,GuestID,SentToLibrary,GestCode,IsDeleted");
            strSql.Append(" from Evt_CheckProcessSheet ");
            strSql.Append(" where ID=@ID");
            var parameters = new[]
            {
                new SQLiteParameter("@ID", DbType.Int32, 4)
            };
            parameters[0].Value = ID;
            // The ID goes in as a bound Int32 parameter, so no text from the caller enters the
            // SQL.
            var ds = Executor.Query(strSql.ToString(), parameters);
            // Only the first row is mapped; Tables[0] holds the result of the single select.
            return ds.Tables[0].Rows.Count > 0 ? DataRowToModel(ds.Tables[0].Rows[0]) : null;
        }

        /// <summary>
        /// Builds a model from a row that must contain every column read below, because the DataRow
        /// indexer throws for a column that is absent. Rows from GetModel, or from the SELECT * in
        /// the GetList methods, meet this. A null row yields an empty model rather than null.
        /// </summary>
        public QUADARIO.PHM.Model.CheckProcessSheet DataRowToModel(DataRow row)
        {
            var checkProcessSheet = new QUADARIO.PHM.Model.CheckProcessSheet();
            if (row != null)
            {
                // Each column is copied only when it is not DBNull, not null and does not print as
                // empty text. Otherwise the model keeps its default, so an empty string stored in
                // the table reads back the same as a missing value.
                if (row["ID"] != DBNull.Value && row["ID"] != null && row["ID"].ToString() != "")
                {
                    // Integer columns go through text and int.Parse, which throws FormatException
                    // if the stored text is not a whole number, for example 12a.
                    checkProcessSheet.ID = int.Parse(row["ID"].ToString());
                }

                if (row["SheetNo"] != DBNull.Value && row["SheetNo"] != null && row["SheetNo"].ToString() != "")
                {
                    checkProcessSheet.SheetNo = row["SheetNo"].ToString();
                }

                if (row["ResourceSheetNo"] != DBNull.Value && row["ResourceSheetNo"] != null && row["ResourceSheetNo"].ToString() != "")
                {
                    checkProcessSheet.ResourceSheetNo = row["ResourceSheetNo"].ToString();
                }

                if (row["LibCenterRequestID"] != DBNull.Value && row["LibCenterRequestID"] != null && row["LibCenterRequestID"].ToString() != "")
                {
                    checkProcessSheet.LibCenterRequestID = row["LibCenterRequestID"].ToString();
                }

                if (row["HospitalNo"] != DBNull.Value && row["HospitalNo"] != null && row["HospitalNo"].ToString() != "")
                {
                    checkProcessSheet.HospitalNo = row["HospitalNo"].ToString();
                }

                if (row["HospitalName"] != DBNull.Value && row["HospitalName"] != null && row["HospitalName"].ToString() != "")
                {
                    checkProcessSheet.HospitalName = row["HospitalName"].ToString();
                }

                if (row["DoctorNo"] != DBNull.Value && row["DoctorNo"] != null && row["DoctorNo"].ToString() != "")
                {
                    checkProcessSheet.DoctorNo = row["DoctorNo"].ToString();
                }

                if (row["DoctorName"] != DBNull.Value && row["DoctorName"] != null && row["DoctorName"].ToString() != "")
                {
                    checkProcessSheet.DoctorName = row["DoctorName"].ToString();
                }

                if (row["SamplingDate"] != DBNull.Value && row["SamplingDate"] != null && row["SamplingDate"].ToString() != "")
                {
                    // Dates are parsed from their ToString text with DateTime.Parse, which uses
                    // the current culture. The text the provider produces must be readable in that
                    // culture, or a FormatException follows.
                    checkProcessSheet.SamplingDate = DateTime.Parse(row["SamplingDate"].ToString());
                }

                if (row["GuestName"] != DBNull.Value && row["GuestName"] != null && row["GuestName"].ToString() != "")
                {
                    checkProcessSheet.GuestName = row["GuestName"].ToString();
                }

                if (row["GuestPhone"] != DBNull.Value && row["GuestPhone"] != null && row["GuestPhone"].ToString() != "")
                {
                    checkProcessSheet.GuestPhone = row["GuestPhone"].ToString();
                }

                if (row["PetMode"] != DBNull.Value && row["PetMode"] != null && row["PetMode"].ToString() != "")
                {
                    checkProcessSheet.PetMode = row["PetMode"].ToString();
                }

                if (row["PetName"] != DBNull.Value && row["PetName"] != null && row["PetName"].ToString() != "")
                {
                    checkProcessSheet.PetName = row["PetName"].ToString();
                }

                if (row["PetPZ"] != DBNull.Value && row["PetPZ"] != null && row["PetPZ"].ToString() != "")
                {
                    checkProcessSheet.PetPZ = row["PetPZ"].ToString();
                }

                if (row["PetAge"] != DBNull.Value && row["PetAge"] != null && row["PetAge"].ToString() != "")
                {
                    checkProcessSheet.PetAge = row["PetAge"].ToString();
                }

                if (row["PetSex"] != DBNull.Value && row["PetSex"] != null && row["PetSex"].ToString() != "")
                {
                    checkProcessSheet.PetSex = row["PetSex"].ToString();
                }

                if (row["PetJY"] != DBNull.Value && row["PetJY"] != null && row["PetJY"].ToString() != "")
                {
                    checkProcessSheet.PetJY = row["PetJY"].ToString();
                }

                if (row["SamplingPart"] != DBNull.Value && row["SamplingPart"] != null && row["SamplingPart"].ToString() != "")
                {
                    checkProcessSheet.SamplingPart = row["SamplingPart"].ToString();
                }

                if (row["SampleItem"] != DBNull.Value && row["SampleItem"] != null && row["SampleItem"].ToString() != "")
                {
                    checkProcessSheet.SampleItem = row["SampleItem"].ToString();
                }

                if (row["CheckItem"] != DBNull.Value && row["CheckItem"] != null && row["CheckItem"].ToString() != "")
                {
                    checkProcessSheet.CheckItem = row["CheckItem"].ToString();
                }

                if (row["MedicinalHistory"] != DBNull.Value && row["MedicinalHistory"] != null && row["MedicinalHistory"].ToString() != "")
                {
                    checkProcessSheet.MedicinalHistory = row["MedicinalHistory"].ToString();
                }

                if (row["Status"] != DBNull.Value && row["Status"] != null && row["Status"].ToString() != "")
                {
                    checkProcessSheet.Status = row["Status"].ToString();
                }

                if (row["SendToLibraryAddress"] != DBNull.Value && row["SendToLibraryAddress"] != null && row["SendToLibraryAddress"].ToString() != "")
                {
                    checkProcessSheet.SendToLibraryAddress = row["SendToLibraryAddress"].ToString();
                }

                if (row["PetID"] != DBNull.Value && row["PetID"] != null && row["PetID"].ToString() != "")
                {
                    // PetID, GuestID and IsDeleted below are parsed the same way as ID, so
                    // non-numeric text in any of them stops the whole mapping with an exception.
                    checkProcessSheet.PetID = int.Parse(row["PetID"].ToString());
                }

                if (row["SampleStr"] != DBNull.Value && row["SampleStr"] != null && row["SampleStr"].ToString() != "")
                {
                    checkProcessSheet.SampleStr = row["SampleStr"].ToString();
                }

                if (row["SampleValue"] != DBNull.Value && row["SampleValue"] != null && row["SampleValue"].ToString() != "")
                {
                    checkProcessSheet.SampleValue = row["SampleValue"].ToString();
                }

                if (row["NormalCheckStr"] != DBNull.Value && row["NormalCheckStr"] != null && row["NormalCheckStr"].ToString() != "")
                {
                    checkProcessSheet.NormalCheckStr = row["NormalCheckStr"].ToString();
                }

                if (row["NormalCheckValue"] != DBNull.Value && row["NormalCheckValue"] != null && row["NormalCheckValue"].ToString() != "")
                {
                    checkProcessSheet.NormalCheckValue = row["NormalCheckValue"].ToString();
                }

                if (row["AdvCheckStr"] != DBNull.Value && row["AdvCheckStr"] != null && row["AdvCheckStr"].ToString() != "")
                {
                    checkProcessSheet.AdvCheckStr = row["AdvCheckStr"].ToString();
                }

                if (row["AdvCheckValue"] != DBNull.Value && row["AdvCheckValue"] != null && row["AdvCheckValue"].ToString() != "")
                {
                    checkProcessSheet.AdvCheckValue = row["AdvCheckValue"].ToString();
                }

                if (row["MedicTreatmentCode"] != DBNull.Value && row["MedicTreatmentCode"] != null && row["MedicTreatmentCode"].ToString() != "")
                {
                    checkProcessSheet.MedicTreatmentCode = row["MedicTreatmentCode"].ToString();
                }

                if (row["LastSheetNo"] != DBNull.Value && row["LastSheetNo"] != null && row["LastSheetNo"].ToString() != "")
                {
                    checkProcessSheet.LastSheetNo = row["LastSheetNo"].ToString();
                }

                if (row["CreatedOn"] != DBNull.Value && row["CreatedOn"] != null && row["CreatedOn"].ToString() != "")
                {
                    // CreatedOn and ModifiedOn follow the same culture-dependent parse as
                    // SamplingDate.
                    checkProcessSheet.CreatedOn = DateTime.Parse(row["CreatedOn"].ToString());
                }

                if (row["CreatedBy"] != DBNull.Value && row["CreatedBy"] != null && row["CreatedBy"].ToString() != "")
                {
                    checkProcessSheet.CreatedBy = row["CreatedBy"].ToString();
                }

                if (row["ModifiedOn"] != DBNull.Value && row["ModifiedOn"] != null && row["ModifiedOn"].ToString() != "")
                {
                    checkProcessSheet.ModifiedOn = DateTime.Parse(row["ModifiedOn"].ToString());
                }

                if (row["ModifiedBy"] != DBNull.Value && row["ModifiedBy"] != null && row["ModifiedBy"].ToString() != "")
                {
                    checkProcessSheet.ModifiedBy = row["ModifiedBy"].ToString();
                }

                if (row["QueryStatus"] != DBNull.Value && row["QueryStatus"] != null && row["QueryStatus"].ToString() != "")
                {
                    checkProcessSheet.QueryStatus = row["QueryStatus"].ToString();
                }

                if (row["GuestID"] != DBNull.Value && row["GuestID"] != null && row["GuestID"].ToString() != "")
                {
                    checkProcessSheet.GuestID = int.Parse(row["GuestID"].ToString());
                }

                if (row["SentToLibrary"] != DBNull.Value && row["SentToLibrary"] != null && row["SentToLibrary"].ToString() != "")
                {
                    checkProcessSheet.SentToLibrary = row["SentToLibrary"].ToString();
                }

                if (row["GestCode"] != DBNull.Value && row["GestCode"] != null && row["GestCode"].ToString() != "")
                {
                    checkProcessSheet.GestCode = row["GestCode"].ToString();
                }

                if (row["IsDeleted"] != DBNull.Value && row["IsDeleted"] != null && row["IsDeleted"].ToString() != "")
                {
                    checkProcessSheet.IsDeleted = int.Parse(row["IsDeleted"].ToString());
                }
            }

            return checkProcessSheet;
        }

        /// <summary>
        /// Returns all columns of the rows matching a WHERE condition written by the caller, or the
        /// whole table when strWhere is null or empty. The condition goes through the
        /// FormatExpression extension and is then inserted as SQL text, not as a parameter, so it
        /// must be a complete SQLite expression.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            var strSql = new StringBuilder();
            strSql.Append("SELECT * FROM Evt_CheckProcessSheet ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = strWhere.FormatExpression();
                strSql.AppendFormat(" WHERE {0}", strWhere);
            }

            // Runs with no parameters, since the condition is already part of the text.
            return Executor.Query(strSql.ToString());
        }

        /// <summary>
        /// Returns up to Top rows filtered by strWhere and sorted by filedOrder. Unlike the other
        /// list methods, this one inserts strWhere without passing it through FormatExpression.
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            var strSql = new StringBuilder();
            strSql.Append("SELECT ");
            strSql.Append(" * ");
            strSql.Append(" FROM Evt_CheckProcessSheet ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                // COLLATE NOCASE is appended after the whole expression, so it binds only to its
                // last operand. With Name='abc' AND Status='x', only the Status comparison becomes
                // case-insensitive.
                strSql.AppendFormat(" WHERE {0} COLLATE NOCASE", strWhere);
            }

            // ORDER BY is emitted unconditionally, so filedOrder must be a non-empty ordering
            // expression such as ID desc.
            strSql.Append(" ORDER BY " + filedOrder);
            // A Top of 0 or less means no limit; Top = 10 appends LIMIT 10.
            if (Top > 0)
            {
                strSql.Append(" LIMIT " + Top);
            }

            return Executor.Query(strSql.ToString());
        }

        /// <summary>
        /// Returns one page of rows numbered by a ROW_NUMBER window over the filtered table.
        /// startIndex and endIndex are inclusive, 1-based row numbers, so 11 and 20 return the
        /// second page of ten.
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            var strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby is trimmed before the emptiness check, so it must not be null; a blank value
            // falls back to the highest ID first.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // Only the start of orderby gets the T. prefix. SheetNo desc becomes order by
                // T.SheetNo desc, while a second column in a list stays unprefixed.
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.ID desc");
            }

            strSql.Append(")AS Row, T.*  from Evt_CheckProcessSheet T ");
            // The filter sits inside the inner query, so rows are numbered after filtering and the
            // numbers run consecutively over the matches only.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = strWhere.FormatExpression();
                strSql.AppendFormat(" WHERE {0}", strWhere);
            }

            strSql.Append(" ) TT");
            // The outer query keeps only the requested range. The Row column added by the inner
            // query is returned alongside the table's own columns.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return Executor.Query(strSql.ToString());
        }

        /// <summary>
        /// Counts the rows matching the condition, which goes through FormatExpression as in
        /// GetList(string). Returns 0 when the scalar comes back null.
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            var strSql = new StringBuilder();
            strSql.Append("SELECT COUNT(1) FROM Evt_CheckProcessSheet ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = strWhere.FormatExpression();
                strSql.AppendFormat(" WHERE {0}", strWhere);
            }

            var obj = Executor.GetSingle(strSql.ToString());
            return obj == null ? 0 : Convert.ToInt32(obj);
        }

        /// <summary>
        /// Soft-deletes by setting IsDeleted to 1 and ModifiedOn to the database's local current
        /// time, leaving the row in place. Returns the number of rows changed, 0 when no row has
        /// that ID; ModifiedBy is left unchanged.
        /// </summary>
        public int Delete(string ID)
        {
            var str = "update  Evt_CheckProcessSheet set IsDeleted=1,ModifiedOn=datetime('now','localtime') where ID = @ID";
            var parameters = new[]
            {
                new SQLiteParameter("@ID", ID)
            };
            return Executor.ExecuteSql(str, parameters);
        }
    }
}
