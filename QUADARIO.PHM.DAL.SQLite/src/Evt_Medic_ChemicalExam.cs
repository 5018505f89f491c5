/*
 * Stores and reads chemical-exam rows of the Evt_Medic_ChemicalExam table in SQLite. Each method
 * builds its SQL in a StringBuilder and hands it to Executor. Write methods also pass
 * SQLiteParameter values taken from the model or from IDs. They turn the returned scalar or
 * affected-row count into an int or a bool. Read methods return the DataSet from Executor.Query,
 * and GetModel maps its first row through DataRowToModel. The class declares no fields, so calls
 * share no state and may come in any order.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SQLite;
using QUADARIO.PHM.DBUtility;
using System.Collections.Generic;
using QUADARIO.PHM.DAL;
using QUADARIO.PHM.Client.IDAL;
using QUADARIO.PHM.Model;
using QUADARIO.PHM.Common;
namespace QUADARIO.PHM.DAL.SQLite
{
    /// <summary>
    /// 数据访问类:Evt_Medic_ChemicalExam
    /// </summary>
    public class Evt_Medic_ChemicalExam : DALBase, IEvt_Medic_ChemicalExam
    {
        public Evt_Medic_ChemicalExam()
        { }
        #region BasicMethod


        /// <summary>
        /// 复制对象
        /// </summary>
        /// <returns></returns>
        public IDALBase Copy()
        {
            // The class holds no fields of its own, so a new instance carries everything an
            // existing one would.
            return new Evt_Medic_ChemicalExam();
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(QUADARIO.PHM.Model.Evt_Medic_ChemicalExam model)
        {
            // The command holds two statements: the INSERT, then a SELECT of LAST_INSERT_ROWID(),
            // so the single value Executor returns is the row id SQLite assigned to the new
            // record.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO Evt_Medic_ChemicalExam(");
            // ID is left out of the column list because the database assigns it; the returned row
            // id is the only way this method reports it.
            strSql.Append("EnterpriseNo,MedicRecordCode,MedicRecordID,ChemicalExamCode,ChemicalExamCost,CheTestName,CheTestUnit,ChemicalResult,ItemCode,Status,PaidStatus,GestName,Doctor,ExamTime,PetName,PaidTime,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
            strSql.Append(") VALUES (");
            strSql.Append("@EnterpriseNo,@MedicRecordCode,@MedicRecordID,@ChemicalExamCode,@ChemicalExamCost,@CheTestName,@CheTestUnit,@ChemicalResult,@ItemCode,@Status,@PaidStatus,@GestName,@Doctor,@ExamTime,@PetName,@PaidTime,@CreatedBy,@CreatedOn,@ModifiedBy,@ModifiedOn,@IsDeleted");
            strSql.Append(") ");
            strSql.Append(";select LAST_INSERT_ROWID()");
            // Parameters are matched to the SQL by name, but values below are set by array index,
            // so each index must stay aligned with this declaration order. Adding a column means
            // changing the column list, the VALUES list, this array and the assignments together.
            SQLiteParameter[] parameters = {					
					new SQLiteParameter("@EnterpriseNo", DbType.String),
					new SQLiteParameter("@MedicRecordCode", DbType.String),
					new SQLiteParameter("@MedicRecordID", DbType.Int32),
					new SQLiteParameter("@ChemicalExamCode", DbType.String),
					new SQLiteParameter("@ChemicalExamCost", DbType.Decimal),
					new SQLiteParameter("@CheTestName", DbType.String),
					new SQLiteParameter("@CheTestUnit", DbType.String),
					new SQLiteParameter("@ChemicalResult", DbType.String),
					new SQLiteParameter("@ItemCode", DbType.String),
					new SQLiteParameter("@Status", DbType.String),
					new SQLiteParameter("@PaidStatus", DbType.String),
					new SQLiteParameter("@GestName", DbType.String),
					new SQLiteParameter("@Doctor", DbType.String),
					new SQLiteParameter("@ExamTime", DbType.DateTime),
					new SQLiteParameter("@PetName", DbType.String),
					new SQLiteParameter("@PaidTime", DbType.DateTime),
					new SQLiteParameter("@CreatedBy", DbType.String),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@ModifiedBy", DbType.String),
					new SQLiteParameter("@ModifiedOn", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};
            // Every model property passes through IsNull before binding. Index 0 here is
            // EnterpriseNo; in Update the same property sits at index 1 because @ID comes first
            // there.
            parameters[0].Value = IsNull(model.EnterpriseNo);
            parameters[1].Value = IsNull(model.MedicRecordCode);
            parameters[2].Value = IsNull(model.MedicRecordID);
            parameters[3].Value = IsNull(model.ChemicalExamCode);
            parameters[4].Value = IsNull(model.ChemicalExamCost);
            parameters[5].Value = IsNull(model.CheTestName);
            parameters[6].Value = IsNull(model.CheTestUnit);
            parameters[7].Value = IsNull(model.ChemicalResult);
            parameters[8].Value = IsNull(model.ItemCode);
            parameters[9].Value = IsNull(model.Status);
            parameters[10].Value = IsNull(model.PaidStatus);
            parameters[11].Value = IsNull(model.GestName);
            parameters[12].Value = IsNull(model.Doctor);
            parameters[13].Value = IsNull(model.ExamTime);
            parameters[14].Value = IsNull(model.PetName);
            parameters[15].Value = IsNull(model.PaidTime);
            parameters[16].Value = IsNull(model.CreatedBy);
            parameters[17].Value = IsNull(model.CreatedOn);
            parameters[18].Value = IsNull(model.ModifiedBy);
            parameters[19].Value = IsNull(model.ModifiedOn);
            parameters[20].Value = IsNull(model.IsDeleted);

            // A null scalar is treated as a failed insert and reported as 0, so callers can test
            // for a non-positive result.
            object obj = Executor.GetSingle(strSql.ToString(), parameters);
            if (obj == null)
            {
                return 0;
            }
            else
            {
                // Convert.ToInt32 throws OverflowException if the row id returned by SQLite is
                // larger than Int32.MaxValue.
                return Convert.ToInt32(obj);
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(QUADARIO.PHM.Model.Evt_Medic_ChemicalExam model)
        {
            // Every column except ID is overwritten from the model. A model whose properties were
            // never filled writes whatever those properties hold over the stored values.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("UPDATE Evt_Medic_ChemicalExam SET ");
            strSql.Append(" EnterpriseNo = @EnterpriseNo,");
            strSql.Append(" MedicRecordCode = @MedicRecordCode,");
            strSql.Append(" MedicRecordID = @MedicRecordID,");
            strSql.Append(" ChemicalExamCode = @ChemicalExamCode,");
            strSql.Append(" ChemicalExamCost = @ChemicalExamCost,");
            strSql.Append(" CheTestName = @CheTestName,");
            strSql.Append(" CheTestUnit = @CheTestUnit,");
            strSql.Append(" ChemicalResult = @ChemicalResult,");
            strSql.Append(" ItemCode = @ItemCode,");
            strSql.Append(" Status = @Status,");
            strSql.Append(" PaidStatus = @PaidStatus,");
            strSql.Append(" GestName = @GestName,");
            strSql.Append(" Doctor = @Doctor,");
            strSql.Append(" ExamTime = @ExamTime,");
            strSql.Append(" PetName = @PetName,");
            strSql.Append(" PaidTime = @PaidTime,");
            strSql.Append(" CreatedBy = @CreatedBy,");
            strSql.Append(" CreatedOn = @CreatedOn,");
            strSql.Append(" ModifiedBy = @ModifiedBy,");
            strSql.Append(" ModifiedOn = @ModifiedOn,");
            strSql.Append(" IsDeleted = @IsDeleted");
            // 1=1 is always true and only makes the ID test the effective filter.
            strSql.Append(" WHERE 1=1 AND ID=@ID COLLATE NOCASE");
            // @ID is declared first, so the index of every other parameter is one higher than in
            // Add.
            SQLiteParameter[] parameters = {					
					new SQLiteParameter("@ID", DbType.Int32),
					new SQLiteParameter("@EnterpriseNo", DbType.String),
					new SQLiteParameter("@MedicRecordCode", DbType.String),
					new SQLiteParameter("@MedicRecordID", DbType.Int32),
					new SQLiteParameter("@ChemicalExamCode", DbType.String),
					new SQLiteParameter("@ChemicalExamCost", DbType.Decimal),
					new SQLiteParameter("@CheTestName", DbType.String),
					new SQLiteParameter("@CheTestUnit", DbType.String),
					new SQLiteParameter("@ChemicalResult", DbType.String),
					new SQLiteParameter("@ItemCode", DbType.String),
					new SQLiteParameter("@Status", DbType.String),
					new SQLiteParameter("@PaidStatus", DbType.String),
					new SQLiteParameter("@GestName", DbType.String),
					new SQLiteParameter("@Doctor", DbType.String),
					new SQLiteParameter("@ExamTime", DbType.DateTime),
					new SQLiteParameter("@PetName", DbType.String),
					new SQLiteParameter("@PaidTime", DbType.DateTime),
					new SQLiteParameter("@CreatedBy", DbType.String),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@ModifiedBy", DbType.String),
					new SQLiteParameter("@ModifiedOn", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};
            parameters[0].Value = IsNull(model.ID);
            parameters[1].Value = IsNull(model.EnterpriseNo);
            parameters[2].Value = IsNull(model.MedicRecordCode);
            parameters[3].Value = IsNull(model.MedicRecordID);
            parameters[4].Value = IsNull(model.ChemicalExamCode);
            parameters[5].Value = IsNull(model.ChemicalExamCost);
            parameters[6].Value = IsNull(model.CheTestName);
            parameters[7].Value = IsNull(model.CheTestUnit);
            parameters[8].Value = IsNull(model.ChemicalResult);
            parameters[9].Value = IsNull(model.ItemCode);
            parameters[10].Value = IsNull(model.Status);
            parameters[11].Value = IsNull(model.PaidStatus);
            parameters[12].Value = IsNull(model.GestName);
            parameters[13].Value = IsNull(model.Doctor);
            parameters[14].Value = IsNull(model.ExamTime);
            parameters[15].Value = IsNull(model.PetName);
            parameters[16].Value = IsNull(model.PaidTime);
            parameters[17].Value = IsNull(model.CreatedBy);
            parameters[18].Value = IsNull(model.CreatedOn);
            parameters[19].Value = IsNull(model.ModifiedBy);
            parameters[20].Value = IsNull(model.ModifiedOn);
            parameters[21].Value = IsNull(model.IsDeleted);

            // Returns true when at least one row matched the ID. An ID with no row gives 0
            // affected rows and false, with no exception.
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

            // The row is physically removed; the IsDeleted column is not touched by this method.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("DELETE FROM Evt_Medic_ChemicalExam ");
            strSql.Append(" WHERE ID=@ID");
            // The trailing 4 is the parameter size argument of the SQLiteParameter constructor.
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
            // IDlist is a comma-separated text of IDs; each entry becomes its own bound parameter,
            // so the list text itself never enters the SQL.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("DELETE FROM Evt_Medic_ChemicalExam ");
            List<string> names = new List<string>();
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            // A null list is treated as an empty string. Splitting it yields one empty part, which
            // fails to parse and is skipped.
            foreach (string part in (IDlist ?? "").Split(','))
            {
                int id;
                // Spaces and then single quotes are trimmed before parsing. For "3, '7',x" this
                // gives 3 and 7; "x" fails TryParse and is silently dropped.
                if (int.TryParse(part.Trim().Trim('\''), out id))
                {
                    // The name comes from the current parameter count, so names run @ID0, @ID1 and
                    // so on without gaps, even when invalid parts are skipped.
                    string name = "@ID" + parameters.Count.ToString();
                    SQLiteParameter parameter = new SQLiteParameter(name, DbType.Int32);
                    parameter.Value = id;
                    names.Add(name);
                    parameters.Add(parameter);
                }
            }
            // When nothing parsed, the method returns false without running any SQL, so an empty
            // or all-invalid list never reaches the database.
            if (names.Count == 0)
            {
                return false;
            }
            // With the example above the clause becomes WHERE ID in (@ID0,@ID1).
            strSql.Append(" WHERE ID in (" + string.Join(",", names) + ")  ");
            // Returns true when any listed row was deleted, even if some of the listed IDs did not
            // exist.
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
        public QUADARIO.PHM.Model.Evt_Medic_ChemicalExam GetModel(int ID)
        {

            StringBuilder strSql = new StringBuilder();
            // The selected columns are exactly the ones DataRowToModel reads by name; dropping one
            // here would make that indexer throw.
            strSql.Append("select ID,EnterpriseNo,MedicRecordCode,MedicRecordID,ChemicalExamCode,ChemicalExamCost,CheTestName,CheTestUnit,ChemicalResult,ItemCode,Status,PaidStatus,GestName,Doctor,ExamTime,PetName,PaidTime,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
            strSql.Append(" from Evt_Medic_ChemicalExam ");
            strSql.Append(" where ID=@ID");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
            parameters[0].Value = ID;

            // Only the first table of the DataSet is examined.
            DataSet ds = Executor.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                // ID is expected to be unique, so only the first row is mapped and any further
                // rows are ignored.
                return DataRowToModel(ds.Tables[0].Rows[0]);
            }
            else
            {
                // A missing ID yields null rather than an empty model, so callers must check
                // before use.
                return null;
            }
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public QUADARIO.PHM.Model.Evt_Medic_ChemicalExam DataRowToModel(DataRow row)
        {
            // The model is created before the null check, so a null row returns a model with every
            // property at its default instead of null.
            QUADARIO.PHM.Model.Evt_Medic_ChemicalExam model = new QUADARIO.PHM.Model.Evt_Medic_ChemicalExam();
            if (row != null)
            {
                // Each column is copied only when it is non-null, not DBNull and not an empty
                // string; otherwise the property keeps its default value.
                if (row["ID"] != null && row["ID"] != DBNull.Value && row["ID"].ToString() != "")
                {
                    // Numeric and date columns are read by converting to text and parsing. A
                    // stored value that is not valid text for the target type throws
                    // FormatException.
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
                if (row["ChemicalExamCode"] != null && row["ChemicalExamCode"] != DBNull.Value && row["ChemicalExamCode"].ToString() != "")
                {
                    model.ChemicalExamCode = row["ChemicalExamCode"].ToString();
                }
                if (row["ChemicalExamCost"] != null && row["ChemicalExamCost"] != DBNull.Value && row["ChemicalExamCost"].ToString() != "")
                {
                    // decimal.Parse uses the current culture, so the decimal separator in the
                    // stored text must match it; for example, "12.50" under a comma-decimal
                    // culture would not parse as 12.5.
                    model.ChemicalExamCost = decimal.Parse(row["ChemicalExamCost"].ToString());
                }
                if (row["CheTestName"] != null && row["CheTestName"] != DBNull.Value && row["CheTestName"].ToString() != "")
                {
                    model.CheTestName = row["CheTestName"].ToString();
                }
                if (row["CheTestUnit"] != null && row["CheTestUnit"] != DBNull.Value && row["CheTestUnit"].ToString() != "")
                {
                    model.CheTestUnit = row["CheTestUnit"].ToString();
                }
                if (row["ChemicalResult"] != null && row["ChemicalResult"] != DBNull.Value && row["ChemicalResult"].ToString() != "")
                {
                    model.ChemicalResult = row["ChemicalResult"].ToString();
                }
                if (row["ItemCode"] != null && row["ItemCode"] != DBNull.Value && row["ItemCode"].ToString() != "")
                {
                    model.ItemCode = row["ItemCode"].ToString();
                }
                if (row["Status"] != null && row["Status"] != DBNull.Value && row["Status"].ToString() != "")
                {
                    model.Status = row["Status"].ToString();
                }
                if (row["PaidStatus"] != null && row["PaidStatus"] != DBNull.Value && row["PaidStatus"].ToString() != "")
                {
                    model.PaidStatus = row["PaidStatus"].ToString();
                }
                if (row["GestName"] != null && row["GestName"] != DBNull.Value && row["GestName"].ToString() != "")
                {
                    model.GestName = row["GestName"].ToString();
                }
                if (row["Doctor"] != null && row["Doctor"] != DBNull.Value && row["Doctor"].ToString() != "")
                {
                    model.Doctor = row["Doctor"].ToString();
                }
                if (row["ExamTime"] != null && row["ExamTime"] != DBNull.Value && row["ExamTime"].ToString() != "")
                {
                    // DateTime.Parse also follows the current culture, which applies equally to
                    // PaidTime, CreatedOn and ModifiedOn below.
                    model.ExamTime = DateTime.Parse(row["ExamTime"].ToString());
                }
                if (row["PetName"] != null && row["PetName"] != DBNull.Value && row["PetName"].ToString() != "")
                {
                    model.PetName = row["PetName"].ToString();
                }
                if (row["PaidTime"] != null && row["PaidTime"] != DBNull.Value && row["PaidTime"].ToString() != "")
                {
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
            // A DataRow missing any of these column names makes its indexer throw before this
            // point, so callers must pass rows with the full column set.
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // With a null or empty filter the query returns every row of the table, including rows
            // whose IsDeleted is set.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM Evt_Medic_ChemicalExam ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                //转化表达式
                strWhere = strWhere.FormatExpression();
                // The filter, after FormatExpression, is inserted into the SQL text as is; no
                // parameters are used.
                strSql.AppendFormat(" WHERE {0}",strWhere);
            }
            // The query runs with no parameters, so any values must already be inside the filter
            // text.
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
            strSql.Append(" FROM Evt_Medic_ChemicalExam ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                // This overload inserts strWhere without calling FormatExpression. The appended
                // COLLATE NOCASE binds to the last operand of the filter text, so a final
                // comparison such as Status='a' is matched without regard to case.
                strSql.AppendFormat(" WHERE {0} COLLATE NOCASE", strWhere);
            }
            // ORDER BY is always appended, so filedOrder must be non-empty or the SQL is
            // incomplete.
            strSql.Append(" ORDER BY " + filedOrder);
            if (Top > 0)
            {
                // A Top of 0 or less adds no LIMIT and returns every matching row.
                strSql.Append(" LIMIT " + Top.ToString());
            }
            return Executor.Query(strSql.ToString());
        }

        #region 旧得分页
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        /// <returns></returns>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            // Rows are numbered with the ROW_NUMBER() window function in an inner query, and the
            // outer query keeps one numbered range.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby is trimmed before the test, so a null value throws NullReferenceException
            // here rather than falling back to the default order.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // The text is prefixed with "T.", so it must begin with a column of the table, for
                // example "ExamTime desc".
                strSql.Append("order by T." + orderby);
            }
            else
            {
                // Without an ordering, the newest IDs are numbered first.
                strSql.Append("order by T.ID desc");
            }
            strSql.Append(")AS Row, T.*  from Evt_Medic_ChemicalExam T ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                //转化表达式
                strWhere = strWhere.FormatExpression();
                // The filter is applied inside the inner query, so Row numbers count only matching
                // rows and start at 1.
                strSql.AppendFormat(" WHERE {0}",strWhere);
            }
            strSql.Append(" ) TT");
            // BETWEEN includes both ends: startIndex 11 and endIndex 20 return the rows numbered
            // 11 through 20, ten rows at most.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return Executor.Query(strSql.ToString());
        }
        #endregion

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // COUNT(1) always yields one row, and an empty match gives 0.
            strSql.Append("SELECT COUNT(1) FROM Evt_Medic_ChemicalExam ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                //转化表达式
                strWhere = strWhere.FormatExpression();
                strSql.AppendFormat(" WHERE {0}",strWhere);
            }
            // A null scalar is mapped to 0, the same result as an empty match.
            object obj = Executor.GetSingle(strSql.ToString());
            if (obj == null)
            {
                return 0;
            }
            else
            {
                // COUNT returns an integer, and Convert.ToInt32 narrows it to int for the caller.
                return Convert.ToInt32(obj);
            }
        }

        #endregion BasicMethod
    }
}
