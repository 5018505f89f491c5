/*
 * Maps rows of M_ItemDiscountRate, each pairing a LevelCode and a CateNo with a DiscountRate, to
 * and from ItemDiscountRate models through the Executor inherited from DALBase. The insert,
 * update, delete, list, page and count methods follow the same pattern as the category table.
 * Parameters are bound through IsNull, and rows come back as DataSets that DataRowToModel turns
 * into models. Two lookups serve callers that know a level code. One returns the single rate for a
 * level and category. The other joins to M_ItemCate to build a readable list of a level's
 * discounted categories.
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
   public  class ItemDiscountRate:DALBase, IItemDiscountRate
    {


#region Copy Method
		 /// <summary>
        /// 多线程用到
        /// </summary>
        /// <returns></returns>
        public IDALBase Copy()
        {
            // Returns a new instance from the parameterless constructor rather than this one.
            return new ItemDiscountRate();
        }

 #endregion


		#region  BasicMethod

		

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(QUADARIO.PHM.Model.ItemDiscountRate model)
		{
			StringBuilder sbSql=new StringBuilder();
			sbSql.Append("INSERT INTO M_ItemDiscountRate(");
			sbSql.Append("LevelCode,CateNo,DiscountRate,IsDeleted");
			sbSql.Append(") VALUES (");
			sbSql.Append("@LevelCode,@CateNo,@DiscountRate,@IsDeleted");
			sbSql.Append(") ");
			// Chained after the insert, so the scalar returned is the new row's rowid; Add
			// converts it to int, or reports 0 when the scalar is null.
			sbSql.Append(";select LAST_INSERT_ROWID()");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@LevelCode", DbType.String),
					new SQLiteParameter("@CateNo", DbType.String),
					new SQLiteParameter("@DiscountRate", DbType.Decimal),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};
			// Values go in the same order as the parameter array. IsDeleted comes from the model,
			// so a row inserted with 1 is ignored by both rate lookups below.
			parameters[0].Value = IsNull(model.LevelCode);
			parameters[1].Value = IsNull(model.CateNo);
			parameters[2].Value = IsNull(model.DiscountRate);
			parameters[3].Value = IsNull(model.IsDeleted);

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
		public bool Update(QUADARIO.PHM.Model.ItemDiscountRate model)
		{
			StringBuilder sbSql=new StringBuilder();
			sbSql.Append("UPDATE M_ItemDiscountRate SET ");
			sbSql.Append(" LevelCode = @LevelCode,");
			sbSql.Append(" CateNo = @CateNo,");
			sbSql.Append(" DiscountRate = @DiscountRate,");
			sbSql.Append(" IsDeleted = @IsDeleted");
			// Overwrites all four data columns of the row whose ID equals model.ID; returns false
			// when no row has that ID.
			sbSql.Append(" WHERE 1=1 AND ID=@ID COLLATE NOCASE");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32),
					new SQLiteParameter("@LevelCode", DbType.String),
					new SQLiteParameter("@CateNo", DbType.String),
					new SQLiteParameter("@DiscountRate", DbType.Decimal),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};
			parameters[0].Value = IsNull(model.ID);
			parameters[1].Value = IsNull(model.LevelCode);
			parameters[2].Value = IsNull(model.CateNo);
			parameters[3].Value = IsNull(model.DiscountRate);
			parameters[4].Value = IsNull(model.IsDeleted);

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
		/// 删除一条数据
		/// </summary>
		public bool Delete(int ID)
		{
			
			StringBuilder sbSql=new StringBuilder();
			sbSql.Append("DELETE FROM M_ItemDiscountRate ");
			// Removes the row physically; nothing in this class soft-deletes rates.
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
			sbSql.Append("DELETE FROM M_ItemDiscountRate ");
			// IDlist is spliced in as text and must be a comma-separated ID list such as "4,9"; an
			// empty list makes invalid SQL.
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
		public QUADARIO.PHM.Model.ItemDiscountRate GetModel(int ID)
		{
			
			StringBuilder sbSql=new StringBuilder();
			sbSql.Append("select ID,LevelCode,CateNo,DiscountRate,IsDeleted");
			sbSql.Append(" from M_ItemDiscountRate ");
			sbSql.Append(" where ID=@ID");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
			parameters[0].Value = ID;

		    var ds= Executor.Query(sbSql.ToString(), parameters);
			// Only the first matching row is mapped; no match gives null.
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
		public QUADARIO.PHM.Model.ItemDiscountRate DataRowToModel(DataRow row)
		{
			QUADARIO.PHM.Model.ItemDiscountRate model=new QUADARIO.PHM.Model.ItemDiscountRate();
			if (row != null)
			{
				// Columns holding null, DBNull or empty text are skipped and keep the model
				// defaults. DiscountRate goes through decimal.Parse on its string form, so its
				// text must parse under the current culture.
				if(row["ID"]!=null && row["ID"]!=DBNull.Value && row["ID"].ToString()!="")
				{
					model.ID=int.Parse(row["ID"].ToString());
				}
				if(row["LevelCode"]!=null && row["LevelCode"]!=DBNull.Value && row["LevelCode"].ToString()!="")
				{
					model.LevelCode= row["LevelCode"].ToString();
				}
				if(row["CateNo"]!=null && row["CateNo"]!=DBNull.Value && row["CateNo"].ToString()!="")
				{
					model.CateNo= row["CateNo"].ToString();
				}
				if(row["DiscountRate"]!=null && row["DiscountRate"]!=DBNull.Value && row["DiscountRate"].ToString()!="")
				{
					model.DiscountRate=decimal.Parse(row["DiscountRate"].ToString());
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
			sbSql.Append("SELECT * FROM M_ItemDiscountRate ");
			if(!string.IsNullOrEmpty(strWhere))
			{
                // With no condition, every row is returned, including those with IsDeleted set.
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
			sbSql.Append(" FROM M_ItemDiscountRate ");
			if(!string.IsNullOrEmpty(strWhere))
			{
				sbSql.AppendFormat(" WHERE {0} COLLATE NOCASE",strWhere);
			}
			// Unlike the category version, ORDER BY is omitted when filedOrder is empty, so row
			// order is then undefined.
			if(!string.IsNullOrEmpty(filedOrder))
			{
				sbSql.Append(" ORDER BY " + filedOrder);
			}
			// A Top of 0 or less means no LIMIT.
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
			// orderby must be non-null since it is trimmed; blank text falls back to descending ID
			// order.
			if (!string.IsNullOrEmpty(orderby.Trim()))
			{
				sbSql.Append("order by T." +orderby );
			}
			else
			{
				sbSql.Append("order by T.ID desc");
			}
            sbSql.Append(")AS Row, T.*  from M_ItemDiscountRate T ");
			if (!string.IsNullOrEmpty(strWhere))
			{
                strWhere = StringExtension.FormatExpression(strWhere);
                sbSql.AppendFormat(" WHERE {0}", strWhere);
			}
			sbSql.Append(" ) TT");
            // The bounds are inclusive over 1-based row numbers taken after filtering, so
            // startIndex 1 and endIndex 10 return the first ten matching rows.
            sbSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex); 
			return Executor.Query(sbSql.ToString());
		}

		/// <summary>
		/// 获取记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			StringBuilder sbSql=new StringBuilder();
			sbSql.Append("SELECT COUNT(1) FROM M_ItemDiscountRate ");
			if(!string.IsNullOrEmpty(strWhere))
			{
				strWhere = StringExtension.FormatExpression(strWhere);
                sbSql.AppendFormat(" WHERE {0}", strWhere);
			}
            // A null scalar is counted as 0.
            var obj = Executor.GetSingle(sbSql.ToString());
			if (obj == null)
			{
				return 0;
			}

            return Convert.ToInt32(obj);

		}
		#endregion  BasicMethod
		#region  ExtensionMethod

        /// <summary>
        /// Returns the rate for one level and category, matching both codes case-insensitively and
        /// ignoring soft-deleted rows. Null means no row, a database NULL, empty text, or text that
        /// decimal.TryParse rejects. Callers must therefore tell null apart from a real rate such
        /// as 0.
        /// </summary>
        public decimal? GetItemDiscountRate(string levelCode, string cateNo)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("Select DiscountRate From M_ItemDiscountRate Where (levelCode = @levelCode COLLATE NOCASE) And (CateNo = @CateNo COLLATE NOCASE) And IsDeleted=0 ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@levelCode", DbType.String),
					new SQLiteParameter("@CateNo", DbType.String)};
            parameters[0].Value = IsNull(levelCode);
            parameters[1].Value = IsNull(cateNo);

            decimal value;
            object obj = this.Executor.ExecuteScalar(sbSql.ToString(), parameters);
            if (obj == null || obj == DBNull.Value || obj.ToString() == "")
                return null;
            // TryParse is used instead of Parse, so an unreadable stored value becomes null
            // instead of an exception.
            if (decimal.TryParse(obj.ToString(), out value))
                return value;
            return null;
        }

        /// <summary>
        /// Builds one remark string for a level, listing every non-deleted category whose rate is
        /// not 100 as the category name followed by the rate and a percent sign in parentheses.
        /// </summary>
        public string GetItemDiscountRemark(string levelCode)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append(" Select");
            sbSql.Append("      B.[CateName] || '('|| A.DiscountRate ||'%)' as remark");
            sbSql.Append(" From M_ItemDiscountRate as A");
            // Both sides must be non-deleted, and the join is on CateNo, so a rate whose category
            // code has no live M_ItemCate row is left out.
            sbSql.Append("      Inner Join M_ItemCate As B On ( A.[CateNo] = B.[CateNo] ) And ( A.IsDeleted = 0 ) and (B.IsDeleted = 0)     ");
            // No COLLATE NOCASE is applied to LevelCode here, unlike GetItemDiscountRate. Rates of
            // exactly 100 are excluded.
            sbSql.Append(" Where A.LevelCode = @levelCode And A.DiscountRate <> 100 ");

            SQLiteParameter[] parameters = {
					new SQLiteParameter("@levelCode", DbType.String)};
            parameters[0].Value = IsNull(levelCode);
            string remark = string.Empty;
            DataSet ds = this.Executor.Query(sbSql.ToString(), parameters);
            // A missing DataSet or table returns an empty string, and a table with no rows also
            // ends as an empty string.
            if (ds == null || ds.Tables.Count == 0)
            { return string.Empty; }
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                // Every entry, including the last, is followed by a full-width comma. For example,
                // rates 90 and 95 for Snacks and Drinks give "Snacks(90%)，Drinks(95%)，", in
                // whatever order the query returns the rows.
                remark = remark + ConvertUtility.IsNull(row["remark"]) + "，";
            }
            return remark;
        }
		#endregion  ExtensionMethod
    }
}
