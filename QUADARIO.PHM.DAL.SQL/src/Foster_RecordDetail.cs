/*
 * Reads and writes rows of table B_Foster_RecordDetail for the Foster_RecordDetail model, running
 * each statement through the inherited Executor except UpdateIsDeleted, which calls
 * DbHelperSQL.ExecuteSql directly. Add and Update bind model properties to positional SqlParameter
 * arrays, and GetModel reads one row back through DataRowToModel. The list, paging and count
 * queries splice the caller's WHERE and ORDER BY text straight into the SQL. Delete(int) and
 * DeleteList remove rows outright, while UpdateIsDeleted and Delete(string) only set IsDeleted to
 * 1 and stamp ModifiedOn with the server time. Comma-separated id lists pass through ToIdList,
 * which rebuilds them from parsed integers before they reach the SQL.
 */
using System;
using System.Data;
using System.Text;
using QUADARIO.PHM.Client.IDAL;
using System.Data.SqlClient;
using QUADARIO.PHM.DBUtility;
using System.Data.Common;
using System.Globalization;
namespace QUADARIO.PHM.DAL.SQL
{
	/// <summary>
	/// 住院详细
	/// </summary>
	public class Foster_RecordDetail:DALBase,IFoster_RecordDetail
	{
		public Foster_RecordDetail()
		{}
		#region  BasicMethod

        /// <summary>
        /// 对象浅复制
        /// </summary>
        public IDALBase Copy()
        {
            // Returns a fresh instance and sets none of its properties, so it does not take over
            // this object's DBContent; a caller that needs the same request must assign DBContent
            // afterwards.
            Foster_RecordDetail detail = new Foster_RecordDetail();
            return detail;
        }
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(QUADARIO.PHM.Model.Foster_RecordDetail model)
		{
			// Inserts all 23 data columns but not ID, then runs SELECT @@IDENTITY in the same
			// batch, so the single value GetSingle returns is the identity of the new row.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("INSERT INTO B_Foster_RecordDetail(");
			strSql.Append("FosterID,FosterNo,ItemCode,ItemName,TotalCost,ItemNum,SellPrice,ItemStyle,RecipeUnit,ItemStandard,UseWay,ItemCountStatus,PaidStatus,PaidTime,Status,RecordTime,Remark,CreatedBy,CreatedOn,ModifiedBy,WarehouseID,ModifiedOn,IsDeleted");
			strSql.Append(") VALUES (");
			strSql.Append("@FosterID,@FosterNo,@ItemCode,@ItemName,@TotalCost,@ItemNum,@SellPrice,@ItemStyle,@RecipeUnit,@ItemStandard,@UseWay,@ItemCountStatus,@PaidStatus,@PaidTime,@Status,@RecordTime,@Remark,@CreatedBy,@CreatedOn,@ModifiedBy,@WarehouseID,@ModifiedOn,@IsDeleted");
			strSql.Append(") ");
			strSql.Append(";SELECT @@IDENTITY");
			// Values are bound by array position below, so this order must match each index used
			// there. Adding a column means adding it to the column list, the placeholder list,
			// this array and the assignments, all in the same position.
			SqlParameter[] parameters = {
					new SqlParameter("@FosterID", SqlDbType.Int),
					new SqlParameter("@FosterNo", SqlDbType.VarChar),
					new SqlParameter("@ItemCode", SqlDbType.VarChar),
					new SqlParameter("@ItemName", SqlDbType.VarChar),
					new SqlParameter("@TotalCost", SqlDbType.Decimal),
					new SqlParameter("@ItemNum", SqlDbType.Int),
					new SqlParameter("@SellPrice", SqlDbType.Decimal),
					new SqlParameter("@ItemStyle", SqlDbType.VarChar),
					new SqlParameter("@RecipeUnit", SqlDbType.VarChar),
					new SqlParameter("@ItemStandard", SqlDbType.VarChar),
					new SqlParameter("@UseWay", SqlDbType.VarChar),
					new SqlParameter("@ItemCountStatus", SqlDbType.VarChar),
					new SqlParameter("@PaidStatus", SqlDbType.VarChar),
					new SqlParameter("@PaidTime", SqlDbType.DateTime),
					new SqlParameter("@Status", SqlDbType.VarChar),
					new SqlParameter("@RecordTime", SqlDbType.DateTime),
					new SqlParameter("@Remark", SqlDbType.Text),
					new SqlParameter("@CreatedBy", SqlDbType.VarChar),
					new SqlParameter("@CreatedOn", SqlDbType.DateTime),
					new SqlParameter("@ModifiedBy", SqlDbType.VarChar),
					new SqlParameter("@WarehouseID", SqlDbType.Int),
					new SqlParameter("@ModifiedOn", SqlDbType.DateTime),
					new SqlParameter("@IsDeleted", SqlDbType.Int)};
			// Every value passes through the inherited IsNull before binding. ID is not bound
			// here, because the database generates it.
			parameters[0].Value = IsNull(model.FosterID);
			parameters[1].Value = IsNull(model.FosterNo);
			parameters[2].Value = IsNull(model.ItemCode);
			parameters[3].Value = IsNull(model.ItemName);
			parameters[4].Value = IsNull(model.TotalCost);
			parameters[5].Value = IsNull(model.ItemNum);
			parameters[6].Value = IsNull(model.SellPrice);
			parameters[7].Value = IsNull(model.ItemStyle);
			parameters[8].Value = IsNull(model.RecipeUnit);
			parameters[9].Value = IsNull(model.ItemStandard);
			parameters[10].Value = IsNull(model.UseWay);
			parameters[11].Value = IsNull(model.ItemCountStatus);
			parameters[12].Value = IsNull(model.PaidStatus);
			parameters[13].Value = IsNull(model.PaidTime);
			parameters[14].Value = IsNull(model.Status);
			parameters[15].Value = IsNull(model.RecordTime);
			parameters[16].Value = IsNull(model.Remark);
			parameters[17].Value = IsNull(model.CreatedBy);
			parameters[18].Value = IsNull(model.CreatedOn);
			parameters[19].Value = IsNull(model.ModifiedBy);
			parameters[20].Value = IsNull(model.WarehouseID);
			parameters[21].Value = IsNull(model.ModifiedOn);
			parameters[22].Value = IsNull(model.IsDeleted);

			// @@IDENTITY comes back as a numeric value that Convert.ToInt32 turns into the new ID.
			// A null result maps to 0, so callers can read 0 as no id returned.
			object obj = this.Executor.GetSingle(strSql.ToString(),parameters);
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
		public bool Update(QUADARIO.PHM.Model.Foster_RecordDetail model)
		{
			// Overwrites all 23 data columns of the row whose ID equals model.ID, CreatedBy and
			// CreatedOn included. The model should therefore carry every current value, for
			// example one loaded through GetModel, or untouched columns take whatever the model
			// happens to hold.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("UPDATE B_Foster_RecordDetail SET ");
			strSql.Append(" FosterID = @FosterID,");
			strSql.Append(" FosterNo = @FosterNo,");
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
			strSql.Append(" Status = @Status,");
			strSql.Append(" RecordTime = @RecordTime,");
			strSql.Append(" Remark = @Remark,");
			strSql.Append(" CreatedBy = @CreatedBy,");
			strSql.Append(" CreatedOn = @CreatedOn,");
			strSql.Append(" ModifiedBy = @ModifiedBy,");
			strSql.Append(" WarehouseID = @WarehouseID,");
			strSql.Append(" ModifiedOn = @ModifiedOn,");
			strSql.Append(" IsDeleted = @IsDeleted");
			strSql.Append(" WHERE 1=1 AND ID=@ID ");
			// @ID sits at index 0, so each data parameter is one position later than in Add. For
			// example, FosterID is parameters[1] here but parameters[0] there, and IsDeleted is
			// [23] here but [22] there.
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int),
					new SqlParameter("@FosterID", SqlDbType.Int),
					new SqlParameter("@FosterNo", SqlDbType.VarChar),
					new SqlParameter("@ItemCode", SqlDbType.VarChar),
					new SqlParameter("@ItemName", SqlDbType.VarChar),
					new SqlParameter("@TotalCost", SqlDbType.Decimal),
					new SqlParameter("@ItemNum", SqlDbType.Int),
					new SqlParameter("@SellPrice", SqlDbType.Decimal),
					new SqlParameter("@ItemStyle", SqlDbType.VarChar),
					new SqlParameter("@RecipeUnit", SqlDbType.VarChar),
					new SqlParameter("@ItemStandard", SqlDbType.VarChar),
					new SqlParameter("@UseWay", SqlDbType.VarChar),
					new SqlParameter("@ItemCountStatus", SqlDbType.VarChar),
					new SqlParameter("@PaidStatus", SqlDbType.VarChar),
					new SqlParameter("@PaidTime", SqlDbType.DateTime),
					new SqlParameter("@Status", SqlDbType.VarChar),
					new SqlParameter("@RecordTime", SqlDbType.DateTime),
					new SqlParameter("@Remark", SqlDbType.Text),
					new SqlParameter("@CreatedBy", SqlDbType.VarChar),
					new SqlParameter("@CreatedOn", SqlDbType.DateTime),
					new SqlParameter("@ModifiedBy", SqlDbType.VarChar),
					new SqlParameter("@WarehouseID", SqlDbType.Int),
					new SqlParameter("@ModifiedOn", SqlDbType.DateTime),
					new SqlParameter("@IsDeleted", SqlDbType.Int)};
			parameters[0].Value = IsNull(model.ID);
			parameters[1].Value = IsNull(model.FosterID);
			parameters[2].Value = IsNull(model.FosterNo);
			parameters[3].Value = IsNull(model.ItemCode);
			parameters[4].Value = IsNull(model.ItemName);
			parameters[5].Value = IsNull(model.TotalCost);
			parameters[6].Value = IsNull(model.ItemNum);
			parameters[7].Value = IsNull(model.SellPrice);
			parameters[8].Value = IsNull(model.ItemStyle);
			parameters[9].Value = IsNull(model.RecipeUnit);
			parameters[10].Value = IsNull(model.ItemStandard);
			parameters[11].Value = IsNull(model.UseWay);
			parameters[12].Value = IsNull(model.ItemCountStatus);
			parameters[13].Value = IsNull(model.PaidStatus);
			parameters[14].Value = IsNull(model.PaidTime);
			parameters[15].Value = IsNull(model.Status);
			parameters[16].Value = IsNull(model.RecordTime);
			parameters[17].Value = IsNull(model.Remark);
			parameters[18].Value = IsNull(model.CreatedBy);
			parameters[19].Value = IsNull(model.CreatedOn);
			parameters[20].Value = IsNull(model.ModifiedBy);
			parameters[21].Value = IsNull(model.WarehouseID);
			parameters[22].Value = IsNull(model.ModifiedOn);
			parameters[23].Value = IsNull(model.IsDeleted);

			// True when at least one row changed. An ID that matches nothing gives false rather
			// than an exception.
			int rows=this.Executor.ExecuteSql(strSql.ToString(),parameters);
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
			
			// Physically removes one row by its ID, unlike Delete(string) and UpdateIsDeleted,
			// which only flag rows.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("DELETE FROM B_Foster_RecordDetail ");
			strSql.Append(" WHERE ID=@ID");
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4)			};
			parameters[0].Value = ID;

			int rows=this.Executor.ExecuteSql(strSql.ToString(),parameters);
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
			// ToIdList rebuilds the list from parsed integers, so input such as "'3', 5,,7"
			// reaches the IN clause as "3,5,7".
			StringBuilder strSql=new StringBuilder();
			strSql.Append("DELETE FROM B_Foster_RecordDetail ");
			strSql.Append(" WHERE ID in ("+ToIdList(IDlist) + ")  ");
			// Runs without parameters and returns true when at least one listed row was removed.
			int rows=this.Executor.ExecuteSql(strSql.ToString());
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
		public QUADARIO.PHM.Model.Foster_RecordDetail GetModel(int ID)
		{
			
			// Names every column explicitly. Only the first row of the first table is mapped, and
			// null is returned when the ID matches nothing.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,FosterID,FosterNo,ItemCode,ItemName,TotalCost,ItemNum,SellPrice,ItemStyle,RecipeUnit,ItemStandard,UseWay,ItemCountStatus,PaidStatus,PaidTime,Status,RecordTime,Remark,CreatedBy,CreatedOn,ModifiedBy,WarehouseID,ModifiedOn,IsDeleted");
			strSql.Append("  from B_Foster_RecordDetail ");
			strSql.Append(" where ID=@ID");
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4)			};
			parameters[0].Value = ID;

			DataSet ds=this.Executor.Query(strSql.ToString(),parameters);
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
		public QUADARIO.PHM.Model.Foster_RecordDetail DataRowToModel(DataRow row)
		{
			// A null row yields a model with every property at its default value, not null.
			QUADARIO.PHM.Model.Foster_RecordDetail model=new QUADARIO.PHM.Model.Foster_RecordDetail();
			if (row != null)
			{
				// DBNull.Value.ToString() is an empty string, so this test skips database nulls as
				// well as empty text and leaves the property at its default. A column missing from
				// the row makes the indexer throw, so the row must carry all 24 columns, which
				// both GetModel and SELECT * supply.
				if(row["ID"]!=null && row["ID"].ToString()!="")
				{
					model.ID=int.Parse(row["ID"].ToString());
				}
				if(row["FosterID"]!=null && row["FosterID"].ToString()!="")
				{
					model.FosterID=int.Parse(row["FosterID"].ToString());
				}
				if(row["FosterNo"]!=null && row["FosterNo"].ToString()!="")
				{
					model.FosterNo=row["FosterNo"].ToString();
				}
				if(row["ItemCode"]!=null && row["ItemCode"].ToString()!="")
				{
					model.ItemCode=row["ItemCode"].ToString();
				}
				if(row["ItemName"]!=null && row["ItemName"].ToString()!="")
				{
					model.ItemName=row["ItemName"].ToString();
				}
				if(row["TotalCost"]!=null && row["TotalCost"].ToString()!="")
				{
					// Numeric and date columns are parsed back from their ToString text, so
					// formatting and parsing both use the current culture.
					model.TotalCost=decimal.Parse(row["TotalCost"].ToString());
				}
				if(row["ItemNum"]!=null && row["ItemNum"].ToString()!="")
				{
					model.ItemNum=int.Parse(row["ItemNum"].ToString());
				}
				if(row["SellPrice"]!=null && row["SellPrice"].ToString()!="")
				{
					model.SellPrice=decimal.Parse(row["SellPrice"].ToString());
				}
				if(row["ItemStyle"]!=null && row["ItemStyle"].ToString()!="")
				{
					model.ItemStyle=row["ItemStyle"].ToString();
				}
				if(row["RecipeUnit"]!=null && row["RecipeUnit"].ToString()!="")
				{
					model.RecipeUnit=row["RecipeUnit"].ToString();
				}
				if(row["ItemStandard"]!=null && row["ItemStandard"].ToString()!="")
				{
					model.ItemStandard=row["ItemStandard"].ToString();
				}
				if(row["UseWay"]!=null && row["UseWay"].ToString()!="")
				{
					model.UseWay=row["UseWay"].ToString();
				}
				if(row["ItemCountStatus"]!=null && row["ItemCountStatus"].ToString()!="")
				{
					model.ItemCountStatus=row["ItemCountStatus"].ToString();
				}
				if(row["PaidStatus"]!=null && row["PaidStatus"].ToString()!="")
				{
					model.PaidStatus=row["PaidStatus"].ToString();
				}
				if(row["PaidTime"]!=null && row["PaidTime"].ToString()!="")
				{
					model.PaidTime=DateTime.Parse(row["PaidTime"].ToString());
				}
				if(row["Status"]!=null && row["Status"].ToString()!="")
				{
					model.Status=row["Status"].ToString();
				}
				if(row["RecordTime"]!=null && row["RecordTime"].ToString()!="")
				{
					model.RecordTime=DateTime.Parse(row["RecordTime"].ToString());
				}
				if(row["Remark"]!=null && row["Remark"].ToString()!="")
				{
					model.Remark=row["Remark"].ToString();
				}
				if(row["CreatedBy"]!=null && row["CreatedBy"].ToString()!="")
				{
					model.CreatedBy=row["CreatedBy"].ToString();
				}
				if(row["CreatedOn"]!=null && row["CreatedOn"].ToString()!="")
				{
					model.CreatedOn=DateTime.Parse(row["CreatedOn"].ToString());
				}
				if(row["ModifiedBy"]!=null && row["ModifiedBy"].ToString()!="")
				{
					model.ModifiedBy=row["ModifiedBy"].ToString();
				}
				if(row["WarehouseID"]!=null && row["WarehouseID"].ToString()!="")
				{
					model.WarehouseID=int.Parse(row["WarehouseID"].ToString());
				}
				if(row["ModifiedOn"]!=null && row["ModifiedOn"].ToString()!="")
				{
					model.ModifiedOn=DateTime.Parse(row["ModifiedOn"].ToString());
				}
				if(row["IsDeleted"]!=null && row["IsDeleted"].ToString()!="")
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
			// strWhere is appended as raw SQL after WHERE. It must not be null, because Trim is
			// called on it, and a blank value returns every row, including those with IsDeleted =
			// 1.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT * FROM B_Foster_RecordDetail ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" WHERE "+strWhere);
			}
			return this.Executor.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			// A Top of 0 or less leaves out the TOP clause. filedOrder is appended after ORDER BY
			// in every case, so it must name at least one column, such as "ID desc".
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT ");
			if(Top>0)
			{
				strSql.Append(" TOP "+Top.ToString());
			}
			strSql.Append(" * ");
			strSql.Append(" FROM B_Foster_RecordDetail ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" WHERE "+strWhere);
			}
			strSql.Append(" ORDER BY " + filedOrder);
			return this.Executor.Query(strSql.ToString());
		}

        /// <summary>
        /// 获取分页数据
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {

            // ROW_NUMBER numbers the filtered rows from 1, and the outer BETWEEN keeps both ends.
            // With 10 rows per page, page 2 is startIndex 11 and endIndex 20, giving at most 10
            // rows plus an extra Row column.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // Only the first ordering column gets the T. prefix, so "RecordTime desc, ID"
                // becomes "T.RecordTime desc, ID". A blank orderby falls back to the highest ID
                // first, and a null one throws at Trim.
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.ID desc");
            }
            strSql.Append(")AS Row, T.*  from B_Foster_RecordDetail T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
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
			// Filters exactly as GetList does, so a pager can pair it with GetListByPage for the
			// total row count. A null scalar maps to 0.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT COUNT(1) FROM B_Foster_RecordDetail ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" WHERE "+strWhere);
			}
			object obj = this.Executor.GetSingle(strSql.ToString());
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
        /// 批量更新状态（假删除）
        /// </summary>
        public bool UpdateIsDeleted(string IDlist)
        {
            // Flags the listed rows with IsDeleted = 1 and sets ModifiedOn to the database
            // server's current time. The ids are rebuilt by ToIdList first.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update B_Foster_RecordDetail set IsDeleted = 1" + ",ModifiedOn=GetDate()"
                + " where ID in (" + ToIdList(IDlist) + ")  ");
           // Executes through the static DbHelperSQL.ExecuteSql instead of this.Executor. True
           // when at least one row was flagged.
           int rows= QUADARIO.PHM.DBUtility.DbHelperSQL.ExecuteSql(strSql.ToString());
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
        /// 删除住院记录详细表
        /// </summary>
        public int Delete(string fosterNo)
        {
            // Soft-deletes every detail row sharing the given FosterNo and returns how many rows
            // were flagged, which may be 0. A null fosterNo is bound as an empty string.
            string ssql = "update B_Foster_RecordDetail set IsDeleted=1," +
                                    "ModifiedOn=GetDate() where FosterNo = @FosterNo;";
            SqlParameter[] parameters = {
                    new SqlParameter("@FosterNo", SqlDbType.VarChar)};
            parameters[0].Value = fosterNo ?? "";

            return this.Executor.ExecuteSql(ssql, parameters);
        }

        /// <summary>
        /// 根据住院申请单号查询住院记录详细表
        /// </summary>
        /// <param name="fosterNo">住院申请单号</param>
        public DataSet GetRecordDetailByFosterNo(string fosterNo)
        {
            return null;
        }

        /// <summary>
        /// 将逗号分隔的ID列表转换为整数列表
        /// </summary>
        private static string ToIdList(string IDlist)
        {
            // Splits on commas and trims spaces, then single quotes, then spaces again, so " ' 12
            // ' " becomes "12". Empty pieces are skipped, so "1,,2," becomes "1,2".
            StringBuilder ids = new StringBuilder();
            foreach (string part in (IDlist ?? "").Split(','))
            {
                string item = part.Trim().Trim('\'').Trim();
                if (item.Length == 0)
                {
                    continue;
                }
                if (ids.Length > 0)
                {
                    ids.Append(",");
                }
                // NumberStyles.Integer accepts surrounding whitespace and a leading sign, so "+5"
                // is written back as "5". A non-integer piece throws FormatException, and one
                // beyond Int32 range throws OverflowException, before any SQL runs.
                ids.Append(int.Parse(item, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture));
            }
            // Input with no numbers at all, such as null or ",,", gives an empty string.
            return ids.ToString();
        }
		#endregion  BasicMethod
	}
}
