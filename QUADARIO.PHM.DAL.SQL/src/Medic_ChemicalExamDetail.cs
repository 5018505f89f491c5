/*
 * Data access for the B_Medic_ChemicalExamDetail table, mapping rows to and from
 * Model.Medic_ChemicalExamDetail. Writes, single-row reads and deletes by ID use SqlParameter
 * arrays run through the inherited Executor. List, count and paging queries add a caller-supplied
 * WHERE text to fixed SELECT statements. DataRowToModel turns any returned row into a model, so
 * every query that feeds it must return all the mapped columns. Comma-separated ID lists from
 * callers are rebuilt as plain integer lists by ToIdList before they are placed in an IN clause,
 * while the soft deletes by ChemicalExamID go through DbHelperSQL.
 */
namespace QUADARIO.PHM.DAL.SQL
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Globalization;
    using System.Text;
    using QUADARIO.PHM.Client.IDAL;
    using QUADARIO.PHM.DBUtility;
    using QUADARIO.PHM.Model;

    /// <summary>
    /// Implements both IMedic_ChemicalExamDetail and IDALBase on top of DALBase, which supplies
    /// Executor and IsNull. The class holds no state of its own, so instances can be swapped
    /// freely.
    /// </summary>
    public class Medic_ChemicalExamDetail : DALBase, IMedic_ChemicalExamDetail, IDALBase
    {
        /// <summary>
        /// Returns a new, independent instance rather than this one. Because the class keeps no
        /// fields, the copy behaves exactly like the original.
        /// </summary>
        public IDALBase Copy()
        {
            return new Medic_ChemicalExamDetail();
        }

        /// <summary>
        /// Inserts every column except ID and returns the new identity value, or 0 when the batch
        /// returns no scalar.
        /// </summary>
        public int Add(Model.Medic_ChemicalExamDetail model)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("INSERT INTO B_Medic_ChemicalExamDetail(");
            sb.Append("ExamTypeID,ChemicalExamID,ChemicalExamName,ExamName,ExamValue,ExamUpLimit,ExamDownlimit,CheTestWord,ExamPiece,ExamAge,ExamSign,Status,PaidStatus,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
            sb.Append(") VALUES (");
            sb.Append("@ExamTypeID,@ChemicalExamID,@ChemicalExamName,@ExamName,@ExamValue,@ExamUpLimit,@ExamDownlimit,@CheTestWord,@ExamPiece,@ExamAge,@ExamSign,@Status,@PaidStatus,@CreatedBy,@CreatedOn,@ModifiedBy,@ModifiedOn,@IsDeleted");
            sb.Append(") ");
            // The second statement in the same batch returns the identity value produced by the
            // INSERT, which GetSingle then reads as the scalar result.
            sb.Append(";SELECT @@IDENTITY");
            // The array order must match the index assignments below, where index 0 is ExamTypeID
            // and index 17 is IsDeleted. Adding a column means inserting its parameter and
            // renumbering every later index.
            SqlParameter[] parameters = new SqlParameter[] { 
                new SqlParameter("@ExamTypeID", SqlDbType.Int), new SqlParameter("@ChemicalExamID", SqlDbType.Int), new SqlParameter("@ChemicalExamName", SqlDbType.VarChar), new SqlParameter("@ExamName", SqlDbType.VarChar), new SqlParameter("@ExamValue", SqlDbType.Decimal), new SqlParameter("@ExamUpLimit", SqlDbType.Decimal), new SqlParameter("@ExamDownlimit", SqlDbType.Decimal), new SqlParameter("@CheTestWord", SqlDbType.VarChar), new SqlParameter("@ExamPiece", SqlDbType.VarChar), new SqlParameter("@ExamAge", SqlDbType.VarChar), 
                new SqlParameter("@ExamSign", SqlDbType.Int), new SqlParameter("@Status", SqlDbType.VarChar), new SqlParameter("@PaidStatus", SqlDbType.VarChar), new SqlParameter("@CreatedBy", SqlDbType.VarChar), new SqlParameter("@CreatedOn", SqlDbType.DateTime), new SqlParameter("@ModifiedBy", SqlDbType.VarChar), new SqlParameter("@ModifiedOn", SqlDbType.DateTime), new SqlParameter("@IsDeleted", SqlDbType.Int)
             };
            parameters[0].Value = IsNull(model.ExamTypeID);
            parameters[1].Value = IsNull(model.ChemicalExamID);
            parameters[2].Value = IsNull(model.ChemicalExamName);
            parameters[3].Value = IsNull(model.ExamName);
            parameters[4].Value = IsNull(model.ExamValue);
            parameters[5].Value = IsNull(model.ExamUpLimit);
            parameters[6].Value = IsNull(model.ExamDownlimit);
            parameters[7].Value = IsNull(model.CheTestWord);
            parameters[8].Value = IsNull(model.ExamPiece);
            parameters[9].Value = IsNull(model.ExamAge);
            parameters[10].Value = IsNull(model.ExamSign);
            parameters[11].Value = IsNull(model.Status);
            parameters[12].Value = IsNull(model.PaidStatus);
            parameters[13].Value = IsNull(model.CreatedBy);
            parameters[14].Value = IsNull(model.CreatedOn);
            parameters[15].Value = IsNull(model.ModifiedBy);
            parameters[16].Value = IsNull(model.ModifiedOn);
            parameters[17].Value = IsNull(model.IsDeleted);
            // GetSingle returns the first column of the first row, which here is the identity from
            // the trailing SELECT.
            object obj = this.Executor.GetSingle(sb.ToString(), parameters);
            if (obj == null)
            {
                return 0;
            }
            return Convert.ToInt32(obj);
        }

        /// <summary>
        /// Hard-deletes one row by primary key and reports true only when at least one row was
        /// affected. A missing ID gives false.
        /// </summary>
        public bool Delete(int ID)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("DELETE FROM B_Medic_ChemicalExamDetail ");
            sb.Append(" WHERE ID=@ID");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@ID", SqlDbType.Int, 4) };
            parameters[0].Value = ID;
            if (this.Executor.ExecuteSql(sb.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Hard-deletes every row whose ID appears in the comma-separated list. The list is rebuilt
        /// by ToIdList, so quotes and blanks are stripped before use. For example, "'4', 9" deletes
        /// IDs 4 and 9.
        /// </summary>
        public bool DeleteList(string IDlist)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("DELETE FROM B_Medic_ChemicalExamDetail ");
            // Only the integer text produced by ToIdList reaches the SQL here, never the raw
            // caller string.
            sb.Append(" WHERE ID in (" + ToIdList(IDlist) + ")  ");
            if (this.Executor.ExecuteSql(sb.ToString()) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds a model from one row, copying each column only when it is neither DBNull nor
        /// empty text, so skipped columns keep the model's default values. The row indexer needs
        /// every listed column to exist in the row's table, so any query that feeds this method
        /// must select all of them.
        /// </summary>
        public Model.Medic_ChemicalExamDetail DataRowToModel(DataRow row)
        {
            Model.Medic_ChemicalExamDetail model = new Model.Medic_ChemicalExamDetail();
            // A null row is not an error: it produces a model with every property at its default
            // value.
            if (row != null)
            {
                // Each value goes through ToString and then Parse, so numeric and date values
                // round-trip through text in the current culture.
                if (((row["ID"] != null) && (row["ID"] != DBNull.Value)) && (row["ID"].ToString() != ""))
                {
                    model.ID = int.Parse(row["ID"].ToString());
                }
                if (((row["ExamTypeID"] != null) && (row["ExamTypeID"] != DBNull.Value)) && (row["ExamTypeID"].ToString() != ""))
                {
                    model.ExamTypeID = int.Parse(row["ExamTypeID"].ToString());
                }
                if (((row["ChemicalExamID"] != null) && (row["ChemicalExamID"] != DBNull.Value)) && (row["ChemicalExamID"].ToString() != ""))
                {
                    model.ChemicalExamID = int.Parse(row["ChemicalExamID"].ToString());
                }
                if (((row["ChemicalExamName"] != null) && (row["ChemicalExamName"] != DBNull.Value)) && (row["ChemicalExamName"].ToString() != ""))
                {
                    model.ChemicalExamName = row["ChemicalExamName"].ToString();
                }
                if (((row["ExamName"] != null) && (row["ExamName"] != DBNull.Value)) && (row["ExamName"].ToString() != ""))
                {
                    model.ExamName = row["ExamName"].ToString();
                }
                if (((row["ExamValue"] != null) && (row["ExamValue"] != DBNull.Value)) && (row["ExamValue"].ToString() != ""))
                {
                    // The three decimal columns use decimal.Parse on the text form. A column value
                    // of 12.50 arrives as "12.50" and becomes 12.50m.
                    model.ExamValue = decimal.Parse(row["ExamValue"].ToString());
                }
                if (((row["ExamUpLimit"] != null) && (row["ExamUpLimit"] != DBNull.Value)) && (row["ExamUpLimit"].ToString() != ""))
                {
                    model.ExamUpLimit = decimal.Parse(row["ExamUpLimit"].ToString());
                }
                if (((row["ExamDownlimit"] != null) && (row["ExamDownlimit"] != DBNull.Value)) && (row["ExamDownlimit"].ToString() != ""))
                {
                    model.ExamDownlimit = decimal.Parse(row["ExamDownlimit"].ToString());
                }
                if (((row["CheTestWord"] != null) && (row["CheTestWord"] != DBNull.Value)) && (row["CheTestWord"].ToString() != ""))
                {
                    model.CheTestWord = row["CheTestWord"].ToString();
                }
                if (((row["ExamPiece"] != null) && (row["ExamPiece"] != DBNull.Value)) && (row["ExamPiece"].ToString() != ""))
                {
                    model.ExamPiece = row["ExamPiece"].ToString();
                }
                if (((row["ExamAge"] != null) && (row["ExamAge"] != DBNull.Value)) && (row["ExamAge"].ToString() != ""))
                {
                    model.ExamAge = row["ExamAge"].ToString();
                }
                if (((row["ExamSign"] != null) && (row["ExamSign"] != DBNull.Value)) && (row["ExamSign"].ToString() != ""))
                {
                    model.ExamSign = int.Parse(row["ExamSign"].ToString());
                }
                if (((row["Status"] != null) && (row["Status"] != DBNull.Value)) && (row["Status"].ToString() != ""))
                {
                    model.Status = row["Status"].ToString();
                }
                if (((row["PaidStatus"] != null) && (row["PaidStatus"] != DBNull.Value)) && (row["PaidStatus"].ToString() != ""))
                {
                    model.PaidStatus = row["PaidStatus"].ToString();
                }
                if (((row["CreatedBy"] != null) && (row["CreatedBy"] != DBNull.Value)) && (row["CreatedBy"].ToString() != ""))
                {
                    model.CreatedBy = row["CreatedBy"].ToString();
                }
                if (((row["CreatedOn"] != null) && (row["CreatedOn"] != DBNull.Value)) && (row["CreatedOn"].ToString() != ""))
                {
                    // CreatedOn and ModifiedOn are read back with DateTime.Parse, so the text
                    // written by ToString must parse in the same culture.
                    model.CreatedOn = DateTime.Parse(row["CreatedOn"].ToString());
                }
                if (((row["ModifiedBy"] != null) && (row["ModifiedBy"] != DBNull.Value)) && (row["ModifiedBy"].ToString() != ""))
                {
                    model.ModifiedBy = row["ModifiedBy"].ToString();
                }
                if (((row["ModifiedOn"] != null) && (row["ModifiedOn"] != DBNull.Value)) && (row["ModifiedOn"].ToString() != ""))
                {
                    model.ModifiedOn = DateTime.Parse(row["ModifiedOn"].ToString());
                }
                if (((row["IsDeleted"] != null) && (row["IsDeleted"] != DBNull.Value)) && (row["IsDeleted"].ToString() != ""))
                {
                    model.IsDeleted = int.Parse(row["IsDeleted"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// Soft-deletes every detail row that belongs to the listed ChemicalExamIDs by setting
        /// IsDeleted to 1 and stamping ModifiedOn with the server time. The rows themselves stay in
        /// the table.
        /// </summary>
        public void DeletedByChemicalExamID(string chemicalExamIDs)
        {
            StringBuilder sb = new StringBuilder();
            // GetDate() is evaluated on the database server, so ModifiedOn reflects server time,
            // not client time.
            sb.Append(" update B_Medic_ChemicalExamDetail set IsDeleted =1,ModifiedOn=GetDate()  ");
            sb.Append(" where ChemicalExamID in (" + ToIdList(chemicalExamIDs) + ")  ");
            // This runs through the static DbHelperSQL rather than the instance Executor used by
            // the other methods, and no row count is returned to the caller.
            DbHelperSQL.ExecuteSql(sb.ToString());
        }

        /// <summary>
        /// Turns a comma-separated ID string into a canonical list of integers. For example, " '3',
        /// 5,,'7' " becomes "3,5,7". Input with no usable items yields an empty string.
        /// </summary>
        private static string ToIdList(string ids)
        {
            StringBuilder list = new StringBuilder();
            foreach (string part in ids.Split(','))
            {
                // Trims whitespace on both sides of the quote trim, so that " '12' " and "'12'"
                // both become "12".
                string item = part.Trim().Trim('\'').Trim();
                // Empty segments, such as those from ",," or a trailing comma, are skipped rather
                // than rejected.
                if (item.Length == 0)
                {
                    continue;
                }
                // Invariant-culture int.Parse throws FormatException for non-integer text and
                // OverflowException for values outside the Int32 range. Any such item aborts the
                // whole call before SQL is run.
                int id = int.Parse(item, NumberStyles.Integer, CultureInfo.InvariantCulture);
                // A comma is written only between items, so the result never begins or ends with a
                // separator.
                if (list.Length > 0)
                {
                    list.Append(',');
                }
                list.Append(id.ToString(CultureInfo.InvariantCulture));
            }
            return list.ToString();
        }

        /// <summary>
        /// Overload for a single exam: it soft-deletes that exam's detail rows in the same way as
        /// the list form.
        /// </summary>
        public void DeletedByChemicalExamID(int id)
        {
            StringBuilder sb = new StringBuilder();
            // The id is an int, so concatenating it produces only digits and an optional minus
            // sign.
            sb.Append("update B_Medic_ChemicalExamDetail set IsDeleted = 1,ModifiedOn=GetDate()  where ChemicalExamID = " + id.ToString());
            DbHelperSQL.ExecuteSql(sb.ToString());
        }

        /// <summary>
        /// Returns all columns of the rows matching strWhere, or of all rows when strWhere is
        /// blank. strWhere must be non-null because Trim is called on it.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT * FROM B_Medic_ChemicalExamDetail ");
            // strWhere is inserted after WHERE as raw SQL, so it must be a complete condition, for
            // example "IsDeleted=0".
            if (strWhere.Trim() != "")
            {
                sb.Append(" WHERE " + strWhere);
            }
            return this.Executor.Query(sb.ToString(), new SqlParameter[0]);
        }

        /// <summary>
        /// Same as GetList(strWhere), with an optional row limit and a required ordering.
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT ");
            // A Top of 0 or less omits the TOP clause and returns every matching row.
            if (Top > 0)
            {
                sb.Append(" TOP " + Top.ToString());
            }
            sb.Append(" * ");
            sb.Append(" FROM B_Medic_ChemicalExamDetail ");
            if (strWhere.Trim() != "")
            {
                sb.Append(" WHERE " + strWhere);
            }
            // ORDER BY is always appended, so filedOrder must be a non-empty expression such as
            // "ID desc".
            sb.Append(" ORDER BY " + filedOrder);
            return this.Executor.Query(sb.ToString(), new SqlParameter[0]);
        }

        /// <summary>
        /// Pages through the table by numbering rows with ROW_NUMBER in a subquery, then keeping
        /// the rows whose number falls in the inclusive range from startIndex to endIndex. Row
        /// numbers start at 1, so startIndex 11 and endIndex 20 return the second page of ten. The
        /// result includes the extra Row column.
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby must be non-null. When it is blank, rows are numbered newest ID first.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // orderby is prefixed with "T.", so it must start with a column of the aliased
                // table. For example, "CreatedOn desc" becomes "T.CreatedOn desc".
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.ID desc");
            }
            strSql.Append(")AS Row, T.*  from B_Medic_ChemicalExamDetail T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            // BETWEEN includes both ends, so equal indexes return a single row.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return Executor.Query(strSql.ToString());
        }

        /// <summary>
        /// Loads one row by primary key through DataRowToModel and returns null when no row
        /// matches. The explicit column list is exactly what DataRowToModel reads.
        /// </summary>
        public Model.Medic_ChemicalExamDetail GetModel(int ID)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select ID,ExamTypeID,ChemicalExamID,ChemicalExamName,ExamName,ExamValue,ExamUpLimit,ExamDownlimit,CheTestWord,ExamPiece,ExamAge,ExamSign,Status,PaidStatus,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
            sb.Append("  from B_Medic_ChemicalExamDetail ");
            sb.Append(" where ID=@ID");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@ID", SqlDbType.Int, 4) };
            parameters[0].Value = ID;
            DataSet ds = this.Executor.Query(sb.ToString(), parameters);
            // Only the first row is used, since ID matches at most one row.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return this.DataRowToModel(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Counts the rows matching strWhere, or all rows when it is blank. A null scalar is
        /// treated as 0.
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT COUNT(1) FROM B_Medic_ChemicalExamDetail ");
            if (strWhere.Trim() != "")
            {
                sb.Append(" WHERE " + strWhere);
            }
            // An empty SqlParameter array is passed because the WHERE text carries no parameters.
            object obj = this.Executor.GetSingle(sb.ToString(), new SqlParameter[0]);
            if (obj == null)
            {
                return 0;
            }
            return Convert.ToInt32(obj);
        }

        /// <summary>
        /// Overwrites every column of the row with the given ID, including CreatedBy and CreatedOn.
        /// The model must therefore hold the full current record, usually one loaded by GetModel,
        /// or those fields are replaced with whatever the model carries.
        /// </summary>
        public bool Update(Model.Medic_ChemicalExamDetail model)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("UPDATE B_Medic_ChemicalExamDetail SET ");
            sb.Append(" ExamTypeID = @ExamTypeID,");
            sb.Append(" ChemicalExamID = @ChemicalExamID,");
            sb.Append(" ChemicalExamName = @ChemicalExamName,");
            sb.Append(" ExamName = @ExamName,");
            sb.Append(" ExamValue = @ExamValue,");
            sb.Append(" ExamUpLimit = @ExamUpLimit,");
            sb.Append(" ExamDownlimit = @ExamDownlimit,");
            sb.Append(" CheTestWord = @CheTestWord,");
            sb.Append(" ExamPiece = @ExamPiece,");
            sb.Append(" ExamAge = @ExamAge,");
            sb.Append(" ExamSign = @ExamSign,");
            sb.Append(" Status = @Status,");
            sb.Append(" PaidStatus = @PaidStatus,");
            sb.Append(" CreatedBy = @CreatedBy,");
            sb.Append(" CreatedOn = @CreatedOn,");
            sb.Append(" ModifiedBy = @ModifiedBy,");
            sb.Append(" ModifiedOn = @ModifiedOn,");
            sb.Append(" IsDeleted = @IsDeleted");
            // The "1=1 AND" prefix has no effect on which row matches: only ID=@ID selects it.
            sb.Append(" WHERE 1=1 AND ID=@ID ");
            // Unlike Add, this array begins with @ID at index 0, so every other field sits one
            // index higher than in Add.
            SqlParameter[] parameters = new SqlParameter[] { 
                new SqlParameter("@ID", SqlDbType.Int), new SqlParameter("@ExamTypeID", SqlDbType.Int), new SqlParameter("@ChemicalExamID", SqlDbType.Int), new SqlParameter("@ChemicalExamName", SqlDbType.VarChar), new SqlParameter("@ExamName", SqlDbType.VarChar), new SqlParameter("@ExamValue", SqlDbType.Decimal), new SqlParameter("@ExamUpLimit", SqlDbType.Decimal), new SqlParameter("@ExamDownlimit", SqlDbType.Decimal), new SqlParameter("@CheTestWord", SqlDbType.VarChar), new SqlParameter("@ExamPiece", SqlDbType.VarChar), 
                new SqlParameter("@ExamAge", SqlDbType.VarChar), new SqlParameter("@ExamSign", SqlDbType.Int), new SqlParameter("@Status", SqlDbType.VarChar), new SqlParameter("@PaidStatus", SqlDbType.VarChar), new SqlParameter("@CreatedBy", SqlDbType.VarChar), new SqlParameter("@CreatedOn", SqlDbType.DateTime), new SqlParameter("@ModifiedBy", SqlDbType.VarChar), new SqlParameter("@ModifiedOn", SqlDbType.DateTime), new SqlParameter("@IsDeleted", SqlDbType.Int)
             };
            parameters[0].Value = IsNull(model.ID);
            parameters[1].Value = IsNull(model.ExamTypeID);
            parameters[2].Value = IsNull(model.ChemicalExamID);
            parameters[3].Value = IsNull(model.ChemicalExamName);
            parameters[4].Value = IsNull(model.ExamName);
            parameters[5].Value = IsNull(model.ExamValue);
            parameters[6].Value = IsNull(model.ExamUpLimit);
            parameters[7].Value = IsNull(model.ExamDownlimit);
            parameters[8].Value = IsNull(model.CheTestWord);
            parameters[9].Value = IsNull(model.ExamPiece);
            parameters[10].Value = IsNull(model.ExamAge);
            parameters[11].Value = IsNull(model.ExamSign);
            parameters[12].Value = IsNull(model.Status);
            parameters[13].Value = IsNull(model.PaidStatus);
            parameters[14].Value = IsNull(model.CreatedBy);
            parameters[15].Value = IsNull(model.CreatedOn);
            parameters[16].Value = IsNull(model.ModifiedBy);
            parameters[17].Value = IsNull(model.ModifiedOn);
            parameters[18].Value = IsNull(model.IsDeleted);
            // Returns false when no row has the given ID.
            if (this.Executor.ExecuteSql(sb.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
    }
}
