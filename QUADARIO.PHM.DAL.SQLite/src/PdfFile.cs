/*
 * Stores and reads file records in the Evt_PdfFile table through SQLite and maps them to and from
 * the PdfFile model. Each record holds a SheetNo, a file name, a file URL and an IsDeleted value.
 * Writes and ID lookups bind SQLiteParameters and run through the inherited Executor. The list,
 * paging and count methods build plain SQL text around a filter supplied by the caller. GetModel
 * passes the first matching row to DataRowToModel, while the list methods return raw DataSets.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Data.SQLite;
using QUADARIO.PHM.DBUtility;
using QUADARIO.PHM.Common;
using QUADARIO.PHM.Client.IDAL;
namespace QUADARIO.PHM.DAL.SQLite
{
	/// <summary>
	/// 数据访问类:PdfFile
	/// </summary>
	public class PdfFile:DALBase,IPdfFile
	{
		public PdfFile()
		{}
        /// <summary>
        /// Returns a fresh instance typed as IDALBase rather than this object.
        /// </summary>
        public IDALBase Copy()
        {
            IDALBase source = new PdfFile();
            return source;
        }

		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
        public int Add(QUADARIO.PHM.Model.PdfFile model)
		{
			StringBuilder strSql=new StringBuilder();
			// The class is PdfFile, but every statement targets the Evt_PdfFile table.
			strSql.Append("INSERT INTO Evt_PdfFile(");
			strSql.Append("SheetNo,FileName,FileUrl,IsDeleted");
			strSql.Append(") VALUES (");
			strSql.Append("@SheetNo,@FileName,@FileUrl,@IsDeleted");
			strSql.Append(") ");
			// Run in the same command as the insert, this makes GetSingle return the rowid given
			// to the new row, since ID is not inserted explicitly.
			strSql.Append(";select LAST_INSERT_ROWID()");
            
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@SheetNo", DbType.String),
					new SQLiteParameter("@FileName", DbType.String),
					new SQLiteParameter("@FileUrl", DbType.String),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};
			// Indices must follow the array order: 0 SheetNo, 1 FileName, 2 FileUrl, 3 IsDeleted.
			parameters[0].Value = DALBase.IsNull(model.SheetNo);
			parameters[1].Value = DALBase.IsNull(model.FileName);
			parameters[2].Value = DALBase.IsNull(model.FileUrl);
			parameters[3].Value = DALBase.IsNull(model.IsDeleted);

            object obj= Executor.GetSingle(strSql.ToString(), parameters);
            // A missing scalar becomes 0 instead of an ID.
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
        public bool Update(QUADARIO.PHM.Model.PdfFile model)
		{
			StringBuilder strSql=new StringBuilder();
			// All four columns are overwritten, so fields not set on the model replace what is
			// stored.
			strSql.Append("UPDATE Evt_PdfFile SET ");
			strSql.Append(" SheetNo = @SheetNo,");
			strSql.Append(" FileName = @FileName,");
			strSql.Append(" FileUrl = @FileUrl,");
			strSql.Append(" IsDeleted = @IsDeleted");
			strSql.Append(" WHERE 1=1 AND ID=@ID COLLATE NOCASE");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32),
					new SQLiteParameter("@SheetNo", DbType.String),
					new SQLiteParameter("@FileName", DbType.String),
					new SQLiteParameter("@FileUrl", DbType.String),
					new SQLiteParameter("@IsDeleted", DbType.Int32)
                    };
            // @ID takes index 0, so SheetNo through IsDeleted sit one place later than in Add.
            parameters[0].Value = DALBase.IsNull(model.ID);
			parameters[1].Value = DALBase.IsNull(model.SheetNo);
			parameters[2].Value = DALBase.IsNull(model.FileName);
			parameters[3].Value = DALBase.IsNull(model.FileUrl);
			parameters[4].Value = DALBase.IsNull(model.IsDeleted);
 
			int rows=Executor.ExecuteSql(strSql.ToString(),  parameters);
			// False when no row had the model's ID.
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
			strSql.Append("DELETE FROM Evt_PdfFile ");
			strSql.Append(" WHERE ID=@ID");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
			parameters[0].Value = ID;

			int rows=Executor.ExecuteSql(strSql.ToString(),parameters);
			// False when no row had this ID.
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
			// For "4,'7', ,9" the blank piece is skipped and @ID0,@ID1,@ID2 are bound to 4, 7 and
			// 9; a null list yields no parameters.
			StringBuilder idParams = new StringBuilder();
			List<SQLiteParameter> parameters = new List<SQLiteParameter>();
			foreach (string id in (IDlist ?? string.Empty).Split(','))
			{
				int value;
				if (!int.TryParse(id.Trim().Trim('\''), out value))
				{
					continue;
				}
				// Names are numbered by how many IDs were already accepted, so they stay
				// sequential and unique.
				string name = "@ID" + parameters.Count;
				SQLiteParameter parameter = new SQLiteParameter(name, DbType.Int32, 4);
				parameter.Value = value;
				parameters.Add(parameter);
				if (idParams.Length > 0)
				{
					idParams.Append(",");
				}
				idParams.Append(name);
			}
			StringBuilder strSql=new StringBuilder();
			strSql.Append("DELETE FROM Evt_PdfFile ");
			// Only parameter names appear in the SQL; the IDs are bound values.
			strSql.Append(" WHERE ID in ("+idParams.ToString() + ")  ");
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
        public QUADARIO.PHM.Model.PdfFile GetModel(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,SheetNo,FileName,FileUrl,IsDeleted");
			strSql.Append(" from Evt_PdfFile ");
			strSql.Append(" where ID=@ID");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
			parameters[0].Value = ID;

            DataSet ds = Executor.Query(strSql.ToString(), parameters);
			// The first matching row is converted; null is returned when none exists.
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
        public QUADARIO.PHM.Model.PdfFile DataRowToModel(DataRow row)
		{
            // A null row yields a model with every property at its default.
            QUADARIO.PHM.Model.PdfFile model = new QUADARIO.PHM.Model.PdfFile();
			if (row != null)
			{
				// A column is copied only when it is present, not DBNull and not empty text; ID
				// and IsDeleted are re-parsed from their text with int.Parse.
				if(row["ID"]!=null && row["ID"]!=DBNull.Value && row["ID"].ToString()!="")
				{
					model.ID=int.Parse(row["ID"].ToString());
				}
				if(row["SheetNo"]!=null && row["SheetNo"]!=DBNull.Value && row["SheetNo"].ToString()!="")
				{
					model.SheetNo=row["SheetNo"].ToString();
				}
				if(row["FileName"]!=null && row["FileName"]!=DBNull.Value && row["FileName"].ToString()!="")
				{
					model.FileName=row["FileName"].ToString();
				}
				if(row["FileUrl"]!=null && row["FileUrl"]!=DBNull.Value && row["FileUrl"].ToString()!="")
				{
					model.FileUrl=row["FileUrl"].ToString();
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
			strSql.Append("SELECT * FROM Evt_PdfFile ");
			// With no filter every row is returned; otherwise the filter passes through
			// FormatExpression first.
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
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT ");
			strSql.Append(" * ");
			strSql.Append(" FROM Evt_PdfFile ");
			if(!string.IsNullOrEmpty(strWhere))
			{
                // This overload uses the filter as given and appends COLLATE NOCASE after it.
                strSql.AppendFormat(" WHERE {0} COLLATE NOCASE", strWhere);
			}
            // ORDER BY is always emitted, so filedOrder must not be empty.
            strSql.Append(" ORDER BY " + filedOrder);
			// Top of 0 or less means no LIMIT.
			if(Top>0)
			{
				strSql.Append(" LIMIT "+Top.ToString());
			}
			return Executor.Query(strSql.ToString());
		}

        /// <summary>
        /// 获得查询分页数据
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // Null orderby throws on Trim; blank text sorts by ID descending, and any other value
            // is prefixed with T.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.ID desc");
            }
            strSql.Append(")AS Row, T.*  from Evt_PdfFile T ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = strWhere.FormatExpression();
                strSql.AppendFormat(" WHERE {0}", strWhere);
            }
            strSql.Append(" ) TT");
            // Row numbers start at 1 and both bounds are inclusive: 1 to 10 returns the first ten
            // rows.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return Executor.Query(strSql.ToString());
        }

		/// <summary>
        /// 获取记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT COUNT(1) FROM Evt_PdfFile ");
			if(!string.IsNullOrEmpty(strWhere))
			{
                strWhere = strWhere.FormatExpression();
				strSql.AppendFormat(" WHERE {0}", strWhere);
			}
			object obj = Executor.GetSingle(strSql.ToString());
			// The count is 0 when no scalar is returned.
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
