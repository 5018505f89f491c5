/*
 * Maps rows of the SQLite table B_Store_DirectSellDetail to and from the Store_DirectSellDetail
 * model. It covers insert, full update, delete by ID or by ID list, a soft delete of all rows of
 * one sale, loading one row, and filtered, top-N or paged listing. Each method builds its SQL
 * text, binds model values through IsNull where it uses parameters, and hands the statement to
 * Executor. Reads come back as a DataSet, and GetModel turns the first row into a model through
 * DataRowToModel. The class keeps no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Data.SQLite;
using QUADARIO.PHM.Common;
using QUADARIO.PHM.DAL;
using QUADARIO.PHM.Model;
using QUADARIO.PHM.DBUtility;
using QUADARIO.PHM.Client.IDAL;

namespace QUADARIO.PHM.DAL.SQLite
{
	/// <summary>
	/// 数据访问类:直接销售明细(SQLite实现)
	/// </summary>
	public class Store_DirectSellDetail:DALBase,IStore_DirectSellDetail
	{
		public Store_DirectSellDetail()
		{}
        #region IDALBase 成员

        /// <summary>
        /// The class has no fields, so a new empty instance is a complete copy.
        /// </summary>
        public IDALBase Copy()
        {
            return new Store_DirectSellDetail();
        }
        #endregion

		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(QUADARIO.PHM.Model.Store_DirectSellDetail model)
		{
			// The ID column is left out of the insert so the table assigns it. The new row's ID is
			// then read back in the same GetSingle call and returned, or 0 if no value comes back.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("INSERT INTO B_Store_DirectSellDetail(");
			strSql.Append("DirectSellID,DirectSellCode,BarCode,ItemCode,ItemName,BusiTypeID,SellPrice,SellUnit,ItemNum,ItemStandard,TotalCost,SellContent,IsBulk,PaidStatus,PaidTime,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
			strSql.Append(") VALUES (");
			strSql.Append("@DirectSellID,@DirectSellCode,@BarCode,@ItemCode,@ItemName,@BusiTypeID,@SellPrice,@SellUnit,@ItemNum,@ItemStandard,@TotalCost,@SellContent,@IsBulk,@PaidStatus,@PaidTime,@CreatedBy,@CreatedOn,@ModifiedBy,@ModifiedOn,@IsDeleted");
            strSql.Append(") ");
            // Appending the SELECT to the same command text lets one GetSingle call both run the
            // insert and return the last inserted rowid.
            strSql.Append(";select LAST_INSERT_ROWID()");
			// Values are set by array index below, so this order must match the assignment order
			// exactly. Adding a column means changing the column list, the VALUES list, this array
			// and the index assignments together.
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@DirectSellID", DbType.Int32),
					new SQLiteParameter("@DirectSellCode", DbType.String),
					new SQLiteParameter("@BarCode", DbType.String),
					new SQLiteParameter("@ItemCode", DbType.String),
					new SQLiteParameter("@ItemName", DbType.String),
					new SQLiteParameter("@BusiTypeID", DbType.Int32),
					new SQLiteParameter("@SellPrice", DbType.Decimal),
					new SQLiteParameter("@SellUnit", DbType.String),
					new SQLiteParameter("@ItemNum", DbType.Int32),
					new SQLiteParameter("@ItemStandard", DbType.String),
					new SQLiteParameter("@TotalCost", DbType.Decimal),
					new SQLiteParameter("@SellContent", DbType.String),
					new SQLiteParameter("@IsBulk", DbType.String),
					new SQLiteParameter("@PaidStatus", DbType.String),
					new SQLiteParameter("@PaidTime", DbType.DateTime),
					new SQLiteParameter("@CreatedBy", DbType.String),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@ModifiedBy", DbType.String),
					new SQLiteParameter("@ModifiedOn", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};
			parameters[0].Value = IsNull(model.DirectSellID);
			parameters[1].Value = IsNull(model.DirectSellCode);
			parameters[2].Value = IsNull(model.BarCode);
			parameters[3].Value = IsNull(model.ItemCode);
			parameters[4].Value = IsNull(model.ItemName);
			parameters[5].Value = IsNull(model.BusiTypeID);
			parameters[6].Value = IsNull(model.SellPrice);
			parameters[7].Value = IsNull(model.SellUnit);
			parameters[8].Value = IsNull(model.ItemNum);
			parameters[9].Value = IsNull(model.ItemStandard);
			parameters[10].Value = IsNull(model.TotalCost);
			parameters[11].Value = IsNull(model.SellContent);
			parameters[12].Value = IsNull(model.IsBulk);
			parameters[13].Value = IsNull(model.PaidStatus);
			parameters[14].Value = IsNull(model.PaidTime);
			parameters[15].Value = IsNull(model.CreatedBy);
			parameters[16].Value = IsNull(model.CreatedOn);
			parameters[17].Value = IsNull(model.ModifiedBy);
			parameters[18].Value = IsNull(model.ModifiedOn);
			parameters[19].Value = IsNull(model.IsDeleted);

            // Convert.ToInt32 turns the integer rowid into an int. A rowid above int.MaxValue
            // would throw OverflowException rather than wrap.
            object obj = Executor.GetSingle(strSql.ToString(), parameters);
            if (obj == null)
            {
                return 0;
            }
            else
            {
                int i = Convert.ToInt32(obj);
                return i;
            }
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(QUADARIO.PHM.Model.Store_DirectSellDetail model)
		{
			// Writes every column from the model, including CreatedBy and CreatedOn, to the row
			// whose ID matches model.ID. A model with fields left unset will overwrite the stored
			// values with whatever IsNull produces for them, so callers usually start from a
			// loaded model. Returns true when at least one row changed.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("UPDATE B_Store_DirectSellDetail SET ");
			strSql.Append(" DirectSellID = @DirectSellID,");
			strSql.Append(" DirectSellCode = @DirectSellCode,");
			strSql.Append(" BarCode = @BarCode,");
			strSql.Append(" ItemCode = @ItemCode,");
			strSql.Append(" ItemName = @ItemName,");
			strSql.Append(" BusiTypeID = @BusiTypeID,");
			strSql.Append(" SellPrice = @SellPrice,");
			strSql.Append(" SellUnit = @SellUnit,");
			strSql.Append(" ItemNum = @ItemNum,");
			strSql.Append(" ItemStandard = @ItemStandard,");
			strSql.Append(" TotalCost = @TotalCost,");
			strSql.Append(" SellContent = @SellContent,");
			strSql.Append(" IsBulk = @IsBulk,");
			strSql.Append(" PaidStatus = @PaidStatus,");
			strSql.Append(" PaidTime = @PaidTime,");
			strSql.Append(" CreatedBy = @CreatedBy,");
			strSql.Append(" CreatedOn = @CreatedOn,");
			strSql.Append(" ModifiedBy = @ModifiedBy,");
			strSql.Append(" ModifiedOn = @ModifiedOn,");
			strSql.Append(" IsDeleted = @IsDeleted");
            // The 1=1 adds no filter, so the match depends on ID alone.
            strSql.Append(" WHERE 1=1 AND ID=@ID COLLATE NOCASE");
			// @ID is first here, so every index below is one higher than the same column's index
			// in Add. Keep that shift in mind when adding columns.
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32),
					new SQLiteParameter("@DirectSellID", DbType.Int32),
					new SQLiteParameter("@DirectSellCode", DbType.String),
					new SQLiteParameter("@BarCode", DbType.String),
					new SQLiteParameter("@ItemCode", DbType.String),
					new SQLiteParameter("@ItemName", DbType.String),
					new SQLiteParameter("@BusiTypeID", DbType.Int32),
					new SQLiteParameter("@SellPrice", DbType.Decimal),
					new SQLiteParameter("@SellUnit", DbType.String),
					new SQLiteParameter("@ItemNum", DbType.Int32),
					new SQLiteParameter("@ItemStandard", DbType.String),
					new SQLiteParameter("@TotalCost", DbType.Decimal),
					new SQLiteParameter("@SellContent", DbType.String),
					new SQLiteParameter("@IsBulk", DbType.String),
					new SQLiteParameter("@PaidStatus", DbType.String),
					new SQLiteParameter("@PaidTime", DbType.DateTime),
					new SQLiteParameter("@CreatedBy", DbType.String),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@ModifiedBy", DbType.String),
					new SQLiteParameter("@ModifiedOn", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};
			parameters[0].Value = IsNull(model.ID);
			parameters[1].Value = IsNull(model.DirectSellID);
			parameters[2].Value = IsNull(model.DirectSellCode);
			parameters[3].Value = IsNull(model.BarCode);
			parameters[4].Value = IsNull(model.ItemCode);
			parameters[5].Value = IsNull(model.ItemName);
			parameters[6].Value = IsNull(model.BusiTypeID);
			parameters[7].Value = IsNull(model.SellPrice);
			parameters[8].Value = IsNull(model.SellUnit);
			parameters[9].Value = IsNull(model.ItemNum);
			parameters[10].Value = IsNull(model.ItemStandard);
			parameters[11].Value = IsNull(model.TotalCost);
			parameters[12].Value = IsNull(model.SellContent);
			parameters[13].Value = IsNull(model.IsBulk);
			parameters[14].Value = IsNull(model.PaidStatus);
			parameters[15].Value = IsNull(model.PaidTime);
			parameters[16].Value = IsNull(model.CreatedBy);
			parameters[17].Value = IsNull(model.CreatedOn);
			parameters[18].Value = IsNull(model.ModifiedBy);
			parameters[19].Value = IsNull(model.ModifiedOn);
			parameters[20].Value = IsNull(model.IsDeleted);

            // Returns false when no row has that ID, so a missing row is reported rather than
            // thrown.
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
			
			// Removes the row physically, unlike DeleteBySellId, which only sets IsDeleted.
			// Returns false when no row had that ID.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("DELETE FROM B_Store_DirectSellDetail ");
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
			// Takes a comma-separated ID string and binds each ID as its own parameter. For
			// example, "3, ,7" trims to "3", "" and "7". The blank entry is skipped, giving
			// @ID0=3, @ID1=7 and "WHERE ID in (@ID0,@ID1)". A non-numeric entry makes int.Parse
			// throw FormatException before anything is deleted. A repeated ID just adds a second
			// parameter that matches the same row.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("DELETE FROM B_Store_DirectSellDetail ");
			List<SQLiteParameter> parameters = new List<SQLiteParameter>();
			List<string> names = new List<string>();
			foreach (string item in (IDlist ?? string.Empty).Split(','))
			{
				string id = item.Trim();
				if (id == "")
				{
					continue;
				}
				// parameters.Count grows by one on each accepted entry, so the names stay unique
				// and line up with their values.
				string name = "@ID" + parameters.Count;
				SQLiteParameter parameter = new SQLiteParameter(name, DbType.Int32, 4);
				parameter.Value = int.Parse(id);
				parameters.Add(parameter);
				names.Add(name);
			}
			// A null, empty or all-blank list returns false without running any statement, since
			// an empty IN list cannot be built.
			if (names.Count == 0)
			{
				return false;
			}
			strSql.Append(" WHERE ID in (" + string.Join(",", names.ToArray()) + ")  ");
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
		public QUADARIO.PHM.Model.Store_DirectSellDetail GetModel(int ID)
		{
			
			// Loads the row with the given ID, or returns null when none exists.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,DirectSellID,DirectSellCode,BarCode,ItemCode,ItemName,BusiTypeID,SellPrice,SellUnit,ItemNum,ItemStandard,TotalCost,SellContent,IsBulk,PaidStatus,PaidTime,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
			strSql.Append(" from B_Store_DirectSellDetail ");
			strSql.Append(" where ID=@ID");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
			parameters[0].Value = ID;

			DataSet ds= Executor.Query(strSql.ToString(),parameters);
			// Only the first row is used, because an ID lookup is expected to match at most one
			// row.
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
		public QUADARIO.PHM.Model.Store_DirectSellDetail DataRowToModel(DataRow row)
		{
			// Each column is copied only when its value is not null, not DBNull and not empty
			// text. Otherwise the model keeps its default value. Numbers and dates go through
			// ToString and then Parse, so their format follows the current culture, and text that
			// cannot be parsed throws. A null row yields an empty model. A row lacking any named
			// column throws ArgumentException from the DataRow indexer.
			QUADARIO.PHM.Model.Store_DirectSellDetail model=new QUADARIO.PHM.Model.Store_DirectSellDetail();
			if (row != null)
			{
				if(row["ID"]!=null && row["ID"]!=DBNull.Value && row["ID"].ToString()!="")
				{
					model.ID=int.Parse(row["ID"].ToString());
				}
				if(row["DirectSellID"]!=null && row["DirectSellID"]!=DBNull.Value && row["DirectSellID"].ToString()!="")
				{
					model.DirectSellID=int.Parse(row["DirectSellID"].ToString());
				}
				if(row["DirectSellCode"]!=null && row["DirectSellCode"]!=DBNull.Value && row["DirectSellCode"].ToString()!="")
				{
					model.DirectSellCode=row["DirectSellCode"].ToString();
				}
				if(row["BarCode"]!=null && row["BarCode"]!=DBNull.Value && row["BarCode"].ToString()!="")
				{
					model.BarCode=row["BarCode"].ToString();
				}
				if(row["ItemCode"]!=null && row["ItemCode"]!=DBNull.Value && row["ItemCode"].ToString()!="")
				{
					model.ItemCode=row["ItemCode"].ToString();
				}
				if(row["ItemName"]!=null && row["ItemName"]!=DBNull.Value && row["ItemName"].ToString()!="")
				{
					model.ItemName=row["ItemName"].ToString();
				}
				if(row["BusiTypeID"]!=null && row["BusiTypeID"]!=DBNull.Value && row["BusiTypeID"].ToString()!="")
				{
					model.BusiTypeID=int.Parse(row["BusiTypeID"].ToString());
				}
				if(row["SellPrice"]!=null && row["SellPrice"]!=DBNull.Value && row["SellPrice"].ToString()!="")
				{
					// decimal.Parse reads the text form of the stored value. SellPrice and
					// TotalCost therefore depend on culture-specific separators matching those
					// that ToString produced.
					model.SellPrice=decimal.Parse(row["SellPrice"].ToString());
				}
				if(row["SellUnit"]!=null && row["SellUnit"]!=DBNull.Value && row["SellUnit"].ToString()!="")
				{
					model.SellUnit=row["SellUnit"].ToString();
				}
				if(row["ItemNum"]!=null && row["ItemNum"]!=DBNull.Value && row["ItemNum"].ToString()!="")
				{
					model.ItemNum=int.Parse(row["ItemNum"].ToString());
				}
				if(row["ItemStandard"]!=null && row["ItemStandard"]!=DBNull.Value && row["ItemStandard"].ToString()!="")
				{
					model.ItemStandard=row["ItemStandard"].ToString();
				}
				if(row["TotalCost"]!=null && row["TotalCost"]!=DBNull.Value && row["TotalCost"].ToString()!="")
				{
					model.TotalCost=decimal.Parse(row["TotalCost"].ToString());
				}
				if(row["SellContent"]!=null && row["SellContent"]!=DBNull.Value && row["SellContent"].ToString()!="")
				{
					model.SellContent=row["SellContent"].ToString();
				}
				if(row["IsBulk"]!=null && row["IsBulk"]!=DBNull.Value && row["IsBulk"].ToString()!="")
				{
					model.IsBulk=row["IsBulk"].ToString();
				}
				if(row["PaidStatus"]!=null && row["PaidStatus"]!=DBNull.Value && row["PaidStatus"].ToString()!="")
				{
					model.PaidStatus=row["PaidStatus"].ToString();
				}
				if(row["PaidTime"]!=null && row["PaidTime"]!=DBNull.Value && row["PaidTime"].ToString()!="")
				{
					// PaidTime, CreatedOn and ModifiedOn are all rebuilt from their text form with
					// DateTime.Parse.
					model.PaidTime=DateTime.Parse(row["PaidTime"].ToString());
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
			// strWhere is SQL text placed into the statement after
			// StringExtension.FormatExpression, not a bound parameter. It must be a valid SQLite
			// condition over this table's columns. A null or empty condition returns all rows,
			// including soft-deleted ones.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT * FROM B_Store_DirectSellDetail ");
			if(!string.IsNullOrEmpty(strWhere))
			{
                strWhere = StringExtension.FormatExpression(strWhere);
				strSql.AppendFormat(" WHERE {0}", strWhere);
			}
			return Executor.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			// Unlike the other list methods, this one does not pass strWhere through
			// FormatExpression, and it appends COLLATE NOCASE after the condition. ORDER BY is
			// always emitted, so filedOrder must hold a column expression. Top of 10 adds "LIMIT
			// 10", while zero or a negative value returns every matching row.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT ");
			strSql.Append(" * ");
			strSql.Append(" FROM B_Store_DirectSellDetail ");
            if (!string.IsNullOrEmpty(strWhere))
			{
				strSql.AppendFormat(" WHERE {0} COLLATE NOCASE", strWhere);
			}
            strSql.Append(" ORDER BY "+filedOrder);
			if(Top>0)
			{
				strSql.Append(" LIMIT "+Top.ToString());
			}
            return Executor.Query(strSql.ToString());
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            // Numbers the filtered rows with ROW_NUMBER() and keeps those whose number falls in
            // the range. Row numbers start at 1 and BETWEEN includes both ends, so page 2 with 20
            // rows per page is startIndex 21 and endIndex 40. orderby is prefixed with "T.", so
            // "ItemCode asc" becomes "order by T.ItemCode asc". A blank orderby falls back to
            // newest ID first, while a null orderby throws at Trim.
            StringBuilder strSql = new StringBuilder();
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
            strSql.Append(")AS Row, T.*  from B_Store_DirectSellDetail T ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = StringExtension.FormatExpression(strWhere);
                strSql.AppendFormat(" WHERE {0}", strWhere);
            }
            strSql.Append(" ) TT");
            // The window numbering is computed after the WHERE filter, so the range counts only
            // matching rows.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return Executor.Query(strSql.ToString());
        }

		/// <summary>
		/// 获取记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			// Filters exactly like GetList(strWhere) and GetListByPage, so the count agrees with
			// the rows those methods can return for the same condition. It is typically used to
			// work out the page count.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT COUNT(1) FROM B_Store_DirectSellDetail ");
			if(!string.IsNullOrEmpty(strWhere))
			{
                strWhere = StringExtension.FormatExpression(strWhere);
                strSql.AppendFormat(" WHERE {0}", strWhere);
			}
            object obj = Executor.GetSingle(strSql.ToString());
            if (obj == null)
            {
                return 0;
            }
            else
            {
                int i = Convert.ToInt32(obj);
                return i;
            }
		}

        /// <summary>
        /// 刪除銷售對應商品信息
        /// </summary>
        public int DeleteBySellId(string sellId)
        {
            // Soft-deletes all detail rows of one sale by setting IsDeleted to 1 and stamping
            // ModifiedOn with the local time. The rows stay in the table. Returns the number of
            // rows affected, which is 0 when the sale has none.
            string strSql = @"update  B_Store_DirectSellDetail set IsDeleted=1,ModifiedOn=datetime('now','localtime') where DirectSellID = @DirectSellID";
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@DirectSellID", DbType.String)};
            parameters[0].Value = IsNull(sellId);
            return Executor.ExecuteSql(strSql, parameters);
        }


		#endregion  BasicMethod
	}
}
