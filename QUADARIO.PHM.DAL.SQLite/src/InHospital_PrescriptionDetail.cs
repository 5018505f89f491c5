/*
 * Gives data access to the B_InHospital_PrescriptionDetail SQLite table. It turns a detail model
 * into parameterized INSERT and UPDATE statements and reads result rows back into models through
 * DataRowToModel. It also offers filtered list, paged and count queries. Single rows are removed
 * physically by ID or by an ID list. The string overloads and DeleteByInHospitalNo only mark rows
 * with IsDeleted=1 and a local ModifiedOn timestamp. Every statement runs through the inherited
 * Executor, and the class keeps no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Data.SQLite;
using QUADARIO.PHM.Common;
using QUADARIO.PHM.Client.IDAL;

namespace QUADARIO.PHM.DAL.SQLite
{
    /// <summary>
    /// 数据访问类:InHospital_PrescriptionDetail
    /// </summary>
    public class InHospital_PrescriptionDetail : DALBase, IInHospital_PrescriptionDetail
    {
        public InHospital_PrescriptionDetail()
        { }

        /// <summary>
        /// The class declares no fields of its own, so a fresh instance carries everything a copy
        /// needs.
        /// </summary>
        public override IDALBase Copy()
        {
            return new InHospital_PrescriptionDetail();
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(QUADARIO.PHM.Model.InHospital_PrescriptionDetail model)
        {
            // The INSERT and the LAST_INSERT_ROWID select go out as one command, so the single
            // scalar read back is the ID of the row just inserted. ID is left out of the column
            // list so the table assigns it.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO B_InHospital_PrescriptionDetail(");
            strSql.Append("PrescriptionID,ItemCode,ItemName,ItemCost,ItemNum,RecipeUnit,UseWay,GroupName,PaidStatus,Status,ItemCountStatus,Remark,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,PaidTime,IsDeleted");
            strSql.Append(") VALUES (");
            strSql.Append("@PrescriptionID,@ItemCode,@ItemName,@ItemCost,@ItemNum,@RecipeUnit,@UseWay,@GroupName,@PaidStatus,@Status,@ItemCountStatus,@Remark,@CreatedBy,@CreatedOn,@ModifiedBy,@ModifiedOn,@PaidTime,@IsDeleted");
            strSql.Append(") ");
            strSql.Append(";select LAST_INSERT_ROWID()");
            // Values are assigned below by array position (0 to 17), not by name, so adding or
            // reordering a parameter here means shifting every index that follows.
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@PrescriptionID", DbType.Int32),
                    new SQLiteParameter("@ItemCode", DbType.String),
                    new SQLiteParameter("@ItemName", DbType.String),
                    new SQLiteParameter("@ItemCost", DbType.Decimal),
                    new SQLiteParameter("@ItemNum", DbType.Int32),
                    new SQLiteParameter("@RecipeUnit", DbType.String),
                    new SQLiteParameter("@UseWay", DbType.String),
                    new SQLiteParameter("@GroupName", DbType.String),
                    new SQLiteParameter("@PaidStatus", DbType.String),
                    new SQLiteParameter("@Status", DbType.String),
                    new SQLiteParameter("@ItemCountStatus", DbType.String),
                    new SQLiteParameter("@Remark", DbType.String),
                    new SQLiteParameter("@CreatedBy", DbType.String),
                    new SQLiteParameter("@CreatedOn", DbType.DateTime),
                    new SQLiteParameter("@ModifiedBy", DbType.String),
                    new SQLiteParameter("@ModifiedOn", DbType.DateTime),
                    new SQLiteParameter("@PaidTime", DbType.DateTime),
                    new SQLiteParameter("@IsDeleted", DbType.Int32)};
            // Every model value passes through the inherited IsNull before binding, in the same
            // column order as the INSERT list.
            parameters[0].Value = IsNull(model.PrescriptionID);
            parameters[1].Value = IsNull(model.ItemCode);
            parameters[2].Value = IsNull(model.ItemName);
            parameters[3].Value = IsNull(model.ItemCost);
            parameters[4].Value = IsNull(model.ItemNum);
            parameters[5].Value = IsNull(model.RecipeUnit);
            parameters[6].Value = IsNull(model.UseWay);
            parameters[7].Value = IsNull(model.GroupName);
            parameters[8].Value = IsNull(model.PaidStatus);
            parameters[9].Value = IsNull(model.Status);
            parameters[10].Value = IsNull(model.ItemCountStatus);
            parameters[11].Value = IsNull(model.Remark);
            parameters[12].Value = IsNull(model.CreatedBy);
            parameters[13].Value = IsNull(model.CreatedOn);
            parameters[14].Value = IsNull(model.ModifiedBy);
            parameters[15].Value = IsNull(model.ModifiedOn);
            parameters[16].Value = IsNull(model.PaidTime);
            parameters[17].Value = IsNull(model.IsDeleted);

            // A null scalar gives 0; otherwise the scalar is converted, so a new row ID of 42
            // comes back as 42.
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
            // Every column is overwritten, including CreatedBy and CreatedOn, so the caller must
            // pass a fully populated model, such as one loaded with GetModel and then edited. Any
            // field left unset is written as whatever the model holds.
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
            strSql.Append(" WHERE ID=@ID");
            // @ID sits at index 0 here, so each field's index is one higher than in Add.
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@ID", DbType.Int32),
                    new SQLiteParameter("@PrescriptionID", DbType.Int32),
                    new SQLiteParameter("@ItemCode", DbType.String),
                    new SQLiteParameter("@ItemName", DbType.String),
                    new SQLiteParameter("@ItemCost", DbType.Decimal),
                    new SQLiteParameter("@ItemNum", DbType.Int32),
                    new SQLiteParameter("@RecipeUnit", DbType.String),
                    new SQLiteParameter("@UseWay", DbType.String),
                    new SQLiteParameter("@GroupName", DbType.String),
                    new SQLiteParameter("@PaidStatus", DbType.String),
                    new SQLiteParameter("@Status", DbType.String),
                    new SQLiteParameter("@ItemCountStatus", DbType.String),
                    new SQLiteParameter("@Remark", DbType.String),
                    new SQLiteParameter("@CreatedBy", DbType.String),
                    new SQLiteParameter("@CreatedOn", DbType.DateTime),
                    new SQLiteParameter("@ModifiedBy", DbType.String),
                    new SQLiteParameter("@ModifiedOn", DbType.DateTime),
                    new SQLiteParameter("@PaidTime", DbType.DateTime),
                    new SQLiteParameter("@IsDeleted", DbType.Int32)};
            parameters[0].Value = IsNull(model.ID);
            parameters[1].Value = IsNull(model.PrescriptionID);
            parameters[2].Value = IsNull(model.ItemCode);
            parameters[3].Value = IsNull(model.ItemName);
            parameters[4].Value = IsNull(model.ItemCost);
            parameters[5].Value = IsNull(model.ItemNum);
            parameters[6].Value = IsNull(model.RecipeUnit);
            parameters[7].Value = IsNull(model.UseWay);
            parameters[8].Value = IsNull(model.GroupName);
            parameters[9].Value = IsNull(model.PaidStatus);
            parameters[10].Value = IsNull(model.Status);
            parameters[11].Value = IsNull(model.ItemCountStatus);
            parameters[12].Value = IsNull(model.Remark);
            parameters[13].Value = IsNull(model.CreatedBy);
            parameters[14].Value = IsNull(model.CreatedOn);
            parameters[15].Value = IsNull(model.ModifiedBy);
            parameters[16].Value = IsNull(model.ModifiedOn);
            parameters[17].Value = IsNull(model.PaidTime);
            parameters[18].Value = IsNull(model.IsDeleted);

            // True only when the WHERE matched a row; an ID that does not exist gives false, not
            // an exception.
            int rows = Executor.ExecuteSql(strSql.ToString(), parameters);
            return rows > 0;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int ID)
        {
            // Unlike the string overloads below, this overload removes the row physically rather
            // than setting IsDeleted.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("DELETE FROM B_InHospital_PrescriptionDetail ");
            strSql.Append(" WHERE ID=@ID");
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@ID", DbType.Int32, 4) };
            parameters[0].Value = ID;

            int rows = Executor.ExecuteSql(strSql.ToString(), parameters);
            return rows > 0;
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string IDlist)
        {
            // BuildIdParameters fills this list while the SQL text is being built, so the list
            // must exist before the WHERE clause is appended. For example, "3, '7',x" yields
            // "@ID0,@ID1" with values 3 and 7, and x is skipped.
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("DELETE FROM B_InHospital_PrescriptionDetail ");
            strSql.Append(" WHERE ID in (" + BuildIdParameters(IDlist, parameters) + ")  ");
            int rows = Executor.ExecuteSql(strSql.ToString(), parameters.ToArray());
            // The result is true when at least one listed row was deleted, even if other IDs in
            // the list matched nothing.
            return rows > 0;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public QUADARIO.PHM.Model.InHospital_PrescriptionDetail GetModel(int ID)
        {
            // The columns are listed explicitly because DataRowToModel indexes each of these names
            // and needs all of them present in the row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,PrescriptionID,ItemCode,ItemName,ItemCost,ItemNum,RecipeUnit,UseWay,GroupName,PaidStatus,Status,ItemCountStatus,Remark,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,PaidTime,IsDeleted");
            strSql.Append(" from B_InHospital_PrescriptionDetail ");
            strSql.Append(" where ID=@ID");
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@ID", DbType.Int32, 4) };
            parameters[0].Value = ID;

            DataSet ds = Executor.Query(strSql.ToString(), parameters);
            // Only the first row is used; when no row has this ID the method returns null rather
            // than an empty model.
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
            // A null row gives an empty model, not null. A column whose value is DBNull or empty
            // text is skipped, so that property keeps the model's default. The row must contain
            // every column named below, or indexing it throws.
            QUADARIO.PHM.Model.InHospital_PrescriptionDetail model = new QUADARIO.PHM.Model.InHospital_PrescriptionDetail();
            if (row != null)
            {
                // Each column is tested the same three ways: not DBNull, not null, and not empty
                // text. Only then is it converted.
                if (row["ID"] != DBNull.Value && row["ID"] != null && row["ID"].ToString() != "")
                {
                    // Numeric and date values are converted by parsing their ToString text, so
                    // int.Parse and the other Parse calls depend on that text being in a format
                    // they accept.
                    model.ID = int.Parse(row["ID"].ToString());
                }
                if (row["PrescriptionID"] != DBNull.Value && row["PrescriptionID"] != null && row["PrescriptionID"].ToString() != "")
                {
                    model.PrescriptionID = int.Parse(row["PrescriptionID"].ToString());
                }
                if (row["ItemCode"] != DBNull.Value && row["ItemCode"] != null && row["ItemCode"].ToString() != "")
                {
                    model.ItemCode = row["ItemCode"].ToString();
                }
                if (row["ItemName"] != DBNull.Value && row["ItemName"] != null && row["ItemName"].ToString() != "")
                {
                    model.ItemName = row["ItemName"].ToString();
                }
                if (row["ItemCost"] != DBNull.Value && row["ItemCost"] != null && row["ItemCost"].ToString() != "")
                {
                    // decimal.Parse reads the cost text using the current culture's number format.
                    model.ItemCost = decimal.Parse(row["ItemCost"].ToString());
                }
                if (row["ItemNum"] != DBNull.Value && row["ItemNum"] != null && row["ItemNum"].ToString() != "")
                {
                    model.ItemNum = int.Parse(row["ItemNum"].ToString());
                }
                if (row["RecipeUnit"] != DBNull.Value && row["RecipeUnit"] != null && row["RecipeUnit"].ToString() != "")
                {
                    model.RecipeUnit = row["RecipeUnit"].ToString();
                }
                if (row["UseWay"] != DBNull.Value && row["UseWay"] != null && row["UseWay"].ToString() != "")
                {
                    model.UseWay = row["UseWay"].ToString();
                }
                if (row["GroupName"] != DBNull.Value && row["GroupName"] != null && row["GroupName"].ToString() != "")
                {
                    model.GroupName = row["GroupName"].ToString();
                }
                if (row["PaidStatus"] != DBNull.Value && row["PaidStatus"] != null && row["PaidStatus"].ToString() != "")
                {
                    model.PaidStatus = row["PaidStatus"].ToString();
                }
                if (row["Status"] != DBNull.Value && row["Status"] != null && row["Status"].ToString() != "")
                {
                    model.Status = row["Status"].ToString();
                }
                if (row["ItemCountStatus"] != DBNull.Value && row["ItemCountStatus"] != null && row["ItemCountStatus"].ToString() != "")
                {
                    model.ItemCountStatus = row["ItemCountStatus"].ToString();
                }
                if (row["Remark"] != DBNull.Value && row["Remark"] != null && row["Remark"].ToString() != "")
                {
                    model.Remark = row["Remark"].ToString();
                }
                if (row["CreatedBy"] != DBNull.Value && row["CreatedBy"] != null && row["CreatedBy"].ToString() != "")
                {
                    model.CreatedBy = row["CreatedBy"].ToString();
                }
                if (row["CreatedOn"] != DBNull.Value && row["CreatedOn"] != null && row["CreatedOn"].ToString() != "")
                {
                    // The three timestamp columns are read back with DateTime.Parse from their
                    // stored text, again using the current culture.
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
                if (row["PaidTime"] != DBNull.Value && row["PaidTime"] != null && row["PaidTime"].ToString() != "")
                {
                    model.PaidTime = DateTime.Parse(row["PaidTime"].ToString());
                }
                if (row["IsDeleted"] != DBNull.Value && row["IsDeleted"] != null && row["IsDeleted"].ToString() != "")
                {
                    // IsDeleted is returned as an int, the same form Add and Update write and the
                    // cancel statements below set to 1.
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
            // A null or empty strWhere returns every row, including rows already marked
            // IsDeleted=1, because no filter is added by default. A non-empty filter is passed
            // through FormatExpression before it is appended.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM B_InHospital_PrescriptionDetail ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.AppendFormat(" WHERE {0}", strWhere.FormatExpression());
            }
            return Executor.Query(strSql.ToString());
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            // ROW_NUMBER numbers the filtered rows in the chosen order, and the outer query keeps
            // those from startIndex to endIndex inclusive, counted from 1. For example, 11 and 20
            // return the second page of ten.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // Trim is called on orderby, so orderby must not be null. A blank value falls back to
            // ID descending. Any other value is prefixed with "T.", so "CreatedOn desc" becomes
            // "order by T.CreatedOn desc".
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.ID desc");
            }
            strSql.Append(")AS Row, T.*  from B_InHospital_PrescriptionDetail T ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                // The filter sits inside the numbered subquery, so row numbers count only the
                // matching rows and pages have no gaps.
                strSql.AppendFormat(" WHERE {0}", strWhere.FormatExpression());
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
            // The filter is applied the same way as in GetList and GetListByPage, so this count
            // matches the rows those queries can page through.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT COUNT(1) FROM B_InHospital_PrescriptionDetail ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.AppendFormat(" WHERE {0}", strWhere.FormatExpression());
            }
            object obj = Executor.GetSingle(strSql.ToString());
            if (obj == null)
            {
                // An absent scalar is reported as 0.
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
        public int Delete(string prescriptionID)
        {
            // This soft cancel marks every detail of the prescription as deleted and stamps
            // ModifiedOn with SQLite's local time. It returns the number of rows changed, which is
            // 0 when none matched.
            string strSql = "update B_InHospital_PrescriptionDetail set IsDeleted=1,ModifiedOn=datetime('now','localtime') where PrescriptionID = @PrescriptionID;";
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@PrescriptionID", DbType.String)};
            // A null prescriptionID is bound as an empty string instead of a database null.
            parameters[0].Value = prescriptionID ?? string.Empty;
            return Executor.ExecuteSql(strSql, parameters);
        }

        /// <summary>
        /// 根据处方ID和状态取消处方
        /// </summary>
        public int Delete(string prescriptionID, string status)
        {
            // The same soft cancel as above, but it only touches details whose Status also equals
            // the given value.
            string strSql = "update B_InHospital_PrescriptionDetail set IsDeleted=1,ModifiedOn=datetime('now','localtime') where PrescriptionID = @PrescriptionID and Status = @Status;";
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@PrescriptionID", DbType.String),
                    new SQLiteParameter("@Status", DbType.String)};
            parameters[0].Value = prescriptionID ?? string.Empty;
            // A null status is bound as an empty string, just like the prescription ID.
            parameters[1].Value = status ?? string.Empty;
            return Executor.ExecuteSql(strSql, parameters);
        }

        /// <summary>
        /// 根据住院号删除所属的全部处方
        /// </summary>
        public int DeleteByInHospitalNo(string inHospitalNo)
        {
            // The subquery collects the IDs of every prescription in B_InHospital_Prescription
            // with this InHospitalNo and cancels all their details. The prescription rows
            // themselves are not changed here.
            string strSql = "update B_InHospital_PrescriptionDetail set IsDeleted=1,ModifiedOn=datetime('now','localtime') where PrescriptionID in (select ID from B_InHospital_Prescription where InHospitalNo = @InHospitalNo);";
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@InHospitalNo", DbType.String)};
            parameters[0].Value = inHospitalNo ?? string.Empty;
            return Executor.ExecuteSql(strSql, parameters);
        }

        /// <summary>
        /// 由编号列表生成参数
        /// </summary>
        private static string BuildIdParameters(string IDlist, List<SQLiteParameter> parameters)
        {
            // The list is split on commas, and each entry is trimmed of whitespace and then single
            // quotes, so "'5'" is accepted as 5. Entries that are not integers are skipped.
            List<string> names = new List<string>();
            string[] ids = (IDlist ?? string.Empty).Split(',');
            for (int i = 0; i < ids.Length; i++)
            {
                int id;
                if (int.TryParse(ids[i].Trim().Trim('\''), out id))
                {
                    // The name uses the original position i, so skipped entries leave gaps. For
                    // example, "1,a,3" gives @ID0 and @ID2, and the names stay unique within one
                    // call.
                    SQLiteParameter parameter = new SQLiteParameter("@ID" + i, DbType.Int32);
                    parameter.Value = id;
                    parameters.Add(parameter);
                    names.Add(parameter.ParameterName);
                }
            }
            // The result is the comma-joined names for the IN clause. When no entry parses, the
            // string is empty.
            return string.Join(",", names.ToArray());
        }
    }
}
