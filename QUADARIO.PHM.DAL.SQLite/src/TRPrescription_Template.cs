/*
 * Stores and reads prescription template records in the SQLite table M_TRPrescription_Template,
 * converting between table rows and QUADARIO.PHM.Model.TRPrescription_Template objects.
 * Single-record writes and key lookups bind SQLiteParameter values, while list, count and paging
 * queries splice caller-supplied filter and order text into the SQL. Every query except
 * UpdateTemplate runs through the inherited Executor. GetModel hands its first result row to
 * DataRowToModel, which callers can also apply to rows from GetList or GetListByPage. The class
 * holds no fields of its own, so instances carry no state between calls.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SQLite;
using QUADARIO.PHM.Client.IDAL;
using QUADARIO.PHM.DBUtility;
using QUADARIO.PHM.Common;
using QUADARIO.PHM.Model;
namespace QUADARIO.PHM.DAL.SQLite
{
	/// <summary>
	/// 数据访问类:TRPrescription_Template
	/// </summary>
	public class TRPrescription_Template : DALBase, ITRPrescription_Template, IDALBase
	{
		public TRPrescription_Template()
		{}
		#region  BasicMethod

        /// <summary>
        /// Returns a brand-new instance; since the class has no fields, nothing is carried over
        /// from the original.
        /// </summary>
        public IDALBase Copy()
        {
            return new TRPrescription_Template();
        }

        /// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(QUADARIO.PHM.Model.TRPrescription_Template model)
		{
			StringBuilder strSql=new StringBuilder();
			// The ID column is written explicitly from model.ID rather than left for the database
			// to assign.
			strSql.Append("INSERT INTO M_TRPrescription_Template(");
			strSql.Append("ID,TypeID,TypeNo,TemplateNo,TemplateName,BarCode,GestID,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,Suggest,IsDeleted");
			strSql.Append(") VALUES (");
			strSql.Append("@ID,@TypeID,@TypeNo,@TemplateNo,@TemplateName,@BarCode,@GestID,@CreatedBy,@CreatedOn,@ModifiedBy,@ModifiedOn,@Suggest,@IsDeleted");
			strSql.Append(") ");
			// Appending the rowid query to the same command text lets GetSingle return the new
			// row's rowid in the same call as the insert.
			strSql.Append(";select LAST_INSERT_ROWID()");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32),
					new SQLiteParameter("@TypeID", DbType.Int32),
					new SQLiteParameter("@TypeNo", DbType.String),
					new SQLiteParameter("@TemplateNo", DbType.String),
					new SQLiteParameter("@TemplateName", DbType.String),
					new SQLiteParameter("@BarCode", DbType.String),
					new SQLiteParameter("@GestID", DbType.Int32),
					new SQLiteParameter("@CreatedBy", DbType.String),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@ModifiedBy", DbType.String),
					new SQLiteParameter("@ModifiedOn", DbType.DateTime),
					new SQLiteParameter("@Suggest", DbType.String),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};
			// Parameter indexes follow the order of the array above, which in turn matches the
			// column list; reordering one without the others binds values to the wrong columns.
			parameters[0].Value = DALBase.IsNull(model.ID);
			parameters[1].Value = DALBase.IsNull(model.TypeID);
			parameters[2].Value = DALBase.IsNull(model.TypeNo);
			parameters[3].Value = DALBase.IsNull(model.TemplateNo);
			parameters[4].Value = DALBase.IsNull(model.TemplateName);
			parameters[5].Value = DALBase.IsNull(model.BarCode);
			parameters[6].Value = DALBase.IsNull(model.GestID);
			parameters[7].Value = DALBase.IsNull(model.CreatedBy);
			parameters[8].Value = DALBase.IsNull(model.CreatedOn);
			parameters[9].Value = DALBase.IsNull(model.ModifiedBy);
			parameters[10].Value = DALBase.IsNull(model.ModifiedOn);
			parameters[11].Value = DALBase.IsNull(model.Suggest);
			parameters[12].Value = DALBase.IsNull(model.IsDeleted);

			object obj = Executor.GetSingle(strSql.ToString(), parameters);
			if (obj == null)
			{
				// A null scalar is reported as 0; otherwise the returned rowid is narrowed to int
				// by Convert.ToInt32.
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
		public bool Update(QUADARIO.PHM.Model.TRPrescription_Template model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("UPDATE M_TRPrescription_Template SET ");
			// ID is set to the same @ID used in the WHERE clause, so an update never changes a
			// row's key.
			strSql.Append(" ID = @ID,");
			strSql.Append(" TypeID = @TypeID,");
			strSql.Append(" TypeNo = @TypeNo,");
			strSql.Append(" TemplateNo = @TemplateNo,");
			strSql.Append(" TemplateName = @TemplateName,");
			strSql.Append(" BarCode = @BarCode,");
			strSql.Append(" GestID = @GestID,");
			strSql.Append(" CreatedBy = @CreatedBy,");
			strSql.Append(" CreatedOn = @CreatedOn,");
			strSql.Append(" ModifiedBy = @ModifiedBy,");
			strSql.Append(" ModifiedOn = @ModifiedOn,");
			strSql.Append(" Suggest = @Suggest,");
			strSql.Append(" IsDeleted = @IsDeleted");
			strSql.Append(" WHERE 1=1 AND ID=@ID COLLATE NOCASE"); 
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32),
					new SQLiteParameter("@TypeID", DbType.Int32),
					new SQLiteParameter("@TypeNo", DbType.String),
					new SQLiteParameter("@TemplateNo", DbType.String),
					new SQLiteParameter("@TemplateName", DbType.String),
					new SQLiteParameter("@BarCode", DbType.String),
					new SQLiteParameter("@GestID", DbType.Int32),
					new SQLiteParameter("@CreatedBy", DbType.String),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@ModifiedBy", DbType.String),
					new SQLiteParameter("@ModifiedOn", DbType.DateTime),
					new SQLiteParameter("@Suggest", DbType.String),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};
			parameters[0].Value = DALBase.IsNull(model.ID);
			parameters[1].Value = DALBase.IsNull(model.TypeID);
			parameters[2].Value = DALBase.IsNull(model.TypeNo);
			parameters[3].Value = DALBase.IsNull(model.TemplateNo);
			parameters[4].Value = DALBase.IsNull(model.TemplateName);
			parameters[5].Value = DALBase.IsNull(model.BarCode);
			parameters[6].Value = DALBase.IsNull(model.GestID);
			parameters[7].Value = DALBase.IsNull(model.CreatedBy);
			parameters[8].Value = DALBase.IsNull(model.CreatedOn);
			parameters[9].Value = DALBase.IsNull(model.ModifiedBy);
			parameters[10].Value = DALBase.IsNull(model.ModifiedOn);
			parameters[11].Value = DALBase.IsNull(model.Suggest);
			parameters[12].Value = DALBase.IsNull(model.IsDeleted);

			// True means at least one row matched model.ID; an ID with no row gives false rather
			// than an exception.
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
		/// ID
		/// </summary>
		public bool Delete(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("DELETE FROM M_TRPrescription_Template ");
			// Only the row whose ID equals the argument is removed; a missing ID makes the method
			// return false.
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
			StringBuilder idText=new StringBuilder();
			// A null list is treated as empty, and each comma-separated piece is trimmed and kept
			// only if it parses as an int, so "3, x,7" becomes "3,7".
			foreach (string item in (IDlist ?? "").Split(','))
			{
				int id;
				if (int.TryParse(item.Trim(), out id))
				{
					if (idText.Length > 0)
					{
						idText.Append(",");
					}
					idText.Append(id);
				}
			}
			// When no piece parses, for example an empty string or "a,b", the method returns false
			// without running any SQL.
			if (idText.Length == 0)
			{
				return false;
			}
			StringBuilder strSql=new StringBuilder();
			strSql.Append("DELETE FROM M_TRPrescription_Template ");
			// The IN list is rebuilt from parsed int values rather than the caller's original
			// text.
			strSql.Append(" WHERE ID in ("+idText.ToString() + ")  ");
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
		public QUADARIO.PHM.Model.TRPrescription_Template GetModel(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,TypeID,TypeNo,TemplateNo,TemplateName,BarCode,GestID,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,Suggest,IsDeleted");
			strSql.Append(" from M_TRPrescription_Template ");
			strSql.Append(" where ID=@ID" );
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
			parameters[0].Value = ID;

			DataSet ds=Executor.Query(strSql.ToString(),parameters);
			// Only the first row is used; when no row matches, the result is null rather than an
			// empty model.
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
		public QUADARIO.PHM.Model.TRPrescription_Template DataRowToModel(DataRow row)
		{
			QUADARIO.PHM.Model.TRPrescription_Template model=new QUADARIO.PHM.Model.TRPrescription_Template();
			// A null row yields a model with every property left at its default value instead of
			// null.
			if (row != null)
			{
				// Each column is copied only when it is not null, not DBNull and not empty text;
				// otherwise the model keeps its default for that property.
				if(row["ID"]!=null && row["ID"]!=DBNull.Value && row["ID"].ToString()!="")
				{
					// Integer columns go through int.Parse on their text, so non-numeric stored
					// text throws FormatException.
					model.ID=int.Parse(row["ID"].ToString());
				}
				if(row["TypeID"]!=null && row["TypeID"]!=DBNull.Value && row["TypeID"].ToString()!="" )
				{
					model.TypeID=int.Parse(row["TypeID"].ToString());
				}
				if(row["TypeNo"]!=null && row["TypeNo"]!=DBNull.Value && row["TypeNo"].ToString()!="")
				{
					model.TypeNo=row["TypeNo"].ToString();
				}
				if(row["TemplateNo"]!=null && row["TemplateNo"]!=DBNull.Value && row["TemplateNo"].ToString()!="")
				{
					model.TemplateNo=row["TemplateNo"].ToString();
				}
				if(row["TemplateName"]!=null && row["TemplateName"]!=DBNull.Value && row["TemplateName"].ToString()!="")
				{
					model.TemplateName=row["TemplateName"].ToString();
				}
				if(row["BarCode"]!=null && row["BarCode"]!=DBNull.Value && row["BarCode"].ToString()!="")
				{
					model.BarCode=row["BarCode"].ToString();
				}
				if(row["GestID"]!=null && row["GestID"]!=DBNull.Value && row["GestID"].ToString()!="" )
				{
					model.GestID=int.Parse(row["GestID"].ToString());
				}
				if(row["CreatedBy"]!=null && row["CreatedBy"]!=DBNull.Value && row["CreatedBy"].ToString()!="")
				{
					model.CreatedBy=row["CreatedBy"].ToString();
				}
				if(row["CreatedOn"]!=null && row["CreatedOn"]!=DBNull.Value && row["CreatedOn"].ToString()!="" )
				{
					// Dates are parsed from their string form with DateTime.Parse, which uses the
					// current culture's date format.
					model.CreatedOn=DateTime.Parse(row["CreatedOn"].ToString());
				}
				if(row["ModifiedBy"]!=null && row["ModifiedBy"]!=DBNull.Value && row["ModifiedBy"].ToString()!="")
				{
					model.ModifiedBy=row["ModifiedBy"].ToString();
				}
				if(row["ModifiedOn"]!=null && row["ModifiedOn"]!=DBNull.Value && row["ModifiedOn"].ToString()!="" )
				{
					model.ModifiedOn=DateTime.Parse(row["ModifiedOn"].ToString());
				}
				if(row["Suggest"]!=null && row["Suggest"]!=DBNull.Value && row["Suggest"].ToString()!="")
				{
					model.Suggest=row["Suggest"].ToString();
				}
				if(row["IsDeleted"]!=null && row["IsDeleted"]!=DBNull.Value && row["IsDeleted"].ToString()!="" )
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
			strSql.Append("SELECT * FROM M_TRPrescription_Template ");
			if(!string.IsNullOrEmpty(strWhere))
			{
                // The filter text is passed through the FormatExpression extension before it is
                // placed after WHERE.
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
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT ");
			strSql.Append(" * ");
			strSql.Append(" FROM M_TRPrescription_Template ");
			if(!string.IsNullOrEmpty(strWhere))
			{
				// This overload appends the filter without FormatExpression and puts COLLATE
				// NOCASE after the whole condition.
				strSql.AppendFormat(" WHERE {0} COLLATE NOCASE", strWhere);
			}
            // ORDER BY is always emitted, so filedOrder must name a sort expression; an empty
            // value leaves nothing after ORDER BY.
            strSql.Append(" ORDER BY " + filedOrder);
			// A Top of zero or less returns every matching row; a positive Top adds a LIMIT
			// clause.
			if(Top>0)
			{
				strSql.Append(" LIMIT "+ Top.ToString());
			}
			return Executor.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得查询分页数据
		/// </summary>
		public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT * FROM ( ");
			// ROW_NUMBER numbers the filtered rows from 1 in the chosen order, and the outer query
			// keeps the requested slice of those numbers.
			strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby must not be null because Trim is called on it; blank text falls back to
            // newest-ID-first ordering.
            if (!string.IsNullOrEmpty(orderby.Trim()))
			{
				// The order text is prefixed with "T.", so "ModifiedOn desc" becomes "order by
				// T.ModifiedOn desc".
				strSql.Append("order by T." + orderby );
			}
			else
			{
				strSql.Append("order by T.ID desc");
			}
			strSql.Append(")AS Row, T.*  from M_TRPrescription_Template T ");
			if(!string.IsNullOrEmpty(strWhere))
			{
                strWhere = strWhere.FormatExpression();
				strSql.AppendFormat(" WHERE {0}",  strWhere );
			}
			strSql.Append(" ) TT");
			// BETWEEN includes both ends, so startIndex 11 and endIndex 20 return ten rows, the
			// eleventh through twentieth.
			strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
			return Executor.Query(strSql.ToString());
		}

		/// <summary>
		/// 获取记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// Counting uses the same FormatExpression handling of the filter as the one-argument
			// GetList, so the count matches that list for the same strWhere.
			strSql.Append("SELECT COUNT(1) FROM M_TRPrescription_Template ");
			if(!string.IsNullOrEmpty(strWhere))
			{
                strWhere = strWhere.FormatExpression();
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
        /// 更新模板中的数据
        /// </summary>
        public void UpdateTemplate(System.Collections.ArrayList list)
        {
            // The statement list is handed directly to DbHelperSQLite.ExecuteSqlTran instead of
            // going through Executor as every other method here does.
            DbHelperSQLite.ExecuteSqlTran(list);

        }
        #endregion  BasicMethod
    }
}
