/*
 * Maps rows of the Evt_Medic_VedioExam table to and from the Evt_Medic_VedioExam model through
 * SQLite. It supports inserts, full-row updates, single and batch deletes, lookup by ID, and
 * filtered, top-N and paged listing. Every statement is assembled in a StringBuilder and handed to
 * the inherited Executor, either with bound SQLiteParameters or as plain text. The list, paging
 * and count methods return raw results, while GetModel routes the first matching row through
 * DataRowToModel. The class declares no fields, and each method builds its own command from
 * scratch.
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
	/// 数据访问类:Evt_Medic_VedioExam
	/// </summary>
	public class Evt_Medic_VedioExam : DALBase, IEvt_Medic_VedioExam
	{
        public Evt_Medic_VedioExam()
		{}
		
        /// <summary>
        /// Hands back a new, separate instance typed as IDALBase rather than this object.
        /// </summary>
        public IDALBase Copy()
        {
            IDALBase source = new Evt_Medic_VedioExam();
            return source;
        }

		#region  BasicMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(QUADARIO.PHM.Model.Evt_Medic_VedioExam model)
		{
			StringBuilder strSql=new StringBuilder();
			// ID is absent from the column list, so the table supplies it for the new row.
			strSql.Append("INSERT INTO Evt_Medic_VedioExam(");
            strSql.Append("EnterpriseNo,MedicRecordCode,MedicRecordID,ItemCode,VedioExamCost,VedioTestName,VedioResult,Doctor,CheckTime,Status,PaidStatus,PaidTime,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
			strSql.Append(") VALUES (");
			strSql.Append("@EnterpriseNo,@MedicRecordCode,@MedicRecordID,@ItemCode,@VedioExamCost,@VedioTestName,@VedioResult,@Doctor,@CheckTime,@Status,@PaidStatus,@PaidTime,@CreatedBy,@CreatedOn,@ModifiedBy,@ModifiedOn,@IsDeleted");
			strSql.Append(") ");
			// The trailing select runs after the insert in the same command text, so the scalar
			// read by GetSingle is the rowid SQLite assigned to the row just inserted.
			strSql.Append(";select LAST_INSERT_ROWID()");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@EnterpriseNo", DbType.String),
					new SQLiteParameter("@MedicRecordCode", DbType.String),
					new SQLiteParameter("@MedicRecordID", DbType.Int32),
					new SQLiteParameter("@ItemCode", DbType.String),
					new SQLiteParameter("@VedioExamCost", DbType.Decimal),
					new SQLiteParameter("@VedioTestName", DbType.String),
					new SQLiteParameter("@VedioResult", DbType.String),
					new SQLiteParameter("@Doctor", DbType.String),
					new SQLiteParameter("@CheckTime", DbType.DateTime),
					new SQLiteParameter("@Status", DbType.String),
					new SQLiteParameter("@PaidStatus", DbType.String),
					new SQLiteParameter("@PaidTime", DbType.DateTime),
					new SQLiteParameter("@CreatedBy", DbType.String),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@ModifiedBy", DbType.String),
					new SQLiteParameter("@ModifiedOn", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};
            // Each index must match the array above: index 4 is @VedioExamCost and index 16 is
            // @IsDeleted, so reordering one list without the other binds values under the wrong
            // names. Every value passes through DALBase.IsNull before it is bound.
            parameters[0].Value = DALBase.IsNull(model.EnterpriseNo);
			parameters[1].Value = DALBase.IsNull(model.MedicRecordCode);
			parameters[2].Value = DALBase.IsNull(model.MedicRecordID);
			parameters[3].Value = DALBase.IsNull(model.ItemCode);
			parameters[4].Value = DALBase.IsNull(model.VedioExamCost);
			parameters[5].Value = DALBase.IsNull(model.VedioTestName);
			parameters[6].Value = DALBase.IsNull(model.VedioResult);
			parameters[7].Value = DALBase.IsNull(model.Doctor);
			parameters[8].Value = DALBase.IsNull(model.CheckTime);
			parameters[9].Value = DALBase.IsNull(model.Status);
			parameters[10].Value = DALBase.IsNull(model.PaidStatus);
			parameters[11].Value = DALBase.IsNull(model.PaidTime);
			parameters[12].Value = DALBase.IsNull(model.CreatedBy);
			parameters[13].Value = DALBase.IsNull(model.CreatedOn);
			parameters[14].Value = DALBase.IsNull(model.ModifiedBy);
			parameters[15].Value = DALBase.IsNull(model.ModifiedOn);
			parameters[16].Value = DALBase.IsNull(model.IsDeleted);

            object obj= Executor.GetSingle(strSql.ToString(), parameters);
            // When the executor yields no scalar, 0 is returned in place of an ID.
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
		public bool Update(QUADARIO.PHM.Model.Evt_Medic_VedioExam model)
		{
			StringBuilder strSql=new StringBuilder();
			// Every column is overwritten, CreatedBy and CreatedOn included, so the model must
			// carry the full current row; any field left at its default replaces the stored value.
			strSql.Append("UPDATE Evt_Medic_VedioExam SET ");
            strSql.Append(" EnterpriseNo = @EnterpriseNo,");
			strSql.Append(" MedicRecordCode = @MedicRecordCode,");
			strSql.Append(" MedicRecordID = @MedicRecordID,");
			strSql.Append(" ItemCode = @ItemCode,");
			strSql.Append(" VedioExamCost = @VedioExamCost,");
			strSql.Append(" VedioTestName = @VedioTestName,");
			strSql.Append(" VedioResult = @VedioResult,");
			strSql.Append(" Doctor = @Doctor,");
			strSql.Append(" CheckTime = @CheckTime,");
			strSql.Append(" Status = @Status,");
			strSql.Append(" PaidStatus = @PaidStatus,");
			strSql.Append(" PaidTime = @PaidTime,");
			strSql.Append(" CreatedBy = @CreatedBy,");
			strSql.Append(" CreatedOn = @CreatedOn,");
			strSql.Append(" ModifiedBy = @ModifiedBy,");
			strSql.Append(" ModifiedOn = @ModifiedOn,");
			strSql.Append(" IsDeleted = @IsDeleted");
			strSql.Append(" WHERE 1=1 AND ID=@ID COLLATE NOCASE");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32),
					new SQLiteParameter("@EnterpriseNo", DbType.String),
					new SQLiteParameter("@MedicRecordCode", DbType.String),
					new SQLiteParameter("@MedicRecordID", DbType.Int32),
					new SQLiteParameter("@ItemCode", DbType.String),
					new SQLiteParameter("@VedioExamCost", DbType.Decimal),
					new SQLiteParameter("@VedioTestName", DbType.String),
					new SQLiteParameter("@VedioResult", DbType.String),
					new SQLiteParameter("@Doctor", DbType.String),
					new SQLiteParameter("@CheckTime", DbType.DateTime),
					new SQLiteParameter("@Status", DbType.String),
					new SQLiteParameter("@PaidStatus", DbType.String),
					new SQLiteParameter("@PaidTime", DbType.DateTime),
					new SQLiteParameter("@CreatedBy", DbType.String),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@ModifiedBy", DbType.String),
					new SQLiteParameter("@ModifiedOn", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Int32)
                    };
            // @ID sits at index 0 here, which shifts every other column one place later than in
            // Add: EnterpriseNo is 1 and IsDeleted is 17.
            parameters[0].Value = DALBase.IsNull(model.ID);
            parameters[1].Value = DALBase.IsNull(model.EnterpriseNo);
			parameters[2].Value = DALBase.IsNull(model.MedicRecordCode);
			parameters[3].Value = DALBase.IsNull(model.MedicRecordID);
			parameters[4].Value = DALBase.IsNull(model.ItemCode);
			parameters[5].Value = DALBase.IsNull(model.VedioExamCost);
			parameters[6].Value = DALBase.IsNull(model.VedioTestName);
			parameters[7].Value = DALBase.IsNull(model.VedioResult);
			parameters[8].Value = DALBase.IsNull(model.Doctor);
			parameters[9].Value = DALBase.IsNull(model.CheckTime);
			parameters[10].Value = DALBase.IsNull(model.Status);
			parameters[11].Value = DALBase.IsNull(model.PaidStatus);
			parameters[12].Value = DALBase.IsNull(model.PaidTime);
			parameters[13].Value = DALBase.IsNull(model.CreatedBy);
			parameters[14].Value = DALBase.IsNull(model.CreatedOn);
			parameters[15].Value = DALBase.IsNull(model.ModifiedBy);
			parameters[16].Value = DALBase.IsNull(model.ModifiedOn);
			parameters[17].Value = DALBase.IsNull(model.IsDeleted);
 
			int rows=Executor.ExecuteSql(strSql.ToString(),  parameters);
			// False means no row matched the ID; true only says at least one row was changed.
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
			strSql.Append("DELETE FROM Evt_Medic_VedioExam ");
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
			// Builds one numbered parameter per ID. For "1, '2',x,3" the pieces trim to 1, 2, x
			// and 3; x fails TryParse and is skipped, giving @ID0,@ID1,@ID2 bound to 1, 2 and 3.
			StringBuilder idParams = new StringBuilder();
			List<SQLiteParameter> parameters = new List<SQLiteParameter>();
			// A null list is split as an empty string, so it yields no parameters.
			foreach (string id in (IDlist ?? string.Empty).Split(','))
			{
				int value;
				if (!int.TryParse(id.Trim().Trim('\''), out value))
				{
					continue;
				}
				// Names come from the count of parameters already accepted, so skipped pieces
				// leave no gaps and no name repeats.
				string name = "@ID" + parameters.Count;
				SQLiteParameter parameter = new SQLiteParameter(name, DbType.Int32, 4);
				parameter.Value = value;
				parameters.Add(parameter);
				// A comma goes only between names, never before the first one.
				if (idParams.Length > 0)
				{
					idParams.Append(",");
				}
				idParams.Append(name);
			}
			StringBuilder strSql=new StringBuilder();
			strSql.Append("DELETE FROM Evt_Medic_VedioExam ");
			// Only the generated parameter names enter the SQL text; the IDs themselves travel as
			// bound Int32 values.
			strSql.Append(" WHERE ID in ("+idParams.ToString() + ")  ");
			int rows=Executor.ExecuteSql(strSql.ToString(), parameters.ToArray());
			// True when at least one of the listed IDs was deleted.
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
		public QUADARIO.PHM.Model.Evt_Medic_VedioExam GetModel(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
            strSql.Append("select ID,EnterpriseNo,MedicRecordCode,MedicRecordID,ItemCode,VedioExamCost,VedioTestName,VedioResult,Doctor,CheckTime,Status,PaidStatus,PaidTime,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
			strSql.Append(" from Evt_Medic_VedioExam ");
			strSql.Append(" where ID=@ID");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
			parameters[0].Value = ID;

            DataSet ds = Executor.Query(strSql.ToString(), parameters);
			// Only the first returned row is converted; null is returned when no row has this ID.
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
		public QUADARIO.PHM.Model.Evt_Medic_VedioExam DataRowToModel(DataRow row)
		{
			// A property keeps the model's default whenever its column is DBNull or turns into
			// empty text, and a null row yields a model with every property at its default.
			QUADARIO.PHM.Model.Evt_Medic_VedioExam model=new QUADARIO.PHM.Model.Evt_Medic_VedioExam();
			if (row != null)
			{
				// Each column must exist in the row's table, or the DataRow indexer throws.
				// Numbers and dates are read back through ToString and then re-parsed, so
				// int.Parse, decimal.Parse and DateTime.Parse apply the current culture's formats.
				if(row["ID"]!=null && row["ID"]!=DBNull.Value && row["ID"].ToString()!="")
				{
					model.ID=int.Parse(row["ID"].ToString());
				}
                if (row["EnterpriseNo"] != null && row["EnterpriseNo"] != DBNull.Value && row["EnterpriseNo"].ToString() != "")
                {
                    model.EnterpriseNo = row["EnterpriseNo"].ToString();
                }
				if(row["MedicRecordCode"]!=null && row["MedicRecordCode"]!=DBNull.Value && row["MedicRecordCode"].ToString()!="")
				{
					model.MedicRecordCode=row["MedicRecordCode"].ToString();
				}
				if(row["MedicRecordID"]!=null && row["MedicRecordID"]!=DBNull.Value && row["MedicRecordID"].ToString()!="")
				{
					model.MedicRecordID=int.Parse(row["MedicRecordID"].ToString());
				}
				if(row["ItemCode"]!=null && row["ItemCode"]!=DBNull.Value && row["ItemCode"].ToString()!="")
				{
					model.ItemCode=row["ItemCode"].ToString();
				}
				if(row["VedioExamCost"]!=null && row["VedioExamCost"]!=DBNull.Value && row["VedioExamCost"].ToString()!="")
				{
					model.VedioExamCost=decimal.Parse(row["VedioExamCost"].ToString());
				}
				if(row["VedioTestName"]!=null && row["VedioTestName"]!=DBNull.Value && row["VedioTestName"].ToString()!="")
				{
					model.VedioTestName=row["VedioTestName"].ToString();
				}
				if(row["VedioResult"]!=null && row["VedioResult"]!=DBNull.Value && row["VedioResult"].ToString()!="")
				{
					model.VedioResult=row["VedioResult"].ToString();
				}
				if(row["Doctor"]!=null && row["Doctor"]!=DBNull.Value && row["Doctor"].ToString()!="")
				{
					model.Doctor=row["Doctor"].ToString();
				}
				if(row["CheckTime"]!=null && row["CheckTime"]!=DBNull.Value && row["CheckTime"].ToString()!="")
				{
					model.CheckTime=DateTime.Parse(row["CheckTime"].ToString());
				}
				if(row["Status"]!=null && row["Status"]!=DBNull.Value && row["Status"].ToString()!="")
				{
					model.Status=row["Status"].ToString();
				}
				if(row["PaidStatus"]!=null && row["PaidStatus"]!=DBNull.Value && row["PaidStatus"].ToString()!="")
				{
					model.PaidStatus=row["PaidStatus"].ToString();
				}
				if(row["PaidTime"]!=null && row["PaidTime"]!=DBNull.Value && row["PaidTime"].ToString()!="")
				{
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
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT * FROM Evt_Medic_VedioExam ");
			// A null or empty filter selects every row; otherwise the filter passes through
			// FormatExpression and is placed after WHERE.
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
			strSql.Append(" FROM Evt_Medic_VedioExam ");
			if(!string.IsNullOrEmpty(strWhere))
			{
                // Here the filter is used as given, without FormatExpression, and COLLATE NOCASE
                // is appended after it.
                strSql.AppendFormat(" WHERE {0} COLLATE NOCASE", strWhere);
			}
            // ORDER BY is always written, so filedOrder must hold a sort expression.
            strSql.Append(" ORDER BY " + filedOrder);
			// A Top of 0 or less leaves out LIMIT and returns all matching rows; 5 produces LIMIT
			// 5.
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
            // ROW_NUMBER numbers the filtered rows from 1 in the chosen order, and the outer query
            // keeps only the requested range of those numbers.
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby is trimmed before the check, so null throws NullReferenceException, and
            // blank text falls back to ID descending. A given value is prefixed with T., so it
            // must begin with a column of this table.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.ID desc");
            }
            strSql.Append(")AS Row, T.*  from Evt_Medic_VedioExam T ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = strWhere.FormatExpression();
                strSql.AppendFormat(" WHERE {0}", strWhere);
            }
            strSql.Append(" ) TT");
            // Both bounds are inclusive and 1-based: startIndex 11 with endIndex 20 returns the
            // second page of ten rows.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return Executor.Query(strSql.ToString());
        }

		/// <summary>
        /// 获取记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT COUNT(1) FROM Evt_Medic_VedioExam ");
			if(!string.IsNullOrEmpty(strWhere))
			{
                strWhere = strWhere.FormatExpression();
				strSql.AppendFormat(" WHERE {0}", strWhere);
			}
			// The count is 0 when the executor returns no scalar.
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
