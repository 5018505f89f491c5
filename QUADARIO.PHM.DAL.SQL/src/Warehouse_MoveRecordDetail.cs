/*
 * Reads and writes rows of B_Warehouse_MoveRecordDetail as
 * QUADARIO.PHM.Model.Warehouse_MoveRecordDetail objects. Each method builds its SQL in a
 * StringBuilder and runs it through Executor. Add, Update, Delete, GetModel and DeleteDetails bind
 * their values as SqlParameter objects. The list, paging, count and ID-list methods paste caller
 * strings straight into the statement text. GetModel passes its first result row to
 * DataRowToModel, which callers can also apply to rows from GetList or GetListByPage. Rows are
 * removed in two ways: Delete and DeleteList remove them outright, while UpdateIsDeleted and
 * DeleteDetails only set IsDeleted to 1 and stamp ModifiedOn.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using QUADARIO.PHM.Client.IDAL;
using QUADARIO.PHM.DBUtility;

using QUADARIO.PHM.Model;
namespace QUADARIO.PHM.DAL.SQL
{
	/// <summary>
	/// 数据访问类:Warehouse_MoveRecordDetail
	/// </summary>
	public class Warehouse_MoveRecordDetail : DALBase,IWarehouse_MoveRecordDetail
	{
		/// <summary>
		/// Holds no state, so every instance behaves the same.
		/// </summary>
		public Warehouse_MoveRecordDetail()
		{}
    /// <summary>
    /// Returns a new instance rather than copying this one; since the class keeps no fields, the
    /// two are interchangeable.
    /// </summary>
    public IDALBase Copy()
    {
        return new Warehouse_MoveRecordDetail();
    }

		#region BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(QUADARIO.PHM.Model.Warehouse_MoveRecordDetail model)
		{
			// Inserts every model column except ID, leaving ID for the database to assign, and
			// returns the new ID. It returns 0 when GetSingle yields null.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("INSERT INTO B_Warehouse_MoveRecordDetail(");
			strSql.Append("MoveWarehouseCode,ItemCode,BarCode,ItemName,PackageUnit,ItemStandard,ItemBulk,InputPrice,DrugForm,ItemStyle,SellPrice,InputCount,InputCost,ProduceDate,InputDate,OutDateTime,SafeDay,WareUpLimit,WareDownLimit,Remark,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted)");
			strSql.Append(" VALUES (");
			strSql.Append("@MoveWarehouseCode,@ItemCode,@BarCode,@ItemName,@PackageUnit,@ItemStandard,@ItemBulk,@InputPrice,@DrugForm,@ItemStyle,@SellPrice,@InputCount,@InputCost,@ProduceDate,@InputDate,@OutDateTime,@SafeDay,@WareUpLimit,@WareDownLimit,@Remark,@CreatedBy,@CreatedOn,@ModifiedBy,@ModifiedOn,@IsDeleted)");
			strSql.Append(" ");
			// The trailing SELECT @@IDENTITY runs in the same batch as the insert, so GetSingle
			// receives the identity value generated in this session. SQL Server returns it as a
			// numeric value, which Convert.ToInt32 narrows below.
			strSql.Append(";SELECT @@IDENTITY");
			// The index assignments below must stay aligned with this array, for example index 6
			// is @ItemBulk. SqlClient binds by parameter name, so the array order need not follow
			// the column list in the SQL.
			SqlParameter[] parameters = {
					new SqlParameter("@MoveWarehouseCode", SqlDbType.VarChar),
					new SqlParameter("@ItemCode", SqlDbType.VarChar),
					new SqlParameter("@BarCode", SqlDbType.VarChar),
					new SqlParameter("@ItemName", SqlDbType.VarChar),
					new SqlParameter("@PackageUnit", SqlDbType.VarChar),
					new SqlParameter("@ItemStandard", SqlDbType.VarChar),
					new SqlParameter("@ItemBulk", SqlDbType.Int),
					new SqlParameter("@InputPrice", SqlDbType.Decimal),
					new SqlParameter("@DrugForm", SqlDbType.VarChar),
					new SqlParameter("@ItemStyle", SqlDbType.VarChar),
					new SqlParameter("@SellPrice", SqlDbType.Decimal),
					new SqlParameter("@InputCount", SqlDbType.Int),
					new SqlParameter("@InputCost", SqlDbType.Decimal),
					new SqlParameter("@ProduceDate", SqlDbType.DateTime),
					new SqlParameter("@InputDate", SqlDbType.DateTime),
					new SqlParameter("@OutDateTime", SqlDbType.DateTime),
					new SqlParameter("@SafeDay", SqlDbType.Int),
					new SqlParameter("@WareUpLimit", SqlDbType.Int),
					new SqlParameter("@WareDownLimit", SqlDbType.Int),
					new SqlParameter("@Remark", SqlDbType.VarChar),
					new SqlParameter("@CreatedBy", SqlDbType.VarChar),
					new SqlParameter("@CreatedOn", SqlDbType.DateTime),
					new SqlParameter("@ModifiedBy", SqlDbType.VarChar),
					new SqlParameter("@ModifiedOn", SqlDbType.DateTime),
					new SqlParameter("@IsDeleted", SqlDbType.Int)};
			// Every value goes through IsNull before binding, and that includes the audit columns
			// CreatedBy through IsDeleted. Nothing here fills CreatedOn or ModifiedOn itself, so
			// they hold whatever the model carries.
			parameters[0].Value = IsNull(model.MoveWarehouseCode);
			parameters[1].Value = IsNull(model.ItemCode);
			parameters[2].Value = IsNull(model.BarCode);
			parameters[3].Value = IsNull(model.ItemName);
			parameters[4].Value = IsNull(model.PackageUnit);
			parameters[5].Value = IsNull(model.ItemStandard);
			parameters[6].Value = IsNull(model.ItemBulk);
			parameters[7].Value = IsNull(model.InputPrice);
			parameters[8].Value = IsNull(model.DrugForm);
			parameters[9].Value = IsNull(model.ItemStyle);
			parameters[10].Value = IsNull(model.SellPrice);
			parameters[11].Value = IsNull(model.InputCount);
			parameters[12].Value = IsNull(model.InputCost);
			parameters[13].Value = IsNull(model.ProduceDate);
			parameters[14].Value = IsNull(model.InputDate);
			parameters[15].Value = IsNull(model.OutDateTime);
			parameters[16].Value = IsNull(model.SafeDay);
			parameters[17].Value = IsNull(model.WareUpLimit);
			parameters[18].Value = IsNull(model.WareDownLimit);
			parameters[19].Value = IsNull(model.Remark);
			parameters[20].Value = IsNull(model.CreatedBy);
			parameters[21].Value = IsNull(model.CreatedOn);
			parameters[22].Value = IsNull(model.ModifiedBy);
			parameters[23].Value = IsNull(model.ModifiedOn);
			parameters[24].Value = IsNull(model.IsDeleted);

			object obj = Executor.GetSingle(strSql.ToString(),parameters);
			// A null scalar maps to 0, so callers can treat 0 as "no ID returned".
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
		public bool Update(QUADARIO.PHM.Model.Warehouse_MoveRecordDetail model)
		{
			// Overwrites all 25 data columns of the row whose ID equals model.ID, including
			// CreatedBy and CreatedOn. A model that was built fresh or only partly filled
			// therefore replaces the stored values with whatever it holds.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("UPDATE B_Warehouse_MoveRecordDetail SET ");
			strSql.Append(" MoveWarehouseCode = @MoveWarehouseCode,");
			strSql.Append(" ItemCode = @ItemCode,");
			strSql.Append(" BarCode = @BarCode,");
			strSql.Append(" ItemName = @ItemName,");
			strSql.Append(" PackageUnit = @PackageUnit,");
			strSql.Append(" ItemStandard = @ItemStandard,");
			strSql.Append(" ItemBulk = @ItemBulk,");
			strSql.Append(" InputPrice = @InputPrice,");
			strSql.Append(" DrugForm = @DrugForm,");
			strSql.Append(" ItemStyle = @ItemStyle,");
			strSql.Append(" SellPrice = @SellPrice,");
			strSql.Append(" InputCount = @InputCount,");
			strSql.Append(" InputCost = @InputCost,");
			strSql.Append(" ProduceDate = @ProduceDate,");
			strSql.Append(" InputDate = @InputDate,");
			strSql.Append(" OutDateTime = @OutDateTime,");
			strSql.Append(" SafeDay = @SafeDay,");
			strSql.Append(" WareUpLimit = @WareUpLimit,");
			strSql.Append(" WareDownLimit = @WareDownLimit,");
			strSql.Append(" Remark = @Remark,");
			strSql.Append(" CreatedBy = @CreatedBy,");
			strSql.Append(" CreatedOn = @CreatedOn,");
			strSql.Append(" ModifiedBy = @ModifiedBy,");
			strSql.Append(" ModifiedOn = @ModifiedOn,");
			strSql.Append(" IsDeleted = @IsDeleted");
			// 1=1 is always true, so ID is the only real filter. An ID that matches no row changes
			// nothing, and the method returns false.
			strSql.Append(" WHERE 1=1 AND ID=@ID ");
			// Unlike Add, @ID sits at index 0 and shifts every other field by one: @ItemBulk is
			// index 7 here but 6 in Add. Changes to either list must keep the assignments below in
			// step with this one.
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int),
					new SqlParameter("@MoveWarehouseCode", SqlDbType.VarChar),
					new SqlParameter("@ItemCode", SqlDbType.VarChar),
					new SqlParameter("@BarCode", SqlDbType.VarChar),
					new SqlParameter("@ItemName", SqlDbType.VarChar),
					new SqlParameter("@PackageUnit", SqlDbType.VarChar),
					new SqlParameter("@ItemStandard", SqlDbType.VarChar),
					new SqlParameter("@ItemBulk", SqlDbType.Int),
					new SqlParameter("@InputPrice", SqlDbType.Decimal),
					new SqlParameter("@DrugForm", SqlDbType.VarChar),
					new SqlParameter("@ItemStyle", SqlDbType.VarChar),
					new SqlParameter("@SellPrice", SqlDbType.Decimal),
					new SqlParameter("@InputCount", SqlDbType.Int),
					new SqlParameter("@InputCost", SqlDbType.Decimal),
					new SqlParameter("@ProduceDate", SqlDbType.DateTime),
					new SqlParameter("@InputDate", SqlDbType.DateTime),
					new SqlParameter("@OutDateTime", SqlDbType.DateTime),
					new SqlParameter("@SafeDay", SqlDbType.Int),
					new SqlParameter("@WareUpLimit", SqlDbType.Int),
					new SqlParameter("@WareDownLimit", SqlDbType.Int),
					new SqlParameter("@Remark", SqlDbType.VarChar),
					new SqlParameter("@CreatedBy", SqlDbType.VarChar),
					new SqlParameter("@CreatedOn", SqlDbType.DateTime),
					new SqlParameter("@ModifiedBy", SqlDbType.VarChar),
					new SqlParameter("@ModifiedOn", SqlDbType.DateTime),
					new SqlParameter("@IsDeleted", SqlDbType.Int)};
			parameters[0].Value = IsNull(model.ID);
			parameters[1].Value = IsNull(model.MoveWarehouseCode);
			parameters[2].Value = IsNull(model.ItemCode);
			parameters[3].Value = IsNull(model.BarCode);
			parameters[4].Value = IsNull(model.ItemName);
			parameters[5].Value = IsNull(model.PackageUnit);
			parameters[6].Value = IsNull(model.ItemStandard);
			parameters[7].Value = IsNull(model.ItemBulk);
			parameters[8].Value = IsNull(model.InputPrice);
			parameters[9].Value = IsNull(model.DrugForm);
			parameters[10].Value = IsNull(model.ItemStyle);
			parameters[11].Value = IsNull(model.SellPrice);
			parameters[12].Value = IsNull(model.InputCount);
			parameters[13].Value = IsNull(model.InputCost);
			parameters[14].Value = IsNull(model.ProduceDate);
			parameters[15].Value = IsNull(model.InputDate);
			parameters[16].Value = IsNull(model.OutDateTime);
			parameters[17].Value = IsNull(model.SafeDay);
			parameters[18].Value = IsNull(model.WareUpLimit);
			parameters[19].Value = IsNull(model.WareDownLimit);
			parameters[20].Value = IsNull(model.Remark);
			parameters[21].Value = IsNull(model.CreatedBy);
			parameters[22].Value = IsNull(model.CreatedOn);
			parameters[23].Value = IsNull(model.ModifiedBy);
			parameters[24].Value = IsNull(model.ModifiedOn);
			parameters[25].Value = IsNull(model.IsDeleted);

			int rows=Executor.ExecuteSql(strSql.ToString(),parameters);
			// True when ExecuteSql reports at least one affected row.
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
			
			// Physically removes the row with this ID, whereas UpdateIsDeleted and DeleteDetails
			// only flag rows. Returns false when no row matched.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("DELETE FROM B_Warehouse_MoveRecordDetail ");
			strSql.Append(" WHERE ID=@ID");
			// @ID is declared as a 4-byte Int, the width of a C# int.
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4)			};
			parameters[0].Value = ID;

			int rows=Executor.ExecuteSql(strSql.ToString(),parameters);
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
			// IDlist is placed verbatim inside IN ( ), so it must already be a comma-separated SQL
			// list such as 3,7,12. An empty string produces IN ( ), which SQL Server rejects as a
			// syntax error. No parameters are used, so the statement text is exactly what the
			// caller passed.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("DELETE FROM B_Warehouse_MoveRecordDetail ");
			strSql.Append(" WHERE ID in ("+IDlist + ")  ");
			int rows=Executor.ExecuteSql(strSql.ToString());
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
		public QUADARIO.PHM.Model.Warehouse_MoveRecordDetail GetModel(int ID)
		{
			
			// Selects the listed columns for one ID and converts only the first row. When no row
			// matches it returns null rather than an empty model.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,MoveWarehouseCode,ItemCode,BarCode,ItemName,PackageUnit,ItemStandard,ItemBulk,InputPrice,DrugForm,ItemStyle,SellPrice,InputCount,InputCost,ProduceDate,InputDate,OutDateTime,SafeDay,WareUpLimit,WareDownLimit,Remark,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
			strSql.Append("  from B_Warehouse_MoveRecordDetail ");
			strSql.Append(" where ID=@ID");
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4)			};
			parameters[0].Value = ID;

			DataSet ds=Executor.Query(strSql.ToString(),parameters);
			// Reads Tables[0] without a check, so Query must return a DataSet containing at least
			// one table.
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
		public QUADARIO.PHM.Model.Warehouse_MoveRecordDetail DataRowToModel(DataRow row)
		{
			// Always returns a model object; for a null row every property keeps its default. A
			// column is copied only when it is not null, not DBNull and not an empty string, so
			// such cells also leave the default in place. Every named column must exist in the
			// row's table, because the DataRow indexer throws for an unknown column name.
			QUADARIO.PHM.Model.Warehouse_MoveRecordDetail model=new QUADARIO.PHM.Model.Warehouse_MoveRecordDetail();
			if (row != null)
			{
				if(row["ID"]!=null && row["ID"]!=DBNull.Value && row["ID"].ToString()!="")
				{
					// Numbers and dates are read by turning the cell into text and parsing it
					// back. ToString and Parse both use the current culture, so a decimal cell
					// 12.50 becomes the text "12.50" and then the decimal 12.50 again.
					model.ID=int.Parse(row["ID"].ToString());
				}
				if(row["MoveWarehouseCode"]!=null && row["MoveWarehouseCode"]!=DBNull.Value && row["MoveWarehouseCode"].ToString()!="")
				{
					model.MoveWarehouseCode=row["MoveWarehouseCode"].ToString();
				}
				if(row["ItemCode"]!=null && row["ItemCode"]!=DBNull.Value && row["ItemCode"].ToString()!="")
				{
					model.ItemCode=row["ItemCode"].ToString();
				}
				if(row["BarCode"]!=null && row["BarCode"]!=DBNull.Value && row["BarCode"].ToString()!="")
				{
					model.BarCode=row["BarCode"].ToString();
				}
				if(row["ItemName"]!=null && row["ItemName"]!=DBNull.Value && row["ItemName"].ToString()!="")
				{
					model.ItemName=row["ItemName"].ToString();
				}
				if(row["PackageUnit"]!=null && row["PackageUnit"]!=DBNull.Value && row["PackageUnit"].ToString()!="")
				{
					model.PackageUnit=row["PackageUnit"].ToString();
				}
				if(row["ItemStandard"]!=null && row["ItemStandard"]!=DBNull.Value && row["ItemStandard"].ToString()!="")
				{
					model.ItemStandard=row["ItemStandard"].ToString();
				}
				if(row["ItemBulk"]!=null && row["ItemBulk"]!=DBNull.Value && row["ItemBulk"].ToString()!="")
				{
					model.ItemBulk=int.Parse(row["ItemBulk"].ToString());
				}
				if(row["InputPrice"]!=null && row["InputPrice"]!=DBNull.Value && row["InputPrice"].ToString()!="")
				{
					model.InputPrice=decimal.Parse(row["InputPrice"].ToString());
				}
				if(row["DrugForm"]!=null && row["DrugForm"]!=DBNull.Value && row["DrugForm"].ToString()!="")
				{
					model.DrugForm=row["DrugForm"].ToString();
				}
				if(row["ItemStyle"]!=null && row["ItemStyle"]!=DBNull.Value && row["ItemStyle"].ToString()!="")
				{
					model.ItemStyle=row["ItemStyle"].ToString();
				}
				if(row["SellPrice"]!=null && row["SellPrice"]!=DBNull.Value && row["SellPrice"].ToString()!="")
				{
					model.SellPrice=decimal.Parse(row["SellPrice"].ToString());
				}
				if(row["InputCount"]!=null && row["InputCount"]!=DBNull.Value && row["InputCount"].ToString()!="")
				{
					model.InputCount=int.Parse(row["InputCount"].ToString());
				}
				if(row["InputCost"]!=null && row["InputCost"]!=DBNull.Value && row["InputCost"].ToString()!="")
				{
					model.InputCost=decimal.Parse(row["InputCost"].ToString());
				}
				if(row["ProduceDate"]!=null && row["ProduceDate"]!=DBNull.Value && row["ProduceDate"].ToString()!="")
				{
					model.ProduceDate=DateTime.Parse(row["ProduceDate"].ToString());
				}
				if(row["InputDate"]!=null && row["InputDate"]!=DBNull.Value && row["InputDate"].ToString()!="")
				{
					model.InputDate=DateTime.Parse(row["InputDate"].ToString());
				}
				if(row["OutDateTime"]!=null && row["OutDateTime"]!=DBNull.Value && row["OutDateTime"].ToString()!="")
				{
					model.OutDateTime=DateTime.Parse(row["OutDateTime"].ToString());
				}
				if(row["SafeDay"]!=null && row["SafeDay"]!=DBNull.Value && row["SafeDay"].ToString()!="")
				{
					model.SafeDay=int.Parse(row["SafeDay"].ToString());
				}
				if(row["WareUpLimit"]!=null && row["WareUpLimit"]!=DBNull.Value && row["WareUpLimit"].ToString()!="")
				{
					model.WareUpLimit=int.Parse(row["WareUpLimit"].ToString());
				}
				if(row["WareDownLimit"]!=null && row["WareDownLimit"]!=DBNull.Value && row["WareDownLimit"].ToString()!="")
				{
					model.WareDownLimit=int.Parse(row["WareDownLimit"].ToString());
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
			// strWhere follows WHERE as raw SQL text; for example "IsDeleted=0" produces SELECT *
			// FROM B_Warehouse_MoveRecordDetail WHERE IsDeleted=0. A blank or whitespace-only
			// value returns every row, including flagged ones, and null throws at Trim.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT * FROM B_Warehouse_MoveRecordDetail ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" WHERE "+strWhere);
			}
			return Executor.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			// A Top of 0 or less omits the TOP clause and returns every matching row, while Top 5
			// yields SELECT TOP 5 *. ORDER BY is always appended, so filedOrder must hold an
			// ordering such as "ID desc"; an empty value leaves ORDER BY with nothing after it.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT ");
			if(Top>0)
			{
				strSql.Append(" TOP "+Top.ToString());
			}
			strSql.Append(" * ");
			strSql.Append(" FROM B_Warehouse_MoveRecordDetail ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" WHERE "+strWhere);
			}
			strSql.Append(" ORDER BY " + filedOrder);
			return Executor.Query(strSql.ToString());
		}
		/// <summary>
		/// 获得查询分页数据
		/// </summary>
		public DataSet GetListByPage(string strWhere,string orderby, int startIndex, int endIndex)
		{
			// Numbers the filtered rows with ROW_NUMBER inside the derived table TT, then keeps
			// the rows whose number lies between startIndex and endIndex inclusive. Numbering
			// starts at 1, so page 2 with 10 rows per page is startIndex 11, endIndex 20. The
			// extra Row column appears in the result next to the table's columns. A null orderby
			// or strWhere throws at Trim.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT * FROM ( ");
			strSql.Append(" SELECT ROW_NUMBER() OVER (");
			if (!string.IsNullOrEmpty(orderby.Trim()))
			{
				// Only the first column receives the T. prefix: "CreatedOn desc" becomes order by
				// T.CreatedOn desc, while any further column in the string is used exactly as
				// written.
				strSql.Append("order by T." + orderby );
			}
			else
			{
				// With no ordering given, the highest IDs are numbered first.
				strSql.Append("order by T.ID desc");
			}
			strSql.Append(")AS Row, T.*  from B_Warehouse_MoveRecordDetail T ");
			// The filter sits inside the subquery, so rows are numbered after filtering and the
			// page bounds count only matching rows.
			if (!string.IsNullOrEmpty(strWhere.Trim()))
			{
				strSql.Append(" WHERE " + strWhere);
			}
			strSql.Append(" ) TT");
			// The bounds are formatted as plain integers. If startIndex is greater than endIndex,
			// BETWEEN matches nothing and the result table is empty.
			strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
			return Executor.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			// Counts rows matching the same raw strWhere text that GetList and GetListByPage
			// accept, so a caller can work out the number of pages. A null scalar maps to 0.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT COUNT(1) FROM B_Warehouse_MoveRecordDetail ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" WHERE "+strWhere);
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
        /// 根据ID序列批量标记删除数据
        /// </summary>
        /// <param name="deletecodes">删除的ID序列</param>
        /// <returns>true:成功false:不成功</returns>
        public bool UpdateIsDeleted(string deletecodes)
        {
            // Flags rows as deleted by ID instead of removing them, and stamps ModifiedOn with the
            // server's GETDATE(); ModifiedBy is left unchanged. deletecodes is formatted into IN (
            // ) as written, so it must be a comma-separated ID list such as 4,9.
            StringBuilder strSql = new StringBuilder();

            strSql.AppendFormat("update B_Warehouse_MoveRecordDetail set IsDeleted=1,ModifiedOn=GETDATE() where ID in({0});", deletecodes);
            int rows = Executor.ExecuteSql(strSql.ToString());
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
        /// 根据移库单号标记删除其明细数据
        /// </summary>
        /// <param name="moveWarehouseCode">移库单号</param>
        public void DeleteDetails(string moveWarehouseCode)
        {
            // Flags every detail row whose MoveWarehouseCode equals the given code, without
            // reporting how many rows changed. ModifiedOn takes the server time from GETDATE().
            StringBuilder strSql = new StringBuilder();

            strSql.Append("update B_Warehouse_MoveRecordDetail set IsDeleted=1,ModifiedOn=GETDATE() where MoveWarehouseCode = @MoveWarehouseCode;");
            SqlParameter[] parameters = {
                    new SqlParameter("@MoveWarehouseCode", SqlDbType.VarChar)};
            // A null code is bound as an empty string, so it matches only rows whose
            // MoveWarehouseCode is empty.
            parameters[0].Value = moveWarehouseCode ?? "";
            // The affected-row count from ExecuteSql is discarded, so a code that matches no row
            // raises nothing here.
            Executor.ExecuteSql(strSql.ToString(), parameters);
        }

		#endregion  BasicMethod
	}
}
