/*
 * Reads and writes rows of the B_InHospital_RecordDetail table in SQLite and maps each row to and
 * from Model.InHospital_RecordDetail. Writes bind every column through a SQLiteParameter array and
 * run through the inherited Executor. Reads return either a raw DataSet or models built by
 * DataRowToModel. Rows are removed in two ways: Delete(int) and DeleteList delete them physically,
 * while UpdateIsDeleted and Delete(string) only set IsDeleted to 1 and stamp ModifiedOn. The
 * ID-list methods share BuildIdInClause, which turns a comma-separated string into numbered Int32
 * parameters.
 */
namespace QUADARIO.PHM.DAL.SQLite
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SQLite;
    using System.Text;
    using QUADARIO.PHM.Client.IDAL;
    using QUADARIO.PHM.Common;
    using QUADARIO.PHM.DBUtility;
    using QUADARIO.PHM.Model;

    /// <summary>
    /// Builds on DALBase, which supplies Executor and the static IsNull helper, and declares no
    /// fields of its own, so an instance carries no state between calls.
    /// </summary>
    public class InHospital_RecordDetail : DALBase, IInHospital_RecordDetail, IDALBase
    {
        public InHospital_RecordDetail()
        {
        }
        
        public IDALBase Copy()
        {
            // With no instance fields there is nothing to carry over, so a new instance does the
            // same work as this one.
            return new InHospital_RecordDetail();
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(QUADARIO.PHM.Model.InHospital_RecordDetail model)
        {
            // Issues one INSERT followed by a second statement, select LAST_INSERT_ROWID(), in the
            // same command text, so a single round trip both stores the row and reads back the key
            // the database assigned; ID itself is not in the column list.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO B_InHospital_RecordDetail(");
            strSql.Append("InHospitalID,InHospitalNo,ItemCode,ItemName,TotalCost,ItemNum,SellPrice,ItemStyle,RecipeUnit,ItemStandard,UseWay,ItemCountStatus,PaidStatus,PaidTime,WarehouseID,Status,RecordTime,Remark,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
            strSql.Append(") VALUES (");
            strSql.Append("@InHospitalID,@InHospitalNo,@ItemCode,@ItemName,@TotalCost,@ItemNum,@SellPrice,@ItemStyle,@RecipeUnit,@ItemStandard,@UseWay,@ItemCountStatus,@PaidStatus,@PaidTime,@WarehouseID,@Status,@RecordTime,@Remark,@CreatedBy,@CreatedOn,@ModifiedBy,@ModifiedOn,@IsDeleted");
            strSql.Append(") ");
            strSql.Append(";select LAST_INSERT_ROWID()");
            // The array order must match the indices used below: parameters[0] is @InHospitalID
            // and parameters[22] is @IsDeleted. Adding a column means changing the column list,
            // the VALUES list, this array and the assignments together.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@InHospitalID", DbType.Int32),
					new SQLiteParameter("@InHospitalNo", DbType.String),
					new SQLiteParameter("@ItemCode", DbType.String),
					new SQLiteParameter("@ItemName", DbType.String),
					new SQLiteParameter("@TotalCost", DbType.Decimal),
					new SQLiteParameter("@ItemNum", DbType.Int32),
					new SQLiteParameter("@SellPrice", DbType.Decimal),
					new SQLiteParameter("@ItemStyle", DbType.String),
					new SQLiteParameter("@RecipeUnit", DbType.String),
					new SQLiteParameter("@ItemStandard", DbType.String),
					new SQLiteParameter("@UseWay", DbType.String),
					new SQLiteParameter("@ItemCountStatus", DbType.String),
					new SQLiteParameter("@PaidStatus", DbType.String),
					new SQLiteParameter("@PaidTime", DbType.DateTime),
					new SQLiteParameter("@WarehouseID", DbType.Int32),
					new SQLiteParameter("@Status", DbType.String),
					new SQLiteParameter("@RecordTime", DbType.DateTime),
					new SQLiteParameter("@Remark", DbType.String),
					new SQLiteParameter("@CreatedBy", DbType.String),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@ModifiedBy", DbType.String),
					new SQLiteParameter("@ModifiedOn", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};
			// Each model value is passed through DALBase.IsNull before binding, and nothing is
			// bound directly from the model.
			parameters[0].Value = DALBase.IsNull(model.InHospitalID);
			parameters[1].Value = DALBase.IsNull(model.InHospitalNo);
			parameters[2].Value = DALBase.IsNull(model.ItemCode);
			parameters[3].Value = DALBase.IsNull(model.ItemName);
			parameters[4].Value = DALBase.IsNull(model.TotalCost);
			parameters[5].Value = DALBase.IsNull(model.ItemNum);
			parameters[6].Value = DALBase.IsNull(model.SellPrice);
			parameters[7].Value = DALBase.IsNull(model.ItemStyle);
			parameters[8].Value = DALBase.IsNull(model.RecipeUnit);
			parameters[9].Value = DALBase.IsNull(model.ItemStandard);
			parameters[10].Value = DALBase.IsNull(model.UseWay);
			parameters[11].Value = DALBase.IsNull(model.ItemCountStatus);
			parameters[12].Value = DALBase.IsNull(model.PaidStatus);
			parameters[13].Value = DALBase.IsNull(model.PaidTime);
			parameters[14].Value = DALBase.IsNull(model.WarehouseID);
			parameters[15].Value = DALBase.IsNull(model.Status);
			parameters[16].Value = DALBase.IsNull(model.RecordTime);
			parameters[17].Value = DALBase.IsNull(model.Remark);
			parameters[18].Value = DALBase.IsNull(model.CreatedBy);
			parameters[19].Value = DALBase.IsNull(model.CreatedOn);
			parameters[20].Value = DALBase.IsNull(model.ModifiedBy);
			parameters[21].Value = DALBase.IsNull(model.ModifiedOn);
			parameters[22].Value = DALBase.IsNull(model.IsDeleted);

			// The scalar read back is what becomes the returned ID. A null result gives 0, and
			// otherwise Convert.ToInt32 converts it, so a 64-bit rowid of 57 becomes 57, while one
			// above Int32.MaxValue throws OverflowException.
			object obj = Executor.GetSingle(strSql.ToString(), parameters);
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return System.Convert.ToInt32(obj);
            }

        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(QUADARIO.PHM.Model.InHospital_RecordDetail model)
        {
            // Every one of the 23 data columns is overwritten from the model, CreatedBy and
            // CreatedOn included, so the model must already hold the values the row should keep.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("UPDATE B_InHospital_RecordDetail SET ");
			strSql.Append(" InHospitalID = @InHospitalID,");
			strSql.Append(" InHospitalNo = @InHospitalNo,");
			strSql.Append(" ItemCode = @ItemCode,");
			strSql.Append(" ItemName = @ItemName,");
			strSql.Append(" TotalCost = @TotalCost,");
			strSql.Append(" ItemNum = @ItemNum,");
			strSql.Append(" SellPrice = @SellPrice,");
			strSql.Append(" ItemStyle = @ItemStyle,");
			strSql.Append(" RecipeUnit = @RecipeUnit,");
			strSql.Append(" ItemStandard = @ItemStandard,");
			strSql.Append(" UseWay = @UseWay,");
			strSql.Append(" ItemCountStatus = @ItemCountStatus,");
			strSql.Append(" PaidStatus = @PaidStatus,");
			strSql.Append(" PaidTime = @PaidTime,");
			strSql.Append(" WarehouseID = @WarehouseID,");
			strSql.Append(" Status = @Status,");
			strSql.Append(" RecordTime = @RecordTime,");
			strSql.Append(" Remark = @Remark,");
			strSql.Append(" CreatedBy = @CreatedBy,");
			strSql.Append(" CreatedOn = @CreatedOn,");
			strSql.Append(" ModifiedBy = @ModifiedBy,");
			strSql.Append(" ModifiedOn = @ModifiedOn,");
			strSql.Append(" IsDeleted = @IsDeleted");
            strSql.Append(" WHERE 1=1 AND ID=@ID COLLATE NOCASE");

			// Here @ID comes first, so each data parameter sits one index later than in Add, for
			// example @IsDeleted at 23 instead of 22. Keep the indices below in step with this
			// array.
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32),
					new SQLiteParameter("@InHospitalID", DbType.Int32),
					new SQLiteParameter("@InHospitalNo", DbType.String),
					new SQLiteParameter("@ItemCode", DbType.String),
					new SQLiteParameter("@ItemName", DbType.String),
					new SQLiteParameter("@TotalCost", DbType.Decimal),
					new SQLiteParameter("@ItemNum", DbType.Int32),
					new SQLiteParameter("@SellPrice", DbType.Decimal),
					new SQLiteParameter("@ItemStyle", DbType.String),
					new SQLiteParameter("@RecipeUnit", DbType.String),
					new SQLiteParameter("@ItemStandard", DbType.String),
					new SQLiteParameter("@UseWay", DbType.String),
					new SQLiteParameter("@ItemCountStatus", DbType.String),
					new SQLiteParameter("@PaidStatus", DbType.String),
					new SQLiteParameter("@PaidTime", DbType.DateTime),
					new SQLiteParameter("@WarehouseID", DbType.Int32),
					new SQLiteParameter("@Status", DbType.String),
					new SQLiteParameter("@RecordTime", DbType.DateTime),
					new SQLiteParameter("@Remark", DbType.String),
					new SQLiteParameter("@CreatedBy", DbType.String),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@ModifiedBy", DbType.String),
					new SQLiteParameter("@ModifiedOn", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};
			parameters[0].Value = DALBase.IsNull(model.ID);
			parameters[1].Value = DALBase.IsNull(model.InHospitalID);
			parameters[2].Value = DALBase.IsNull(model.InHospitalNo);
			parameters[3].Value = DALBase.IsNull(model.ItemCode);
			parameters[4].Value = DALBase.IsNull(model.ItemName);
			parameters[5].Value = DALBase.IsNull(model.TotalCost);
			parameters[6].Value = DALBase.IsNull(model.ItemNum);
			parameters[7].Value = DALBase.IsNull(model.SellPrice);
			parameters[8].Value = DALBase.IsNull(model.ItemStyle);
			parameters[9].Value = DALBase.IsNull(model.RecipeUnit);
			parameters[10].Value = DALBase.IsNull(model.ItemStandard);
			parameters[11].Value = DALBase.IsNull(model.UseWay);
			parameters[12].Value = DALBase.IsNull(model.ItemCountStatus);
			parameters[13].Value = DALBase.IsNull(model.PaidStatus);
			parameters[14].Value = DALBase.IsNull(model.PaidTime);
			parameters[15].Value = DALBase.IsNull(model.WarehouseID);
			parameters[16].Value = DALBase.IsNull(model.Status);
			parameters[17].Value = DALBase.IsNull(model.RecordTime);
			parameters[18].Value = DALBase.IsNull(model.Remark);
			parameters[19].Value = DALBase.IsNull(model.CreatedBy);
			parameters[20].Value = DALBase.IsNull(model.CreatedOn);
			parameters[21].Value = DALBase.IsNull(model.ModifiedBy);
			parameters[22].Value = DALBase.IsNull(model.ModifiedOn);
			parameters[23].Value = DALBase.IsNull(model.IsDeleted);

			// True when at least one row was affected. An ID that matches no row gives 0 and false
			// rather than an exception.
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
            // Unlike UpdateIsDeleted and Delete(string), this physically removes the row with the
            // given ID. It returns false when no row had that ID.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("DELETE FROM B_InHospital_RecordDetail ");
            strSql.Append(" WHERE ID=@ID");
            // The size 4 is the byte width of an Int32.
            SQLiteParameter[] parameters = {new SQLiteParameter("@ID", DbType.Int32,4)};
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
            StringBuilder strSql = new StringBuilder();
            SQLiteParameter[] parameters;
            // BuildIdInClause must run before the SQL is assembled because it yields both the
            // placeholder text and the parameter array that matches it. For example, "3, 8" gives
            // "@ID0,@ID1" bound to 3 and 8. A non-numeric entry throws ArgumentException before
            // any SQL runs.
            string inClause = BuildIdInClause(IDlist, out parameters);
            strSql.Append("DELETE FROM B_InHospital_RecordDetail ");
            // An empty or all-blank list yields "ID in ()", which SQLite accepts and which matches
            // no row, so the method returns false.
            strSql.Append(" WHERE ID in (" + inClause + ")  ");
            int rows=Executor.ExecuteSql(strSql.ToString(), parameters);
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
        public QUADARIO.PHM.Model.InHospital_RecordDetail GetModel(int ID)
        {
            // Selects by primary key the 24 columns that DataRowToModel reads. The method returns
            // null when no row matches, so callers must check before using the result.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,InHospitalID,InHospitalNo,ItemCode,ItemName,TotalCost,ItemNum,SellPrice,ItemStyle,RecipeUnit,ItemStandard,UseWay,ItemCountStatus,PaidStatus,PaidTime,WarehouseID,Status,RecordTime,Remark,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
            strSql.Append(" from B_InHospital_RecordDetail ");
            strSql.Append(" where ID=@ID");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
            parameters[0].Value = ID;

            DataSet ds = Executor.Query(strSql.ToString(), parameters);

            if (ds.Tables[0].Rows.Count > 0)
            {
                // Only the first row of the first table is mapped.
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
        public QUADARIO.PHM.Model.InHospital_RecordDetail DataRowToModel(DataRow row)
        {
            // A null row yields a model with every property at its default rather than a null
            // reference.
            QUADARIO.PHM.Model.InHospital_RecordDetail model = new QUADARIO.PHM.Model.InHospital_RecordDetail();
            if (row != null)
            {
                // A column is copied only when it is not null, not DBNull and not an empty string;
                // otherwise the model keeps its default. Numbers go through their text form and
                // Parse, so a stored TotalCost of 12.50 is read as "12.50" and parsed back to
                // 12.50m. The row must contain every column named here, or the DataRow indexer
                // throws ArgumentException.
                if (row["ID"] != null && row["ID"] != DBNull.Value && row["ID"].ToString() != "")
                {
                    model.ID = int.Parse(row["ID"].ToString());
                }
                if (row["InHospitalID"] != null && row["InHospitalID"] != DBNull.Value && row["InHospitalID"].ToString() != "")
                {
                    model.InHospitalID = int.Parse(row["InHospitalID"].ToString());
                }
                if (row["InHospitalNo"] != null && row["InHospitalNo"] != DBNull.Value && row["InHospitalNo"].ToString() != "")
                {
                    model.InHospitalNo = row["InHospitalNo"].ToString();
                }
                if (row["ItemCode"] != null && row["ItemCode"] != DBNull.Value && row["ItemCode"].ToString() != "")
                {
                    model.ItemCode = row["ItemCode"].ToString();
                }
                if (row["ItemName"] != null && row["ItemName"] != DBNull.Value && row["ItemName"].ToString() != "")
                {
                    model.ItemName = row["ItemName"].ToString();
                }
                if (row["TotalCost"] != null && row["TotalCost"] != DBNull.Value && row["TotalCost"].ToString() != "")
                {
                    model.TotalCost = decimal.Parse(row["TotalCost"].ToString());
                }
                if (row["ItemNum"] != null && row["ItemNum"] != DBNull.Value && row["ItemNum"].ToString() != "")
                {
                    model.ItemNum = int.Parse(row["ItemNum"].ToString());
                }
                if (row["SellPrice"] != null && row["SellPrice"] != DBNull.Value && row["SellPrice"].ToString() != "")
                {
                    model.SellPrice = decimal.Parse(row["SellPrice"].ToString());
                }
                if (row["ItemStyle"] != null && row["ItemStyle"] != DBNull.Value && row["ItemStyle"].ToString() != "")
                {
                    model.ItemStyle = row["ItemStyle"].ToString();
                }
                if (row["RecipeUnit"] != null && row["RecipeUnit"] != DBNull.Value && row["RecipeUnit"].ToString() != "")
                {
                    model.RecipeUnit = row["RecipeUnit"].ToString();
                }
                if (row["ItemStandard"] != null && row["ItemStandard"] != DBNull.Value && row["ItemStandard"].ToString() != "")
                {
                    model.ItemStandard = row["ItemStandard"].ToString();
                }
                if (row["UseWay"] != null && row["UseWay"] != DBNull.Value && row["UseWay"].ToString() != "")
                {
                    model.UseWay = row["UseWay"].ToString();
                }
                if (row["ItemCountStatus"] != null && row["ItemCountStatus"] != DBNull.Value && row["ItemCountStatus"].ToString() != "")
                {
                    model.ItemCountStatus = row["ItemCountStatus"].ToString();
                }
                if (row["PaidStatus"] != null && row["PaidStatus"] != DBNull.Value && row["PaidStatus"].ToString() != "")
                {
                    model.PaidStatus = row["PaidStatus"].ToString();
                }
                if (row["PaidTime"] != null && row["PaidTime"] != DBNull.Value && row["PaidTime"].ToString() != "")
                {
                    // Dates are re-parsed from their string form, so the stored text must be a
                    // format that DateTime.Parse accepts under the current culture.
                    model.PaidTime = DateTime.Parse(row["PaidTime"].ToString());
                }
                if (row["WarehouseID"] != null && row["WarehouseID"] != DBNull.Value && row["WarehouseID"].ToString() != "")
                {
                    model.WarehouseID = int.Parse(row["WarehouseID"].ToString());
                }
                if (row["Status"] != null && row["Status"] != DBNull.Value && row["Status"].ToString() != "")
                {
                    model.Status = row["Status"].ToString();
                }
                if (row["RecordTime"] != null && row["RecordTime"] != DBNull.Value && row["RecordTime"].ToString() != "")
                {
                    model.RecordTime = DateTime.Parse(row["RecordTime"].ToString());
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
            StringBuilder strSql = new StringBuilder();
            // No IsDeleted condition is added, so without a filter this returns the whole table,
            // including rows flagged as deleted.
            strSql.Append("SELECT * FROM B_InHospital_RecordDetail ");
            if(!string.IsNullOrEmpty(strWhere))
            {
                // The caller's condition is rewritten by FormatExpression and then appended as SQL
                // text after WHERE, so it must be a valid SQLite expression over this table's
                // columns.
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
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT ");
            strSql.Append(" * ");
            strSql.Append(" FROM B_InHospital_RecordDetail ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                // This overload does not pass the filter through FormatExpression. The appended
                // COLLATE NOCASE binds to the last operand of the caller's expression: "Status =
                // 'a'" becomes a case-insensitive comparison against 'a'.
                strSql.AppendFormat(" WHERE {0} COLLATE NOCASE", strWhere);
            }
            // ORDER BY is always emitted, so filedOrder must name at least one column, for example
            // "ID desc".
            strSql.Append(" ORDER BY " + filedOrder);
            // A Top of 0 or less means no LIMIT. A Top of 10 appends " LIMIT 10".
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
            StringBuilder strSql = new StringBuilder();
            // The inner query numbers rows with ROW_NUMBER() and the outer query keeps the
            // inclusive window from startIndex to endIndex. Numbering starts at 1, so startIndex
            // 11 and endIndex 20 return the second page of ten.
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // Trim is used only for the emptiness test, and a null orderby throws
            // NullReferenceException at that call. A non-blank value is prefixed with "T." to
            // refer to the aliased table; without one, the highest IDs come first.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby );
            }
            else
            {
                strSql.Append("order by T.ID desc");
            }
            strSql.Append(")AS Row, T.*  from B_InHospital_RecordDetail T ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                // The filter sits inside the inner query, so row numbers count only matching rows
                // and the window pages through the filtered set.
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
            StringBuilder strSql = new StringBuilder();
            // Counts the rows that match a filter rewritten the same way as in GetList and
            // GetListByPage. For example, a count of 45 with 10 rows per page gives 5 pages.
            strSql.Append("SELECT COUNT(1) FROM B_InHospital_RecordDetail ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = strWhere.FormatExpression();
                strSql.AppendFormat(" WHERE {0}", strWhere);
            }
            object obj = Executor.GetSingle(strSql.ToString());
            if (obj == null)
            {
                // A null scalar gives 0 rather than an exception.
                return 0;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }

		public bool UpdateIsDeleted(string IDlist)
		{
			var strSql = new StringBuilder();
			SQLiteParameter[] parameters;
			string inClause = BuildIdInClause(IDlist, out parameters);
			// Flags the listed rows instead of deleting them. It sets IsDeleted to 1 and
			// ModifiedOn to the database's local time via datetime('now','localtime') and leaves
			// ModifiedBy unchanged. An empty list matches no row and returns false.
			strSql.Append("update B_InHospital_RecordDetail set IsDeleted = 1,ModifiedOn=datetime('now','localtime')  where ID in (" + inClause + ")  ");
			int rows=Executor.ExecuteSql(strSql.ToString(), parameters);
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
		/// 根据入院号删除明细
		/// </summary>
		public int Delete(string inHospitalNo)
		{
			StringBuilder strSql = new StringBuilder();
			// Despite the name, this flags rather than removes every detail row with the given
			// admission number. It returns the affected count, which may be zero or many, instead
			// of a bool.
			strSql.Append("update B_InHospital_RecordDetail set IsDeleted=1,ModifiedOn=datetime('now','localtime') where InHospitalNo = @InHospitalNo ");
			SQLiteParameter[] parameters = { new SQLiteParameter("@InHospitalNo", DbType.String) };
			// A null number is bound as an empty string, so it matches only rows whose
			// InHospitalNo is exactly empty, never rows where it is NULL.
			parameters[0].Value = inHospitalNo ?? string.Empty;
			return Executor.ExecuteSql(strSql.ToString(), parameters);
		}

		private static string BuildIdInClause(string idList, out SQLiteParameter[] parameters)
		{
			var names = new List<string>();
			var list = new List<SQLiteParameter>();
			if (!string.IsNullOrEmpty(idList))
			{
				foreach (string item in idList.Split(','))
				{
					string text = item.Trim();
					if (text.Length == 0)
					{
						continue;
					}
					int id;
					// Any entry that is not a valid Int32, such as "7a" or "99999999999", aborts
					// the whole call with ArgumentException, so no statement runs with only part
					// of the list.
					if (!int.TryParse(text, out id))
					{
						throw new ArgumentException("ID list contains a non-numeric value.", "idList");
					}
					// Names come from list.Count rather than from the loop position, so they stay
					// consecutive after skipped blanks and match the array order.
					string name = "@ID" + list.Count;
					SQLiteParameter parameter = new SQLiteParameter(name, DbType.Int32);
					parameter.Value = id;
					list.Add(parameter);
					names.Add(name);
				}
			}
			// The out array is always assigned, and is empty when the input is null or blank. Its
			// order matches the names joined below.
			parameters = list.ToArray();
			return string.Join(",", names.ToArray());
		}

	}
}
