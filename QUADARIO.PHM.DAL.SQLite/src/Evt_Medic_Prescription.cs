/*
 * Reads and writes rows of the Evt_Medic_Prescription table in an SQLite database, mapping each
 * row to and from the Evt_Medic_Prescription model. Every method builds its SQL in a StringBuilder
 * and runs it through the Executor inherited from DALBase, so DBContent must be assigned before
 * any call, and its status decides which executor runs the SQL. Inserts, updates and single-row
 * reads bind values as named parameters, with nulls turned into DBNull by IsNull. The list, paging
 * and count queries splice caller-supplied where and order text into the SQL, and GetModel hands
 * its first row to DataRowToModel.
 */
using System;
using System.Data;
using QUADARIO.PHM.Common;
using System.Text;
using System.Data.SQLite;
using QUADARIO.PHM.Client.IDAL;
using QUADARIO.PHM.DBUtility;
using QUADARIO.PHM.Model;

namespace QUADARIO.PHM.DAL.SQLite
{
    /// <summary>
    /// 数据访问类:Evt_Medic_Prescription
    /// </summary>
    public class Evt_Medic_Prescription : DALBase, IEvt_Medic_Prescription
    {
        /// <summary>
        /// DALBase.Copy creates instances through this parameterless constructor; DBContent stays
        /// unset until the caller assigns it.
        /// </summary>
        public Evt_Medic_Prescription()
        { }

        /// <summary>
        /// Returns a fresh instance whose DBContent is unset; this method hides rather than
        /// overrides DALBase.Copy, so a call through a DALBase reference runs the reflection-based
        /// base version, which builds the same type.
        /// </summary>
        public QUADARIO.PHM.Client.IDAL.IDALBase Copy()
        {
            return new QUADARIO.PHM.DAL.SQLite.Evt_Medic_Prescription();
        }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(QUADARIO.PHM.Model.Evt_Medic_Prescription model)
        {
            // Inserts one row and returns its new ID, or 0 when the scalar comes back null; the ID
            // column is not in the insert, so the database assigns it.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO Evt_Medic_Prescription(");
            strSql.Append("EnterpriseNo,MedicRecordCode,MedicRecordID,PrescriptionCode,PrescriptionCost,GestName,PetName,SickFileCode,Doctor,PaidStatus,PaidTime,Status,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
            strSql.Append(") VALUES (");
            strSql.Append("@EnterpriseNo,@MedicRecordCode,@MedicRecordID,@PrescriptionCode,@PrescriptionCost,@GestName,@PetName,@SickFileCode,@Doctor,@PaidStatus,@PaidTime,@Status,@CreatedBy,@CreatedOn,@ModifiedBy,@ModifiedOn,@IsDeleted");
            strSql.Append(") ");
            // Runs in the same command text as the insert, so the scalar GetSingle returns is the
            // rowid of the row just written.
            strSql.Append(";select LAST_INSERT_ROWID()");
            SQLiteParameter[] parameters = {					
					new SQLiteParameter("@EnterpriseNo",DbType.String),
					new SQLiteParameter("@MedicRecordCode",DbType.String),
					new SQLiteParameter("@MedicRecordID",DbType.Int32),
					new SQLiteParameter("@PrescriptionCode",DbType.String),
					new SQLiteParameter("@PrescriptionCost",DbType.Decimal),
					new SQLiteParameter("@GestName",DbType.String),
					new SQLiteParameter("@PetName",DbType.String),
					new SQLiteParameter("@SickFileCode",DbType.String),
					new SQLiteParameter("@Doctor",DbType.String),
					new SQLiteParameter("@PaidStatus",DbType.String),
					new SQLiteParameter("@PaidTime",DbType.DateTime),
					new SQLiteParameter("@Status",DbType.String),
					new SQLiteParameter("@CreatedBy",DbType.String),
					new SQLiteParameter("@CreatedOn",DbType.DateTime),
					new SQLiteParameter("@ModifiedBy",DbType.String),
					new SQLiteParameter("@ModifiedOn",DbType.DateTime),
					new SQLiteParameter("@IsDeleted",DbType.Int32)};
            // Indexes follow the array order above, not the SQL text: index 2 is @MedicRecordID
            // and 16 is @IsDeleted, so adding a parameter mid-array shifts every later assignment.
            // A null property goes in as SQL NULL through IsNull.
            parameters[0].Value = DALBase.IsNull(model.EnterpriseNo);
            parameters[1].Value = DALBase.IsNull(model.MedicRecordCode);
            parameters[2].Value = DALBase.IsNull(model.MedicRecordID);
            parameters[3].Value = DALBase.IsNull(model.PrescriptionCode);
            parameters[4].Value = DALBase.IsNull(model.PrescriptionCost);
            parameters[5].Value = DALBase.IsNull(model.GestName);
            parameters[6].Value = DALBase.IsNull(model.PetName);
            parameters[7].Value = DALBase.IsNull(model.SickFileCode);
            parameters[8].Value = DALBase.IsNull(model.Doctor);
            parameters[9].Value = DALBase.IsNull(model.PaidStatus);
            parameters[10].Value = DALBase.IsNull(model.PaidTime);
            parameters[11].Value = DALBase.IsNull(model.Status);
            parameters[12].Value = DALBase.IsNull(model.CreatedBy);
            parameters[13].Value = DALBase.IsNull(model.CreatedOn);
            parameters[14].Value = DALBase.IsNull(model.ModifiedBy);
            parameters[15].Value = DALBase.IsNull(model.ModifiedOn);
            parameters[16].Value = DALBase.IsNull(model.IsDeleted);

            object obj = Executor.GetSingle(strSql.ToString(), parameters);
            if (obj == null)
            {
                return 0;
            }
            else
            {
                // Convert.ToInt32 narrows the returned rowid; a value above Int32.MaxValue throws
                // OverflowException.
                return Convert.ToInt32(obj);
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(QUADARIO.PHM.Model.Evt_Medic_Prescription model)
        {
            // Overwrites every column of the row matching the model's ID, including CreatedBy and
            // CreatedOn, so a model with null fields writes NULL into them; returns false when no
            // row has that ID.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("UPDATE Evt_Medic_Prescription SET ");
            strSql.Append(" EnterpriseNo = @EnterpriseNo,");
            strSql.Append(" MedicRecordCode = @MedicRecordCode,");
            strSql.Append(" MedicRecordID = @MedicRecordID,");
            strSql.Append(" PrescriptionCode = @PrescriptionCode,");
            strSql.Append(" PrescriptionCost = @PrescriptionCost,");
            strSql.Append(" GestName = @GestName,");
            strSql.Append(" PetName = @PetName,");
            strSql.Append(" SickFileCode = @SickFileCode,");
            strSql.Append(" Doctor = @Doctor,");
            strSql.Append(" PaidStatus = @PaidStatus,");
            strSql.Append(" PaidTime = @PaidTime,");
            strSql.Append(" Status = @Status,");
            strSql.Append(" CreatedBy = @CreatedBy,");
            strSql.Append(" CreatedOn = @CreatedOn,");
            strSql.Append(" ModifiedBy = @ModifiedBy,");
            strSql.Append(" ModifiedOn = @ModifiedOn,");
            strSql.Append(" IsDeleted = @IsDeleted");
            // 1=1 is always true, so the row is chosen by ID alone; COLLATE NOCASE attaches to the
            // @ID operand of that comparison.
            strSql.Append(" WHERE 1=1 AND ID=@ID COLLATE NOCASE");
            // @ID is first in the array but last in the SQL; parameters bind by name, so only the
            // index assignments below must match this order.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32),
					
					new SQLiteParameter("@EnterpriseNo",DbType.String),
					new SQLiteParameter("@MedicRecordCode",DbType.String),
					new SQLiteParameter("@MedicRecordID",DbType.Int32),
					new SQLiteParameter("@PrescriptionCode",DbType.String),
					new SQLiteParameter("@PrescriptionCost",DbType.Decimal),
					new SQLiteParameter("@GestName",DbType.String),
					new SQLiteParameter("@PetName",DbType.String),
					new SQLiteParameter("@SickFileCode",DbType.String),
					new SQLiteParameter("@Doctor",DbType.String),
					new SQLiteParameter("@PaidStatus",DbType.String),
					new SQLiteParameter("@PaidTime",DbType.DateTime),
					new SQLiteParameter("@Status",DbType.String),
					new SQLiteParameter("@CreatedBy",DbType.String),
					new SQLiteParameter("@CreatedOn",DbType.DateTime),
					new SQLiteParameter("@ModifiedBy",DbType.String),
					new SQLiteParameter("@ModifiedOn",DbType.DateTime),
					new SQLiteParameter("@IsDeleted",DbType.Int32)};
            // Every field sits one index higher than in Add because @ID takes 0: @EnterpriseNo is
            // 1 here and 0 there, @IsDeleted 17 here and 16 there.
            parameters[0].Value = DALBase.IsNull(model.ID);
            parameters[1].Value = DALBase.IsNull(model.EnterpriseNo);
            parameters[2].Value = DALBase.IsNull(model.MedicRecordCode);
            parameters[3].Value = DALBase.IsNull(model.MedicRecordID);
            parameters[4].Value = DALBase.IsNull(model.PrescriptionCode);
            parameters[5].Value = DALBase.IsNull(model.PrescriptionCost);
            parameters[6].Value = DALBase.IsNull(model.GestName);
            parameters[7].Value = DALBase.IsNull(model.PetName);
            parameters[8].Value = DALBase.IsNull(model.SickFileCode);
            parameters[9].Value = DALBase.IsNull(model.Doctor);
            parameters[10].Value = DALBase.IsNull(model.PaidStatus);
            parameters[11].Value = DALBase.IsNull(model.PaidTime);
            parameters[12].Value = DALBase.IsNull(model.Status);
            parameters[13].Value = DALBase.IsNull(model.CreatedBy);
            parameters[14].Value = DALBase.IsNull(model.CreatedOn);
            parameters[15].Value = DALBase.IsNull(model.ModifiedBy);
            parameters[16].Value = DALBase.IsNull(model.ModifiedOn);
            parameters[17].Value = DALBase.IsNull(model.IsDeleted);

            // The affected-row count decides the result: 1 for a matched ID gives true, 0 gives
            // false without an exception.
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

            // Removes the row outright rather than setting IsDeleted; returns false when no row
            // had that ID.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("DELETE FROM Evt_Medic_Prescription ");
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
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string IDlist)
        {
            // Each comma-separated item is trimmed of spaces, then of single quotes, and must
            // parse as an int, or the method returns false before any SQL runs. For example " 3,
            // '7'" becomes "3,7"; a null or empty list splits into one empty item, which fails,
            // and so does "3,,7".
            StringBuilder idSql = new StringBuilder();
            foreach (string id in (IDlist ?? string.Empty).Split(','))
            {
                int value;
                if (!int.TryParse(id.Trim().Trim('\''), out value))
                {
                    return false;
                }
                if (idSql.Length > 0)
                {
                    idSql.Append(",");
                }
                idSql.Append(value);
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append("DELETE FROM Evt_Medic_Prescription ");
            // Only the re-written ints reach the IN list; a duplicate ID just repeats a value and
            // its row is deleted once.
            strSql.Append(" WHERE ID in (" + idSql.ToString() + ")  ");
            int rows = Executor.ExecuteSql(strSql.ToString());
            // True if at least one listed ID matched a row.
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
        public QUADARIO.PHM.Model.Evt_Medic_Prescription GetModel(int ID)
        {

            // Selects the row by ID with an explicit column list and converts only the first row
            // found through DataRowToModel; null when no row matches.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,EnterpriseNo,MedicRecordCode,MedicRecordID,PrescriptionCode,PrescriptionCost,GestName,PetName,SickFileCode,Doctor,PaidStatus,PaidTime,Status,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
            strSql.Append(" from Evt_Medic_Prescription ");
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
        /// Builds a model from any row holding all these columns, such as a GetModel or SELECT *
        /// row; a missing column makes the indexer throw ArgumentException. A null row gives an
        /// empty model, not null. Each field is copied only when the cell is not null, not DBNull
        /// and not empty text, so blank cells keep the model's default.
        /// </summary>
        public QUADARIO.PHM.Model.Evt_Medic_Prescription DataRowToModel(DataRow row)
        {
            QUADARIO.PHM.Model.Evt_Medic_Prescription model = new QUADARIO.PHM.Model.Evt_Medic_Prescription();
            if (row != null)
            {
                if (row["ID"] != null && row["ID"] != DBNull.Value && row["ID"].ToString() != "")
                {
                    // Numeric and date cells go through ToString and a Parse call in the current
                    // culture; text that does not parse throws FormatException, e.g. a
                    // MedicRecordID cell holding "abc".
                    model.ID = int.Parse(row["ID"].ToString());
                }
                if (row["EnterpriseNo"] != null && row["EnterpriseNo"] != DBNull.Value && row["EnterpriseNo"].ToString() != "")
                {
                    model.EnterpriseNo = row["EnterpriseNo"].ToString();
                }
                if (row["MedicRecordCode"] != null && row["MedicRecordCode"] != DBNull.Value && row["MedicRecordCode"].ToString() != "")
                {
                    model.MedicRecordCode = row["MedicRecordCode"].ToString();
                }
                if (row["MedicRecordID"] != null && row["MedicRecordID"] != DBNull.Value && row["MedicRecordID"].ToString() != "")
                {
                    model.MedicRecordID = int.Parse(row["MedicRecordID"].ToString());
                }
                if (row["PrescriptionCode"] != null && row["PrescriptionCode"] != DBNull.Value && row["PrescriptionCode"].ToString() != "")
                {
                    model.PrescriptionCode = row["PrescriptionCode"].ToString();
                }
                if (row["PrescriptionCost"] != null && row["PrescriptionCost"] != DBNull.Value && row["PrescriptionCost"].ToString() != "")
                {
                    // A stored cost such as 12.5 turns into the text "12.5" and back into 12.5m;
                    // both steps use the current culture, so they agree with each other.
                    model.PrescriptionCost = decimal.Parse(row["PrescriptionCost"].ToString());
                }
                if (row["GestName"] != null && row["GestName"] != DBNull.Value && row["GestName"].ToString() != "")
                {
                    model.GestName = row["GestName"].ToString();
                }
                if (row["PetName"] != null && row["PetName"] != DBNull.Value && row["PetName"].ToString() != "")
                {
                    model.PetName = row["PetName"].ToString();
                }
                if (row["SickFileCode"] != null && row["SickFileCode"] != DBNull.Value && row["SickFileCode"].ToString() != "")
                {
                    model.SickFileCode = row["SickFileCode"].ToString();
                }
                if (row["Doctor"] != null && row["Doctor"] != DBNull.Value && row["Doctor"].ToString() != "")
                {
                    model.Doctor = row["Doctor"].ToString();
                }
                if (row["PaidStatus"] != null && row["PaidStatus"] != DBNull.Value && row["PaidStatus"].ToString() != "")
                {
                    model.PaidStatus = row["PaidStatus"].ToString();
                }
                if (row["PaidTime"] != null && row["PaidTime"] != DBNull.Value && row["PaidTime"].ToString() != "")
                {
                    // Dates are read back with DateTime.Parse, so the cell text must be in a
                    // format the current culture accepts.
                    model.PaidTime = DateTime.Parse(row["PaidTime"].ToString());
                }
                if (row["Status"] != null && row["Status"] != DBNull.Value && row["Status"].ToString() != "")
                {
                    model.Status = row["Status"].ToString();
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
            // strWhere is raw SQL condition text; it passes through FormatExpression before
            // following WHERE. Null or empty returns every row, whatever IsDeleted holds.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM Evt_Medic_Prescription ");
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
            // Unlike the other queries, strWhere is used as given, without FormatExpression, and
            // COLLATE NOCASE lands after it, binding only to its last operand: "Doctor = 'x' AND
            // Status = 'y'" ends as "... Status = 'y' COLLATE NOCASE", so only the Status test
            // ignores case.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT ");
            strSql.Append(" * ");
            strSql.Append(" FROM Evt_Medic_Prescription ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.AppendFormat(" WHERE {0} COLLATE NOCASE", strWhere);
            }
            // filedOrder is always appended, so it must name at least one column; an empty value
            // leaves a bare ORDER BY, which SQLite rejects.
            strSql.Append(" ORDER BY " + filedOrder);
            // Top of 0 or less adds no LIMIT and returns all matches; Top 5 appends " LIMIT 5".
            if (Top > 0)
            {
                strSql.Append(" LIMIT " + Top.ToString());
            }
            return Executor.Query(strSql.ToString());
        }

        /// <summary>
        /// 获得分页数据
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            // Numbers matching rows with ROW_NUMBER in the requested order and keeps those
            // numbered startIndex through endIndex, both inclusive and 1-based: 11 and 20 give the
            // second page of ten, and startIndex above endIndex gives an empty set.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby must not be null, as Trim would throw; an empty or blank value falls back to
            // ID descending. Only the first column gets the T. prefix: "PetName, ID" becomes
            // "T.PetName, ID".
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.ID desc");
            }
            strSql.Append(")AS Row, T.*  from Evt_Medic_Prescription T ");
            // The filter sits inside the subquery, so numbering counts only matching rows and
            // pages stay contiguous.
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
            // Counts rows matching the formatted strWhere, or all rows when it is null or empty.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT COUNT(1) FROM Evt_Medic_Prescription ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = strWhere.FormatExpression();
                strSql.AppendFormat(" WHERE {0}", strWhere);
            }
            // COUNT always yields one value, so 0 normally means no match; Convert.ToInt32 narrows
            // SQLite's integer result.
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
