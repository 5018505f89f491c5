/*
 * Reads and writes rows of the B_Medic_ChemicalExamDetail table in SQLite and converts them to and
 * from the Medic_ChemicalExamDetail model. Add and Update bind every model field to a named
 * parameter and pass the SQL to the inherited Executor. GetModel and the list, paging and count
 * methods build SELECT text, and DataRowToModel turns a returned row into a model. Comma-separated
 * ID strings for batch deletes first go through BuildIdParameters, which turns each numeric entry
 * into its own @IDn parameter before the IN clause is built. The class keeps no fields, so
 * instances are interchangeable.
 */
namespace QUADARIO.PHM.DAL.SQLite
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Data;
    using System.Data.SQLite;

    using QUADARIO.PHM.Client.IDAL;
    using QUADARIO.PHM.Model;
    using QUADARIO.PHM.DBUtility;

    using QUADARIO.PHM.Common;
    using System.Data.Common;
    /// <summary>
    /// 数据访问类:Medic_ChemicalExamDetail
    /// </summary>
    public class Medic_ChemicalExamDetail : DALBase, IMedic_ChemicalExamDetail
    {
        public Medic_ChemicalExamDetail()
        {
        }

        /// <summary>
        /// Builds a new instance instead of cloning anything. Nothing is lost because the class
        /// holds no state.
        /// </summary>
        public override IDALBase Copy()
        {
            return new Medic_ChemicalExamDetail();
        }

        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public Int32 Add(QUADARIO.PHM.Model.Medic_ChemicalExamDetail model)
        {
            // ID is not in the column list, so SQLite assigns it. The SELECT LAST_INSERT_ROWID()
            // appended after the INSERT runs in the same command, so GetSingle returns that new
            // rowid as its scalar.
            var strSql = new StringBuilder();
            strSql.Append("INSERT INTO B_Medic_ChemicalExamDetail(");
            strSql.Append("ExamTypeID,ChemicalExamID,ChemicalExamName,ExamName,ExamValue,ExamUpLimit,ExamDownlimit,CheTestWord,ExamPiece,ExamAge,ExamSign,Status,PaidStatus,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
            strSql.Append(") VALUES (");
            strSql.Append("@ExamTypeID,@ChemicalExamID,@ChemicalExamName,@ExamName,@ExamValue,@ExamUpLimit,@ExamDownlimit,@CheTestWord,@ExamPiece,@ExamAge,@ExamSign,@Status,@PaidStatus,@CreatedBy,@CreatedOn,@ModifiedBy,@ModifiedOn,@IsDeleted");
            strSql.Append(") ");
            strSql.Append(";select LAST_INSERT_ROWID()");

            // The order of this array drives the index assignments below: parameters[0] is
            // @ExamTypeID and parameters[17] is @IsDeleted. To add a column, add it in matching
            // positions to the column list, the VALUES list, this array and the assignments.
            var parameters = new SQLiteParameter[]{
					new SQLiteParameter("@ExamTypeID", DbType.Int32),
					new SQLiteParameter("@ChemicalExamID", DbType.Int32),
					new SQLiteParameter("@ChemicalExamName", DbType.String),
					new SQLiteParameter("@ExamName", DbType.String),
					new SQLiteParameter("@ExamValue", DbType.Decimal),
					new SQLiteParameter("@ExamUpLimit", DbType.Decimal),
					new SQLiteParameter("@ExamDownlimit", DbType.Decimal),
					new SQLiteParameter("@CheTestWord", DbType.String),
					new SQLiteParameter("@ExamPiece", DbType.String),
					new SQLiteParameter("@ExamAge", DbType.String),
					new SQLiteParameter("@ExamSign", DbType.Int32),
					new SQLiteParameter("@Status", DbType.String),
					new SQLiteParameter("@PaidStatus", DbType.String),
					new SQLiteParameter("@CreatedBy", DbType.String),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@ModifiedBy", DbType.String),
					new SQLiteParameter("@ModifiedOn", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};
            // Each value passes through DALBase.IsNull before it is bound. Each index must stay
            // aligned with the array above, or values are stored under the wrong column names.
            parameters[0].Value = DALBase.IsNull(model.ExamTypeID);
            parameters[1].Value = DALBase.IsNull(model.ChemicalExamID);
            parameters[2].Value = DALBase.IsNull(model.ChemicalExamName);
            parameters[3].Value = DALBase.IsNull(model.ExamName);
            parameters[4].Value = DALBase.IsNull(model.ExamValue);
            parameters[5].Value = DALBase.IsNull(model.ExamUpLimit);
            parameters[6].Value = DALBase.IsNull(model.ExamDownlimit);
            parameters[7].Value = DALBase.IsNull(model.CheTestWord);
            parameters[8].Value = DALBase.IsNull(model.ExamPiece);
            parameters[9].Value = DALBase.IsNull(model.ExamAge);
            parameters[10].Value = DALBase.IsNull(model.ExamSign);
            parameters[11].Value = DALBase.IsNull(model.Status);
            parameters[12].Value = DALBase.IsNull(model.PaidStatus);
            parameters[13].Value = DALBase.IsNull(model.CreatedBy);
            parameters[14].Value = DALBase.IsNull(model.CreatedOn);
            parameters[15].Value = DALBase.IsNull(model.ModifiedBy);
            parameters[16].Value = DALBase.IsNull(model.ModifiedOn);
            parameters[17].Value = DALBase.IsNull(model.IsDeleted);

            var obj = Executor.GetSingle(strSql.ToString(), parameters);
            // A null scalar gives 0, which callers can read as "no ID returned". Otherwise the
            // rowid, for example 42, is converted with Convert.ToInt32, which throws
            // OverflowException when the rowid is above Int32.MaxValue.
            if (obj == null)
                return 0;

            return Convert.ToInt32(obj);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(QUADARIO.PHM.Model.Medic_ChemicalExamDetail model)
        {
            // Every column is overwritten from the model, including CreatedBy and CreatedOn. A
            // caller that passes a partly filled model replaces those columns with whatever the
            // model holds.
            var strSql = new StringBuilder();
            strSql.Append("UPDATE B_Medic_ChemicalExamDetail SET ");
            strSql.Append(" ExamTypeID = @ExamTypeID,");
            strSql.Append(" ChemicalExamID = @ChemicalExamID,");
            strSql.Append(" ChemicalExamName = @ChemicalExamName,");
            strSql.Append(" ExamName = @ExamName,");
            strSql.Append(" ExamValue = @ExamValue,");
            strSql.Append(" ExamUpLimit = @ExamUpLimit,");
            strSql.Append(" ExamDownlimit = @ExamDownlimit,");
            strSql.Append(" CheTestWord = @CheTestWord,");
            strSql.Append(" ExamPiece = @ExamPiece,");
            strSql.Append(" ExamAge = @ExamAge,");
            strSql.Append(" ExamSign = @ExamSign,");
            strSql.Append(" Status = @Status,");
            strSql.Append(" PaidStatus = @PaidStatus,");
            strSql.Append(" CreatedBy = @CreatedBy,");
            strSql.Append(" CreatedOn = @CreatedOn,");
            strSql.Append(" ModifiedBy = @ModifiedBy,");
            strSql.Append(" ModifiedOn = @ModifiedOn,");
            strSql.Append(" IsDeleted = @IsDeleted");
            // 1=1 is always true, so the row is selected by ID alone.
            strSql.Append(" WHERE 1=1 AND ID=@ID COLLATE NOCASE");
            // @ID comes first here, so every field sits one index higher than in Add:
            // parameters[1] is @ExamTypeID and parameters[18] is @IsDeleted.
            var parameters = new SQLiteParameter[]{
					new SQLiteParameter("@ID", DbType.Int32),
					new SQLiteParameter("@ExamTypeID", DbType.Int32),
					new SQLiteParameter("@ChemicalExamID", DbType.Int32),
					new SQLiteParameter("@ChemicalExamName", DbType.String),
					new SQLiteParameter("@ExamName", DbType.String),
					new SQLiteParameter("@ExamValue", DbType.Decimal),
					new SQLiteParameter("@ExamUpLimit", DbType.Decimal),
					new SQLiteParameter("@ExamDownlimit", DbType.Decimal),
					new SQLiteParameter("@CheTestWord", DbType.String),
					new SQLiteParameter("@ExamPiece", DbType.String),
					new SQLiteParameter("@ExamAge", DbType.String),
					new SQLiteParameter("@ExamSign", DbType.Int32),
					new SQLiteParameter("@Status", DbType.String),
					new SQLiteParameter("@PaidStatus", DbType.String),
					new SQLiteParameter("@CreatedBy", DbType.String),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@ModifiedBy", DbType.String),
					new SQLiteParameter("@ModifiedOn", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};
            parameters[0].Value = DALBase.IsNull(model.ID);
            parameters[1].Value = DALBase.IsNull(model.ExamTypeID);
            parameters[2].Value = DALBase.IsNull(model.ChemicalExamID);
            parameters[3].Value = DALBase.IsNull(model.ChemicalExamName);
            parameters[4].Value = DALBase.IsNull(model.ExamName);
            parameters[5].Value = DALBase.IsNull(model.ExamValue);
            parameters[6].Value = DALBase.IsNull(model.ExamUpLimit);
            parameters[7].Value = DALBase.IsNull(model.ExamDownlimit);
            parameters[8].Value = DALBase.IsNull(model.CheTestWord);
            parameters[9].Value = DALBase.IsNull(model.ExamPiece);
            parameters[10].Value = DALBase.IsNull(model.ExamAge);
            parameters[11].Value = DALBase.IsNull(model.ExamSign);
            parameters[12].Value = DALBase.IsNull(model.Status);
            parameters[13].Value = DALBase.IsNull(model.PaidStatus);
            parameters[14].Value = DALBase.IsNull(model.CreatedBy);
            parameters[15].Value = DALBase.IsNull(model.CreatedOn);
            parameters[16].Value = DALBase.IsNull(model.ModifiedBy);
            parameters[17].Value = DALBase.IsNull(model.ModifiedOn);
            parameters[18].Value = DALBase.IsNull(model.IsDeleted);

            var rows = Executor.ExecuteSql(strSql.ToString(), parameters);
            // Returns true when at least one row matched the ID. An ID that no longer exists gives
            // false, not an error.
            if (rows > 0)
                return true;

            return false;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(Int32 ID)
        {

            // Removes the row physically, unlike DeletedByChemicalExamID, which only sets
            // IsDeleted. Returns false when no row had that ID.
            var strSql = new StringBuilder();
            strSql.Append("DELETE FROM B_Medic_ChemicalExamDetail ");
            strSql.Append(" WHERE ID=@ID");
            var parameters = new[]{
					new SQLiteParameter("@ID", DbType.Int32,4)			};
            parameters[0].Value = ID;

            var rows = Executor.ExecuteSql(strSql.ToString(), parameters);
            if (rows > 0)
                return true;

            return false;
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string IDlist)
        {
            // BuildIdParameters fills idParameters and returns the matching placeholder list. For
            // "3, '7',x" it returns "@ID0,@ID1" with values 3 and 7, and the non-numeric x is
            // dropped.
            var idParameters = new List<SQLiteParameter>();
            var ids = BuildIdParameters(IDlist, idParameters);
            // When no entry parses, the method returns false without running any SQL.
            if (ids.Length == 0)
                return false;

            var strSql = new StringBuilder();
            strSql.Append("DELETE FROM B_Medic_ChemicalExamDetail ");
            // Only the generated placeholder names are joined into the text. The ID values travel
            // as bound parameters.
            strSql.Append(" WHERE ID in (" + ids + ")  ");
            var rows = Executor.ExecuteSql(strSql.ToString(), idParameters.ToArray());
            if (rows > 0)
                return true;

            return false;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public QUADARIO.PHM.Model.Medic_ChemicalExamDetail GetModel(Int32 ID)
        {

            // The columns are listed explicitly so that DataRowToModel finds every name it
            // indexes. Only the first returned row is used, and null comes back when no row has
            // the ID.
            var strSql = new StringBuilder();
            strSql.Append("select ID,ExamTypeID,ChemicalExamID,ChemicalExamName,ExamName,ExamValue,ExamUpLimit,ExamDownlimit,CheTestWord,ExamPiece,ExamAge,ExamSign,Status,PaidStatus,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
            strSql.Append(" from B_Medic_ChemicalExamDetail ");
            strSql.Append(" where ID=@ID");
            var parameters = new[]{
					new SQLiteParameter("@ID", DbType.Int32,4)			};
            parameters[0].Value = ID;

            var ds = Executor.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
                return DataRowToModel(ds.Tables[0].Rows[0]);

            return null;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public QUADARIO.PHM.Model.Medic_ChemicalExamDetail DataRowToModel(DataRow row)
        {
            // Starts from a default model and copies only columns that are neither DBNull nor
            // empty text, so such columns keep the model's default values. A null row gives this
            // default model, never null.
            var model = new QUADARIO.PHM.Model.Medic_ChemicalExamDetail();
            if (row != null)
            {
                // Every column read here must exist in the row's table, or the indexer throws.
                // GetModel's column list and the SELECT * queries both supply them. Numbers and
                // dates are parsed from their ToString() text, so stored text that does not parse
                // throws FormatException.
                if (row["ID"] != DBNull.Value && row["ID"] != null && row["ID"].ToString() != "")
                {
                    model.ID = int.Parse(row["ID"].ToString());
                }
                if (row["ExamTypeID"] != DBNull.Value && row["ExamTypeID"] != null && row["ExamTypeID"].ToString() != "")
                {
                    model.ExamTypeID = int.Parse(row["ExamTypeID"].ToString());
                }
                if (row["ChemicalExamID"] != DBNull.Value && row["ChemicalExamID"] != null && row["ChemicalExamID"].ToString() != "")
                {
                    model.ChemicalExamID = int.Parse(row["ChemicalExamID"].ToString());
                }
                if (row["ChemicalExamName"] != DBNull.Value && row["ChemicalExamName"] != null && row["ChemicalExamName"].ToString() != "")
                {
                    model.ChemicalExamName = row["ChemicalExamName"].ToString();
                }
                if (row["ExamName"] != DBNull.Value && row["ExamName"] != null && row["ExamName"].ToString() != "")
                {
                    model.ExamName = row["ExamName"].ToString();
                }
                if (row["ExamValue"] != DBNull.Value && row["ExamValue"] != null && row["ExamValue"].ToString() != "")
                {
                    // ExamValue and its two limits go through decimal.Parse, whose default style
                    // does not accept exponent notation. A stored floating value whose text is,
                    // for example, 1E-05 would therefore throw.
                    model.ExamValue = decimal.Parse(row["ExamValue"].ToString());
                }
                if (row["ExamUpLimit"] != DBNull.Value && row["ExamUpLimit"] != null && row["ExamUpLimit"].ToString() != "")
                {
                    model.ExamUpLimit = decimal.Parse(row["ExamUpLimit"].ToString());
                }
                if (row["ExamDownlimit"] != DBNull.Value && row["ExamDownlimit"] != null && row["ExamDownlimit"].ToString() != "")
                {
                    model.ExamDownlimit = decimal.Parse(row["ExamDownlimit"].ToString());
                }
                if (row["CheTestWord"] != DBNull.Value && row["CheTestWord"] != null && row["CheTestWord"].ToString() != "")
                {
                    model.CheTestWord = row["CheTestWord"].ToString();
                }
                if (row["ExamPiece"] != DBNull.Value && row["ExamPiece"] != null && row["ExamPiece"].ToString() != "")
                {
                    model.ExamPiece = row["ExamPiece"].ToString();
                }
                if (row["ExamAge"] != DBNull.Value && row["ExamAge"] != null && row["ExamAge"].ToString() != "")
                {
                    model.ExamAge = row["ExamAge"].ToString();
                }
                if (row["ExamSign"] != DBNull.Value && row["ExamSign"] != null && row["ExamSign"].ToString() != "")
                {
                    model.ExamSign = int.Parse(row["ExamSign"].ToString());
                }
                if (row["Status"] != DBNull.Value && row["Status"] != null && row["Status"].ToString() != "")
                {
                    model.Status = row["Status"].ToString();
                }
                if (row["PaidStatus"] != DBNull.Value && row["PaidStatus"] != null && row["PaidStatus"].ToString() != "")
                {
                    model.PaidStatus = row["PaidStatus"].ToString();
                }
                if (row["CreatedBy"] != DBNull.Value && row["CreatedBy"] != null && row["CreatedBy"].ToString() != "")
                {
                    model.CreatedBy = row["CreatedBy"].ToString();
                }
                if (row["CreatedOn"] != DBNull.Value && row["CreatedOn"] != null && row["CreatedOn"].ToString() != "")
                {
                    // CreatedOn and ModifiedOn are rebuilt from their string form with
                    // DateTime.Parse, which reads the text under the current culture.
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
            // Returns all columns of the matching rows, in no set order. A null or empty strWhere
            // returns the whole table, including rows with IsDeleted set. The condition is passed
            // through StringExtension.FormatExpression and inserted as SQL text, so it must be a
            // SQLite expression over this table's columns.
            var strSql = new StringBuilder();
            strSql.Append("SELECT * FROM B_Medic_ChemicalExamDetail ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = QUADARIO.PHM.Common.StringExtension.FormatExpression(strWhere);
                strSql.AppendFormat(" WHERE {0}", strWhere);
            }
            return Executor.Query(strSql.ToString());
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            // Unlike the other list methods, this one inserts strWhere as given, without
            // FormatExpression, and places COLLATE NOCASE straight after it.
            var strSql = new StringBuilder();
            strSql.Append("SELECT ");
            strSql.Append(" * ");
            strSql.Append(" FROM B_Medic_ChemicalExamDetail ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.AppendFormat(" WHERE {0} COLLATE NOCASE", strWhere);
            }
            // ORDER BY is always emitted, so filedOrder must be a non-empty ordering expression.
            strSql.Append(" ORDER BY " + filedOrder);
            // Top of 0 or less returns every matching row. Top 10 adds LIMIT 10.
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
            // A subquery numbers the rows with ROW_NUMBER(), and the outer query keeps rows from
            // startIndex through endIndex inclusive. Numbering starts at 1, so startIndex 11 with
            // endIndex 20 returns the second page of ten.
            var strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby must not be null, because Trim() is called on it. A blank value falls back
            // to the highest ID first. The T. prefix qualifies only the first column named in
            // orderby.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.ID desc");
            }
            strSql.Append(")AS Row, T.*  from B_Medic_ChemicalExamDetail T ");
            // The filter sits inside the subquery, so Row numbers count only the rows that pass
            // it.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = QUADARIO.PHM.Common.StringExtension.FormatExpression(strWhere);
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
            // Uses the same FormatExpression handling as GetList(string), so for the same strWhere
            // the count equals that method's row count. COUNT(1) returns one row even for an empty
            // table, which gives 0.
            var strSql = new StringBuilder();
            strSql.Append("SELECT COUNT(1) FROM B_Medic_ChemicalExamDetail ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = QUADARIO.PHM.Common.StringExtension.FormatExpression(strWhere);
                strSql.AppendFormat(" WHERE {0}", strWhere);
            }
            var obj = Executor.GetSingle(strSql.ToString());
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
        /// Soft-deletes every detail row whose ChemicalExamID appears in the list. It sets
        /// IsDeleted to 1 and stamps ModifiedOn with SQLite's local time, and the rows stay in the
        /// table. Entries that do not parse are dropped, an empty result returns without running
        /// SQL, and no affected-row count is reported.
        /// </summary>
        public void DeletedByChemicalExamID(string chemicalExamIDs)
        {
            var idParameters = new List<SQLiteParameter>();
            var ids = BuildIdParameters(chemicalExamIDs, idParameters);
            if (ids.Length == 0)
                return;

            var strSql = new StringBuilder();
            strSql.Append(" update B_Medic_ChemicalExamDetail set IsDeleted =1,ModifiedOn=datetime('now','localtime')  ");
            strSql.Append(" where ChemicalExamID in (" + ids + ")  ");
            Executor.ExecuteSql(strSql.ToString(), idParameters.ToArray());
        }

        /// <summary>
        /// Performs the same soft delete for a single ChemicalExamID. Here the integer is formatted
        /// straight into the SQL text instead of being bound as a parameter.
        /// </summary>
        public void DeletedByChemicalExamID(int id)
        {
            var strSql = new StringBuilder();
            strSql.Append("update B_Medic_ChemicalExamDetail set IsDeleted = 1,ModifiedOn=datetime('now','localtime')  where ChemicalExamID = " + id.ToString());
            Executor.ExecuteSql(strSql.ToString());
        }

        /// <summary>
        /// 将逗号分隔的ID列表转换为参数占位符
        /// </summary>
        private static string BuildIdParameters(string idList, List<SQLiteParameter> parameters)
        {
            // Each piece is trimmed of spaces and then of single quotes, so " 5 ", "'5'" and "5"
            // all parse as 5. Placeholder names come from names.Count, so they are numbered only
            // over accepted entries: "1,a,2" yields @ID0 and @ID1. Duplicates are kept, each with
            // its own parameter. The list passed in is appended to, not cleared, so each call
            // needs an empty list or names would repeat.
            var names = new List<string>();
            if (!string.IsNullOrEmpty(idList))
            {
                foreach (var part in idList.Split(','))
                {
                    int id;
                    if (int.TryParse(part.Trim().Trim('\''), out id))
                    {
                        var name = "@ID" + names.Count.ToString();
                        names.Add(name);
                        var parameter = new SQLiteParameter(name, DbType.Int32);
                        parameter.Value = id;
                        parameters.Add(parameter);
                    }
                }
            }
            // Returns an empty string when idList is null, empty or has no integer entries. Both
            // callers test Length == 0 on the result.
            return string.Join(",", names.ToArray());
        }
        #endregion  BasicMethod
    }
}
