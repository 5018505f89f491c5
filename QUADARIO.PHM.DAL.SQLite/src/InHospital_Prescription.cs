/*
 * Reads and writes rows of the B_InHospital_Prescription table in SQLite and maps them to and from
 * the InHospital_Prescription model. Add and Update bind every model property as a named parameter
 * and run the statement through the inherited Executor. GetModel fetches one row by ID and
 * converts it with DataRowToModel; the list, paging and count queries return raw DataSets or
 * scalars instead. DeleteList and UpdateIsDeleted take a comma-separated ID string that
 * BuildIdParameters turns into numbered parameters. Delete(int) and DeleteList remove rows
 * outright, while UpdateIsDeleted and Delete(string) only set IsDeleted to 1 and stamp ModifiedOn.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Text ;
using QUADARIO.PHM.Model;
using System.Collections.Generic;
using QUADARIO.PHM.Client.IDAL;
using QUADARIO.PHM.Common;
using QUADARIO.PHM.DBUtility;
namespace QUADARIO.PHM.DAL.SQLite
{
	/// <summary>
	/// 数据访问类:InHospital_Prescription
	/// </summary>
	public class InHospital_Prescription:DALBase,IInHospital_Prescription
	{
		public InHospital_Prescription()
		{}
        #region  BasicMethod
        /// <summary>
        /// The class holds no fields, so a new instance behaves the same as the one it copies.
        /// </summary>
        public IDALBase Copy()
        {
            return new InHospital_Prescription();
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int  Add(QUADARIO.PHM.Model.InHospital_Prescription model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("INSERT INTO B_InHospital_Prescription(");
			strSql.Append("InHospitalNo,InHospitalID,PrescriptionCode,PrescriptionCost,GestName,PetName,SickFileCode,Doctor,PaidStatus,PaidTime,Status,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
			strSql.Append(") VALUES (");
			strSql.Append("@InHospitalNo,@InHospitalID,@PrescriptionCode,@PrescriptionCost,@GestName,@PetName,@SickFileCode,@Doctor,@PaidStatus,@PaidTime,@Status,@CreatedBy,@CreatedOn,@ModifiedBy,@ModifiedOn,@IsDeleted");
			strSql.Append(") ");
            // The trailing select runs in the same command right after the INSERT, so the scalar
            // read back is the rowid of the row just inserted and becomes Add's return value.
            strSql.Append(";select LAST_INSERT_ROWID()");
			// Values are assigned by array index below, so adding or moving a parameter here means
			// shifting every later index to match.
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@InHospitalNo", DbType.String),
					new SQLiteParameter("@InHospitalID", DbType.Int32),
					new SQLiteParameter("@PrescriptionCode", DbType.String),
					new SQLiteParameter("@PrescriptionCost", DbType.Decimal),
					new SQLiteParameter("@GestName", DbType.String),
					new SQLiteParameter("@PetName", DbType.String),
					new SQLiteParameter("@SickFileCode", DbType.String),
					new SQLiteParameter("@Doctor", DbType.String),
					new SQLiteParameter("@PaidStatus", DbType.String),
					new SQLiteParameter("@PaidTime", DbType.DateTime),
					new SQLiteParameter("@Status", DbType.String),
					new SQLiteParameter("@CreatedBy", DbType.String),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@ModifiedBy", DbType.String),
					new SQLiteParameter("@ModifiedOn", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};
			// Every property goes through the base-class IsNull before it is bound; the same
			// pattern is used in Update.
			parameters[0].Value = IsNull(model.InHospitalNo);
			parameters[1].Value = IsNull(model.InHospitalID);
			parameters[2].Value = IsNull(model.PrescriptionCode);
			parameters[3].Value = IsNull(model.PrescriptionCost);
			parameters[4].Value = IsNull(model.GestName);
			parameters[5].Value = IsNull(model.PetName);
			parameters[6].Value = IsNull(model.SickFileCode);
			parameters[7].Value = IsNull(model.Doctor);
			parameters[8].Value = IsNull(model.PaidStatus);
			parameters[9].Value = IsNull(model.PaidTime);
			parameters[10].Value = IsNull(model.Status);
			parameters[11].Value = IsNull(model.CreatedBy);
			parameters[12].Value = IsNull(model.CreatedOn);
			parameters[13].Value = IsNull(model.ModifiedBy);
			parameters[14].Value = IsNull(model.ModifiedOn);
			parameters[15].Value = IsNull(model.IsDeleted);

            object obj = Executor.GetSingle(strSql.ToString(), parameters);
            // A missing scalar is reported as 0, which callers can take to mean no new ID was
            // obtained.
            if (obj == null)
            {
                return 0;
            }
            else
            {
                // SQLite hands the rowid back as a 64-bit integer; Convert.ToInt32 throws
                // OverflowException if it exceeds Int32.MaxValue.
                return Convert.ToInt32(obj);
            }	
		}

        

		/// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(QUADARIO.PHM.Model.InHospital_Prescription model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("UPDATE B_InHospital_Prescription SET ");
			strSql.Append(" InHospitalNo = @InHospitalNo,");
			strSql.Append(" InHospitalID = @InHospitalID,");
			strSql.Append(" PrescriptionCode = @PrescriptionCode,");
			strSql.Append(" PrescriptionCost = @PrescriptionCost,");
			strSql.Append(" GestName = @GestName,");
			strSql.Append(" PetName = @PetName,");
			strSql.Append(" SickFileCode = @SickFileCode,");
			strSql.Append(" Doctor = @Doctor,");
			strSql.Append(" PaidStatus = @PaidStatus,");
			strSql.Append(" PaidTime = @PaidTime,");
			strSql.Append(" Status = @Status,");
			strSql.Append(" CreatedBy = @CreatedBy,");
			strSql.Append(" CreatedOn = @CreatedOn,");
			strSql.Append(" ModifiedBy = @ModifiedBy,");
			strSql.Append(" ModifiedOn = @ModifiedOn,");
			strSql.Append(" IsDeleted = @IsDeleted");
			// Every column, including CreatedBy and CreatedOn, is overwritten, so the model passed
			// in must carry the original creation values or they are replaced.
			strSql.Append(" WHERE 1=1 AND ID=@ID COLLATE NOCASE");
			// Here @ID sits at index 0, so every other column's index is one higher than in Add.
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32),
					new SQLiteParameter("@InHospitalNo", DbType.String),
					new SQLiteParameter("@InHospitalID", DbType.Int32),
					new SQLiteParameter("@PrescriptionCode", DbType.String),
					new SQLiteParameter("@PrescriptionCost", DbType.Decimal),
					new SQLiteParameter("@GestName", DbType.String),
					new SQLiteParameter("@PetName", DbType.String),
					new SQLiteParameter("@SickFileCode", DbType.String),
					new SQLiteParameter("@Doctor", DbType.String),
					new SQLiteParameter("@PaidStatus", DbType.String),
					new SQLiteParameter("@PaidTime", DbType.DateTime),
					new SQLiteParameter("@Status", DbType.String),
					new SQLiteParameter("@CreatedBy", DbType.String),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@ModifiedBy", DbType.String),
					new SQLiteParameter("@ModifiedOn", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};
			parameters[0].Value = IsNull(model.ID);
			parameters[1].Value = IsNull(model.InHospitalNo);
			parameters[2].Value = IsNull(model.InHospitalID);
			parameters[3].Value = IsNull(model.PrescriptionCode);
			parameters[4].Value = IsNull(model.PrescriptionCost);
			parameters[5].Value = IsNull(model.GestName);
			parameters[6].Value = IsNull(model.PetName);
			parameters[7].Value = IsNull(model.SickFileCode);
			parameters[8].Value = IsNull(model.Doctor);
			parameters[9].Value = IsNull(model.PaidStatus);
			parameters[10].Value = IsNull(model.PaidTime);
			parameters[11].Value = IsNull(model.Status);
			parameters[12].Value = IsNull(model.CreatedBy);
			parameters[13].Value = IsNull(model.CreatedOn);
			parameters[14].Value = IsNull(model.ModifiedBy);
			parameters[15].Value = IsNull(model.ModifiedOn);
			parameters[16].Value = IsNull(model.IsDeleted);

			int rows=Executor.ExecuteSql(strSql.ToString(),parameters);
			// True only when at least one row had the model's ID.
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
			strSql.Append("DELETE FROM B_InHospital_Prescription ");
			strSql.Append(" WHERE ID=@ID");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
			parameters[0].Value = ID;

			// This removes the row physically, unlike UpdateIsDeleted and Delete(string), which
			// only flag it.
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
			List<SQLiteParameter> parameters = new List<SQLiteParameter>();
			strSql.Append("DELETE FROM B_InHospital_Prescription ");
			// BuildIdParameters fills the list and returns the placeholder names; for "3, '7',x"
			// it returns "@ID0,@ID1" bound to 3 and 7 and drops x. If no entry parses, the IN list
			// is empty, no row matches and the method returns false.
			strSql.Append(" WHERE ID in ("+BuildIdParameters(IDlist, parameters) + ")  ");
			int rows=Executor.ExecuteSql(strSql.ToString(),parameters.ToArray());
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
		public QUADARIO.PHM.Model.InHospital_Prescription GetModel(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,InHospitalNo,InHospitalID,PrescriptionCode,PrescriptionCost,GestName,PetName,SickFileCode,Doctor,PaidStatus,PaidTime,Status,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted from B_InHospital_Prescription ");
			strSql.Append(" where ID=@ID");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
			parameters[0].Value = ID;

			// Only the first row of the first table is used; with no matching ID the method
			// returns null rather than an empty model.
			DataSet ds=Executor.Query(strSql.ToString(),parameters);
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
		public QUADARIO.PHM.Model.InHospital_Prescription DataRowToModel(DataRow row)
		{
			// The model is created before the null check, so a null row yields a model with all
			// default values instead of null.
			QUADARIO.PHM.Model.InHospital_Prescription model=new QUADARIO.PHM.Model.InHospital_Prescription();
			if (row != null)
			{
				// Each column is copied only when it is not null, not DBNull and not empty text;
				// otherwise the property keeps its default. Numbers and dates pass through their
				// text form, so parsing follows the current culture's formats.
				if(row["ID"]!=null && row["ID"]!=DBNull.Value && row["ID"].ToString()!="")
				{
					model.ID=int.Parse(row["ID"].ToString());
				}
				if(row["InHospitalNo"]!=null && row["InHospitalNo"]!=DBNull.Value && row["InHospitalNo"].ToString()!="")
				{
					model.InHospitalNo=row["InHospitalNo"].ToString();
				}
				if(row["InHospitalID"]!=null && row["InHospitalID"]!=DBNull.Value && row["InHospitalID"].ToString()!="")
				{
					model.InHospitalID=int.Parse(row["InHospitalID"].ToString());
				}
				if(row["PrescriptionCode"]!=null && row["PrescriptionCode"]!=DBNull.Value && row["PrescriptionCode"].ToString()!="")
				{
					model.PrescriptionCode=row["PrescriptionCode"].ToString();
				}
				if(row["PrescriptionCost"]!=null && row["PrescriptionCost"]!=DBNull.Value && row["PrescriptionCost"].ToString()!="")
				{
					model.PrescriptionCost=decimal.Parse(row["PrescriptionCost"].ToString());
				}
				if(row["GestName"]!=null && row["GestName"]!=DBNull.Value && row["GestName"].ToString()!="")
				{
					model.GestName=row["GestName"].ToString();
				}
				if(row["PetName"]!=null && row["PetName"]!=DBNull.Value && row["PetName"].ToString()!="")
				{
					model.PetName=row["PetName"].ToString();
				}
				if(row["SickFileCode"]!=null && row["SickFileCode"]!=DBNull.Value && row["SickFileCode"].ToString()!="")
				{
					model.SickFileCode=row["SickFileCode"].ToString();
				}
				if(row["Doctor"]!=null && row["Doctor"]!=DBNull.Value && row["Doctor"].ToString()!="")
				{
					model.Doctor=row["Doctor"].ToString();
				}
				if(row["PaidStatus"]!=null && row["PaidStatus"]!=DBNull.Value && row["PaidStatus"].ToString()!="")
				{
					model.PaidStatus=row["PaidStatus"].ToString();
				}
				if(row["PaidTime"]!=null && row["PaidTime"]!=DBNull.Value && row["PaidTime"].ToString()!="")
				{
					// The localtime text written by UpdateIsDeleted and Delete(string), such as
					// "2000-01-02 03:04:05", is in a form DateTime.Parse accepts.
					model.PaidTime=DateTime.Parse(row["PaidTime"].ToString());
				}
				if(row["Status"]!=null && row["Status"]!=DBNull.Value && row["Status"].ToString()!="")
				{
					model.Status=row["Status"].ToString();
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
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM B_InHospital_Prescription ");
            // The condition is inserted as SQL text rather than bound, so it must be a complete
            // expression over this table's columns; null or empty returns every row, soft-deleted
            // ones included.
            if (!string.IsNullOrEmpty(strWhere))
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
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT ");
			strSql.Append(" * ");
			strSql.Append(" FROM B_InHospital_Prescription ");
			if(!string.IsNullOrEmpty(strWhere))
			{
				strWhere = StringExtension.FormatExpression(strWhere);
				strSql.AppendFormat(" WHERE {0} COLLATE NOCASE",strWhere);
			}
			// ORDER BY is always appended, so filedOrder must name at least one column.
			strSql.Append(" ORDER BY " + filedOrder);
			// Top of zero or less returns all matching rows; Top = 20 appends " LIMIT 20".
			if(Top>0)
			{
				strSql.Append(" LIMIT "+Top.ToString());
			}
            return Executor.Query(strSql.ToString());
		}

        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // Trim is called on orderby directly, so orderby must not be null; blank text falls
            // back to newest ID first. The "T." prefix is attached only to the first column named.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.ID desc");
            }
            strSql.Append(")AS Row, T.*  from B_InHospital_Prescription T ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = StringExtension.FormatExpression(strWhere);
                strSql.AppendFormat(" WHERE {0}", strWhere);
            }
            strSql.Append(" ) TT");
            // ROW_NUMBER starts at 1 and BETWEEN includes both ends, so startIndex 11 and endIndex
            // 20 return rows 11 to 20, the second page of ten.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return Executor.Query(strSql.ToString());
        }

		/// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT COUNT(1) FROM B_InHospital_Prescription ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = StringExtension.FormatExpression(strWhere);
                strSql.AppendFormat(" WHERE {0}", strWhere);
            }
            // COUNT always yields a row, so the null branch is only a fallback that reports 0.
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
        /// 批量更新为删除
        /// </summary>
		public bool UpdateIsDeleted(string IDlist)
		{
			StringBuilder strSql=new StringBuilder();
			List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            // Soft delete: rows keep existing with IsDeleted = 1 and ModifiedOn set to the
            // database's local time.
            strSql.Append("update B_InHospital_Prescription set IsDeleted = 1,ModifiedOn=datetime('now','localtime')  ");
			strSql.Append(" where ID in ("+BuildIdParameters(IDlist, parameters) + ")  ");
			int rows=Executor.ExecuteSql(strSql.ToString(),parameters.ToArray());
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
        /// 通过住院号删除处方费
        /// </summary>
        public int Delete(string inHospitalNo)
        {
            // This overload does not remove rows; it flags every prescription with the given
            // InHospitalNo and returns the number of rows changed, 0 when none match.
            string sql = "update B_InHospital_Prescription set IsDeleted=1,ModifiedOn=datetime('now','localtime') where InHospitalNo = @InHospitalNo ";
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@InHospitalNo", DbType.String)};
            // A null number is bound as DBNull, and "= NULL" matches no row in SQL, so null
            // returns 0.
            parameters[0].Value = (object)inHospitalNo ?? DBNull.Value;
            return Executor.ExecuteSql(sql, parameters);
        }

        #endregion  BasicMethod

        /// <summary>
        /// 由编号列表生成参数
        /// </summary>
        private static string BuildIdParameters(string IDlist, List<SQLiteParameter> parameters)
        {
            List<string> names = new List<string>();
            // A null list is treated as empty text, which splits into one empty entry that fails
            // to parse, so no parameters are produced.
            string[] ids = (IDlist ?? string.Empty).Split(',');
            for (int i = 0; i < ids.Length; i++)
            {
                int id;
                // Whitespace is trimmed first and then single quotes, so both 5 and '5' are
                // accepted; entries that are not whole Int32 values are skipped silently.
                if (int.TryParse(ids[i].Trim().Trim('\''), out id))
                {
                    // The name uses the entry's position in the split array, so numbers may have
                    // gaps after skipped entries but stay unique within one call; each caller
                    // passes a new list so names never collide.
                    SQLiteParameter parameter = new SQLiteParameter("@ID" + i, DbType.Int32);
                    parameter.Value = id;
                    parameters.Add(parameter);
                    names.Add(parameter.ParameterName);
                }
            }
            // The names are joined with commas to fill the caller's IN (...) clause, in the same
            // order the parameters were added.
            return string.Join(",", names.ToArray());
        }
    }
}
