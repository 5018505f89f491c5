/*
 * Reads and writes rows of B_InHospital_PrescriptionDetail, converting between them and the
 * prescription-detail model through SQL Server commands sent mostly via Executor. Add, Update,
 * Delete(int), DeleteList, GetModel and DeleteByInHospitalNo pass values as SqlParameter arrays.
 * The list, count and paging methods append the caller's WHERE and ORDER BY text straight into the
 * SQL, so those strings must be valid SQL fragments. DataRowToModel is the shared row-to-object
 * converter that GetModel relies on. Delete(int) and DeleteList remove rows, while the
 * string-keyed Delete overloads and DeleteByInHospitalNo only set IsDeleted = 1 and stamp
 * ModifiedOn. The class keeps no fields of its own, and every call builds a fresh command.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using QUADARIO.PHM.Client.IDAL;
using QUADARIO.PHM.DBUtility;

namespace QUADARIO.PHM.DAL.SQL
{
    /// <summary>
    /// 数据访问类:InHospital_PrescriptionDetail
    /// </summary>
    public class InHospital_PrescriptionDetail : DALBase, IInHospital_PrescriptionDetail
    {
        public InHospital_PrescriptionDetail()
        { }
        #region BasicMethod
        /// <summary>
        /// 实例化对象
        /// </summary>
        /// <returns></returns>
        public IDALBase Copy()
        {
            // Returns a new, independent instance of this data-access class as an IDALBase;
            // nothing is carried over from the current object.
            return new InHospital_PrescriptionDetail();
        }
        /// <summary>
        ///增加一条数据
        /// </summary>
        public int Add(QUADARIO.PHM.Model.InHospital_PrescriptionDetail model)
        {
            // Inserts one detail row built from every model field except ID and returns the new
            // ID. If nothing comes back from the query, it returns 0.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO B_InHospital_PrescriptionDetail(");
            strSql.Append("PrescriptionID,ItemCode,ItemName,ItemCost,ItemNum,RecipeUnit,UseWay,GroupName,PaidStatus,Status,ItemCountStatus,Remark,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,PaidTime,IsDeleted");
            strSql.Append(") VALUES (");
            strSql.Append("@PrescriptionID,@ItemCode,@ItemName,@ItemCost,@ItemNum,@RecipeUnit,@UseWay,@GroupName,@PaidStatus,@Status,@ItemCountStatus,@Remark,@CreatedBy,@CreatedOn,@ModifiedBy,@ModifiedOn,@PaidTime,@IsDeleted");
            strSql.Append(") ");
            // The second statement runs in the same batch, so the scalar read by GetSingle is the
            // identity value generated by the INSERT rather than an affected-row count.
            strSql.Append(";SELECT @@IDENTITY");
            SqlParameter[] parameters = {
					new SqlParameter("@PrescriptionID", SqlDbType.Int),
					new SqlParameter("@ItemCode", SqlDbType.VarChar),
					new SqlParameter("@ItemName", SqlDbType.VarChar),
					new SqlParameter("@ItemCost", SqlDbType.Decimal),
					new SqlParameter("@ItemNum", SqlDbType.Int),
					new SqlParameter("@RecipeUnit", SqlDbType.VarChar),
					new SqlParameter("@UseWay", SqlDbType.VarChar),
					new SqlParameter("@GroupName", SqlDbType.VarChar),
					new SqlParameter("@PaidStatus", SqlDbType.VarChar),
					new SqlParameter("@Status", SqlDbType.VarChar),
					new SqlParameter("@ItemCountStatus", SqlDbType.VarChar),
					new SqlParameter("@Remark", SqlDbType.Text),
					new SqlParameter("@CreatedBy", SqlDbType.VarChar),
					new SqlParameter("@CreatedOn", SqlDbType.DateTime),
					new SqlParameter("@ModifiedBy", SqlDbType.VarChar),
					new SqlParameter("@ModifiedOn", SqlDbType.DateTime),
					new SqlParameter("@PaidTime", SqlDbType.DateTime),
					new SqlParameter("@IsDeleted", SqlDbType.Int)};
            // Values are bound by array index, so each index must line up with the parameter
            // declared at the same position above. Here PrescriptionID is 0 and IsDeleted is 17,
            // matching the column list order; reordering one list without the other binds values
            // to the wrong columns.
            parameters[0].Value = DALBase.IsNull(model.PrescriptionID);
            parameters[1].Value = DALBase.IsNull(model.ItemCode);
            parameters[2].Value = DALBase.IsNull(model.ItemName);
            parameters[3].Value = DALBase.IsNull(model.ItemCost);
            parameters[4].Value = DALBase.IsNull(model.ItemNum);
            parameters[5].Value = DALBase.IsNull(model.RecipeUnit);
            parameters[6].Value = DALBase.IsNull(model.UseWay);
            parameters[7].Value = DALBase.IsNull(model.GroupName);
            parameters[8].Value = DALBase.IsNull(model.PaidStatus);
            parameters[9].Value = DALBase.IsNull(model.Status);
            parameters[10].Value = DALBase.IsNull(model.ItemCountStatus);
            parameters[11].Value = DALBase.IsNull(model.Remark);
            parameters[12].Value = DALBase.IsNull(model.CreatedBy);
            parameters[13].Value = DALBase.IsNull(model.CreatedOn);
            parameters[14].Value = DALBase.IsNull(model.ModifiedBy);
            parameters[15].Value = DALBase.IsNull(model.ModifiedOn);
            parameters[16].Value = DALBase.IsNull(model.PaidTime);
            parameters[17].Value = DALBase.IsNull(model.IsDeleted);

            // GetSingle runs both statements and yields the first column of the first result,
            // which is the identity from SELECT @@IDENTITY.
            object obj = Executor.GetSingle(strSql.ToString(), parameters);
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
        public bool Update(QUADARIO.PHM.Model.InHospital_PrescriptionDetail model)
        {
            // Overwrites every column of the row whose ID equals model.ID, including CreatedBy and
            // CreatedOn. A caller that loaded only some fields therefore also writes whatever the
            // unset fields hold.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("UPDATE B_InHospital_PrescriptionDetail SET ");
            strSql.Append(" PrescriptionID = @PrescriptionID,");
            strSql.Append(" ItemCode = @ItemCode,");
            strSql.Append(" ItemName = @ItemName,");
            strSql.Append(" ItemCost = @ItemCost,");
            strSql.Append(" ItemNum = @ItemNum,");
            strSql.Append(" RecipeUnit = @RecipeUnit,");
            strSql.Append(" UseWay = @UseWay,");
            strSql.Append(" GroupName = @GroupName,");
            strSql.Append(" PaidStatus = @PaidStatus,");
            strSql.Append(" Status = @Status,");
            strSql.Append(" ItemCountStatus = @ItemCountStatus,");
            strSql.Append(" Remark = @Remark,");
            strSql.Append(" CreatedBy = @CreatedBy,");
            strSql.Append(" CreatedOn = @CreatedOn,");
            strSql.Append(" ModifiedBy = @ModifiedBy,");
            strSql.Append(" ModifiedOn = @ModifiedOn,");
            strSql.Append(" PaidTime = @PaidTime,");
            strSql.Append(" IsDeleted = @IsDeleted");
            // The row is matched on ID alone; the 1=1 term has no effect on which rows match.
            strSql.Append(" WHERE 1=1 AND ID=@ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int),
					new SqlParameter("@PrescriptionID", SqlDbType.Int),
					new SqlParameter("@ItemCode", SqlDbType.VarChar),
					new SqlParameter("@ItemName", SqlDbType.VarChar),
					new SqlParameter("@ItemCost", SqlDbType.Decimal),
					new SqlParameter("@ItemNum", SqlDbType.Int),
					new SqlParameter("@RecipeUnit", SqlDbType.VarChar),
					new SqlParameter("@UseWay", SqlDbType.VarChar),
					new SqlParameter("@GroupName", SqlDbType.VarChar),
					new SqlParameter("@PaidStatus", SqlDbType.VarChar),
					new SqlParameter("@Status", SqlDbType.VarChar),
					new SqlParameter("@ItemCountStatus", SqlDbType.VarChar),
					new SqlParameter("@Remark", SqlDbType.Text),
					new SqlParameter("@CreatedBy", SqlDbType.VarChar),
					new SqlParameter("@CreatedOn", SqlDbType.DateTime),
					new SqlParameter("@ModifiedBy", SqlDbType.VarChar),
					new SqlParameter("@ModifiedOn", SqlDbType.DateTime),
					new SqlParameter("@PaidTime", SqlDbType.DateTime),
					new SqlParameter("@IsDeleted", SqlDbType.Int)};
            // The parameter array starts with @ID, so every data field is shifted one index
            // compared with Add. For example, PrescriptionID is at index 1 here and at index 0 in
            // Add.
            parameters[0].Value = DALBase.IsNull(model.ID);
            parameters[1].Value = DALBase.IsNull(model.PrescriptionID);
            parameters[2].Value = DALBase.IsNull(model.ItemCode);
            parameters[3].Value = DALBase.IsNull(model.ItemName);
            parameters[4].Value = DALBase.IsNull(model.ItemCost);
            parameters[5].Value = DALBase.IsNull(model.ItemNum);
            parameters[6].Value = DALBase.IsNull(model.RecipeUnit);
            parameters[7].Value = DALBase.IsNull(model.UseWay);
            parameters[8].Value = DALBase.IsNull(model.GroupName);
            parameters[9].Value = DALBase.IsNull(model.PaidStatus);
            parameters[10].Value = DALBase.IsNull(model.Status);
            parameters[11].Value = DALBase.IsNull(model.ItemCountStatus);
            parameters[12].Value = DALBase.IsNull(model.Remark);
            parameters[13].Value = DALBase.IsNull(model.CreatedBy);
            parameters[14].Value = DALBase.IsNull(model.CreatedOn);
            parameters[15].Value = DALBase.IsNull(model.ModifiedBy);
            parameters[16].Value = DALBase.IsNull(model.ModifiedOn);
            parameters[17].Value = DALBase.IsNull(model.PaidTime);
            parameters[18].Value = DALBase.IsNull(model.IsDeleted);

            // Returns true when at least one row was updated and false when no row has the given
            // ID.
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
            // Physically removes the single row with this ID. It returns true only if a row was
            // actually deleted.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("DELETE FROM B_InHospital_PrescriptionDetail ");
            strSql.Append(" WHERE ID=@ID");
            SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4)			};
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
            // Takes a comma-separated list of IDs and deletes all of those rows in one statement.
            // A null, empty or all-comma list returns false without touching the database.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("DELETE FROM B_InHospital_PrescriptionDetail ");
            // RemoveEmptyEntries drops blank pieces. For example, "3, 7,,9" becomes "3", " 7" and
            // "9", and the Trim below turns " 7" into 7.
            string[] ids = (IDlist ?? "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            if (ids.Length == 0)
            {
                return false;
            }
            // Each ID gets its own numbered parameter @ID0, @ID1, and so on, so the values are
            // bound rather than placed in the SQL text.
            SqlParameter[] parameters = new SqlParameter[ids.Length];
            StringBuilder names = new StringBuilder();
            for (int i = 0; i < ids.Length; i++)
            {
                string name = "@ID" + i.ToString();
                parameters[i] = new SqlParameter(name, SqlDbType.Int, 4);
                // int.Parse throws a FormatException for any piece that is not an integer, such as
                // "7a". In that case the method fails before any SQL is sent.
                parameters[i].Value = int.Parse(ids[i].Trim());
                if (i > 0)
                {
                    names.Append(",");
                }
                names.Append(name);
            }
            // With three IDs, the clause becomes "WHERE ID in (@ID0,@ID1,@ID2)", which matches the
            // parameters built in the loop.
            strSql.Append(" WHERE ID in (" + names.ToString() + ")  ");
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
        /// 得到一个对象实体
        /// </summary>
        public QUADARIO.PHM.Model.InHospital_PrescriptionDetail GetModel(int ID)
        {

            // Loads the row with the given ID by listing the columns DataRowToModel expects. It
            // returns null when no row matches.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,PrescriptionID,ItemCode,ItemName,ItemCost,ItemNum,RecipeUnit,UseWay,GroupName,PaidStatus,Status,ItemCountStatus,Remark,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,PaidTime,IsDeleted");
            strSql.Append("  from B_InHospital_PrescriptionDetail ");
            strSql.Append(" where ID=@ID");
            SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4)			};
            parameters[0].Value = ID;


            DataSet ds = Executor.Query(strSql.ToString(), parameters);
            // Only the first row of the first table is converted; since ID is the lookup key, at
            // most one row is expected.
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
        public QUADARIO.PHM.Model.InHospital_PrescriptionDetail DataRowToModel(DataRow row)
        {
            // Builds a model from a DataRow by copying each column that holds a usable value.
            // Columns that are null, DBNull or an empty string leave the model property at its
            // default. A null row yields a model with every property at its default.
            QUADARIO.PHM.Model.InHospital_PrescriptionDetail model = new QUADARIO.PHM.Model.InHospital_PrescriptionDetail();
            if (row != null)
            {
                // Each column is read by name, so the row must contain all of these columns.
                // GetModel's column list and the SELECT * queries in this class both provide them.
                if (row["ID"] != null && row["ID"] != DBNull.Value && row["ID"].ToString() != "")
                {
                    model.ID = int.Parse(row["ID"].ToString());
                }
                if (row["PrescriptionID"] != null && row["PrescriptionID"] != DBNull.Value && row["PrescriptionID"].ToString() != "")
                {
                    model.PrescriptionID = int.Parse(row["PrescriptionID"].ToString());
                }
                if (row["ItemCode"] != null && row["ItemCode"] != DBNull.Value && row["ItemCode"].ToString() != "")
                {
                    model.ItemCode = row["ItemCode"].ToString();
                }
                if (row["ItemName"] != null && row["ItemName"] != DBNull.Value && row["ItemName"].ToString() != "")
                {
                    model.ItemName = row["ItemName"].ToString();
                }
                if (row["ItemCost"] != null && row["ItemCost"] != DBNull.Value && row["ItemCost"].ToString() != "")
                {
                    model.ItemCost = decimal.Parse(row["ItemCost"].ToString());
                }
                if (row["ItemNum"] != null && row["ItemNum"] != DBNull.Value && row["ItemNum"].ToString() != "")
                {
                    model.ItemNum = int.Parse(row["ItemNum"].ToString());
                }
                if (row["RecipeUnit"] != null && row["RecipeUnit"] != DBNull.Value && row["RecipeUnit"].ToString() != "")
                {
                    model.RecipeUnit = row["RecipeUnit"].ToString();
                }
                if (row["UseWay"] != null && row["UseWay"] != DBNull.Value && row["UseWay"].ToString() != "")
                {
                    model.UseWay = row["UseWay"].ToString();
                }
                if (row["GroupName"] != null && row["GroupName"] != DBNull.Value && row["GroupName"].ToString() != "")
                {
                    model.GroupName = row["GroupName"].ToString();
                }
                if (row["PaidStatus"] != null && row["PaidStatus"] != DBNull.Value && row["PaidStatus"].ToString() != "")
                {
                    model.PaidStatus = row["PaidStatus"].ToString();
                }
                if (row["Status"] != null && row["Status"] != DBNull.Value && row["Status"].ToString() != "")
                {
                    model.Status = row["Status"].ToString();
                }
                if (row["ItemCountStatus"] != null && row["ItemCountStatus"] != DBNull.Value && row["ItemCountStatus"].ToString() != "")
                {
                    model.ItemCountStatus = row["ItemCountStatus"].ToString();
                }
                if (row["Remark"] != null && row["Remark"] != DBNull.Value && row["Remark"].ToString() != "")
                {
                    model.Remark = row["Remark"].ToString();
                }
                if (row["CreatedBy"] != null && row["CreatedBy"] != DBNull.Value && row["CreatedBy"].ToString() != "")
                {
                    model.CreatedBy = row["CreatedBy"].ToString();
                }
                if (row["CreatedOn"] != null && row["CreatedOn"] != DBNull.Value && row["CreatedOn"].ToString() != "")
                {
                    // Date and numeric columns are converted to text and parsed back, so each
                    // value must produce text that DateTime.Parse, decimal.Parse or int.Parse
                    // accepts.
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
                if (row["PaidTime"] != null && row["PaidTime"] != DBNull.Value && row["PaidTime"].ToString() != "")
                {
                    model.PaidTime = DateTime.Parse(row["PaidTime"].ToString());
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
            // Returns every column of the rows matching strWhere, or of all rows when strWhere is
            // blank. strWhere must not be null, because Trim is called on it.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM B_InHospital_PrescriptionDetail ");
            // Whitespace-only conditions count as blank, so "  " selects the whole table.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" WHERE " + strWhere);
            }
            return Executor.Query(strSql.ToString());
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            // Returns matching rows sorted by filedOrder, limited to Top rows when Top is
            // positive.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT ");
            // A Top of 0 or less leaves out the TOP clause, so every matching row is returned.
            if (Top > 0)
            {
                strSql.Append(" TOP " + Top.ToString());
            }
            strSql.Append(" * ");
            strSql.Append(" FROM B_InHospital_PrescriptionDetail ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" WHERE " + strWhere);
            }
            // ORDER BY is always appended, so filedOrder must be a non-empty sort expression such
            // as "ID desc", or the statement is malformed.
            strSql.Append(" ORDER BY " + filedOrder);
            return Executor.Query(strSql.ToString());
        }
        /// <summary>
        /// 分页
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            // Returns one page of rows by numbering the filtered rows with ROW_NUMBER and keeping
            // those whose number falls between startIndex and endIndex. Both bounds are inclusive
            // and numbering starts at 1.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby is prefixed with "T.", so "CreatedOn desc" becomes "order by T.CreatedOn
            // desc". When orderby is blank, rows are numbered newest-ID first.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.ID desc");
            }
            strSql.Append(")AS Row, T.*  from B_InHospital_PrescriptionDetail T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            // With startIndex 11 and endIndex 20, the rows numbered 11 through 20 are returned,
            // which is the second page of ten.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return Executor.Query(strSql.ToString());
        }

        /// <summary>
        /// 获得记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            // Counts the rows matching strWhere, or all rows when it is blank. It returns 0 if the
            // scalar comes back null.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT COUNT(1) FROM B_InHospital_PrescriptionDetail ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" WHERE " + strWhere);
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

        /// <summary>
        /// 根据处方ID，取消处方
        /// </summary>
        /// <param name="prescriptionID"></param>
        /// <returns></returns>
        public int Delete(string prescriptionID)
        {
            // Marks every detail row of the given prescription as deleted by setting IsDeleted to
            // 1 and ModifiedOn to the server's current time. The rows stay in the table. The
            // method returns the result of DbHelperSQL.ExecuteSql.
            StringBuilder strSql = new StringBuilder();
            // The prescription ID is embedded as a quoted literal with each single quote doubled.
            // For example, ab'c becomes 'ab''c'. A null ID is treated as an empty string.
            strSql.Append(@"update B_InHospital_PrescriptionDetail set IsDeleted = 1,ModifiedOn=GetDate() "
                        + @" where PrescriptionID = '" + (prescriptionID ?? "").Replace("'", "''") + "'");

            return DbHelperSQL.ExecuteSql(strSql.ToString());
        }
        /// <summary>
        /// 根据处方ID和状态取消处方
        /// </summary>
        /// <param name="prescriptionID"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        public int Delete(string prescriptionID, string status)
        {
            // Same soft delete as the single-argument overload, but it only affects detail rows of
            // that prescription whose Status equals the given value.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@"update B_InHospital_PrescriptionDetail set IsDeleted = 1,ModifiedOn=GetDate() "
                        + @" where PrescriptionID = '" + (prescriptionID ?? "").Replace("'", "''") + @"' "
                        + @" and Status = '" + (status ?? "").Replace("'", "''") + "' ");

            return DbHelperSQL.ExecuteSql(strSql.ToString());
        }

        /// <summary>
        /// 根据病历号删除所属的全部处方
        /// </summary>
        /// <param name="inHospitalNo"></param>
        /// <returns></returns>
        public int DeleteByInHospitalNo(string inHospitalNo)
        {
            StringBuilder strSql = new StringBuilder();
            // The subquery selects the IDs of all prescriptions with this InHospitalNo in
            // B_InHospital_Prescription. Every detail row belonging to any of those prescriptions
            // is soft-deleted in a single statement.
            strSql.Append(@"update B_InHospital_PrescriptionDetail set IsDeleted=1,ModifiedOn=GetDate() "
                        + @"Where PrescriptionID in (select ID from B_InHospital_Prescription where InHospitalNo = @InHospitalNo);");
            SqlParameter[] parameters = {
					new SqlParameter("@InHospitalNo", SqlDbType.VarChar)			};
            // A null InHospitalNo is sent as an empty string, so the statement still runs and only
            // matches prescriptions stored with an empty number.
            parameters[0].Value = inHospitalNo ?? "";

            // Returns whatever Executor.ExecuteSql reports for the update, rather than converting
            // it to a bool as Update and Delete(int) do.
            return Executor.ExecuteSql(strSql.ToString(), parameters);
        }
        #endregion  BasicMethod
    }
}
