/*
 * Maps rows of the B_ItemCount table to and from Model.ItemCount in SQLite: a full-row update by
 * ID, a row-to-model converter, and a query for the live rows of one item in one warehouse. It
 * derives from DALBase, binds values through named SQLiteParameter arrays and runs them through
 * the inherited Executor, calling IsNull unqualified as an inherited member. GetItemCountByCount
 * feeds each returned row through DataRowToModel, so the table's columns from SELECT * must
 * include every name the converter reads.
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
    /// 数据访问类:ItemCount
    /// </summary>
    public class ItemCount : DALBase, IItemCount
    {
        public ItemCount()
        { }

        /// <summary>
        /// Overrides the base Copy. The class has no fields, so a new instance behaves the same as
        /// this one.
        /// </summary>
        public override IDALBase Copy()
        {
            return new ItemCount();
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(QUADARIO.PHM.Model.ItemCount model)
        {
            // Every one of the 25 data columns of the row whose ID equals model.ID is replaced
            // from the model, including the stock counts, the prices and the creation fields.
            // Callers must therefore pass a fully loaded model.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("UPDATE B_ItemCount SET ");
            strSql.Append(" ItemCode = @ItemCode,");
            strSql.Append(" BarCode = @BarCode,");
            strSql.Append(" ItemName = @ItemName,");
            strSql.Append(" PackageUnit = @PackageUnit,");
            strSql.Append(" ItemStandard = @ItemStandard,");
            strSql.Append(" DrugForm = @DrugForm,");
            strSql.Append(" ItemStyle = @ItemStyle,");
            strSql.Append(" ItemBulk = @ItemBulk,");
            strSql.Append(" SellPrice = @SellPrice,");
            strSql.Append(" IsVIPDiscount = @IsVIPDiscount,");
            strSql.Append(" VIPSellPrice = @VIPSellPrice,");
            strSql.Append(" ItemCountNum = @ItemCountNum,");
            strSql.Append(" ScatteredCountNum = @ScatteredCountNum,");
            strSql.Append(" InputPrice = @InputPrice,");
            strSql.Append(" WareUpLimit = @WareUpLimit,");
            strSql.Append(" WareDownLimit = @WareDownLimit,");
            strSql.Append(" WarehouseName = @WarehouseName,");
            strSql.Append(" WarehouseID = @WarehouseID,");
            strSql.Append(" Status = @Status,");
            strSql.Append(" Remark = @Remark,");
            strSql.Append(" CreatedBy = @CreatedBy,");
            strSql.Append(" CreatedOn = @CreatedOn,");
            strSql.Append(" ModifiedBy = @ModifiedBy,");
            strSql.Append(" ModifiedOn = @ModifiedOn,");
            strSql.Append(" IsDeleted = @IsDeleted");
            strSql.Append(" WHERE ID=@ID");
            // @ID is at index 0, and the 25 data columns follow at indices 1 to 25 in the same
            // order as the SET list. Change the SQL, this array and the assignments together.
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@ID", DbType.Int32),
                    new SQLiteParameter("@ItemCode", DbType.String),
                    new SQLiteParameter("@BarCode", DbType.String),
                    new SQLiteParameter("@ItemName", DbType.String),
                    new SQLiteParameter("@PackageUnit", DbType.String),
                    new SQLiteParameter("@ItemStandard", DbType.String),
                    new SQLiteParameter("@DrugForm", DbType.String),
                    new SQLiteParameter("@ItemStyle", DbType.String),
                    new SQLiteParameter("@ItemBulk", DbType.Int32),
                    new SQLiteParameter("@SellPrice", DbType.Decimal),
                    new SQLiteParameter("@IsVIPDiscount", DbType.String),
                    new SQLiteParameter("@VIPSellPrice", DbType.Decimal),
                    new SQLiteParameter("@ItemCountNum", DbType.Int32),
                    new SQLiteParameter("@ScatteredCountNum", DbType.Int32),
                    new SQLiteParameter("@InputPrice", DbType.Decimal),
                    new SQLiteParameter("@WareUpLimit", DbType.Int32),
                    new SQLiteParameter("@WareDownLimit", DbType.Int32),
                    new SQLiteParameter("@WarehouseName", DbType.String),
                    new SQLiteParameter("@WarehouseID", DbType.Int32),
                    new SQLiteParameter("@Status", DbType.String),
                    new SQLiteParameter("@Remark", DbType.String),
                    new SQLiteParameter("@CreatedBy", DbType.String),
                    new SQLiteParameter("@CreatedOn", DbType.DateTime),
                    new SQLiteParameter("@ModifiedBy", DbType.String),
                    new SQLiteParameter("@ModifiedOn", DbType.DateTime),
                    new SQLiteParameter("@IsDeleted", DbType.Int32)};
            // Every value goes through the inherited IsNull before binding, as in the other data
            // classes.
            parameters[0].Value = IsNull(model.ID);
            parameters[1].Value = IsNull(model.ItemCode);
            parameters[2].Value = IsNull(model.BarCode);
            parameters[3].Value = IsNull(model.ItemName);
            parameters[4].Value = IsNull(model.PackageUnit);
            parameters[5].Value = IsNull(model.ItemStandard);
            parameters[6].Value = IsNull(model.DrugForm);
            parameters[7].Value = IsNull(model.ItemStyle);
            parameters[8].Value = IsNull(model.ItemBulk);
            parameters[9].Value = IsNull(model.SellPrice);
            parameters[10].Value = IsNull(model.IsVIPDiscount);
            parameters[11].Value = IsNull(model.VIPSellPrice);
            parameters[12].Value = IsNull(model.ItemCountNum);
            parameters[13].Value = IsNull(model.ScatteredCountNum);
            parameters[14].Value = IsNull(model.InputPrice);
            parameters[15].Value = IsNull(model.WareUpLimit);
            parameters[16].Value = IsNull(model.WareDownLimit);
            parameters[17].Value = IsNull(model.WarehouseName);
            parameters[18].Value = IsNull(model.WarehouseID);
            parameters[19].Value = IsNull(model.Status);
            parameters[20].Value = IsNull(model.Remark);
            parameters[21].Value = IsNull(model.CreatedBy);
            parameters[22].Value = IsNull(model.CreatedOn);
            parameters[23].Value = IsNull(model.ModifiedBy);
            parameters[24].Value = IsNull(model.ModifiedOn);
            parameters[25].Value = IsNull(model.IsDeleted);

            // True when at least one row matched the ID. An unknown ID gives 0 rows and false.
            int rows = Executor.ExecuteSql(strSql.ToString(), parameters);
            return rows > 0;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public QUADARIO.PHM.Model.ItemCount DataRowToModel(DataRow row)
        {
            // A null row returns a model with all defaults, never null.
            QUADARIO.PHM.Model.ItemCount model = new QUADARIO.PHM.Model.ItemCount();
            if (row != null)
            {
                // DBNull is tested before null here, but both tests are joined by && with the
                // empty-string test, so the property is set only for a non-empty value.
                if (row["ID"] != DBNull.Value && row["ID"] != null && row["ID"].ToString() != "")
                {
                    model.ID = int.Parse(row["ID"].ToString());
                }
                if (row["ItemCode"] != DBNull.Value && row["ItemCode"] != null && row["ItemCode"].ToString() != "")
                {
                    model.ItemCode = row["ItemCode"].ToString();
                }
                if (row["BarCode"] != DBNull.Value && row["BarCode"] != null && row["BarCode"].ToString() != "")
                {
                    model.BarCode = row["BarCode"].ToString();
                }
                if (row["ItemName"] != DBNull.Value && row["ItemName"] != null && row["ItemName"].ToString() != "")
                {
                    model.ItemName = row["ItemName"].ToString();
                }
                if (row["PackageUnit"] != DBNull.Value && row["PackageUnit"] != null && row["PackageUnit"].ToString() != "")
                {
                    model.PackageUnit = row["PackageUnit"].ToString();
                }
                if (row["ItemStandard"] != DBNull.Value && row["ItemStandard"] != null && row["ItemStandard"].ToString() != "")
                {
                    model.ItemStandard = row["ItemStandard"].ToString();
                }
                if (row["DrugForm"] != DBNull.Value && row["DrugForm"] != null && row["DrugForm"].ToString() != "")
                {
                    model.DrugForm = row["DrugForm"].ToString();
                }
                if (row["ItemStyle"] != DBNull.Value && row["ItemStyle"] != null && row["ItemStyle"].ToString() != "")
                {
                    model.ItemStyle = row["ItemStyle"].ToString();
                }
                if (row["ItemBulk"] != DBNull.Value && row["ItemBulk"] != null && row["ItemBulk"].ToString() != "")
                {
                    // Integer columns are parsed from their text. A stored value such as "3.0"
                    // throws FormatException, and one beyond Int32 range throws OverflowException.
                    model.ItemBulk = int.Parse(row["ItemBulk"].ToString());
                }
                if (row["SellPrice"] != DBNull.Value && row["SellPrice"] != null && row["SellPrice"].ToString() != "")
                {
                    // Prices are parsed with decimal.Parse from the column's string form. For
                    // example, a SellPrice stored as 8.5 is read back as 8.5m.
                    model.SellPrice = decimal.Parse(row["SellPrice"].ToString());
                }
                if (row["IsVIPDiscount"] != DBNull.Value && row["IsVIPDiscount"] != null && row["IsVIPDiscount"].ToString() != "")
                {
                    model.IsVIPDiscount = row["IsVIPDiscount"].ToString();
                }
                if (row["VIPSellPrice"] != DBNull.Value && row["VIPSellPrice"] != null && row["VIPSellPrice"].ToString() != "")
                {
                    model.VIPSellPrice = decimal.Parse(row["VIPSellPrice"].ToString());
                }
                if (row["ItemCountNum"] != DBNull.Value && row["ItemCountNum"] != null && row["ItemCountNum"].ToString() != "")
                {
                    model.ItemCountNum = int.Parse(row["ItemCountNum"].ToString());
                }
                if (row["ScatteredCountNum"] != DBNull.Value && row["ScatteredCountNum"] != null && row["ScatteredCountNum"].ToString() != "")
                {
                    model.ScatteredCountNum = int.Parse(row["ScatteredCountNum"].ToString());
                }
                if (row["InputPrice"] != DBNull.Value && row["InputPrice"] != null && row["InputPrice"].ToString() != "")
                {
                    model.InputPrice = decimal.Parse(row["InputPrice"].ToString());
                }
                if (row["WareUpLimit"] != DBNull.Value && row["WareUpLimit"] != null && row["WareUpLimit"].ToString() != "")
                {
                    model.WareUpLimit = int.Parse(row["WareUpLimit"].ToString());
                }
                if (row["WareDownLimit"] != DBNull.Value && row["WareDownLimit"] != null && row["WareDownLimit"].ToString() != "")
                {
                    model.WareDownLimit = int.Parse(row["WareDownLimit"].ToString());
                }
                if (row["WarehouseName"] != DBNull.Value && row["WarehouseName"] != null && row["WarehouseName"].ToString() != "")
                {
                    model.WarehouseName = row["WarehouseName"].ToString();
                }
                if (row["WarehouseID"] != DBNull.Value && row["WarehouseID"] != null && row["WarehouseID"].ToString() != "")
                {
                    model.WarehouseID = int.Parse(row["WarehouseID"].ToString());
                }
                if (row["Status"] != DBNull.Value && row["Status"] != null && row["Status"].ToString() != "")
                {
                    model.Status = row["Status"].ToString();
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
                    // Date columns are parsed from text, so the stored format must be one that
                    // DateTime.Parse accepts under the current culture.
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
                    // IsDeleted is read as an int. GetItemCountByCount relies on a value of 0
                    // meaning the row is live.
                    model.IsDeleted = int.Parse(row["IsDeleted"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// 某仓库中某商品的全部库存记录
        /// </summary>
        public ICollection<QUADARIO.PHM.Model.ItemCount> GetItemCountByCount(string itemCode, string warehouseID)
        {
            // Returns the B_ItemCount rows for one item code in one warehouse, skipping any row
            // whose IsDeleted is not 0. The result may hold several rows or none.
            string strSql = "select * from B_ItemCount where ItemCode = @ItemCode and WarehouseID = @WarehouseID and IsDeleted = 0";
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@ItemCode", DbType.String),
                    new SQLiteParameter("@WarehouseID", DbType.String)};
            // Null arguments are bound as empty strings, so a null itemCode matches only rows
            // whose ItemCode is exactly empty, never NULL ones.
            parameters[0].Value = itemCode ?? string.Empty;
            parameters[1].Value = warehouseID ?? string.Empty;
            // The list is created before the query runs, so a query with no matching rows returns
            // an empty collection rather than null.
            List<QUADARIO.PHM.Model.ItemCount> result = new List<QUADARIO.PHM.Model.ItemCount>();
            foreach (DataRow row in Executor.Query(strSql, parameters).Tables[0].Rows)
            {
                // Each row goes through DataRowToModel, so missing or empty columns leave that
                // model's defaults in place.
                result.Add(DataRowToModel(row));
            }
            return result;
        }
    }
}
