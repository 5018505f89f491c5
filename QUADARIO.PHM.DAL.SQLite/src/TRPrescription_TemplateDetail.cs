/*
 * Reads and writes rows of the M_TRPrescription_TemplateDetail table in SQLite, and maps them to
 * and from the TRPrescription_TemplateDetail model. Add, Update, Delete and DeleteList bind every
 * value as a typed SQLiteParameter. GetList, GetListByPage and GetRecordCount put the caller's
 * filter and order text straight into the SQL string. All SQL runs through the inherited Executor,
 * and GetModel turns the first row it gets back into a model through DataRowToModel. No state is
 * kept between calls, so the methods can be called in any order.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SQLite;
using QUADARIO.PHM.Client.IDAL;
using QUADARIO.PHM.DBUtility;
using System.Collections.Generic;
using QUADARIO.PHM.Model;
using QUADARIO.PHM.Common; 
namespace QUADARIO.PHM.DAL.SQLite
{
	/// <summary>
	/// 数据访问类:TRPrescription_TemplateDetail
	/// </summary>
	public class TRPrescription_TemplateDetail:DALBase,ITRPrescription_TemplateDetail
	{
		public TRPrescription_TemplateDetail()
		{}


        /// <summary>
        /// Returns a new, empty instance; since the class holds no fields, nothing from this object
        /// is carried over.
        /// </summary>
        public IDALBase Copy()
        {
            return new TRPrescription_TemplateDetail();
        }

		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(QUADARIO.PHM.Model.TRPrescription_TemplateDetail model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("INSERT INTO M_TRPrescription_TemplateDetail(");
			strSql.Append("ID,TemplateID,TemplateNo,ItemCode,ItemName,ItemNum,SellPrice,RecipeUnit,UseWay,GestID,ItemStyle,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
			strSql.Append(") VALUES (");
			strSql.Append("@ID,@TemplateID,@TemplateNo,@ItemCode,@ItemName,@ItemNum,@SellPrice,@RecipeUnit,@UseWay,@GestID,@ItemStyle,@CreatedBy,@CreatedOn,@ModifiedBy,@ModifiedOn,@IsDeleted");
			strSql.Append(") ");
            // The second statement makes GetSingle return SQLite's rowid for the row just
            // inserted, so Add returns that rowid instead of an affected-row count.
            strSql.Append(";select LAST_INSERT_ROWID()");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32),
					new SQLiteParameter("@TemplateID", DbType.Int32),
					new SQLiteParameter("@TemplateNo", DbType.String),
					new SQLiteParameter("@ItemCode", DbType.String),
					new SQLiteParameter("@ItemName", DbType.String),
					new SQLiteParameter("@ItemNum", DbType.Int32),
					new SQLiteParameter("@SellPrice", DbType.Decimal),
					new SQLiteParameter("@RecipeUnit", DbType.String),
					new SQLiteParameter("@UseWay", DbType.String),
					new SQLiteParameter("@GestID", DbType.Int32),
					new SQLiteParameter("@ItemStyle", DbType.String),
					new SQLiteParameter("@CreatedBy", DbType.String),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@ModifiedBy", DbType.String),
					new SQLiteParameter("@ModifiedOn", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};
			// Each value index here must line up with the parameter declared at the same index
			// above: index 0 is @ID, up to index 15 for @IsDeleted. Every model value goes through
			// IsNull before binding.
			parameters[0].Value = IsNull(model.ID);
			parameters[1].Value = IsNull(model.TemplateID);
			parameters[2].Value = IsNull(model.TemplateNo);
			parameters[3].Value = IsNull(model.ItemCode);
			parameters[4].Value = IsNull(model.ItemName);
			parameters[5].Value = IsNull(model.ItemNum);
			parameters[6].Value = IsNull(model.SellPrice);
			parameters[7].Value = IsNull(model.RecipeUnit);
			parameters[8].Value = IsNull(model.UseWay);
			parameters[9].Value = IsNull(model.GestID);
			parameters[10].Value = IsNull(model.ItemStyle);
			parameters[11].Value = IsNull(model.CreatedBy);
			parameters[12].Value = IsNull(model.CreatedOn);
			parameters[13].Value = IsNull(model.ModifiedBy);
			parameters[14].Value = IsNull(model.ModifiedOn);
			parameters[15].Value = IsNull(model.IsDeleted);

            object obj = Executor.GetSingle(strSql.ToString(), parameters);
            // If the scalar query gives back nothing, Add reports 0 instead of throwing.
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
		public bool Update(QUADARIO.PHM.Model.TRPrescription_TemplateDetail model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("UPDATE M_TRPrescription_TemplateDetail SET ");
			strSql.Append("ID = @ID,");
			strSql.Append("TemplateID = @TemplateID,");
			strSql.Append("TemplateNo = @TemplateNo,");
			strSql.Append("ItemCode = @ItemCode,");
			strSql.Append("ItemName = @ItemName,");
			strSql.Append("ItemNum = @ItemNum,");
			strSql.Append("SellPrice = @SellPrice,");
			strSql.Append("RecipeUnit = @RecipeUnit,");
			strSql.Append("UseWay = @UseWay,");
			strSql.Append("GestID = @GestID,");
			strSql.Append("ItemStyle = @ItemStyle,");
			strSql.Append("CreatedBy = @CreatedBy,");
			strSql.Append("CreatedOn = @CreatedOn,");
			strSql.Append("ModifiedBy = @ModifiedBy,");
			strSql.Append("ModifiedOn = @ModifiedOn,");
			strSql.Append("IsDeleted = @IsDeleted");
            // The row is found by model.ID, and the SET clause writes that same ID back. So Update
            // rewrites every other column of an existing row but cannot give it a new key.
            strSql.Append(" WHERE 1=1 AND ID=@ID COLLATE NOCASE");

			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32),
					new SQLiteParameter("@TemplateID", DbType.Int32),
					new SQLiteParameter("@TemplateNo", DbType.String),
					new SQLiteParameter("@ItemCode", DbType.String),
					new SQLiteParameter("@ItemName", DbType.String),
					new SQLiteParameter("@ItemNum", DbType.Int32),
					new SQLiteParameter("@SellPrice", DbType.Decimal),
					new SQLiteParameter("@RecipeUnit", DbType.String),
					new SQLiteParameter("@UseWay", DbType.String),
					new SQLiteParameter("@GestID", DbType.Int32),
					new SQLiteParameter("@ItemStyle", DbType.String),
					new SQLiteParameter("@CreatedBy", DbType.String),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@ModifiedBy", DbType.String),
					new SQLiteParameter("@ModifiedOn", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};
			parameters[0].Value = IsNull(model.ID);
			parameters[1].Value = IsNull(model.TemplateID);
			parameters[2].Value = IsNull(model.TemplateNo);
			parameters[3].Value = IsNull(model.ItemCode);
			parameters[4].Value = IsNull(model.ItemName);
			parameters[5].Value = IsNull(model.ItemNum);
			parameters[6].Value = IsNull(model.SellPrice);
			parameters[7].Value = IsNull(model.RecipeUnit);
			parameters[8].Value = IsNull(model.UseWay);
			parameters[9].Value = IsNull(model.GestID);
			parameters[10].Value = IsNull(model.ItemStyle);
			parameters[11].Value = IsNull(model.CreatedBy);
			parameters[12].Value = IsNull(model.CreatedOn);
			parameters[13].Value = IsNull(model.ModifiedBy);
			parameters[14].Value = IsNull(model.ModifiedOn);
			parameters[15].Value = IsNull(model.IsDeleted);

			// If no row has this ID, ExecuteSql affects zero rows and the method returns false; it
			// does not throw.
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
		/// 删除一条数据
		/// </summary>
		public bool Delete(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("DELETE FROM M_TRPrescription_TemplateDetail ");
			strSql.Append(" WHERE ID=@ID" );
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
			StringBuilder strSql=new StringBuilder();
			strSql.Append("DELETE FROM M_TRPrescription_TemplateDetail ");
			List<SQLiteParameter> parameters = new List<SQLiteParameter>();
			List<string> names = new List<string>();
			// A null IDlist is treated as empty. Each comma-separated piece is trimmed of spaces
			// and single quotes, and pieces that do not parse as int are silently dropped. For
			// example, "3, '7',x" binds 3 and 7 and skips "x".
			foreach (string id in (IDlist ?? "").Split(','))
			{
				int value;
				if (int.TryParse(id.Trim().Trim('\''), out value))
				{
					// Each name is built from the running parameter count, so the names come out
					// as @ID0, @ID1 and so on, and none repeat.
					string name = "@ID" + parameters.Count;
					SQLiteParameter parameter = new SQLiteParameter(name, DbType.Int32);
					parameter.Value = value;
					parameters.Add(parameter);
					names.Add(name);
				}
			}
			// For the "3, '7',x" example this yields "WHERE ID in (@ID0,@ID1)". When no piece
			// parses, the list is empty, SQLite matches no row, and the method returns false.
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
		public QUADARIO.PHM.Model.TRPrescription_TemplateDetail GetModel(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,TemplateID,TemplateNo,ItemCode,ItemName,ItemNum,SellPrice,RecipeUnit,UseWay,GestID,ItemStyle,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
			strSql.Append(" from M_TRPrescription_TemplateDetail ");
			strSql.Append(" where ID=@ID" );
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
			parameters[0].Value = ID;
			DataSet ds = Executor.Query(strSql.ToString(),parameters);
			// Only the first table and its first row are used; an ID with no row gives null.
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
		public QUADARIO.PHM.Model.TRPrescription_TemplateDetail DataRowToModel(DataRow row)
		{
			// A null row still yields a new model that keeps its default values, not null. Each
			// column is set only when it is present and its text is not empty. Numbers and dates
			// are read back by parsing their string form. int.Parse, decimal.Parse and
			// DateTime.Parse use the current culture, so a stored value whose text does not fit
			// that culture throws a FormatException. A column missing from the row's table makes
			// the indexer throw.
			QUADARIO.PHM.Model.TRPrescription_TemplateDetail model=new QUADARIO.PHM.Model.TRPrescription_TemplateDetail();
			if (row != null)
			{
				if(row["ID"]!=null && row["ID"]!=DBNull.Value && row["ID"].ToString()!="")
				{
					model.ID=int.Parse(row["ID"].ToString());
				}
				if(row["TemplateID"]!=null && row["TemplateID"]!=DBNull.Value && row["TemplateID"].ToString()!="")
				{
					model.TemplateID=int.Parse(row["TemplateID"].ToString());
				}
				if(row["TemplateNo"]!=null && row["TemplateNo"]!=DBNull.Value && row["TemplateNo"].ToString()!="")
				{
					model.TemplateNo=row["TemplateNo"].ToString();
				}
				if(row["ItemCode"]!=null && row["ItemCode"]!=DBNull.Value && row["ItemCode"].ToString()!="")
				{
					model.ItemCode=row["ItemCode"].ToString();
				}
				if(row["ItemName"]!=null && row["ItemName"]!=DBNull.Value && row["ItemName"].ToString()!="")
				{
					model.ItemName=row["ItemName"].ToString();
				}
				if(row["ItemNum"]!=null && row["ItemNum"]!=DBNull.Value && row["ItemNum"].ToString()!="")
				{
					model.ItemNum=int.Parse(row["ItemNum"].ToString());
				}
				if(row["SellPrice"]!=null && row["SellPrice"]!=DBNull.Value && row["SellPrice"].ToString()!="")
				{
					model.SellPrice=decimal.Parse(row["SellPrice"].ToString());
				}
				if(row["RecipeUnit"]!=null && row["RecipeUnit"]!=DBNull.Value && row["RecipeUnit"].ToString()!="")
				{
					model.RecipeUnit=row["RecipeUnit"].ToString();
				}
				if(row["UseWay"]!=null && row["UseWay"]!=DBNull.Value && row["UseWay"].ToString()!="")
				{
					model.UseWay=row["UseWay"].ToString();
				}
				if(row["GestID"]!=null && row["GestID"]!=DBNull.Value && row["GestID"].ToString()!="")
				{
					model.GestID=int.Parse(row["GestID"].ToString());
				}
				if(row["ItemStyle"]!=null && row["ItemStyle"]!=DBNull.Value && row["ItemStyle"].ToString()!="")
				{
					model.ItemStyle=row["ItemStyle"].ToString();
				}
				if(row["CreatedBy"]!=null && row["CreatedBy"]!=DBNull.Value && row["CreatedBy"].ToString()!="")
				{
					model.CreatedBy=row["CreatedBy"].ToString();
				}
				if(row["CreatedOn"]!=null && row["CreatedOn"]!=DBNull.Value && row["CreatedOn"].ToString()!="")
				{
					// The date goes through its culture-formatted string and is parsed back, so
					// CreatedOn keeps only the precision that the text form carries.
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
			StringBuilder strSql=new StringBuilder();
			// Without a filter every row of the table is returned, including rows whose IsDeleted
			// flag is set, because nothing here filters on that column.
			strSql.Append("SELECT * FROM M_TRPrescription_TemplateDetail ");
			if(!string.IsNullOrEmpty(strWhere))
			{
                // The filter text is passed through StringExtension.FormatExpression and then
                // appended after WHERE as it is.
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
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT ");
			strSql.Append(" * ");
			strSql.Append(" FROM M_TRPrescription_TemplateDetail ");
			if(!string.IsNullOrEmpty(strWhere))
			{
				// Unlike the other query methods, this one appends strWhere without
				// FormatExpression and adds COLLATE NOCASE to the end of the expression.
				strSql.AppendFormat(" WHERE {0} COLLATE NOCASE",strWhere);
			}
			// ORDER BY is always written, so filedOrder must hold a valid order expression such as
			// "ID desc".
			strSql.Append(" ORDER BY " + filedOrder);
			// A Top of zero or less returns all matching rows; for example, Top = 10 appends "
			// LIMIT 10".
			if(Top>0)
			{
				strSql.Append(" LIMIT "+Top.ToString());
			}
			return Executor.Query(strSql.ToString());
		}

        /// <summary>
        /// 获取数据分页
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby is trimmed before the check, so the caller must pass a string; passing null
            // throws a NullReferenceException.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // The text is prefixed with "T.", so it must start with a column of the aliased
                // table. For example, "ItemCode asc" becomes "order by T.ItemCode asc".
                strSql.Append("order by T." + orderby);
            }
            else
            {
                // With no order given, rows are numbered from the highest ID down.
                strSql.Append("order by T.ID desc");
            }
            // The inner query numbers every row that passes the filter. The outer query, aliased
            // TT, then picks rows by that number, so the filter is applied before the rows are
            // numbered.
            strSql.Append(")AS Row, T.*  from M_TRPrescription_TemplateDetail T ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = StringExtension.FormatExpression(strWhere);
                strSql.AppendFormat(" WHERE {0}", strWhere);
            }
            strSql.Append(" ) TT");
            // ROW_NUMBER starts at 1 and BETWEEN includes both ends. So startIndex 11 and endIndex
            // 20 return rows 11 to 20, which is the second page when a page holds 10 rows.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return Executor.Query(strSql.ToString());
        }

		/// <summary>
		/// 获取记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT COUNT(1) FROM M_TRPrescription_TemplateDetail ");
			if(!string.IsNullOrEmpty(strWhere))
			{
                strWhere = StringExtension.FormatExpression(strWhere);
                strSql.AppendFormat(" WHERE {0}", strWhere);
			}
			// The filter is applied in the same way as in GetList and GetListByPage, so the count
			// matches the rows those methods page through. A null scalar is reported as 0.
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
