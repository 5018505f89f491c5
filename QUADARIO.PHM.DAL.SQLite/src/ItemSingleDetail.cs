/*
 * Maps rows of the SQLite table B_ItemSingleDetail to and from Model.ItemSingleDetail objects, and
 * runs insert, update, delete, single-row fetch, filtered list, paging and count queries against
 * that table. The write methods build SQL text with a StringBuilder, fill a SQLiteParameter array
 * by position from the model (each value passed through DALBase.IsNull), and hand both to
 * Executor. The read methods return DataSets, and GetModel turns the first returned row into a
 * model through DataRowToModel. Filter and order strings from callers are passed through
 * FormatExpression or used as given, then spliced into the SQL text, so the caller writes those
 * clauses in SQLite syntax.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SQLite;
using QUADARIO.PHM.DBUtility;
using QUADARIO.PHM.Client.IDAL;
using QUADARIO.PHM.Model;
using QUADARIO.PHM.Common;

namespace QUADARIO.PHM.DAL.SQLite
{
	/// <summary>
	/// 数据访问类:ItemSingleDetail
	/// </summary>
    public class ItemSingleDetail : DALBase, IItemSingleDetail
	{
		public ItemSingleDetail()
		{}
        /// <summary>
        /// Returns a new, independent instance; the class declares no fields, so the copy carries
        /// no state over from this one.
        /// </summary>
        public IDALBase Copy()
        {
            return new ItemSingleDetail();
            
        }

		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(QUADARIO.PHM.Model.ItemSingleDetail model)
		{
			// Builds one command text that runs the INSERT and then selects LAST_INSERT_ROWID(),
			// so a single GetSingle call both writes the row and returns its rowid. ID is not in
			// the column list, so its value comes from the table itself and is never read from the
			// model.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("INSERT INTO B_ItemSingleDetail(");
			strSql.Append("ItemCode,BatchCode,BarCode,ItemName,PackageUnit,ItemStandard,DrugForm,ItemStyle,IsVIPDiscount,VIPSellPrice,InputPrice,SellPrice,InfactProfit,ProduceDate,InputDate,KeepDays,OutDateTime,ItemSellCount,ItemBulk,IsStandardize,DealerCode,DealerName,SellMan,WarehouseCode,WarehouseID,Status,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
			strSql.Append(") VALUES (");
            strSql.Append("@ItemCode,@BatchCode,@BarCode,@ItemName,@PackageUnit,@ItemStandard,@DrugForm,@ItemStyle,@IsVIPDiscount,@VIPSellPrice,@InputPrice,@SellPrice,@InfactProfit,@ProduceDate,@InputDate,@KeepDays,@OutDateTime,@ItemSellCount,@ItemBulk,@IsStandardize,@DealerCode,@DealerName,@SellMan,@WarehouseCode,@WarehouseID,@Status,@CreatedBy,@CreatedOn,@ModifiedBy,@ModifiedOn,@IsDeleted");
			strSql.Append(") ");
			strSql.Append(";select LAST_INSERT_ROWID()");
            // The order of this array is what the index assignments below rely on; adding a column
            // means adding it to the column list, the VALUES list, this array and the index block,
            // all at matching positions.
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@ItemCode", DbType.String),
                    new SQLiteParameter("@BatchCode", DbType.String),
                    new SQLiteParameter("@BarCode", DbType.String),
                    new SQLiteParameter("@ItemName", DbType.String),
                    new SQLiteParameter("@PackageUnit", DbType.String),
                    new SQLiteParameter("@ItemStandard", DbType.String),
                    new SQLiteParameter("@DrugForm", DbType.String),
                    new SQLiteParameter("@ItemStyle", DbType.String),
                    new SQLiteParameter("@IsVIPDiscount", DbType.Int32),
                    new SQLiteParameter("@VIPSellPrice", DbType.Decimal),
                    new SQLiteParameter("@InputPrice", DbType.Decimal),
                    new SQLiteParameter("@SellPrice", DbType.Decimal),
                    new SQLiteParameter("@InfactProfit", DbType.Decimal),
                    new SQLiteParameter("@ProduceDate", DbType.DateTime),
                    new SQLiteParameter("@InputDate", DbType.DateTime),
                    new SQLiteParameter("@KeepDays", DbType.Int32),
                    new SQLiteParameter("@OutDateTime", DbType.DateTime),
                    new SQLiteParameter("@ItemSellCount", DbType.Int32),
                    new SQLiteParameter("@ItemBulk", DbType.Int32),
                    new SQLiteParameter("@IsStandardize", DbType.Int32),
                    new SQLiteParameter("@DealerCode", DbType.String),
                    new SQLiteParameter("@DealerName", DbType.String),
                    new SQLiteParameter("@SellMan", DbType.String),
                    new SQLiteParameter("@WarehouseCode", DbType.String),
                    new SQLiteParameter("@WarehouseID", DbType.Int32),
                    new SQLiteParameter("@Status", DbType.String),
                    new SQLiteParameter("@CreatedBy", DbType.String),
                    new SQLiteParameter("@CreatedOn", DbType.DateTime),
                    new SQLiteParameter("@ModifiedBy", DbType.String),
                    new SQLiteParameter("@ModifiedOn", DbType.DateTime),
                    new SQLiteParameter("@IsDeleted", DbType.Int32)};
            // Each index must match the parameter declared at that position above, e.g. index 8 is
            // @IsVIPDiscount and index 30 is @IsDeleted; every model value is wrapped by
            // DALBase.IsNull before binding.
            parameters[0].Value = DALBase.IsNull(model.ItemCode);
            parameters[1].Value = DALBase.IsNull(model.BatchCode);
            parameters[2].Value = DALBase.IsNull(model.BarCode);
            parameters[3].Value = DALBase.IsNull(model.ItemName);
            parameters[4].Value = DALBase.IsNull(model.PackageUnit);
            parameters[5].Value = DALBase.IsNull(model.ItemStandard);
            parameters[6].Value = DALBase.IsNull(model.DrugForm);
            parameters[7].Value = DALBase.IsNull(model.ItemStyle);
            parameters[8].Value = DALBase.IsNull(model.IsVIPDiscount);
            parameters[9].Value = DALBase.IsNull(model.VIPSellPrice);
            parameters[10].Value = DALBase.IsNull(model.InputPrice);
            parameters[11].Value = DALBase.IsNull(model.SellPrice);
            parameters[12].Value = DALBase.IsNull(model.InfactProfit);
            parameters[13].Value = DALBase.IsNull(model.ProduceDate);
            parameters[14].Value = DALBase.IsNull(model.InputDate);
            parameters[15].Value = DALBase.IsNull(model.KeepDays);
            parameters[16].Value = DALBase.IsNull(model.OutDateTime);
            parameters[17].Value = DALBase.IsNull(model.ItemSellCount);
            parameters[18].Value = DALBase.IsNull(model.ItemBulk);
            parameters[19].Value = DALBase.IsNull(model.IsStandardize);
            parameters[20].Value = DALBase.IsNull(model.DealerCode);
            parameters[21].Value = DALBase.IsNull(model.DealerName);
            parameters[22].Value = DALBase.IsNull(model.SellMan);
            parameters[23].Value = DALBase.IsNull(model.WarehouseCode);
            parameters[24].Value = DALBase.IsNull(model.WarehouseID);
            parameters[25].Value = DALBase.IsNull(model.Status);
            parameters[26].Value = DALBase.IsNull(model.CreatedBy);
            parameters[27].Value = DALBase.IsNull(model.CreatedOn);
            parameters[28].Value = DALBase.IsNull(model.ModifiedBy);
            parameters[29].Value = DALBase.IsNull(model.ModifiedOn);
            parameters[30].Value = DALBase.IsNull(model.IsDeleted);

            // A null result makes the method return 0; otherwise the rowid is converted to int,
            // and Convert.ToInt32 throws OverflowException if the rowid is above int.MaxValue.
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
		public bool Update(QUADARIO.PHM.Model.ItemSingleDetail model)
		{
			// Overwrites every column of the matching row with the model's values, including
			// CreatedBy and CreatedOn, so the caller must pass the complete record and not only
			// the changed fields.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("UPDATE B_ItemSingleDetail SET ");
			strSql.Append(" ItemCode = @ItemCode,");
			strSql.Append(" BatchCode = @BatchCode,");
			strSql.Append(" BarCode = @BarCode,");
			strSql.Append(" ItemName = @ItemName,");
			strSql.Append(" PackageUnit = @PackageUnit,");
			strSql.Append(" ItemStandard = @ItemStandard,");
			strSql.Append(" DrugForm = @DrugForm,");
			strSql.Append(" ItemStyle = @ItemStyle,");
			strSql.Append(" IsVIPDiscount = @IsVIPDiscount,");
			strSql.Append(" VIPSellPrice = @VIPSellPrice,");
			strSql.Append(" InputPrice = @InputPrice,");
			strSql.Append(" SellPrice = @SellPrice,");
			strSql.Append(" InfactProfit = @InfactProfit,");
			strSql.Append(" ProduceDate = @ProduceDate,");
			strSql.Append(" InputDate = @InputDate,");
			strSql.Append(" KeepDays = @KeepDays,");
			strSql.Append(" OutDateTime = @OutDateTime,");
			strSql.Append(" ItemSellCount = @ItemSellCount,");
			strSql.Append(" ItemBulk = @ItemBulk,");
			strSql.Append(" IsStandardize = @IsStandardize,");
			strSql.Append(" DealerCode = @DealerCode,");
			strSql.Append(" DealerName = @DealerName,");
			strSql.Append(" SellMan = @SellMan,");
			strSql.Append(" WarehouseCode = @WarehouseCode,");
			strSql.Append(" WarehouseID = @WarehouseID,");
			strSql.Append(" Status = @Status,");
			strSql.Append(" CreatedBy = @CreatedBy,");
			strSql.Append(" CreatedOn = @CreatedOn,");
			strSql.Append(" ModifiedBy = @ModifiedBy,");
			strSql.Append(" ModifiedOn = @ModifiedOn,");
			strSql.Append(" IsDeleted = @IsDeleted");
            // 1=1 is always true, so the row is chosen only by the ID comparison.
            strSql.Append(" WHERE 1=1 AND ID=@ID COLLATE NOCASE");
            // Unlike Add, @ID sits at index 0, so every other index is one higher than in Add:
            // @IsVIPDiscount is index 9 here and 8 there.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32),
					new SQLiteParameter("@ItemCode", DbType.String),
					new SQLiteParameter("@BatchCode", DbType.String),
					new SQLiteParameter("@BarCode", DbType.String),
					new SQLiteParameter("@ItemName", DbType.String),
					new SQLiteParameter("@PackageUnit", DbType.String),
					new SQLiteParameter("@ItemStandard", DbType.String),
					new SQLiteParameter("@DrugForm", DbType.String),
					new SQLiteParameter("@ItemStyle", DbType.String),
					new SQLiteParameter("@IsVIPDiscount", DbType.Int32),
					new SQLiteParameter("@VIPSellPrice", DbType.Decimal),
					new SQLiteParameter("@InputPrice", DbType.Decimal),
					new SQLiteParameter("@SellPrice", DbType.Decimal),
					new SQLiteParameter("@InfactProfit", DbType.Decimal),
					new SQLiteParameter("@ProduceDate", DbType.DateTime),
					new SQLiteParameter("@InputDate", DbType.DateTime),
					new SQLiteParameter("@KeepDays", DbType.Int32),
					new SQLiteParameter("@OutDateTime", DbType.DateTime),
					new SQLiteParameter("@ItemSellCount", DbType.Int32),
					new SQLiteParameter("@ItemBulk", DbType.Int32),
					new SQLiteParameter("@IsStandardize", DbType.Int32),
					new SQLiteParameter("@DealerCode", DbType.String),
					new SQLiteParameter("@DealerName", DbType.String),
					new SQLiteParameter("@SellMan", DbType.String),
					new SQLiteParameter("@WarehouseCode", DbType.String),
					new SQLiteParameter("@WarehouseID", DbType.Int32),
					new SQLiteParameter("@Status", DbType.String),
					new SQLiteParameter("@CreatedBy", DbType.String),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@ModifiedBy", DbType.String),
					new SQLiteParameter("@ModifiedOn", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};
            parameters[0].Value = DALBase.IsNull(model.ID);
            parameters[1].Value = DALBase.IsNull(model.ItemCode);
            parameters[2].Value = DALBase.IsNull(model.BatchCode);
            parameters[3].Value = DALBase.IsNull(model.BarCode);
            parameters[4].Value = DALBase.IsNull(model.ItemName);
            parameters[5].Value = DALBase.IsNull(model.PackageUnit);
            parameters[6].Value = DALBase.IsNull(model.ItemStandard);
            parameters[7].Value = DALBase.IsNull(model.DrugForm);
            parameters[8].Value = DALBase.IsNull(model.ItemStyle);
            parameters[9].Value = DALBase.IsNull(model.IsVIPDiscount);
            parameters[10].Value = DALBase.IsNull(model.VIPSellPrice);
            parameters[11].Value = DALBase.IsNull(model.InputPrice);
            parameters[12].Value = DALBase.IsNull(model.SellPrice);
            parameters[13].Value = DALBase.IsNull(model.InfactProfit);
            parameters[14].Value = DALBase.IsNull(model.ProduceDate);
            parameters[15].Value = DALBase.IsNull(model.InputDate);
            parameters[16].Value = DALBase.IsNull(model.KeepDays);
            parameters[17].Value = DALBase.IsNull(model.OutDateTime);
            parameters[18].Value = DALBase.IsNull(model.ItemSellCount);
            parameters[19].Value = DALBase.IsNull(model.ItemBulk);
            parameters[20].Value = DALBase.IsNull(model.IsStandardize);
            parameters[21].Value = DALBase.IsNull(model.DealerCode);
            parameters[22].Value = DALBase.IsNull(model.DealerName);
            parameters[23].Value = DALBase.IsNull(model.SellMan);
            parameters[24].Value = DALBase.IsNull(model.WarehouseCode);
            parameters[25].Value = DALBase.IsNull(model.WarehouseID);
            parameters[26].Value = DALBase.IsNull(model.Status);
            parameters[27].Value = DALBase.IsNull(model.CreatedBy);
            parameters[28].Value = DALBase.IsNull(model.CreatedOn);
            parameters[29].Value = DALBase.IsNull(model.ModifiedBy);
            parameters[30].Value = DALBase.IsNull(model.ModifiedOn);
            parameters[31].Value = DALBase.IsNull(model.IsDeleted);

			// Returns true when at least one row was changed; an ID that matches no row gives
			// false, not an exception.
			int rows = Executor.ExecuteSql(strSql.ToString(),parameters);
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
			
			// Removes the row outright; the IsDeleted column is not consulted or set here.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("DELETE FROM B_ItemSingleDetail ");
			strSql.Append(" WHERE ID=@ID");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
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
			// Accepts a comma-separated ID list, trims spaces and single quotes from each item,
			// and keeps only items that parse as int, writing each back from the parsed number.
			// Example: "3, '7',x,,12" yields 3, 7 and 12, giving WHERE ID in (3,7,12). A null list
			// is treated as empty.
			List<string> ids = new List<string>();
			foreach (string item in (IDlist ?? "").Split(','))
			{
				int id;
				if (int.TryParse(item.Trim().Trim('\''), out id))
				{
					ids.Add(id.ToString());
				}
			}
			// When nothing parses, returns false without running a query, which also keeps an
			// empty IN () list out of the SQL.
			if (ids.Count == 0)
			{
				return false;
			}
			StringBuilder strSql=new StringBuilder();
			strSql.Append("DELETE FROM B_ItemSingleDetail ");
			strSql.Append(" WHERE ID in ("+string.Join(",", ids.ToArray()) + ")  ");
			// No parameters are passed because the IDs are already in the text; returns true if at
			// least one row was deleted.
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
		public QUADARIO.PHM.Model.ItemSingleDetail GetModel(int ID)
		{
			
			// Selects the explicit column list that DataRowToModel reads by name; returns null
			// when no row has the given ID.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,ItemCode,BatchCode,BarCode,ItemName,PackageUnit,ItemStandard,DrugForm,ItemStyle,IsVIPDiscount,VIPSellPrice,InputPrice,SellPrice,InfactProfit,ProduceDate,InputDate,KeepDays,OutDateTime,ItemSellCount,ItemBulk,IsStandardize,DealerCode,DealerName,SellMan,WarehouseCode,WarehouseID,Status,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
			strSql.Append(" from B_ItemSingleDetail ");
			strSql.Append(" where ID=@ID");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
			parameters[0].Value = ID;

			DataSet ds=Executor.Query(strSql.ToString(),parameters);
			// Only the first row is used; any later rows in the table are ignored.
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
        public QUADARIO.PHM.Model.ItemSingleDetail DataRowToModel(DataRow row)
		{
            // Copies one DataRow into a new model. A null row yields an empty model, not null.
            // Every column is read by name, so a row missing any of these columns makes the
            // DataRow indexer throw ArgumentException; rows from GetList's SELECT * qualify only
            // if the table has them all. A NULL column reads as DBNull, whose ToString() is "", so
            // it is skipped and the model keeps its default.
            QUADARIO.PHM.Model.ItemSingleDetail model = new QUADARIO.PHM.Model.ItemSingleDetail();
			if (row != null)
			{
				// Numeric and date columns are converted by parsing their text form, e.g. a stored
				// 12.50 becomes "12.50" and then 12.50m; text that does not parse makes int.Parse,
				// decimal.Parse or DateTime.Parse throw FormatException.
				if(row["ID"]!=null && row["ID"].ToString()!="")
				{
					model.ID=int.Parse(row["ID"].ToString());
				}
				if(row["ItemCode"]!=null && row["ItemCode"].ToString()!="")
				{
					model.ItemCode=row["ItemCode"].ToString();
				}
				if(row["BatchCode"]!=null && row["BatchCode"].ToString()!="")
				{
					model.BatchCode=row["BatchCode"].ToString();
				}
				if(row["BarCode"]!=null && row["BarCode"].ToString()!="")
				{
					model.BarCode=row["BarCode"].ToString();
				}
				if(row["ItemName"]!=null && row["ItemName"].ToString()!="")
				{
					model.ItemName=row["ItemName"].ToString();
				}
				if(row["PackageUnit"]!=null && row["PackageUnit"].ToString()!="")
				{
					model.PackageUnit=row["PackageUnit"].ToString();
				}
				if(row["ItemStandard"]!=null && row["ItemStandard"].ToString()!="")
				{
					model.ItemStandard=row["ItemStandard"].ToString();
				}
				if(row["DrugForm"]!=null && row["DrugForm"].ToString()!="")
				{
					model.DrugForm=row["DrugForm"].ToString();
				}
				if(row["ItemStyle"]!=null && row["ItemStyle"].ToString()!="")
				{
					model.ItemStyle=row["ItemStyle"].ToString();
				}
				// The text must be a whole number for int.Parse; a value whose text is, for
				// example, "1.0" throws FormatException.
				if(row["IsVIPDiscount"]!=null && row["IsVIPDiscount"].ToString()!="")
				{
					model.IsVIPDiscount=int.Parse(row["IsVIPDiscount"].ToString());
				}
				if(row["VIPSellPrice"]!=null && row["VIPSellPrice"].ToString()!="")
				{
					model.VIPSellPrice=decimal.Parse(row["VIPSellPrice"].ToString());
				}
				if(row["InputPrice"]!=null && row["InputPrice"].ToString()!="")
				{
					model.InputPrice=decimal.Parse(row["InputPrice"].ToString());
				}
				if(row["SellPrice"]!=null && row["SellPrice"].ToString()!="")
				{
					model.SellPrice=decimal.Parse(row["SellPrice"].ToString());
				}
				if(row["InfactProfit"]!=null && row["InfactProfit"].ToString()!="")
				{
					model.InfactProfit=decimal.Parse(row["InfactProfit"].ToString());
				}
				if(row["ProduceDate"]!=null && row["ProduceDate"].ToString()!="")
				{
					// DateTime.Parse reads the text with the current culture, so the stored format
					// must be one that culture accepts.
					model.ProduceDate=DateTime.Parse(row["ProduceDate"].ToString());
				}
				if(row["InputDate"]!=null && row["InputDate"].ToString()!="")
				{
					model.InputDate=DateTime.Parse(row["InputDate"].ToString());
				}
				if(row["KeepDays"]!=null && row["KeepDays"].ToString()!="")
				{
					model.KeepDays=int.Parse(row["KeepDays"].ToString());
				}
				if(row["OutDateTime"]!=null && row["OutDateTime"].ToString()!="")
				{
					model.OutDateTime=DateTime.Parse(row["OutDateTime"].ToString());
				}
				if(row["ItemSellCount"]!=null && row["ItemSellCount"].ToString()!="")
				{
					model.ItemSellCount=int.Parse(row["ItemSellCount"].ToString());
				}
				if(row["ItemBulk"]!=null && row["ItemBulk"].ToString()!="")
				{
					model.ItemBulk=int.Parse(row["ItemBulk"].ToString());
				}
				if(row["IsStandardize"]!=null && row["IsStandardize"].ToString()!="")
				{
					model.IsStandardize=int.Parse(row["IsStandardize"].ToString());
				}
				if(row["DealerCode"]!=null && row["DealerCode"].ToString()!="")
				{
					model.DealerCode=row["DealerCode"].ToString();
				}
				if(row["DealerName"]!=null && row["DealerName"].ToString()!="")
				{
					model.DealerName=row["DealerName"].ToString();
				}
				if(row["SellMan"]!=null && row["SellMan"].ToString()!="")
				{
					model.SellMan=row["SellMan"].ToString();
				}
				if(row["WarehouseCode"]!=null && row["WarehouseCode"].ToString()!="")
				{
					model.WarehouseCode=row["WarehouseCode"].ToString();
				}
				if(row["WarehouseID"]!=null && row["WarehouseID"].ToString()!="")
				{
					model.WarehouseID=int.Parse(row["WarehouseID"].ToString());
				}
				if(row["Status"]!=null && row["Status"].ToString()!="")
				{
					model.Status=row["Status"].ToString();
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
			// With a null or empty filter the whole table is returned; otherwise the filter goes
			// through FormatExpression and is placed after WHERE as given.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT * FROM B_ItemSingleDetail ");
			if(!string.IsNullOrEmpty(strWhere))
			{
				strWhere = strWhere.FormatExpression();
				strSql.AppendFormat(" WHERE {0}", strWhere);
			}
			return Executor.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			// Returns rows in filedOrder order, limited to Top rows when Top is positive.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT ");
			strSql.Append(" * ");
			strSql.Append(" FROM B_ItemSingleDetail ");
			if(!string.IsNullOrEmpty(strWhere))
			{
				strWhere = strWhere.FormatExpression();
                // COLLATE NOCASE is added after the whole filter, so it binds to the last operand
                // only: "Status='a' AND ItemCode='X'" becomes "... ItemCode='X' COLLATE NOCASE",
                // making only that last comparison case-insensitive.
                strSql.AppendFormat(" WHERE {0} COLLATE NOCASE",strWhere);
			}
			// ORDER BY is always emitted, so filedOrder must hold at least one column; it is
			// copied into the SQL as given.
			strSql.Append(" ORDER BY " + filedOrder);
			// Top of zero or less adds no LIMIT, so all matching rows are returned.
			if(Top>0)
			{
				strSql.Append(" LIMIT "+Top.ToString());
			}
			return Executor.Query(strSql.ToString());
		}

        /// <summary>
        /// Pages by numbering the filtered rows with ROW_NUMBER() in the chosen order, starting at
        /// 1, and keeping those whose number lies between startIndex and endIndex inclusive.
        /// Example: 20 rows per page, page 3, means startIndex 41 and endIndex 60.
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby must not be null, since Trim runs before the emptiness test; blank or
            // whitespace falls back to ID descending. The "T." prefix goes only before the first
            // column, so "Name asc, ID" becomes "T.Name asc, ID".
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.ID desc");
            }
            strSql.Append(")AS Row, T.*  from B_ItemSingleDetail T ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                // The filter sits inside the subquery, so numbering counts only matching rows and
                // page boundaries follow the filtered set.
                strWhere = strWhere.FormatExpression();
                strSql.AppendFormat(" WHERE {0}", strWhere);
            }
            strSql.Append(" ) TT");
            // BETWEEN includes both ends; a startIndex greater than endIndex returns no rows.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return Executor.Query(strSql.ToString());
        }

		/// <summary>
		/// 获取记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			// COUNT(1) counts every row that passes the filter, or all rows when the filter is
			// null or empty.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT COUNT(1) FROM B_ItemSingleDetail ");
			if(!string.IsNullOrEmpty(strWhere))
			{
				strWhere = strWhere.FormatExpression();
				strSql.AppendFormat(" WHERE {0}", strWhere);
			}
			// The count is converted to int, and a null from GetSingle is reported as 0.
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
