/*
 * Reads and writes rows of the M_GestLevel table in SQLite, mapping them to and from
 * Model.GestLevel objects. Insert, update and single-row reads bind values through named
 * SQLiteParameter arrays. List, count and page queries splice caller-supplied filter and order
 * text into the SQL, after passing the filter through FormatExpression. Rows can be removed
 * outright by Delete and DeleteList, or only flagged by UpdateIsDeleted, and the level-name counts
 * skip flagged rows. The multi-id operations share ToIdList to reduce a comma-separated id string
 * to integers, and every row read back goes through DataRowToModel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Data.SQLite;
using QUADARIO.PHM.DBUtility;
using QUADARIO.PHM.Client.IDAL;
using QUADARIO.PHM.Common;
namespace QUADARIO.PHM.DAL.SQLite
{
	/// <summary>
	/// 数据访问类:GestLevel
	/// </summary>
	public class GestLevel:DALBase, IGestLevel
	{
		public GestLevel()
		{}
		#region  BasicMethod
        /// <summary>
        /// Returns a fresh instance rather than this one, so no state declared in this class is
        /// carried over to the copy.
        /// </summary>
        public IDALBase Copy()
        {
            return new GestLevel();
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(QUADARIO.PHM.Model.GestLevel model)
		{
			StringBuilder strSql=new StringBuilder();
            strSql.Append("INSERT INTO M_GestLevel(");
			strSql.Append("LevelCode,LevelName,IsCredit,IsDiscount,DiscountRate,Remark,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
			strSql.Append(") VALUES (");
            strSql.Append("@LevelCode,@LevelName,@IsCredit,@IsDiscount,@DiscountRate,@Remark,@CreatedBy,@CreatedOn,@ModifiedBy,@ModifiedOn,@IsDeleted");
			strSql.Append(") ");
            // Appended to the same command text so the executed batch ends by yielding the rowid
            // of the row just inserted, which becomes the method's return value.
            strSql.Append(";select LAST_INSERT_ROWID()");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@LevelCode", DbType.String),
					new SQLiteParameter("@LevelName", DbType.String),
					new SQLiteParameter("@IsCredit", DbType.String),
					new SQLiteParameter("@IsDiscount", DbType.String),
					new SQLiteParameter("@DiscountRate", DbType.Decimal),
					new SQLiteParameter("@Remark", DbType.String),
					new SQLiteParameter("@CreatedBy", DbType.String),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@ModifiedBy", DbType.String),
					new SQLiteParameter("@ModifiedOn", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};
			// These indices must match the order of the parameter array above, since values are
			// assigned by position while the SQL binds them by name.
			parameters[0].Value = DALBase.IsNull( model.LevelCode);
			parameters[1].Value = DALBase.IsNull( model.LevelName);
			parameters[2].Value = DALBase.IsNull( model.IsCredit);
			parameters[3].Value = DALBase.IsNull( model.IsDiscount);
			parameters[4].Value = DALBase.IsNull(  model.DiscountRate);
			parameters[5].Value = DALBase.IsNull( model.Remark);
			parameters[6].Value = DALBase.IsNull( model.CreatedBy);
			parameters[7].Value = DALBase.IsNull(  model.CreatedOn);
			parameters[8].Value = DALBase.IsNull( model.ModifiedBy);
			parameters[9].Value = DALBase.IsNull(  model.ModifiedOn);
			parameters[10].Value = DALBase.IsNull(  model.IsDeleted);

			object obj = Executor.GetSingle(strSql.ToString(),parameters);
			// A null result maps to 0, so callers can read 0 as no id obtained; otherwise the
			// scalar is converted, e.g. a rowid of 17 returns 17.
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
		public bool Update(QUADARIO.PHM.Model.GestLevel model)
		{
			// Every column is overwritten, including CreatedBy and CreatedOn, so the model must
			// carry the original creation values or they are replaced.
			StringBuilder strSql=new StringBuilder();
            strSql.Append("UPDATE M_GestLevel SET ");
			strSql.Append(" LevelCode = @LevelCode,");
			strSql.Append(" LevelName = @LevelName,");
			strSql.Append(" IsCredit = @IsCredit,");
			strSql.Append(" IsDiscount = @IsDiscount,");
			strSql.Append(" DiscountRate = @DiscountRate,");
			strSql.Append(" Remark = @Remark,");
			strSql.Append(" CreatedBy = @CreatedBy,");
			strSql.Append(" CreatedOn = @CreatedOn,");
			strSql.Append(" ModifiedBy = @ModifiedBy,");
			strSql.Append(" ModifiedOn = @ModifiedOn,");
			strSql.Append(" IsDeleted = @IsDeleted");
			strSql.Append(" WHERE 1=1 AND ID=@ID COLLATE NOCASE");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32),
					new SQLiteParameter("@LevelCode", DbType.String),
					new SQLiteParameter("@LevelName", DbType.String),
					new SQLiteParameter("@IsCredit", DbType.String),
					new SQLiteParameter("@IsDiscount", DbType.String),
					new SQLiteParameter("@DiscountRate", DbType.Decimal),
					new SQLiteParameter("@Remark", DbType.String),
					new SQLiteParameter("@CreatedBy", DbType.String),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@ModifiedBy", DbType.String),
					new SQLiteParameter("@ModifiedOn", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};
			// Unlike Add, @ID sits at index 0, which shifts every other value one slot later than
			// in Add.
			parameters[0].Value = DALBase.IsNull( model.ID);
			parameters[1].Value = DALBase.IsNull( model.LevelCode);
			parameters[2].Value = DALBase.IsNull( model.LevelName);
			parameters[3].Value = DALBase.IsNull( model.IsCredit);
			parameters[4].Value = DALBase.IsNull( model.IsDiscount);
			parameters[5].Value = DALBase.IsNull( model.DiscountRate);
			parameters[6].Value = DALBase.IsNull( model.Remark);
			parameters[7].Value = DALBase.IsNull( model.CreatedBy);
			parameters[8].Value = DALBase.IsNull( model.CreatedOn);
			parameters[9].Value = DALBase.IsNull( model.ModifiedBy);
			parameters[10].Value = DALBase.IsNull( model.ModifiedOn);
			parameters[11].Value = DALBase.IsNull( model.IsDeleted);

			int rows=Executor.ExecuteSql(strSql.ToString(),parameters);
			// True when at least one row matched the ID; an ID with no row yields false rather
			// than an error.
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
			
			StringBuilder strSql=new StringBuilder();
			// Removes the row from the table; UpdateIsDeleted below is the variant that keeps the
			// row and only flags it.
			strSql.Append("DELETE FROM M_GestLevel ");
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
        public bool DeleteList(string IDlist)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("DELETE FROM M_GestLevel ");
			// ToIdList reduces the id string to integers and commas before it is concatenated
			// here, e.g. "3,'7'" becomes "3,7".
			strSql.Append(" WHERE ID in (" + ToIdList(IDlist) + ")  ");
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
		public QUADARIO.PHM.Model.GestLevel GetModel(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
            strSql.Append("select  ID,LevelCode,LevelName,IsCredit,IsDiscount,DiscountRate,Remark,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted from M_GestLevel ");
			strSql.Append(" where ID=@ID");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
			parameters[0].Value = ID;

			DataSet ds=Executor.Query(strSql.ToString(),parameters);
			// Only the first matching row is mapped; no match returns null, whereas DataRowToModel
			// never returns null.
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
		public QUADARIO.PHM.Model.GestLevel DataRowToModel(DataRow row)
		{
			// A null row yields this model with all properties at their defaults, not null.
			QUADARIO.PHM.Model.GestLevel model=new QUADARIO.PHM.Model.GestLevel();
			if (row != null)
			{
				// Each column is copied only when it is neither null, DBNull nor empty text;
				// otherwise the model property keeps its default. The row must still contain every
				// column named here, since indexing a DataRow by an absent column name throws.
				if(row["ID"]!=null && row["ID"]!=DBNull.Value && row["ID"].ToString() != "")
				{
					model.ID=int.Parse(row["ID"].ToString());
				}
				if(row["LevelCode"]!=null && row["LevelCode"]!=DBNull.Value && row["LevelCode"].ToString() != "")
				{
					model.LevelCode=row["LevelCode"].ToString();
				}
				if(row["LevelName"]!=null && row["LevelName"]!=DBNull.Value && row["LevelName"].ToString() != "")
				{
					model.LevelName=row["LevelName"].ToString();
				}
				if(row["IsCredit"]!=null && row["IsCredit"]!=DBNull.Value && row["IsCredit"].ToString() != "")
				{
					model.IsCredit=row["IsCredit"].ToString();
				}
				if(row["IsDiscount"]!=null && row["IsDiscount"]!=DBNull.Value && row["IsDiscount"].ToString() != "")
				{
					model.IsDiscount=row["IsDiscount"].ToString();
				}
				if(row["DiscountRate"]!=null && row["DiscountRate"]!=DBNull.Value && row["DiscountRate"].ToString() != "")
				{
					// Numeric and date columns round-trip through ToString and Parse, so the
					// stored value must parse back under the current culture.
					model.DiscountRate=decimal.Parse(row["DiscountRate"].ToString());
				}
				if(row["Remark"]!=null && row["Remark"]!=DBNull.Value && row["Remark"].ToString() != "")
				{
					model.Remark=row["Remark"].ToString();
				}
				if(row["CreatedBy"]!=null && row["CreatedBy"]!=DBNull.Value && row["CreatedBy"].ToString() != "")
				{
					model.CreatedBy=row["CreatedBy"].ToString();
				}
				if(row["CreatedOn"]!=null && row["CreatedOn"]!=DBNull.Value && row["CreatedOn"].ToString() != "")
				{
					model.CreatedOn=DateTime.Parse(row["CreatedOn"].ToString());
				}
				if(row["ModifiedBy"]!=null && row["ModifiedBy"]!=DBNull.Value && row["ModifiedBy"].ToString() != "")
				{
					model.ModifiedBy=row["ModifiedBy"].ToString();
				}
				if(row["ModifiedOn"]!=null && row["ModifiedOn"]!=DBNull.Value && row["ModifiedOn"].ToString() != "")
				{
					model.ModifiedOn=DateTime.Parse(row["ModifiedOn"].ToString());
				}
				if(row["IsDeleted"]!=null && row["IsDeleted"]!=DBNull.Value && row["IsDeleted"].ToString() != "")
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
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT * FROM M_GestLevel ");
			if(!string.IsNullOrEmpty(strWhere))
			{
				// The filter goes through FormatExpression and is then spliced in as SQL text; a
				// null or empty filter returns every row.
				strWhere = strWhere.FormatExpression();

                strSql.AppendFormat(" WHERE {0}", strWhere);
			}
			return Executor.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT ");
			strSql.Append(" * ");
			strSql.Append(" FROM M_GestLevel ");
			if(!string.IsNullOrEmpty(strWhere))
			{
				strWhere = strWhere.FormatExpression();

				strSql.AppendFormat(" WHERE {0} COLLATE NOCASE", strWhere);
			}
			strSql.Append(" ORDER BY " + filedOrder);
			// A Top of zero or less adds no LIMIT; Top 10 appends "LIMIT 10".
			if(Top>0)
			{
				strSql.Append(" LIMIT "+Top.ToString());
			}
			return Executor.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT * FROM ( ");
			strSql.Append(" SELECT ROW_NUMBER() OVER (");
			// Without an explicit order, numbering follows descending ID, so the highest ID gets
			// Row 1.
			if (!string.IsNullOrEmpty(orderby.Trim()))
			{
				strSql.Append("order by T." + orderby );
			}
			else
			{
				strSql.Append("order by T.ID desc");
			}
			strSql.Append(")AS Row, T.*  from M_GestLevel T ");
			if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = strWhere.FormatExpression();

                strSql.AppendFormat(" WHERE {0}", strWhere);
			}
			// Row numbers are assigned inside the subquery over the filtered rows, so the outer
			// WHERE pages through the filtered set rather than the whole table.
			strSql.Append(" ) TT");
			// BETWEEN is inclusive and ROW_NUMBER starts at 1, so startIndex 11 and endIndex 20
			// return the eleventh through twentieth rows, ten in all.
			strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
			return Executor.Query(strSql.ToString());
		}

		/// <summary>
		/// 获取记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT COUNT(1) FROM M_GestLevel ");
			if(!string.IsNullOrEmpty(strWhere))
			{
				strWhere = strWhere.FormatExpression();
                strSql.AppendFormat(" WHERE {0}", strWhere);
			}
			object obj = Executor.GetSingle(strSql.ToString());
			// A null scalar is reported as a count of 0.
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
        public bool UpdateIsDeleted(string IDlist)
        {
            StringBuilder strSql = new StringBuilder();
            // Keeps the rows but sets IsDeleted to 1 and stamps ModifiedOn with SQLite's local
            // current time; the level-name counts below skip rows flagged this way.
            strSql.Append("update M_GestLevel set IsDeleted = 1,ModifiedOn=datetime('now','localtime') ");
            strSql.Append(" where ID in (" + ToIdList(IDlist) + ")  ");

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
        /// 获取记录总数
        /// </summary>
        public int GetRecordCountByLevelName(string levelName)
        {
            StringBuilder strSql = new StringBuilder();
            // Counts rows that are not flagged deleted and have exactly this name. Single quotes
            // are doubled so the name stays inside the SQL string literal, and a null name is
            // treated as empty. The query runs through DbHelperSQLite directly instead of
            // Executor.
            strSql.Append("select count(1) FROM M_GestLevel Where IsDeleted = 0 And LevelName='" + (levelName ?? "").Replace("'", "''") + "' ");
            object obj = QUADARIO.PHM.DBUtility.DbHelperSQLite.GetSingle(strSql.ToString());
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
        /// 获取记录总数
        /// </summary>
        public int GetRecordCountByLevelName(string levelName, string id)
        {
            StringBuilder strSql = new StringBuilder();
            // Same count, but excluding the row whose ID equals id, so a record being edited is
            // not counted against its own name; e.g. renaming ID 5 counts only other unflagged
            // rows that already use the new name.
            strSql.Append("select count(1) FROM M_GestLevel Where IsDeleted = 0 And LevelName='" + (levelName ?? "").Replace("'", "''") + "' And ID <> '" + (id ?? "").Replace("'", "''") + "'");
            object obj = QUADARIO.PHM.DBUtility.DbHelperSQLite.GetSingle(strSql.ToString());
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }

        private static string ToIdList(string IDlist)
        {
            List<string> ids = new List<string>();
            // Splits on commas and keeps only the parts that parse as int after trimming spaces
            // and single quotes; e.g. " 1,'2',x,3" yields "1,2,3", and a null string or one with
            // no valid parts yields an empty string.
            foreach (string part in (IDlist ?? "").Split(','))
            {
                int id;
                if (int.TryParse(part.Trim().Trim('\''), out id))
                {
                    ids.Add(id.ToString());
                }
            }
            return string.Join(",", ids.ToArray());
        }
        #endregion  BasicMethod
    }
}
