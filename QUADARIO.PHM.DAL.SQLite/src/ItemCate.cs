/*
 * Maps rows of the M_ItemCate table to and from ItemCate model objects over SQLite. Every
 * statement goes through the Executor inherited from DALBase, except GetListByCateNo, which calls
 * the static DbHelperSQLite.Query. Writes bind each model property through IsNull into named
 * parameters. Reads fetch a DataSet and turn its rows into models through DataRowToModel. The
 * list, page and count methods splice caller-built condition and order text into the SQL. Removing
 * categories by code only flags IsDeleted, while Delete and DeleteList remove rows outright.
 */
using QUADARIO.PHM.Client.IDAL;
using System;
using System.Text;
using System.Data;
using System.Data.SQLite;
using QUADARIO.PHM.Common;
using QUADARIO.PHM.DBUtility;


namespace QUADARIO.PHM.DAL.SQLite
{
   public  class ItemCate:DALBase, IItemCate
    {

#region Copy Method
		 /// <summary>
        /// 多线程用到
        /// </summary>
        /// <returns></returns>
        public IDALBase Copy()
        {
            // Builds a new instance through the parameterless constructor instead of handing back
            // this one.
            return new ItemCate();
        }

 #endregion


		#region  BasicMethod

		

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(QUADARIO.PHM.Model.ItemCate model)
		{
			StringBuilder sbSql=new StringBuilder();
			sbSql.Append("INSERT INTO M_ItemCate(");
			sbSql.Append("CateNo,PNo,CateName,BusiTypeID,SingleProfit,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
			sbSql.Append(") VALUES (");
			sbSql.Append("@CateNo,@PNo,@CateName,@BusiTypeID,@SingleProfit,@CreatedBy,@CreatedOn,@ModifiedBy,@ModifiedOn,@IsDeleted");
			sbSql.Append(") ");
			// Runs in the same command as the insert, so the single value returned is the rowid
			// SQLite gave the new row; if the last rowid in the table was 41, Add returns 42.
			sbSql.Append(";select LAST_INSERT_ROWID()");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@CateNo", DbType.String),
					new SQLiteParameter("@PNo", DbType.String),
					new SQLiteParameter("@CateName", DbType.String),
					new SQLiteParameter("@BusiTypeID", DbType.Int32),
					new SQLiteParameter("@SingleProfit", DbType.Decimal),
					new SQLiteParameter("@CreatedBy", DbType.String),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@ModifiedBy", DbType.String),
					new SQLiteParameter("@ModifiedOn", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};
			// Values are assigned by position, so this order must match the parameter array above;
			// each model value passes through IsNull before it is bound.
			parameters[0].Value = IsNull(model.CateNo);
			parameters[1].Value = IsNull(model.PNo);
			parameters[2].Value = IsNull(model.CateName);
			parameters[3].Value = IsNull(model.BusiTypeID);
			parameters[4].Value = IsNull(model.SingleProfit);
			parameters[5].Value = IsNull(model.CreatedBy);
			parameters[6].Value = IsNull(model.CreatedOn);
			parameters[7].Value = IsNull(model.ModifiedBy);
			parameters[8].Value = IsNull(model.ModifiedOn);
			parameters[9].Value = IsNull(model.IsDeleted);

		    // A null scalar is reported as 0; otherwise the new rowid is converted to int.
		    var obj= this.Executor.GetSingle(sbSql.ToString(), parameters);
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
		public bool Update(QUADARIO.PHM.Model.ItemCate model)
		{
			StringBuilder sbSql=new StringBuilder();
			sbSql.Append("UPDATE M_ItemCate SET ");
			sbSql.Append(" CateNo = @CateNo,");
			sbSql.Append(" PNo = @PNo,");
			sbSql.Append(" CateName = @CateName,");
			sbSql.Append(" BusiTypeID = @BusiTypeID,");
			sbSql.Append(" SingleProfit = @SingleProfit,");
			sbSql.Append(" CreatedBy = @CreatedBy,");
			sbSql.Append(" CreatedOn = @CreatedOn,");
			sbSql.Append(" ModifiedBy = @ModifiedBy,");
			sbSql.Append(" ModifiedOn = @ModifiedOn,");
			sbSql.Append(" IsDeleted = @IsDeleted");
			// Every column is overwritten from the model, including CreatedBy and CreatedOn, so
			// the caller must load the existing row first to keep those audit values; the target
			// row is found by model.ID, which is bound as the first parameter.
			sbSql.Append(" WHERE 1=1 AND ID=@ID COLLATE NOCASE");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32),
					new SQLiteParameter("@CateNo", DbType.String),
					new SQLiteParameter("@PNo", DbType.String),
					new SQLiteParameter("@CateName", DbType.String),
					new SQLiteParameter("@BusiTypeID", DbType.Int32),
					new SQLiteParameter("@SingleProfit", DbType.Decimal),
					new SQLiteParameter("@CreatedBy", DbType.String),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@ModifiedBy", DbType.String),
					new SQLiteParameter("@ModifiedOn", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};
			parameters[0].Value = IsNull(model.ID);
			parameters[1].Value = IsNull(model.CateNo);
			parameters[2].Value = IsNull(model.PNo);
			parameters[3].Value = IsNull(model.CateName);
			parameters[4].Value = IsNull(model.BusiTypeID);
			parameters[5].Value = IsNull(model.SingleProfit);
			parameters[6].Value = IsNull(model.CreatedBy);
			parameters[7].Value = IsNull(model.CreatedOn);
			parameters[8].Value = IsNull(model.ModifiedBy);
			parameters[9].Value = IsNull(model.ModifiedOn);
			parameters[10].Value = IsNull(model.IsDeleted);

		    var rows=Executor.ExecuteSql(sbSql.ToString(), parameters);
			// An ID that matches no row returns false rather than throwing.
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
			
			StringBuilder sbSql=new StringBuilder();
			sbSql.Append("DELETE FROM M_ItemCate ");
			// Physically removes the row, unlike DeleteByCateNo, which only sets IsDeleted.
			sbSql.Append(" WHERE ID=@ID");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
			parameters[0].Value = ID;

		    var rows=Executor.ExecuteSql(sbSql.ToString(), parameters);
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
			StringBuilder sbSql=new StringBuilder();
			sbSql.Append("DELETE FROM M_ItemCate ");
			// IDlist is inserted as text into the IN list, so it must already be comma-separated
			// numeric IDs such as "3,7,12"; an empty string produces invalid SQL.
			sbSql.Append(" WHERE ID in ("+IDlist + ")  ");
		    var rows=Executor.ExecuteSql(sbSql.ToString());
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
		public QUADARIO.PHM.Model.ItemCate GetModel(int ID)
		{
			
			StringBuilder sbSql=new StringBuilder();
			sbSql.Append("select ID,CateNo,PNo,CateName,BusiTypeID,SingleProfit,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
			sbSql.Append(" from M_ItemCate ");
			sbSql.Append(" where ID=@ID");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
			parameters[0].Value = ID;

		    var ds= Executor.Query(sbSql.ToString(), parameters);
			// Only the first matching row is mapped; when no row matches, the result is null
			// rather than an empty model.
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
		public QUADARIO.PHM.Model.ItemCate DataRowToModel(DataRow row)
		{
			// A null row yields a model with every property at its default value.
			QUADARIO.PHM.Model.ItemCate model=new QUADARIO.PHM.Model.ItemCate();
			if (row != null)
			{
				// Each column is copied only when it is not null, not DBNull and not empty text,
				// so such columns leave the model default, for example BusiTypeID stays 0.
				// Non-empty values are parsed from their string form. A column missing from the
				// row's table makes the indexer throw.
				if(row["ID"]!=null && row["ID"]!=DBNull.Value && row["ID"].ToString()!="")
				{
					model.ID=int.Parse(row["ID"].ToString());
				}
				if(row["CateNo"]!=null && row["CateNo"]!=DBNull.Value && row["CateNo"].ToString()!="")
				{
					model.CateNo= row["CateNo"].ToString();
				}
				if(row["PNo"]!=null && row["PNo"]!=DBNull.Value && row["PNo"].ToString()!="")
				{
					model.PNo= row["PNo"].ToString();
				}
				if(row["CateName"]!=null && row["CateName"]!=DBNull.Value && row["CateName"].ToString()!="")
				{
					model.CateName= row["CateName"].ToString();
				}
				if(row["BusiTypeID"]!=null && row["BusiTypeID"]!=DBNull.Value && row["BusiTypeID"].ToString()!="")
				{
					model.BusiTypeID=int.Parse(row["BusiTypeID"].ToString());
				}
				if(row["SingleProfit"]!=null && row["SingleProfit"]!=DBNull.Value && row["SingleProfit"].ToString()!="")
				{
					model.SingleProfit=decimal.Parse(row["SingleProfit"].ToString());
				}
				if(row["CreatedBy"]!=null && row["CreatedBy"]!=DBNull.Value && row["CreatedBy"].ToString()!="")
				{
					model.CreatedBy= row["CreatedBy"].ToString();
				}
				if(row["CreatedOn"]!=null && row["CreatedOn"]!=DBNull.Value && row["CreatedOn"].ToString()!="")
				{
					model.CreatedOn=DateTime.Parse(row["CreatedOn"].ToString());
				}
				if(row["ModifiedBy"]!=null && row["ModifiedBy"]!=DBNull.Value && row["ModifiedBy"].ToString()!="")
				{
					model.ModifiedBy= row["ModifiedBy"].ToString();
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
			StringBuilder sbSql=new StringBuilder();
			sbSql.Append("SELECT * FROM M_ItemCate ");
			if(!string.IsNullOrEmpty(strWhere))
			{
                // The condition passes through StringExtension.FormatExpression before it is
                // appended. With no condition the whole table is returned, including rows flagged
                // IsDeleted.
                strWhere = StringExtension.FormatExpression(strWhere);
				sbSql.AppendFormat(" WHERE {0}", strWhere);
			}
			return Executor.Query(sbSql.ToString());
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			StringBuilder sbSql=new StringBuilder();
			sbSql.Append("SELECT ");        

			sbSql.Append(" * ");
			sbSql.Append(" FROM M_ItemCate ");
			if(!string.IsNullOrEmpty(strWhere))
			{
				// This overload appends the condition without FormatExpression. The trailing
				// COLLATE NOCASE binds to the last term of the caller's expression, not to the
				// whole condition.
				sbSql.AppendFormat(" WHERE {0} COLLATE NOCASE",strWhere);
			}
			// ORDER BY is always emitted, so filedOrder must be a non-empty sort expression.
			sbSql.Append(" ORDER BY " + filedOrder);
			// A Top of 0 or less returns every matching row; a Top of 5 appends LIMIT 5.
			if(Top>0)
			{
				sbSql.Append(" LIMIT "+Top.ToString());
			}
			return Executor.Query(sbSql.ToString());
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
		{
			StringBuilder sbSql=new StringBuilder();
			sbSql.Append("SELECT * FROM ( ");
            sbSql.Append(" SELECT ROW_NUMBER() OVER (");
			// orderby must not be null because Trim is called on it; blank text falls back to
			// descending ID order.
			if (!string.IsNullOrEmpty(orderby.Trim()))
			{
				sbSql.Append("order by T." +orderby );
			}
			else
			{
				sbSql.Append("order by T.ID desc");
			}
            // The WHERE sits inside the subquery, so rows are filtered before numbering and the
            // numbers count only matching rows.
            sbSql.Append(")AS Row, T.*  from M_ItemCate T ");
			if (!string.IsNullOrEmpty(strWhere))
			{
                strWhere = StringExtension.FormatExpression(strWhere);
                sbSql.AppendFormat(" WHERE {0}", strWhere);
			}
			sbSql.Append(" ) TT");
            // ROW_NUMBER starts at 1 and BETWEEN is inclusive, so startIndex 11 and endIndex 20
            // return the second page of ten rows. This requires SQLite window function support.
            sbSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex); 
			return Executor.Query(sbSql.ToString());
		}

		/// <summary>
		/// 获取记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			StringBuilder sbSql=new StringBuilder();
			sbSql.Append("SELECT COUNT(1) FROM M_ItemCate ");
			if(!string.IsNullOrEmpty(strWhere))
			{
				strWhere = StringExtension.FormatExpression(strWhere);
                sbSql.AppendFormat(" WHERE {0}", strWhere);
			}
            // COUNT yields one value; the null branch only guards an empty scalar and returns 0.
            var obj = Executor.GetSingle(sbSql.ToString());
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
		#region  ExtensionMethod
        /// <summary>
        /// 根据类别编码获取类别
        /// </summary>
        public DataSet GetListByCateNo(string cateNo)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("select ID,CateNo,PNo,CateName,BusiTypeID,SingleProfit,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted ");
            sbSql.Append(" FROM M_ItemCate ");
			// Matches the code exactly and skips soft-deleted rows; a null cateNo is bound as
			// empty text.
			sbSql.Append(" where CateNo=@CateNo And IsDeleted = '0'");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@CateNo", DbType.String)};
            parameters[0].Value = (object)cateNo ?? string.Empty;
            // The result is a raw DataSet rather than models; callers map rows with DataRowToModel
            // if needed.
            return DbHelperSQLite.Query(sbSql.ToString(), parameters);
        }

        /// <summary>
        /// 根据商品类别编码删除类别信息
        /// </summary>
        /// <param name="cateNo"></param>
        public int DeleteByCateNo(string cateNo)
        {
            // Soft-deletes the category and every category whose code starts with cateNo, stamping
            // ModifiedOn with local time. For example, "01" also flags "0101" and "0102". A null
            // or empty cateNo becomes the pattern '%' and flags every row with a non-null CateNo.
            // Any % or _ inside cateNo acts as a wildcard.
            string sql = "update M_ItemCate set IsDeleted=1,ModifiedOn=datetime('now','localtime') where CateNo like @CateNo || '%' ";
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@CateNo", DbType.String)};
            parameters[0].Value = (object)cateNo ?? string.Empty;
            // Returns the number of rows flagged, which includes rows that were already flagged.
            return this.Executor.ExecuteSql(sql, parameters);
        }
        #endregion  ExtensionMethod
    }
}
