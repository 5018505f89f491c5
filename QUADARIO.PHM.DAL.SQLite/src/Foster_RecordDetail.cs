/*
 * Reads and writes rows of the B_Foster_RecordDetail table in SQLite and maps them to and from
 * Model.Foster_RecordDetail objects. Add and Update bind each model property as a named parameter,
 * each value first passed through DALBase.IsNull, and run the statement through Executor. GetModel
 * reads one row by ID and turns it into a model with DataRowToModel. The list, page and count
 * methods build SELECT text around a caller-supplied WHERE fragment. DeleteList and
 * UpdateIsDeleted share BuildIdParameters, which turns a comma-separated ID string into numbered
 * parameters. The class holds no fields, so calls do not depend on one another's order.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SQLite;
using QUADARIO.PHM.Client.IDAL;
using QUADARIO.PHM.DBUtility;
using QUADARIO.PHM.Model;
using System.Collections.Generic;
using QUADARIO.PHM.Common;
namespace QUADARIO.PHM.DAL.SQLite
{
	/// <summary>
	/// 数据访问类:Foster_RecordDetail
	/// </summary>
	public class Foster_RecordDetail:DALBase,IFoster_RecordDetail
    {
        #region  BasicMethod

        public Foster_RecordDetail()
        { }

        /// <summary>
        /// Hands back a new instance rather than this one; since the class has no fields, the copy
        /// carries no state from the original.
        /// </summary>
        public IDALBase Copy()
        {
            return new Foster_RecordDetail();
        }
        #endregion  BasicMethod
        #region  ExtensionMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(QUADARIO.PHM.Model.Foster_RecordDetail model)
        {
            // The INSERT and the LAST_INSERT_ROWID select go out as one batch, so GetSingle yields
            // the rowid of the row just inserted; ID is left out of the column list, so the caller
            // learns the new key only from this return value.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO B_Foster_RecordDetail(");
            strSql.Append("FosterID,FosterNo,ItemCode,ItemName,TotalCost,ItemNum,SellPrice,ItemStyle,RecipeUnit,ItemStandard,UseWay,ItemCountStatus,PaidStatus,PaidTime,Status,RecordTime,Remark,CreatedBy,CreatedOn,ModifiedBy,WarehouseID,ModifiedOn,IsDeleted");
            strSql.Append(") VALUES (");
            strSql.Append("@FosterID,@FosterNo,@ItemCode,@ItemName,@TotalCost,@ItemNum,@SellPrice,@ItemStyle,@RecipeUnit,@ItemStandard,@UseWay,@ItemCountStatus,@PaidStatus,@PaidTime,@Status,@RecordTime,@Remark,@CreatedBy,@CreatedOn,@ModifiedBy,@WarehouseID,@ModifiedOn,@IsDeleted");
            strSql.Append(") ");
            strSql.Append(";select LAST_INSERT_ROWID()");
            // The position of each parameter must match the index used in the assignments below:
            // index 0 is FosterID and index 22 is IsDeleted. Adding a column means changing the
            // column list, the VALUES list, this array and the assignments together.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@FosterID", DbType.Int32),
					new SQLiteParameter("@FosterNo", DbType.String),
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
					new SQLiteParameter("@Status", DbType.String),
					new SQLiteParameter("@RecordTime", DbType.DateTime),
					new SQLiteParameter("@Remark", DbType.String),
					new SQLiteParameter("@CreatedBy", DbType.String),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@ModifiedBy", DbType.String),
					new SQLiteParameter("@WarehouseID", DbType.Int32),
					new SQLiteParameter("@ModifiedOn", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};
            parameters[0].Value = DALBase.IsNull(model.FosterID);
            parameters[1].Value = DALBase.IsNull(model.FosterNo);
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
            parameters[14].Value = DALBase.IsNull(model.Status);
            parameters[15].Value = DALBase.IsNull(model.RecordTime);
            parameters[16].Value = DALBase.IsNull(model.Remark);
            parameters[17].Value = DALBase.IsNull(model.CreatedBy);
            parameters[18].Value = DALBase.IsNull(model.CreatedOn);
            parameters[19].Value = DALBase.IsNull(model.ModifiedBy);
            parameters[20].Value = DALBase.IsNull(model.WarehouseID);
            parameters[21].Value = DALBase.IsNull(model.ModifiedOn);
            parameters[22].Value = DALBase.IsNull(model.IsDeleted);

            // A null result gives 0. Otherwise the rowid is converted with Convert.ToInt32, which
            // throws OverflowException for a value above Int32.MaxValue.
            object obj = Executor.GetSingle(strSql.ToString(),parameters);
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
            // Every column is overwritten, CreatedBy and CreatedOn included, so the caller must
            // pass a complete model, usually one loaded with GetModel. A property left at its
            // default replaces the stored value.
            StringBuilder strSql = new StringBuilder();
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
            strSql.Append(" WHERE 1=1 AND ID=@ID COLLATE NOCASE");
            // @ID comes first here, so every other index is one higher than in Add: FosterID is
            // index 1 here but index 0 in Add.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32),
					new SQLiteParameter("@FosterID", DbType.Int32),
					new SQLiteParameter("@FosterNo", DbType.String),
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
					new SQLiteParameter("@Status", DbType.String),
					new SQLiteParameter("@RecordTime", DbType.DateTime),
					new SQLiteParameter("@Remark", DbType.String),
					new SQLiteParameter("@CreatedBy", DbType.String),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@ModifiedBy", DbType.String),
					new SQLiteParameter("@WarehouseID", DbType.Int32),
					new SQLiteParameter("@ModifiedOn", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};
            parameters[0].Value = DALBase.IsNull(model.ID);
            parameters[1].Value = DALBase.IsNull(model.FosterID);
            parameters[2].Value = DALBase.IsNull(model.FosterNo);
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
            parameters[15].Value = DALBase.IsNull(model.Status);
            parameters[16].Value = DALBase.IsNull(model.RecordTime);
            parameters[17].Value = DALBase.IsNull(model.Remark);
            parameters[18].Value = DALBase.IsNull(model.CreatedBy);
            parameters[19].Value = DALBase.IsNull(model.CreatedOn);
            parameters[20].Value = DALBase.IsNull(model.ModifiedBy);
            parameters[21].Value = DALBase.IsNull(model.WarehouseID);
            parameters[22].Value = DALBase.IsNull(model.ModifiedOn);
            parameters[23].Value = DALBase.IsNull(model.IsDeleted);

            // An ID with no matching row changes 0 rows and gives false rather than an exception.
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
            
            // Removes the row itself, unlike UpdateIsDeleted and Delete(string), which only set
            // IsDeleted to 1.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("DELETE FROM B_Foster_RecordDetail ");
            strSql.Append(" WHERE ID=@ID");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
            parameters[0].Value = ID;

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
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string IDlist)
        {
            // BuildIdParameters fills this list as a side effect while the SQL text is built on
            // the next lines, so the list is complete before ToArray is called. For "3, '7',,9"
            // the text becomes "ID in (@ID0,@ID1,@ID2)" with the values "3", "7" and "9".
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            StringBuilder strSql=new StringBuilder();
            strSql.Append("DELETE FROM B_Foster_RecordDetail ");
            strSql.Append(" WHERE ID in ("+BuildIdParameters(IDlist, parameters) + ")  ");
            int rows=Executor.ExecuteSql(strSql.ToString(), parameters.ToArray());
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
            
            // The query does not filter on IsDeleted, so a row flagged as deleted is still
            // returned. If no row matches, null is returned.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select ID,FosterID,FosterNo,ItemCode,ItemName,TotalCost,ItemNum,SellPrice,ItemStyle,RecipeUnit,ItemStandard,UseWay,ItemCountStatus,PaidStatus,PaidTime,Status,RecordTime,Remark,CreatedBy,CreatedOn,ModifiedBy,WarehouseID,ModifiedOn,IsDeleted");
            strSql.Append(" from B_Foster_RecordDetail ");
            strSql.Append(" where ID=@ID");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
            parameters[0].Value = ID;

            DataSet ds= Executor.Query(strSql.ToString(),parameters);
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
        public QUADARIO.PHM.Model.Foster_RecordDetail DataRowToModel(DataRow row)
        {
            // Each column is read by name, so the row must contain all 24 columns, as GetModel's
            // select list and the SELECT * queries provide; a missing column makes the indexer
            // throw. A row that is null gives back an empty model rather than null.
            QUADARIO.PHM.Model.Foster_RecordDetail model=new QUADARIO.PHM.Model.Foster_RecordDetail();
            if (row != null)
            {
                // A DBNull cell turns into "" with ToString, so that property keeps the model's
                // default value instead of being parsed.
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
					// Decimals are parsed from their text form with the current culture. For
					// example, 12.5 becomes "12.5" and then 12.5m where '.' is the decimal
					// separator.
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
					// Date values make a round trip through ToString and DateTime.Parse, both
					// using the current culture. The default format has no fractional seconds, so
					// 10:15:30.750 comes back as 10:15:30.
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
				// IsDeleted is read back as an int. UpdateIsDeleted and Delete(string) set it to
				// 1.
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
            // strWhere is SQL text, not a parameter. It goes through FormatExpression and is
            // appended after WHERE. If it is null or empty, every row is returned, including rows
            // flagged as deleted.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("SELECT * FROM B_Foster_RecordDetail ");
            if (!string.IsNullOrEmpty(strWhere))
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
            // Unlike the other list methods, strWhere here does not go through FormatExpression,
            // and COLLATE NOCASE is added to its end. The collation therefore applies to the last
            // comparison in the condition: "ItemCode = 'ab'" becomes "ItemCode = 'ab' COLLATE
            // NOCASE" and also matches "AB".
            StringBuilder strSql=new StringBuilder();
            strSql.Append("SELECT ");
            strSql.Append(" * ");
            strSql.Append(" FROM B_Foster_RecordDetail ");
            if(!string.IsNullOrEmpty(strWhere))
            {
                strSql.AppendFormat(" WHERE {0} COLLATE NOCASE", strWhere);
            }
            strSql.Append(" ORDER BY " + filedOrder);
            // If Top is 0 or negative, no LIMIT is added and every matching row is returned.
            if(Top>0)
            {
                strSql.Append(" LIMIT "+Top.ToString());
            }
            return Executor.Query(strSql.ToString());
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            // orderby must not be null, because Trim is called on it. A blank value falls back to
            // ID descending. Only the first column named in orderby gets the "T." prefix.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.ID desc");
            }
            // The WHERE clause sits inside the subquery, so rows are filtered first and then
            // numbered from 1. BETWEEN includes both ends, so startIndex 11 and endIndex 20 return
            // rows 11 through 20, ten rows in all.
            strSql.Append(")AS Row, T.*  from B_Foster_RecordDetail T ");
            if (!string.IsNullOrEmpty(strWhere))
            {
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
            // The filter goes through the same FormatExpression step as GetList(strWhere) and
            // GetListByPage, so for the same strWhere the count matches the rows those methods
            // page through. A null result gives 0.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("SELECT COUNT(1) FROM B_Foster_RecordDetail ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = strWhere.FormatExpression();
                strSql.AppendFormat(" WHERE {0}", strWhere);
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
        /// 假删除数据
        /// </summary>
        public bool UpdateIsDeleted(string IDlist)
        {
            // Sets IsDeleted to 1 for each listed ID instead of removing the rows. ModifiedOn is
            // taken from the database clock in local time as text such as "YYYY-MM-DD HH:MM:SS".
            // ModifiedBy is left unchanged. Returns true if at least one row changed.
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            StringBuilder strSql=new StringBuilder();
            strSql.Append("update B_Foster_RecordDetail set IsDeleted = 1,ModifiedOn=datetime('now','localtime') where ID in ("+BuildIdParameters(IDlist, parameters) + ")  ");
            int rows=Executor.ExecuteSql(strSql.ToString(), parameters.ToArray());
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion  ExtensionMethod

        /// <summary>
        /// Flags as deleted every detail row that shares the given FosterNo and returns the number
        /// of rows changed rather than a bool. A null fosterNo is bound as "", so it matches only
        /// rows whose FosterNo is an empty string.
        /// </summary>
        public int Delete(string fosterNo)
        {
            string strSql = "update B_Foster_RecordDetail set IsDeleted=1,ModifiedOn=datetime('now','localtime') where FosterNo = @FosterNo;";
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@FosterNo", DbType.String)};
            parameters[0].Value = fosterNo ?? "";

            return Executor.ExecuteSql(strSql, parameters);
        }

        public DataSet GetRecordDetailByFosterNo(string fosterNo)
        {
            return null;
        }

        /// <summary>
        /// Returns the comma-joined parameter names and adds one SQLiteParameter per kept value to
        /// the caller's list. Null or empty input returns "" and adds nothing.
        /// </summary>
        private static string BuildIdParameters(string IDlist, List<SQLiteParameter> parameters)
        {
            List<string> names = new List<string>();
            if (!string.IsNullOrEmpty(IDlist))
            {
                foreach (string item in IDlist.Split(','))
                {
                    // Spaces are trimmed before single quotes, so " '5' " becomes "'5'" and then
                    // "5". Trimming in the reverse order would leave the quotes inside the spaces
                    // in place.
                    string value = item.Trim().Trim('\'');
                    if (value == "")
                    {
                        continue;
                    }
                    // Names are numbered by how many values have been kept so far, so skipped
                    // blanks leave no gaps: "1,,2" gives @ID0 and @ID1. A repeated ID becomes a
                    // separate parameter, but IN still matches that row only once.
                    string name = "@ID" + names.Count;
                    names.Add(name);
                    parameters.Add(new SQLiteParameter(name, value));
                }
            }
            return string.Join(",", names.ToArray());
        }
    }
}
