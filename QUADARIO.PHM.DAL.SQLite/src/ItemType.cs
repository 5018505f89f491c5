/*
 * Reads and writes rows of the SQLite table M_ItemType and maps them to and from
 * QUADARIO.PHM.Model.ItemType objects. Add, Update, Delete, GetModel and the batch methods bind
 * values as SQLite parameters and run through Executor, while GetList, GetListByPage and
 * GetRecordCount splice a caller-supplied condition into the SQL text. The lookups in the
 * ExtensionMethod region go straight to DbHelperSQLite, quote their arguments with EscapeLiteral,
 * and return only rows whose IsDeleted is '0'. GetModel hands its first row to DataRowToModel, and
 * DeleteList and UpdateIsDeleted share BuildIdParameters to turn a comma-separated ID string into
 * numbered parameters. The class holds no fields, so instances carry no state between calls.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Linq;
using QUADARIO.PHM.Client.IDAL;
using QUADARIO.PHM.Common;
using QUADARIO.PHM.DBUtility;

namespace QUADARIO.PHM.DAL.SQLite
{
    /// <summary>
    /// 数据访问类：ItemType
    /// </summary>
    public class ItemType : DALBase, IItemType
    {
        /// <summary>
        /// The class keeps no instance state, so construction has nothing to set up.
        /// </summary>
        public ItemType()
        { }
        /// <summary>
        /// Because there are no fields, a new instance behaves the same as this one, so Copy only
        /// has to create one.
        /// </summary>
        public IDALBase Copy()
        {
            return new ItemType();
        }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(QUADARIO.PHM.Model.ItemType model)
        {
            // The column list and the VALUES list below must stay in the same order and have the
            // same count (32 each). ID is left out, so the database assigns it.
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("INSERT INTO M_ItemType(");
            strSql.Append("ItemCode,ItemName,CateNo,PackageUnit,RecipeUnit,ItemStandard,ItemStyle,BarCode,BusiTypeID,ItemBulk,InputPrice,DealerCode,DealerName,SellPrice,IsVIPDiscount,IsSell,IsCount,VIPSellPrice,RecipePrice,DrugForm,WareUpLimit,WareDownLimit,SafeDay,UseWay,GroupName,Remark,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted,InputCode");
            strSql.Append(") VALUES (");
            strSql.Append("@ItemCode,@ItemName,@CateNo,@PackageUnit,@RecipeUnit,@ItemStandard,@ItemStyle,@BarCode,@BusiTypeID,@ItemBulk,@InputPrice,@DealerCode,@DealerName,@SellPrice,@IsVIPDiscount,@IsSell,@IsCount,@VIPSellPrice,@RecipePrice,@DrugForm,@WareUpLimit,@WareDownLimit,@SafeDay,@UseWay,@GroupName,@Remark,@CreatedBy,@CreatedOn,@ModifiedBy,@ModifiedOn,@IsDeleted,@InputCode");
            strSql.Append(") ");
            // Running the insert and this select as one command makes GetSingle return the new
            // row's rowid instead of an affected-row count.
            strSql.Append(";select LAST_INSERT_ROWID()");

            // The array index of each parameter must match the assignments below. Index 0 is
            // @ItemCode, and there are 32 entries in total.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ItemCode", DbType.String),
					new SQLiteParameter("@ItemName", DbType.String),
					new SQLiteParameter("@CateNo", DbType.String),
					new SQLiteParameter("@PackageUnit", DbType.String),
					new SQLiteParameter("@RecipeUnit", DbType.String),
					new SQLiteParameter("@ItemStandard", DbType.String),
					new SQLiteParameter("@ItemStyle", DbType.String),
					new SQLiteParameter("@BarCode", DbType.String),
					new SQLiteParameter("@BusiTypeID", DbType.Int32),
					new SQLiteParameter("@ItemBulk", DbType.Int32),
					new SQLiteParameter("@InputPrice", DbType.Decimal),
					new SQLiteParameter("@DealerCode", DbType.String),
					new SQLiteParameter("@DealerName", DbType.String),
					new SQLiteParameter("@SellPrice", DbType.Decimal),
					new SQLiteParameter("@IsVIPDiscount", DbType.String),
					new SQLiteParameter("@IsSell", DbType.String),
					new SQLiteParameter("@IsCount", DbType.String),
					new SQLiteParameter("@VIPSellPrice", DbType.Decimal),
					new SQLiteParameter("@RecipePrice", DbType.Decimal),
					new SQLiteParameter("@DrugForm", DbType.String),
					new SQLiteParameter("@WareUpLimit", DbType.Int32),
					new SQLiteParameter("@WareDownLimit", DbType.Int32),
					new SQLiteParameter("@SafeDay", DbType.Int32),
					new SQLiteParameter("@UseWay", DbType.String),
					new SQLiteParameter("@GroupName", DbType.String),
					new SQLiteParameter("@Remark", DbType.String),
					new SQLiteParameter("@CreatedBy", DbType.String),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@ModifiedBy", DbType.String),
					new SQLiteParameter("@ModifiedOn", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Int32),
					new SQLiteParameter("@InputCode", DbType.String)};
            // Every model value goes through IsNull from the base class before binding. The order
            // here follows the parameter array exactly, so adding a column means adding a
            // parameter and an assignment at the same index.
            parameters[0].Value = IsNull(model.ItemCode);
            parameters[1].Value = IsNull(model.ItemName);
            parameters[2].Value = IsNull(model.CateNo);
            parameters[3].Value = IsNull(model.PackageUnit);
            parameters[4].Value = IsNull(model.RecipeUnit);
            parameters[5].Value = IsNull(model.ItemStandard);
            parameters[6].Value = IsNull(model.ItemStyle);
            parameters[7].Value = IsNull(model.BarCode);
            parameters[8].Value = IsNull(model.BusiTypeID);
            parameters[9].Value = IsNull(model.ItemBulk);
            parameters[10].Value = IsNull(model.InputPrice);
            parameters[11].Value = IsNull(model.DealerCode);
            parameters[12].Value = IsNull(model.DealerName);
            parameters[13].Value = IsNull(model.SellPrice);
            parameters[14].Value = IsNull(model.IsVIPDiscount);
            parameters[15].Value = IsNull(model.IsSell);
            parameters[16].Value = IsNull(model.IsCount);
            parameters[17].Value = IsNull(model.VIPSellPrice);
            parameters[18].Value = IsNull(model.RecipePrice);
            parameters[19].Value = IsNull(model.DrugForm);
            parameters[20].Value = IsNull(model.WareUpLimit);
            parameters[21].Value = IsNull(model.WareDownLimit);
            parameters[22].Value = IsNull(model.SafeDay);
            parameters[23].Value = IsNull(model.UseWay);
            parameters[24].Value = IsNull(model.GroupName);
            parameters[25].Value = IsNull(model.Remark);
            parameters[26].Value = IsNull(model.CreatedBy);
            parameters[27].Value = IsNull(model.CreatedOn);
            parameters[28].Value = IsNull(model.ModifiedBy);
            parameters[29].Value = IsNull(model.ModifiedOn);
            parameters[30].Value = IsNull(model.IsDeleted);
            parameters[31].Value = IsNull(model.InputCode);

            // GetSingle returns the value of the trailing LAST_INSERT_ROWID select. For example,
            // after inserting into a table whose last rowid was 41, it yields 42.
            object obj = Executor.GetSingle(strSql.ToString(), parameters);
            if (obj == null)
            {
                // A null scalar is reported as 0, so callers must treat 0 as "no ID returned" and
                // not as a real key.
                return 0;
            }
            else
            {
                // LAST_INSERT_ROWID is a 64-bit value. Convert.ToInt32 throws OverflowException if
                // it ever exceeds int.MaxValue.
                return Convert.ToInt32(obj);
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(QUADARIO.PHM.Model.ItemType model)
        {
            // Every column is overwritten, including CreatedBy and CreatedOn. The model passed in
            // must therefore carry the full current record, not just the changed fields.
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("UPDATE M_ItemType SET ");
            strSql.Append(" ItemCode = @ItemCode,");
            strSql.Append(" ItemName = @ItemName,");
            strSql.Append(" CateNo = @CateNo,");
            strSql.Append(" PackageUnit = @PackageUnit,");
            strSql.Append(" RecipeUnit = @RecipeUnit,");
            strSql.Append(" ItemStandard = @ItemStandard,");
            strSql.Append(" ItemStyle = @ItemStyle,");
            strSql.Append(" BarCode = @BarCode,");
            strSql.Append(" BusiTypeID = @BusiTypeID,");
            strSql.Append(" ItemBulk = @ItemBulk,");
            strSql.Append(" InputPrice = @InputPrice,");
            strSql.Append(" DealerCode = @DealerCode,");
            strSql.Append(" DealerName = @DealerName,");
            strSql.Append(" SellPrice = @SellPrice,");
            strSql.Append(" IsVIPDiscount = @IsVIPDiscount,");
            strSql.Append(" IsSell = @IsSell,");
            strSql.Append(" IsCount = @IsCount,");
            strSql.Append(" VIPSellPrice = @VIPSellPrice,");
            strSql.Append(" RecipePrice = @RecipePrice,");
            strSql.Append(" DrugForm = @DrugForm,");
            strSql.Append(" WareUpLimit = @WareUpLimit,");
            strSql.Append(" WareDownLimit = @WareDownLimit,");
            strSql.Append(" SafeDay = @SafeDay,");
            strSql.Append(" UseWay = @UseWay,");
            strSql.Append(" GroupName = @GroupName,");
            strSql.Append(" Remark = @Remark,");
            strSql.Append(" CreatedBy = @CreatedBy,");
            strSql.Append(" CreatedOn = @CreatedOn,");
            strSql.Append(" ModifiedBy = @ModifiedBy,");
            strSql.Append(" ModifiedOn = @ModifiedOn,");
            strSql.Append(" IsDeleted = @IsDeleted,");
            strSql.Append(" InputCode = @InputCode");
            // The row is chosen only by ID. The leading 1=1 keeps the clause valid if more
            // conditions are appended after it.
            strSql.Append(" WHERE 1=1 AND ID=@ID COLLATE NOCASE");
            // @ID sits at index 0 here, so every other field's index is one higher than in Add.
            // The assignments below follow this shifted layout.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32),
					new SQLiteParameter("@ItemCode", DbType.String),
					new SQLiteParameter("@ItemName", DbType.String),
					new SQLiteParameter("@CateNo", DbType.String),
					new SQLiteParameter("@PackageUnit", DbType.String),
					new SQLiteParameter("@RecipeUnit", DbType.String),
					new SQLiteParameter("@ItemStandard", DbType.String),
					new SQLiteParameter("@ItemStyle", DbType.String),
					new SQLiteParameter("@BarCode", DbType.String),
					new SQLiteParameter("@BusiTypeID", DbType.Int32),
					new SQLiteParameter("@ItemBulk", DbType.Int32),
					new SQLiteParameter("@InputPrice", DbType.Decimal),
					new SQLiteParameter("@DealerCode", DbType.String),
					new SQLiteParameter("@DealerName", DbType.String),
					new SQLiteParameter("@SellPrice", DbType.Decimal),
					new SQLiteParameter("@IsVIPDiscount", DbType.String),
					new SQLiteParameter("@IsSell", DbType.String),
					new SQLiteParameter("@IsCount", DbType.String),
					new SQLiteParameter("@VIPSellPrice", DbType.Decimal),
					new SQLiteParameter("@RecipePrice", DbType.Decimal),
					new SQLiteParameter("@DrugForm", DbType.String),
					new SQLiteParameter("@WareUpLimit", DbType.Int32),
					new SQLiteParameter("@WareDownLimit", DbType.Int32),
					new SQLiteParameter("@SafeDay", DbType.Int32),
					new SQLiteParameter("@UseWay", DbType.String),
					new SQLiteParameter("@GroupName", DbType.String),
					new SQLiteParameter("@Remark", DbType.String),
					new SQLiteParameter("@CreatedBy", DbType.String),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@ModifiedBy", DbType.String),
					new SQLiteParameter("@ModifiedOn", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Int32),
					new SQLiteParameter("@InputCode", DbType.String)};
            // Index 0 takes the key, and indices 1 to 32 mirror Add's 0 to 31 in the same column
            // order.
            parameters[0].Value = IsNull(model.ID);
            parameters[1].Value = IsNull(model.ItemCode);
            parameters[2].Value = IsNull(model.ItemName);
            parameters[3].Value = IsNull(model.CateNo);
            parameters[4].Value = IsNull(model.PackageUnit);
            parameters[5].Value = IsNull(model.RecipeUnit);
            parameters[6].Value = IsNull(model.ItemStandard);
            parameters[7].Value = IsNull(model.ItemStyle);
            parameters[8].Value = IsNull(model.BarCode);
            parameters[9].Value = IsNull(model.BusiTypeID);
            parameters[10].Value = IsNull(model.ItemBulk);
            parameters[11].Value = IsNull(model.InputPrice);
            parameters[12].Value = IsNull(model.DealerCode);
            parameters[13].Value = IsNull(model.DealerName);
            parameters[14].Value = IsNull(model.SellPrice);
            parameters[15].Value = IsNull(model.IsVIPDiscount);
            parameters[16].Value = IsNull(model.IsSell);
            parameters[17].Value = IsNull(model.IsCount);
            parameters[18].Value = IsNull(model.VIPSellPrice);
            parameters[19].Value = IsNull(model.RecipePrice);
            parameters[20].Value = IsNull(model.DrugForm);
            parameters[21].Value = IsNull(model.WareUpLimit);
            parameters[22].Value = IsNull(model.WareDownLimit);
            parameters[23].Value = IsNull(model.SafeDay);
            parameters[24].Value = IsNull(model.UseWay);
            parameters[25].Value = IsNull(model.GroupName);
            parameters[26].Value = IsNull(model.Remark);
            parameters[27].Value = IsNull(model.CreatedBy);
            parameters[28].Value = IsNull(model.CreatedOn);
            parameters[29].Value = IsNull(model.ModifiedBy);
            parameters[30].Value = IsNull(model.ModifiedOn);
            parameters[31].Value = IsNull(model.IsDeleted);
            parameters[32].Value = IsNull(model.InputCode);

            // ExecuteSql returns the number of affected rows. An ID that matches no row gives 0
            // and makes Update return false without raising an error.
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
            // This is a physical delete, unlike UpdateIsDeleted, which only sets a flag and leaves
            // the row in the table.
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("DELETE FROM M_ItemType ");
            strSql.Append(" WHERE ID=@ID");
            // The ID is bound as a 4-byte Int32 parameter, so no caller text enters the SQL.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
            parameters[0].Value = ID;

            int rows = Executor.ExecuteSql(strSql.ToString(), parameters);
            // The result is true only when at least one row was removed. An unknown ID gives
            // false.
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
            // The ID string must not be null, and every comma-separated item must parse as an
            // integer. BuildIdParameters throws before any SQL runs if an item does not parse.
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("DELETE FROM M_ItemType ");
            SQLiteParameter[] parameters;
            // BuildIdParameters returns the placeholder list and fills parameters in the same
            // order. For "3,7", the clause becomes "ID in (@ID0,@ID1)" with values 3 and 7.
            strSql.Append(" WHERE ID in (" + BuildIdParameters(IDlist, out parameters) + ")  ");
            int rows = Executor.ExecuteSql(strSql.ToString(), parameters);
            // The result is true if any listed ID existed. It does not say whether all of them
            // were deleted.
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
        public QUADARIO.PHM.Model.ItemType GetModel(int ID)
        {

            // The selected columns must include every column that DataRowToModel reads, because
            // indexing a DataRow by a missing column name throws.
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("select ID,ItemCode,ItemName,CateNo,PackageUnit,RecipeUnit,ItemStandard,ItemStyle,BarCode,BusiTypeID,ItemBulk,InputPrice,DealerCode,DealerName,SellPrice,IsVIPDiscount,IsSell,IsCount,VIPSellPrice,RecipePrice,DrugForm,WareUpLimit,WareDownLimit,SafeDay,UseWay,GroupName,Remark,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted,InputCode");
            strSql.Append(" from M_ItemType ");
            strSql.Append(" where ID=@ID");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
            // The key is bound as a parameter, so GetModel needs no quoting.
            parameters[0].Value = ID;

            System.Data.DataSet ds = Executor.Query(strSql.ToString(), parameters);
            // At most one row is expected. Only the first row is converted and any others are
            // ignored.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return DataRowToModel(ds.Tables[0].Rows[0]);
            }
            else
            {
                // A missing ID returns null, not an empty model, so callers must check for null.
                return null;
            }
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public QUADARIO.PHM.Model.ItemType DataRowToModel(DataRow row)
        {
            // The model is created before the null check, so a null row yields a model holding
            // only default property values.
            QUADARIO.PHM.Model.ItemType model = new QUADARIO.PHM.Model.ItemType();
            // Each column below is copied only when it is neither DBNull nor empty text. Otherwise
            // the property keeps its default value.
            if (row != null)
            {
                if (row["ID"] != null && row["ID"] != DBNull.Value && row["ID"].ToString() != "")
                {
                    // Numeric and date columns go through ToString and then Parse, so text stored
                    // in these columns must parse in the current culture. Text that does not parse
                    // throws FormatException.
                    model.ID = int.Parse(row["ID"].ToString());
                }
                if (row["ItemCode"] != null && row["ItemCode"] != DBNull.Value && row["ItemCode"].ToString() != "")
                {
                    model.ItemCode = row["ItemCode"].ToString();
                }
                if (row["ItemName"] != null && row["ItemName"] != DBNull.Value && row["ItemName"].ToString() != "")
                {
                    model.ItemName = row["ItemName"].ToString();
                }
                if (row["CateNo"] != null && row["CateNo"] != DBNull.Value && row["CateNo"].ToString() != "")
                {
                    model.CateNo = row["CateNo"].ToString();
                }
                if (row["PackageUnit"] != null && row["PackageUnit"] != DBNull.Value && row["PackageUnit"].ToString() != "")
                {
                    model.PackageUnit = row["PackageUnit"].ToString();
                }
                if (row["RecipeUnit"] != null && row["RecipeUnit"] != DBNull.Value && row["RecipeUnit"].ToString() != "")
                {
                    model.RecipeUnit = row["RecipeUnit"].ToString();
                }
                if (row["ItemStandard"] != null && row["ItemStandard"] != DBNull.Value && row["ItemStandard"].ToString() != "")
                {
                    model.ItemStandard = row["ItemStandard"].ToString();
                }
                if (row["ItemStyle"] != null && row["ItemStyle"] != DBNull.Value && row["ItemStyle"].ToString() != "")
                {
                    model.ItemStyle = row["ItemStyle"].ToString();
                }
                if (row["BarCode"] != null && row["BarCode"] != DBNull.Value && row["BarCode"].ToString() != "")
                {
                    model.BarCode = row["BarCode"].ToString();
                }
                if (row["BusiTypeID"] != null && row["BusiTypeID"] != DBNull.Value && row["BusiTypeID"].ToString() != "")
                {
                    model.BusiTypeID = int.Parse(row["BusiTypeID"].ToString());
                }
                if (row["ItemBulk"] != null && row["ItemBulk"] != DBNull.Value && row["ItemBulk"].ToString() != "")
                {
                    model.ItemBulk = int.Parse(row["ItemBulk"].ToString());
                }
                if (row["InputPrice"] != null && row["InputPrice"] != DBNull.Value && row["InputPrice"].ToString() != "")
                {
                    // The price columns are parsed with decimal.Parse. For example, a stored value
                    // of 12.5 becomes 12.5m.
                    model.InputPrice = decimal.Parse(row["InputPrice"].ToString());
                }
                if (row["DealerCode"] != null && row["DealerCode"] != DBNull.Value && row["DealerCode"].ToString() != "")
                {
                    model.DealerCode = row["DealerCode"].ToString();
                }
                if (row["DealerName"] != null && row["DealerName"] != DBNull.Value && row["DealerName"].ToString() != "")
                {
                    model.DealerName = row["DealerName"].ToString();
                }
                if (row["SellPrice"] != null && row["SellPrice"] != DBNull.Value && row["SellPrice"].ToString() != "")
                {
                    model.SellPrice = decimal.Parse(row["SellPrice"].ToString());
                }
                if (row["IsVIPDiscount"] != null && row["IsVIPDiscount"] != DBNull.Value && row["IsVIPDiscount"].ToString() != "")
                {
                    model.IsVIPDiscount = row["IsVIPDiscount"].ToString();
                }
                if (row["IsSell"] != null && row["IsSell"] != DBNull.Value && row["IsSell"].ToString() != "")
                {
                    model.IsSell = row["IsSell"].ToString();
                }
                if (row["IsCount"] != null && row["IsCount"] != DBNull.Value && row["IsCount"].ToString() != "")
                {
                    model.IsCount = row["IsCount"].ToString();
                }
                if (row["VIPSellPrice"] != null && row["VIPSellPrice"] != DBNull.Value && row["VIPSellPrice"].ToString() != "")
                {
                    model.VIPSellPrice = decimal.Parse(row["VIPSellPrice"].ToString());
                }
                if (row["RecipePrice"] != null && row["RecipePrice"] != DBNull.Value && row["RecipePrice"].ToString() != "")
                {
                    model.RecipePrice = decimal.Parse(row["RecipePrice"].ToString());
                }
                if (row["DrugForm"] != null && row["DrugForm"] != DBNull.Value && row["DrugForm"].ToString() != "")
                {
                    model.DrugForm = row["DrugForm"].ToString();
                }
                if (row["WareUpLimit"] != null && row["WareUpLimit"] != DBNull.Value && row["WareUpLimit"].ToString() != "")
                {
                    model.WareUpLimit = int.Parse(row["WareUpLimit"].ToString());
                }
                if (row["WareDownLimit"] != null && row["WareDownLimit"] != DBNull.Value && row["WareDownLimit"].ToString() != "")
                {
                    model.WareDownLimit = int.Parse(row["WareDownLimit"].ToString());
                }
                if (row["SafeDay"] != null && row["SafeDay"] != DBNull.Value && row["SafeDay"].ToString() != "")
                {
                    model.SafeDay = int.Parse(row["SafeDay"].ToString());
                }
                if (row["UseWay"] != null && row["UseWay"] != DBNull.Value && row["UseWay"].ToString() != "")
                {
                    model.UseWay = row["UseWay"].ToString();
                }
                if (row["GroupName"] != null && row["GroupName"] != DBNull.Value && row["GroupName"].ToString() != "")
                {
                    model.GroupName = row["GroupName"].ToString();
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
                    // DateTime.Parse reads the stored text form. ModifiedOn values written by
                    // UpdateIsDeleted use SQLite's "YYYY-MM-DD HH:MM:SS" layout.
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
                    // IsDeleted is read as an integer, even though the extension lookups compare
                    // it with the text '0'.
                    model.IsDeleted = int.Parse(row["IsDeleted"].ToString());
                }
                if (row["InputCode"] != null && row["InputCode"] != DBNull.Value && row["InputCode"].ToString() != "")
                {
                    model.InputCode = row["InputCode"].ToString();
                }
            }
            // The model is always returned, never null, even when the row is null.
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // This returns deleted and live rows alike, because no IsDeleted filter is added.
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("SELECT * FROM M_ItemType ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                // The condition is passed through StringExtension.FormatExpression and then
                // inserted as SQL text. It must therefore be a complete, valid condition without
                // the WHERE keyword.
                strWhere = StringExtension.FormatExpression(strWhere);
                strSql.AppendFormat(" WHERE {0}", strWhere);
            }
            return Executor.Query(strSql.ToString());
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            // Unlike the other list methods, this overload does not pass strWhere through
            // FormatExpression.
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("SELECT ");
            strSql.Append(" * ");
            strSql.Append(" FROM M_ItemType ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                // COLLATE NOCASE is appended after the whole caller condition, so it attaches to
                // whatever expression ends that condition.
                strSql.AppendFormat(" WHERE {0} COLLATE NOCASE", strWhere);
            }
            // The ORDER BY clause is always emitted. filedOrder must hold a valid ordering
            // expression such as "ItemName asc".
            strSql.Append(" ORDER BY " + filedOrder);
            // A Top of 0 or less means no LIMIT, so all matching rows are returned. For example,
            // Top = 20 adds " LIMIT 20".
            if (Top > 0)
            {
                strSql.Append(" LIMIT " + Top.ToString());
            }
            return Executor.Query(strSql.ToString());
        }

        /// <summary>
        /// 前台分页--根据条件取数据 
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            // The method pages with ROW_NUMBER over the filtered rows and then keeps a row-number
            // range from the outer query.
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby is trimmed before the empty check, so a null orderby throws
            // NullReferenceException. Pass an empty string to get the default order.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // "T." is prefixed only to the start of orderby. "ItemName asc" becomes "order by
                // T.ItemName asc", but later columns in a list are not prefixed.
                strSql.Append("order by T." + orderby);
            }
            else
            {
                // With no ordering given, the newest IDs come first.
                strSql.Append("order by T.ID desc");
            }
            strSql.Append(")AS Row, T.*  from M_ItemType T ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                // The filter is applied inside the subquery, before numbering. Row numbers are
                // therefore consecutive within the filtered set.
                strWhere = StringExtension.FormatExpression(strWhere);
                strSql.AppendFormat(" WHERE {0}", strWhere);
            }
            strSql.Append(" ) TT");
            // Row numbers start at 1 and BETWEEN includes both ends. With a page size of 10, page
            // 2 is startIndex 11 and endIndex 20, which returns 10 rows.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return Executor.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <returns>int</returns>
        public int GetRecordCount(string strWhere)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // The count includes soft-deleted rows unless the caller's condition excludes them.
            strSql.Append("SELECT COUNT(1) FROM M_ItemType ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                // The same FormatExpression treatment as GetList keeps the count consistent with
                // that list for the same condition.
                strWhere = StringExtension.FormatExpression(strWhere);
                strSql.AppendFormat(" WHERE {0}", strWhere);
            }
            object obj = Executor.GetSingle(strSql.ToString());
            if (obj == null)
            {
                // A null scalar is reported as 0 rows.
                return 0;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }

        /// <summary>
        /// 批量更新删除标记
        /// </summary>
        public bool UpdateIsDeleted(string IDlist)
        {
            // This is a soft delete: it sets IsDeleted to 1 and stamps ModifiedOn with SQLite's
            // local-time clock, leaving all other columns untouched.
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // datetime('now','localtime') is evaluated by SQLite, not .NET, so the stamp comes
            // from the database process's clock and time zone.
            strSql.Append("update M_ItemType set IsDeleted = 1,ModifiedOn=datetime('now','localtime') ");
            SQLiteParameter[] parameters;
            // The same ID-list rules as DeleteList apply: the string must be non-null and integer
            // items separated by commas.
            strSql.Append(" where ID in (" + BuildIdParameters(IDlist, out parameters) + ")  ");
            int rows = Executor.ExecuteSql(strSql.ToString(), parameters);
            // Rows already flagged are still matched and counted, so true means the IDs exist, not
            // that their state changed.
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion  BasicMethod
        #region  ExtensionMethod
        /// <summary>
        /// 根据业务类型查询数据
        /// </summary>
        /// <param name="busiTypeID">业务类型</param>
        /// <returns></returns>
        public DataSet GetListByBusiTypeID(string busiTypeID)
        {
            // The lookups in this region call DbHelperSQLite directly rather than Executor, and
            // they embed their argument as a quoted literal instead of binding a parameter.
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append(" Select ID,ItemCode,ItemName,CateNo,PackageUnit,RecipeUnit,ItemStandard,ItemStyle,BarCode,BusiTypeID,ItemBulk,InputPrice,DealerCode,DealerName,SellPrice,IsVIPDiscount,IsSell,IsCount,VIPSellPrice,RecipePrice,DrugForm,WareUpLimit,WareDownLimit,SafeDay,UseWay,GroupName,Remark,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted,InputCode ");
            strSql.Append(" FROM M_ItemType ");
            // BusiTypeID is compared with a quoted string, and IsDeleted with the text '0', so
            // only rows not marked deleted are returned.
            strSql.Append(" Where BusiTypeID = '" + EscapeLiteral(busiTypeID) + "' and IsDeleted = '0' ");
            // An empty DataSet table, not null, is the result when nothing matches.
            return DbHelperSQLite.Query(strSql.ToString());
        }
        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="itemCode">项目编码</param>
        /// <returns></returns>
        public DataSet GetListByItemCode(string itemCode)
        {
            // This looks up live rows by exact ItemCode. More than one row can come back if codes
            // repeat.
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append(" Select ID,ItemCode,ItemName,CateNo,PackageUnit,RecipeUnit,ItemStandard,ItemStyle,BarCode,BusiTypeID,ItemBulk,InputPrice,DealerCode,DealerName,SellPrice,IsVIPDiscount,IsSell,IsCount,VIPSellPrice,RecipePrice,DrugForm,WareUpLimit,WareDownLimit,SafeDay,UseWay,GroupName,Remark,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted,InputCode ");
            strSql.Append(" FROM M_ItemType ");
            // EscapeLiteral doubles any single quote, so a code such as A'1 is matched literally
            // as 'A''1'.
            strSql.Append(" Where ItemCode = '" + EscapeLiteral(itemCode) + "' and IsDeleted = '0' ");
            return DbHelperSQLite.Query(strSql.ToString());
        }
        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="itemName">项目名称</param>
        /// <returns></returns>
        public DataSet GetListByItemName(string itemName)
        {
            // The name comparison is an exact equality check under the column's own collation. No
            // NOCASE is applied here.
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append(" Select ID,ItemCode,ItemName,CateNo,PackageUnit,RecipeUnit,ItemStandard,ItemStyle,BarCode,BusiTypeID,ItemBulk,InputPrice,DealerCode,DealerName,SellPrice,IsVIPDiscount,IsSell,IsCount,VIPSellPrice,RecipePrice,DrugForm,WareUpLimit,WareDownLimit,SafeDay,UseWay,GroupName,Remark,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted,InputCode ");
            strSql.Append(" FROM M_ItemType ");
            strSql.Append(" Where ItemName = '" + EscapeLiteral(itemName) + "' and IsDeleted = '0' ");
            return DbHelperSQLite.Query(strSql.ToString());
        }
        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="itemName">项目名称</param>
        /// <param name="id">排除的记录ID</param>
        /// <returns></returns>
        public DataSet GetListByItemName(string itemName, string id)
        {
            // This returns live rows that share itemName but have a different ID, so a record
            // being edited does not count as a duplicate of itself.
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append(" Select ID,ItemCode,ItemName,CateNo,PackageUnit,RecipeUnit,ItemStandard,ItemStyle,BarCode,BusiTypeID,ItemBulk,InputPrice,DealerCode,DealerName,SellPrice,IsVIPDiscount,IsSell,IsCount,VIPSellPrice,RecipePrice,DrugForm,WareUpLimit,WareDownLimit,SafeDay,UseWay,GroupName,Remark,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted,InputCode ");
            strSql.Append(" FROM M_ItemType ");
            // Both values are quoted, so ID is compared with the text form of id. For example,
            // itemName "Gauze" with id "5" finds other live rows named Gauze whose ID is not 5.
            strSql.Append(" Where ItemName = '" + EscapeLiteral(itemName) + "' and ID<>'" + EscapeLiteral(id) + "' And IsDeleted = '0' ");
            return DbHelperSQLite.Query(strSql.ToString());
        }

        /// <summary>
        /// Doubling quotes is how a single quote is written inside an SQL string literal. A null
        /// input stays null, and concatenating null in C# adds nothing, which leaves an empty
        /// literal ''.
        /// </summary>
        private static string EscapeLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// The method builds one Int32 parameter per ID and returns their names joined by commas,
        /// for use inside an IN list. The names are numbered by position, so they are unique within
        /// one statement.
        /// </summary>
        private static string BuildIdParameters(string IDlist, out SQLiteParameter[] parameters)
        {
            // Empty items are dropped, so "3,,7," yields two IDs. An empty or comma-only string
            // yields no items and no parameters.
            string[] items = IDlist.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            string[] names = new string[items.Length];
            parameters = new SQLiteParameter[items.Length];
            for (int i = 0; i < items.Length; i++)
            {
                names[i] = "@ID" + i.ToString();
                parameters[i] = new SQLiteParameter(names[i], DbType.Int32);
                // Spaces and surrounding single quotes are removed before parsing, so " '12' "
                // becomes 12. Any other text makes int.Parse throw FormatException, and nothing is
                // executed.
                parameters[i].Value = int.Parse(items[i].Trim().Trim('\'').Trim());
            }
            // For the input "3,'7', 12" the result is "@ID0,@ID1,@ID2", with parameter values 3, 7
            // and 12.
            return string.Join(",", names);
        }
        #endregion  ExtensionMethod
    }
}
