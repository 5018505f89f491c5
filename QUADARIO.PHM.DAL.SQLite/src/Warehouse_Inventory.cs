/*
 * Reads and writes rows of the B_Warehouse_Inventory table in SQLite, implementing
 * IWarehouse_Inventory. Each method builds its SQL text in a StringBuilder, binds model fields to
 * SQLite parameters where it has them, and hands the statement to Executor. Filter and order
 * clauses come from the caller as SQL fragments spliced into the text. GetList, GetListByPage and
 * GetRecordCount pass filters through FormatExpression first, while the Top overload of GetList
 * appends them as given. Rows read back become model objects through DataRowToModel, and no state
 * is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SQLite;
using QUADARIO.PHM.DBUtility;
using QUADARIO.PHM.Common;
using System.Data.Common;
namespace QUADARIO.PHM.DAL.SQLite
{
	/// <summary>
	/// 数据访问类:Warehouse_Inventory
	/// </summary>
	public class Warehouse_Inventory:DALBase,QUADARIO.PHM.Client.IDAL.IWarehouse_Inventory
	{
        public Warehouse_Inventory()
		{}

        #region IDAL.IDALBase 成员

        /// <summary>
        /// Returns a brand-new instance; this class declares no fields of its own, so nothing
        /// declared here is carried over.
        /// </summary>
        public QUADARIO.PHM.Client.IDAL.IDALBase Copy()
        {
            return new Warehouse_Inventory();
        }

        #endregion
		#region  BasicMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(QUADARIO.PHM.Model.Warehouse_Inventory model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO B_Warehouse_Inventory(");
            strSql.Append("InventoryCode,InventoryMan,InventoryDate,InventoryWare,WarehouseID,InventoryContent,Status,Remark,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
            strSql.Append(") VALUES (");
            strSql.Append("@InventoryCode,@InventoryMan,@InventoryDate,@InventoryWare,@WarehouseID,@InventoryContent,@Status,@Remark,@CreatedBy,@CreatedOn,@ModifiedBy,@ModifiedOn,@IsDeleted");
            strSql.Append(") ");
            // The trailing SELECT LAST_INSERT_ROWID() runs in the same command, so GetSingle
            // yields the rowid SQLite gave the new row rather than a row count.
            strSql.Append(";select LAST_INSERT_ROWID()");
            // Values are assigned below by array index, not by name, so adding a column here means
            // renumbering every later index.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@InventoryCode", DbType.String),
					new SQLiteParameter("@InventoryMan", DbType.String),
					new SQLiteParameter("@InventoryDate", DbType.DateTime),
					new SQLiteParameter("@InventoryWare", DbType.String),
					new SQLiteParameter("@WarehouseID", DbType.Int32),
					new SQLiteParameter("@InventoryContent", DbType.String),
					new SQLiteParameter("@Status", DbType.String),
					new SQLiteParameter("@Remark", DbType.String),
					new SQLiteParameter("@CreatedBy", DbType.String),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@ModifiedBy", DbType.String),
					new SQLiteParameter("@ModifiedOn", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};

            // ID is left out of both the column list and the parameters, so the database assigns
            // it.
            parameters[0].Value = IsNull(model.InventoryCode);
            parameters[1].Value = IsNull(model.InventoryMan);
            parameters[2].Value = IsNull(model.InventoryDate);
            parameters[3].Value = IsNull(model.InventoryWare);
            parameters[4].Value = IsNull(model.WarehouseID);
            parameters[5].Value = IsNull(model.InventoryContent);
            parameters[6].Value = IsNull(model.Status);
            parameters[7].Value = IsNull(model.Remark);
            parameters[8].Value = IsNull(model.CreatedBy);
            parameters[9].Value = IsNull(model.CreatedOn);
            parameters[10].Value = IsNull(model.ModifiedBy);
            parameters[11].Value = IsNull(model.ModifiedOn);
            parameters[12].Value = IsNull(model.IsDeleted);

            // A null result yields 0; otherwise the rowid, e.g. 42, is converted to int.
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
        public bool Update(QUADARIO.PHM.Model.Warehouse_Inventory model)
        {
            StringBuilder strSql = new StringBuilder();
            // Every column, including CreatedBy and CreatedOn, is overwritten from the model, so
            // the caller must pass a fully loaded model, such as one from GetModel, or unset
            // properties are written back as they stand.
            strSql.Append("UPDATE B_Warehouse_Inventory SET ");
            strSql.Append(" InventoryCode = @InventoryCode,");
            strSql.Append(" InventoryMan = @InventoryMan,");
            strSql.Append(" InventoryDate = @InventoryDate,");
            strSql.Append(" InventoryWare = @InventoryWare,");
            strSql.Append(" WarehouseID = @WarehouseID,");
            strSql.Append(" InventoryContent = @InventoryContent,");
            strSql.Append(" Status = @Status,");
            strSql.Append(" Remark = @Remark,");
            strSql.Append(" CreatedBy = @CreatedBy,");
            strSql.Append(" CreatedOn = @CreatedOn,");
            strSql.Append(" ModifiedBy = @ModifiedBy,");
            strSql.Append(" ModifiedOn = @ModifiedOn,");
            strSql.Append(" IsDeleted = @IsDeleted");
            strSql.Append(" WHERE 1=1 AND ID=@ID COLLATE NOCASE");
            // @ID comes first here, unlike in Add, so each field's index is one higher than in
            // Add's array.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32),
					new SQLiteParameter("@InventoryCode", DbType.String),
					new SQLiteParameter("@InventoryMan", DbType.String),
					new SQLiteParameter("@InventoryDate", DbType.DateTime),
					new SQLiteParameter("@InventoryWare", DbType.String),
					new SQLiteParameter("@WarehouseID", DbType.Int32),
					new SQLiteParameter("@InventoryContent", DbType.String),
					new SQLiteParameter("@Status", DbType.String),
					new SQLiteParameter("@Remark", DbType.String),
					new SQLiteParameter("@CreatedBy", DbType.String),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@ModifiedBy", DbType.String),
					new SQLiteParameter("@ModifiedOn", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};

            parameters[0].Value = IsNull(model.ID);
            parameters[1].Value = IsNull(model.InventoryCode);
            parameters[2].Value = IsNull(model.InventoryMan);
            parameters[3].Value = IsNull(model.InventoryDate);
            parameters[4].Value = IsNull(model.InventoryWare);
            parameters[5].Value = IsNull(model.WarehouseID);
            parameters[6].Value = IsNull(model.InventoryContent);
            parameters[7].Value = IsNull(model.Status);
            parameters[8].Value = IsNull(model.Remark);
            parameters[9].Value = IsNull(model.CreatedBy);
            parameters[10].Value = IsNull(model.CreatedOn);
            parameters[11].Value = IsNull(model.ModifiedBy);
            parameters[12].Value = IsNull(model.ModifiedOn);
            parameters[13].Value = IsNull(model.IsDeleted);

            // True when at least one row matched the ID; an ID with no row gives false, not an
            // exception.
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
            StringBuilder strSql = new StringBuilder();
            // Removes the row itself; the IsDeleted column is not used here.
            strSql.Append("DELETE FROM B_Warehouse_Inventory ");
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
        /// Accepts input such as "3, '7',12": each piece is trimmed of spaces and single quotes,
        /// blanks are skipped, and each ID becomes its own numbered parameter, so the IN list holds
        /// placeholders instead of the raw text.
        /// </summary>
        public bool DeleteList(string IDlist)
        {
            List<SQLiteParameter> idParameters = new List<SQLiteParameter>();
            List<string> idNames = new List<string>();
            // A null list is treated as empty and ends in the false return below.
            foreach (string item in (IDlist ?? "").Split(','))
            {
                string value = item.Trim().Trim('\'').Trim();
                if (value == "")
                {
                    continue;
                }
                int id;
                // One non-integer item aborts the whole batch before any SQL runs, so nothing is
                // deleted.
                if (!int.TryParse(value, out id))
                {
                    return false;
                }
                // Names come from the running count, giving @ID0, @ID1, @ID2 for three IDs; a
                // repeated ID gets its own parameter and simply appears twice in the IN list.
                string name = "@ID" + idParameters.Count;
                SQLiteParameter parameter = new SQLiteParameter(name, DbType.Int32);
                parameter.Value = id;
                idParameters.Add(parameter);
                idNames.Add(name);
            }
            // Input holding only blanks or commas, e.g. ", ,", produces no parameters and returns
            // false without touching the database.
            if (idParameters.Count == 0)
            {
                return false;
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append("DELETE FROM B_Warehouse_Inventory ");
            // For two IDs this yields WHERE ID in (@ID0,@ID1).
            strSql.Append(" WHERE ID in (" + string.Join(",", idNames.ToArray()) + ")  ");
            int rows = Executor.ExecuteSql(strSql.ToString(), idParameters.ToArray());
            // True if any listed ID existed; IDs with no row are passed over.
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
		public QUADARIO.PHM.Model.Warehouse_Inventory GetModel(int ID)
		{
			
			// These are the columns DataRowToModel reads by name; indexing a DataRow by a column
			// it lacks throws, so both lists must stay in step.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,InventoryCode,InventoryMan,InventoryDate,InventoryWare,WarehouseID,InventoryContent,Status,Remark,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
            strSql.Append(" from B_Warehouse_Inventory ");
			strSql.Append(" where ID=@ID");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
			parameters[0].Value = ID;

			DataSet ds = Executor.Query(strSql.ToString(),parameters);
			// Only the first row is used; no match returns null rather than an empty model.
			if(ds.Tables[0].Rows.Count>0)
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
		public QUADARIO.PHM.Model.Warehouse_Inventory DataRowToModel(DataRow row)
		{
            // A null row returns a model with every property at its default, not null.
            QUADARIO.PHM.Model.Warehouse_Inventory model = new QUADARIO.PHM.Model.Warehouse_Inventory();
			if (row != null)
			{
				// Each column is copied only when it is not null, not DBNull and not an empty
				// string, so SQL NULLs leave the model's defaults in place.
				if(row["ID"]!=null && row["ID"]!=DBNull.Value && row["ID"].ToString()!="")
				{
					// Numbers and dates go through their string form and Parse, so the stored text
					// must parse under the current culture or this throws.
					model.ID=int.Parse(row["ID"].ToString());
				}
				if(row["InventoryCode"]!=null && row["InventoryCode"]!=DBNull.Value && row["InventoryCode"].ToString()!="")
				{
					model.InventoryCode=row["InventoryCode"].ToString();
				}
				if(row["InventoryMan"]!=null && row["InventoryMan"]!=DBNull.Value && row["InventoryMan"].ToString()!="")
				{
					model.InventoryMan=row["InventoryMan"].ToString();
				}
				if(row["InventoryDate"]!=null && row["InventoryDate"]!=DBNull.Value && row["InventoryDate"].ToString()!="")
				{
					model.InventoryDate=DateTime.Parse(row["InventoryDate"].ToString());
				}
				if(row["InventoryWare"]!=null && row["InventoryWare"]!=DBNull.Value && row["InventoryWare"].ToString()!="")
				{
					model.InventoryWare=row["InventoryWare"].ToString();
				}
				if(row["WarehouseID"]!=null && row["WarehouseID"]!=DBNull.Value && row["WarehouseID"].ToString()!="")
				{
					model.WarehouseID=int.Parse(row["WarehouseID"].ToString());
				}
				if(row["InventoryContent"]!=null && row["InventoryContent"]!=DBNull.Value && row["InventoryContent"].ToString()!="")
				{
					model.InventoryContent=row["InventoryContent"].ToString();
				}
				if(row["Status"]!=null && row["Status"]!=DBNull.Value && row["Status"].ToString()!="")
				{
					model.Status=row["Status"].ToString();
				}
				if(row["Remark"]!=null && row["Remark"]!=DBNull.Value && row["Remark"].ToString()!="")
				{
					model.Remark=row["Remark"].ToString();
				}
				if(row["CreatedBy"]!=null && row["CreatedBy"]!=DBNull.Value && row["CreatedBy"].ToString()!="")
				{
					model.CreatedBy=row["CreatedBy"].ToString();
				}
				if(row["CreatedOn"]!=null && row["CreatedOn"]!=DBNull.Value && row["CreatedOn"].ToString()!="")
				{
					model.CreatedOn=DateTime.Parse(row["CreatedOn"].ToString());
				}
				if(row["ModifiedBy"]!=null && row["ModifiedBy"]!=DBNull.Value && row["ModifiedBy"].ToString()!="")
				{
					model.ModifiedBy=row["ModifiedBy"].ToString();
				}
				if(row["ModifiedOn"]!=null && row["ModifiedOn"]!=DBNull.Value && row["ModifiedOn"].ToString()!="")
				{
					model.ModifiedOn=DateTime.Parse(row["ModifiedOn"].ToString());
				}
				if(row["IsDeleted"]!=null && row["IsDeleted"]!=DBNull.Value && row["IsDeleted"].ToString()!="")
				{
					// Read as an int, matching the Int32 parameter used when writing it.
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
            // An empty filter returns the whole table without WHERE or ORDER BY; a non-empty one
            // is rewritten by FormatExpression and appended after WHERE as SQL text.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM B_Warehouse_Inventory ");
			if(!string.IsNullOrEmpty(strWhere))
			{
				strWhere=strWhere.FormatExpression();
                strSql.AppendFormat(" WHERE {0}", strWhere);
			}
            // No parameters are bound, so the filter has to be complete SQL on its own.
            return Executor.Query(strSql.ToString());
		}
        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            // Unlike the other overload, the filter is appended without FormatExpression and
            // followed by COLLATE NOCASE, which binds to the last operand of the filter text, e.g.
            // Status = 'open' compares case-insensitively.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT ");
            strSql.Append(" * ");
            strSql.Append(" FROM B_Warehouse_Inventory ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.AppendFormat(" WHERE {0} COLLATE NOCASE", strWhere);
            }
            // ORDER BY is always emitted, so filedOrder must be non-empty, e.g. "ID desc".
            strSql.Append(" ORDER BY " + filedOrder);
            // Top of 0 or less adds no LIMIT; Top=10 appends LIMIT 10.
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
            // Numbers each matching row with ROW_NUMBER() in a subquery, then keeps rows numbered
            // from startIndex to endIndex, both inclusive and counted from 1; page 2 with 20 rows
            // per page is startIndex 21, endIndex 40.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            //row_number()该函数功能是给每行一个唯一的编号，让select返回的始终是同样顺序的内容(不是按列排序),带over ()内表达式就是自定义排序部分
            //order by T.ID desc 这个内容必须存在可定义参数，让用户去决定使用哪个字段排序
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby is prefixed with T., so "InventoryDate desc" becomes order by
            // T.InventoryDate desc; a blank value falls back to highest ID first.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.ID desc");
            }
            strSql.Append(")AS Row, T.*  from B_Warehouse_Inventory T ");
            // The filter sits inside the subquery, so numbering runs over matching rows only and
            // pages count matches, not table rows.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = strWhere.FormatExpression();
                strSql.AppendFormat(" WHERE {0}", strWhere);
            }
            strSql.Append(" ) TT");
            // The outer SELECT * also returns the computed Row column alongside the table's own
            // columns.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return Executor.Query(strSql.ToString());
        }

        /// <summary>
        /// 获得总记录条数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            // Filters get the same FormatExpression treatment as in GetList and GetListByPage, so
            // one filter string gives a count matching their rows.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT COUNT(1) FROM B_Warehouse_Inventory ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = strWhere.FormatExpression();
                strSql.AppendFormat(" WHERE {0}", strWhere);
            }
            object obj = Executor.GetSingle(strSql.ToString());
            // COUNT always returns one row, so this 0 branch only covers GetSingle itself handing
            // back null.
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
