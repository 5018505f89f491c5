/*
 * Reads and writes prescription rows in the B_Medic_Prescription table in SQL Server for the
 * Medic_Prescription model. Add, Update, Delete, UpdateStatus and GetModel bind their values as
 * SqlParameter objects. The list, paging and count queries append the caller's filter and sort
 * text to the SQL unchanged. Every statement runs through the Executor inherited from DALBase.
 * GetModel hands its row to DataRowToModel, which can also map rows returned by GetList or
 * GetListByPage. DeleteList and UpdateIsDeleted first rebuild their comma-separated ID text
 * through ToIdList. DeleteList removes rows, while UpdateIsDeleted only flags them.
 */
using System;
using System.Data;
using System.Globalization;
using System.Text;
using System.Data.SqlClient;
using QUADARIO.PHM.DBUtility;
using QUADARIO.PHM.Client.IDAL;
using QUADARIO.PHM.Model;
namespace QUADARIO.PHM.DAL.SQL
{
	/// <summary>
	/// 数据访问类:Medic_Prescription（处方）
	/// </summary>
	public class Medic_Prescription:DALBase,IMedic_Prescription
	{
        public Medic_Prescription()
		{}

        /// <summary>
        /// 复制对象
        /// </summary>
        public IDALBase Copy()
        {
            // Builds a fresh object through the parameterless constructor rather than copying this
            // one member by member.
            return new Medic_Prescription();
        }
                
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(QUADARIO.PHM.Model.Medic_Prescription model)
        {
            // Inserts one prescription and returns its new key. ID is not in the column list, so
            // the database assigns it. The trailing SELECT @@IDENTITY in the same batch returns
            // the last identity value generated in the session, including any generated by
            // triggers. GetSingle passes that value back as an object, and Convert.ToInt32 narrows
            // it.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("INSERT INTO B_Medic_Prescription(");
            strSql.Append("MedicRecordCode,MedicRecordID,PrescriptionCode,PrescriptionCost,GestName,PetName,SickFileCode,Doctor,PaidStatus,PaidTime,Status,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
            strSql.Append(") VALUES (");
            strSql.Append("@MedicRecordCode,@MedicRecordID,@PrescriptionCode,@PrescriptionCost,@GestName,@PetName,@SickFileCode,@Doctor,@PaidStatus,@PaidTime,@Status,@CreatedBy,@CreatedOn,@ModifiedBy,@ModifiedOn,@IsDeleted");
            strSql.Append(") ");
            strSql.Append(";SELECT @@IDENTITY");
		SqlParameter[] parameters = {
					new SqlParameter("@MedicRecordCode", SqlDbType.VarChar),
					new SqlParameter("@MedicRecordID", SqlDbType.Int),
					new SqlParameter("@PrescriptionCode", SqlDbType.VarChar),
					new SqlParameter("@PrescriptionCost", SqlDbType.Decimal),
					new SqlParameter("@GestName", SqlDbType.VarChar),
					new SqlParameter("@PetName", SqlDbType.VarChar),
					new SqlParameter("@SickFileCode", SqlDbType.VarChar),
					new SqlParameter("@Doctor", SqlDbType.VarChar),
					new SqlParameter("@PaidStatus", SqlDbType.VarChar),
					new SqlParameter("@PaidTime", SqlDbType.DateTime),
					new SqlParameter("@Status", SqlDbType.VarChar),
					new SqlParameter("@CreatedBy", SqlDbType.VarChar),
					new SqlParameter("@CreatedOn", SqlDbType.DateTime),
					new SqlParameter("@ModifiedBy", SqlDbType.VarChar),
					new SqlParameter("@ModifiedOn", SqlDbType.DateTime),
					new SqlParameter("@IsDeleted", SqlDbType.Int)};
		// These indices must match the declaration order above one for one. SQL Server binds by
		// parameter name, but the values are assigned here by position. Every model value goes
		// through DALBase.IsNull before binding.
		parameters[0].Value = IsNull(model.MedicRecordCode);
		parameters[1].Value = IsNull(model.MedicRecordID);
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

		object obj = Executor.GetSingle(strSql.ToString(),parameters);
			// A null result from GetSingle is reported as 0, so a return of 0 means no key came
			// back.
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
        public bool Update(QUADARIO.PHM.Model.Medic_Prescription model)
		{
			// Overwrites every column of the row whose ID equals model.ID, including CreatedBy and
			// CreatedOn. Whatever the model holds is written, so it should be fully loaded first,
			// for example through GetModel.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("UPDATE B_Medic_Prescription SET ");
			strSql.Append(" MedicRecordCode = @MedicRecordCode,");
			strSql.Append(" MedicRecordID = @MedicRecordID,");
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
			// The 1=1 term is always true, so only ID selects the row.
			strSql.Append(" WHERE 1=1 AND ID=@ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int),
					new SqlParameter("@MedicRecordCode", SqlDbType.VarChar),
					new SqlParameter("@MedicRecordID", SqlDbType.Int),
					new SqlParameter("@PrescriptionCode", SqlDbType.VarChar),
					new SqlParameter("@PrescriptionCost", SqlDbType.Decimal),
					new SqlParameter("@GestName", SqlDbType.VarChar),
					new SqlParameter("@PetName", SqlDbType.VarChar),
					new SqlParameter("@SickFileCode", SqlDbType.VarChar),
					new SqlParameter("@Doctor", SqlDbType.VarChar),
					new SqlParameter("@PaidStatus", SqlDbType.VarChar),
					new SqlParameter("@PaidTime", SqlDbType.DateTime),
					new SqlParameter("@Status", SqlDbType.VarChar),
					new SqlParameter("@CreatedBy", SqlDbType.VarChar),
					new SqlParameter("@CreatedOn", SqlDbType.DateTime),
					new SqlParameter("@ModifiedBy", SqlDbType.VarChar),
					new SqlParameter("@ModifiedOn", SqlDbType.DateTime),
					new SqlParameter("@IsDeleted", SqlDbType.Int)};
		// @ID sits at index 0 here, so every other value is one index later than in Add.
		parameters[0].Value = IsNull(model.ID);
		parameters[1].Value = IsNull(model.MedicRecordCode);
		parameters[2].Value = IsNull(model.MedicRecordID);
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
			// Returns true when at least one row changed. An ID that matches nothing gives false
			// rather than an error.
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
			
			// Removes the row from the table, unlike UpdateIsDeleted, which only flags it. Returns
			// false when no row has that ID.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("DELETE FROM B_Medic_Prescription ");
			strSql.Append(" WHERE ID=@ID");
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4)			};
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
			// The ID text is rebuilt by ToIdList before it is placed in the IN list. Any part that
			// is not an integer throws there, so no statement runs.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("DELETE FROM B_Medic_Prescription ");
			strSql.Append(" WHERE ID in ("+ToIdList(IDlist) + ")  ");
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
        public QUADARIO.PHM.Model.Medic_Prescription GetModel(int ID)
		{
			
			// Fetches one prescription by key and maps the first row of the first table through
			// DataRowToModel. Returns null when no row has that ID. The select list names every
			// column that DataRowToModel reads, which matters because reading a column a row lacks
			// throws ArgumentException.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,MedicRecordCode,MedicRecordID,PrescriptionCode,PrescriptionCost,GestName,PetName,SickFileCode,Doctor,PaidStatus,PaidTime,Status,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
			strSql.Append("  from B_Medic_Prescription ");
			strSql.Append(" where ID=@ID");
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4)			};
			parameters[0].Value = ID;


			DataSet ds = Executor.Query(strSql.ToString(),parameters);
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
		public QUADARIO.PHM.Model.Medic_Prescription DataRowToModel(DataRow row)
		{
			// Starts from a blank model, so a null row yields an empty object rather than null. A
			// column is copied only when it is not null, not DBNull and not an empty string;
			// otherwise the property keeps its default. Numbers and dates go through ToString and
			// then Parse under the current culture. A PrescriptionCost of 12.50, for example,
			// becomes "12.50" and is parsed back to 12.50.
			QUADARIO.PHM.Model.Medic_Prescription model=new QUADARIO.PHM.Model.Medic_Prescription();
			if (row != null)
			{
				if(row["ID"]!=null && row["ID"]!=DBNull.Value && row["ID"].ToString()!="")
				{
					model.ID=int.Parse(row["ID"].ToString());
				}
				if(row["MedicRecordCode"]!=null && row["MedicRecordCode"]!=DBNull.Value && row["MedicRecordCode"].ToString()!="")
				{
					model.MedicRecordCode=row["MedicRecordCode"].ToString();
				}
				if(row["MedicRecordID"]!=null && row["MedicRecordID"]!=DBNull.Value && row["MedicRecordID"].ToString()!="")
				{
					model.MedicRecordID=int.Parse(row["MedicRecordID"].ToString());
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
			// strWhere is appended verbatim after WHERE, so it must be a complete SQL condition.
			// Blank or whitespace-only text returns the whole table. A null strWhere throws on
			// Trim.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT * FROM B_Medic_Prescription ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" WHERE "+strWhere);
			}
			return Executor.Query(strSql.ToString());
		}

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			// A Top of 0 or less omits TOP and returns every matching row. filedOrder is always
			// appended after ORDER BY, so it must name at least one column.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT ");
			if(Top>0)
			{
				strSql.Append(" TOP "+Top.ToString());
			}
			strSql.Append(" * ");
			strSql.Append(" FROM B_Medic_Prescription ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" WHERE "+strWhere);
			}
			strSql.Append(" ORDER BY " + filedOrder);
			return Executor.Query(strSql.ToString());
		}

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            // Numbers the filtered rows with ROW_NUMBER in the requested order. It keeps the rows
            // whose number lies between startIndex and endIndex, both inclusive, counting from 1.
            // For example, page 3 with 20 rows per page needs startIndex 41 and endIndex 60. Each
            // returned row carries an extra Row column.
            StringBuilder strSql = new StringBuilder();

            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // Only the first sort column gets the T. alias. Blank text falls back to the
                // highest ID first.
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.ID desc");
            }
            strSql.Append(")AS Row, T.*  from B_Medic_Prescription T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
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
			// Applies the same strWhere rules as GetList, so the count matches the rows GetList
			// returns for the same filter. A null result from GetSingle counts as 0.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT COUNT(1) FROM B_Medic_Prescription ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" WHERE "+strWhere);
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
        /// 批量标记删除
        /// </summary>
        public bool UpdateIsDeleted(string IDlist)
        {
            // Sets IsDeleted to 1 and ModifiedOn to the server clock, leaving ModifiedBy
            // unchanged; the rows stay in the table.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update B_Medic_Prescription set IsDeleted = 1,ModifiedOn=GetDate()  ");
            strSql.Append(" where ID in (" + ToIdList(IDlist) + ")  ");
            int rows = DbHelperSQL.ExecuteSql(strSql.ToString());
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
        /// 按病历编号更改处方状态
        /// </summary>
        public void UpdateStatus(string medicRecordCode, string status)
        {
            // Changes the status of every prescription that shares the given MedicRecordCode, not
            // just one. A null code is bound as DBNull, and under SQL Server's default null
            // handling "= NULL" matches no row. The affected-row count is discarded, so callers
            // cannot tell whether anything changed.
            string strSql = "update B_Medic_Prescription set Status = @Status,ModifiedOn=GetDate()  where MedicRecordCode = @MedicRecordCode ";
            SqlParameter[] parameters = {
                    new SqlParameter("@Status", SqlDbType.VarChar),
                    new SqlParameter("@MedicRecordCode", SqlDbType.VarChar)};
            parameters[0].Value = (object)status ?? DBNull.Value;
            parameters[1].Value = (object)medicRecordCode ?? DBNull.Value;
            Executor.ExecuteSql(strSql, parameters);
        }

        /// <summary>
        /// 将逗号分隔的ID列表转换为整数列表
        /// </summary>
        private static string ToIdList(string IDlist)
        {
            // Turns text such as " 1, '2',,3" into "1,2,3". Each part is trimmed of spaces and
            // single quotes, empty parts are skipped, and the rest are parsed as invariant-culture
            // integers and written back out. A part such as "2a" throws FormatException, and one
            // outside the int range throws OverflowException. A null list throws on Split, and
            // text with no numbers returns an empty string.
            StringBuilder ids = new StringBuilder();
            foreach (string part in IDlist.Split(','))
            {
                string p = part.Trim().Trim('\'').Trim();
                if (p.Length == 0)
                {
                    continue;
                }
                if (ids.Length > 0)
                {
                    ids.Append(',');
                }
                // The parsed value is re-formatted rather than copying the input text, so only
                // digits and an optional minus sign reach the SQL.
                ids.Append(int.Parse(p, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture));
            }
            return ids.ToString();
        }
	}
}
