/*
 * Reads and writes foster records in the SQLite table B_Foster_Record, turning model objects into
 * named SQLite parameters and table rows back into models. Every statement goes through the
 * Executor inherited from DALBase. Add, Update, Delete(int) and GetModel bind values as
 * parameters, while the list, paging and count methods put caller-supplied WHERE and ORDER BY text
 * into the SQL. DataRowToModel maps a row to a model for GetModel. Delete(int) removes a row,
 * while Delete(string) only flags rows with IsDeleted = 1, and GetWeekRecordCount counts only
 * unflagged rows.
 */
using System;
using System.Data;
using System.Text;
using System.Data.Common;
using System.Data.SQLite;
using QUADARIO.PHM.Client.IDAL;
using QUADARIO.PHM.Common;
using QUADARIO.PHM.DBUtility;//Please add references
namespace QUADARIO.PHM.DAL.SQLite
{
	/// <summary>
	/// 数据访问类:Foster_Record
	/// </summary>
    public class Foster_Record : DALBase, IFoster_Record
	{
        #region IDALBase 成员方法
        /// <summary>
        /// Returns a new instance; no state of this object is carried over.
        /// </summary>
        public IDALBase Copy()
        {
            return new Foster_Record();
        }
        #endregion

        public Foster_Record()
		{}
		#region  成员方法

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(QUADARIO.PHM.Model.Foster_Record model)
		{
			// The INSERT is followed by SELECT LAST_INSERT_ROWID() in the same command text, so
			// the single value read back is the rowid SQLite assigned to the new row.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("INSERT INTO B_Foster_Record(");
			// The column list and the VALUES list pair up by position, so a new column needs a
			// matching @name at the same place in both; ID is not in the list.
			strSql.Append("FosterNo,GestID,GestCode,GestName,VIPNo,MobilePhone,PetID,PetName,StartTime,EndTime,InputMoney,PreDays,RealDays,CageNo,ItemCode,ItemName,Price,RealPrice,TotalMoney,PaidStatus,PaidTime,Status,RecordTime,ManagerBy,Remark,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,UpdateTime,IsDeleted");
			strSql.Append(") VALUES (");
			strSql.Append("@FosterNo,@GestID,@GestCode,@GestName,@VIPNo,@MobilePhone,@PetID,@PetName,@StartTime,@EndTime,@InputMoney,@PreDays,@RealDays,@CageNo,@ItemCode,@ItemName,@Price,@RealPrice,@TotalMoney,@PaidStatus,@PaidTime,@Status,@RecordTime,@ManagerBy,@Remark,@CreatedBy,@CreatedOn,@ModifiedBy,@ModifiedOn,@UpdateTime,@IsDeleted");
			strSql.Append(") ");
            strSql.Append(";select LAST_INSERT_ROWID()");

			// Array order must match the index assignments below: index 0 is @FosterNo and index
			// 30 is @IsDeleted.
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@FosterNo", DbType.String),
					new SQLiteParameter("@GestID", DbType.Int32),
					new SQLiteParameter("@GestCode", DbType.String),
					new SQLiteParameter("@GestName", DbType.String),
					new SQLiteParameter("@VIPNo", DbType.String),
					new SQLiteParameter("@MobilePhone", DbType.String),
					new SQLiteParameter("@PetID", DbType.Int32),
					new SQLiteParameter("@PetName", DbType.String),
					new SQLiteParameter("@StartTime", DbType.DateTime),
					new SQLiteParameter("@EndTime", DbType.DateTime),
					new SQLiteParameter("@InputMoney", DbType.Decimal),
					new SQLiteParameter("@PreDays", DbType.Int32),
					new SQLiteParameter("@RealDays", DbType.Int32),
					new SQLiteParameter("@CageNo", DbType.String),
					new SQLiteParameter("@ItemCode", DbType.String),
					new SQLiteParameter("@ItemName", DbType.String),
					new SQLiteParameter("@Price", DbType.Decimal),
					new SQLiteParameter("@RealPrice", DbType.Decimal),
					new SQLiteParameter("@TotalMoney", DbType.Decimal),
					new SQLiteParameter("@PaidStatus", DbType.String),
					new SQLiteParameter("@PaidTime", DbType.DateTime),
					new SQLiteParameter("@Status", DbType.String),
					new SQLiteParameter("@RecordTime", DbType.DateTime),
					new SQLiteParameter("@ManagerBy", DbType.String),
					new SQLiteParameter("@Remark", DbType.String),
					new SQLiteParameter("@CreatedBy", DbType.String),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@ModifiedBy", DbType.String),
					new SQLiteParameter("@ModifiedOn", DbType.DateTime),
					new SQLiteParameter("@UpdateTime", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};
			// Every model value passes through the base class's IsNull before binding, the same
			// way as in Update.
			parameters[0].Value = IsNull(model.FosterNo);
			parameters[1].Value = IsNull(model.GestID);
			parameters[2].Value = IsNull(model.GestCode);
			parameters[3].Value = IsNull(model.GestName);
			parameters[4].Value = IsNull(model.VIPNo);
			parameters[5].Value = IsNull(model.MobilePhone);
			parameters[6].Value = IsNull(model.PetID);
			parameters[7].Value = IsNull(model.PetName);
			parameters[8].Value = IsNull(model.StartTime);
			parameters[9].Value = IsNull(model.EndTime);
			parameters[10].Value = IsNull(model.InputMoney);
			parameters[11].Value = IsNull(model.PreDays);
			parameters[12].Value = IsNull(model.RealDays);
			parameters[13].Value = IsNull(model.CageNo);
			parameters[14].Value = IsNull(model.ItemCode);
			parameters[15].Value = IsNull(model.ItemName);
			parameters[16].Value = IsNull(model.Price);
			parameters[17].Value = IsNull(model.RealPrice);
			parameters[18].Value = IsNull(model.TotalMoney);
			parameters[19].Value = IsNull(model.PaidStatus);
			parameters[20].Value = IsNull(model.PaidTime);
			parameters[21].Value = IsNull(model.Status);
			parameters[22].Value = IsNull(model.RecordTime);
			parameters[23].Value = IsNull(model.ManagerBy);
			parameters[24].Value = IsNull(model.Remark);
			parameters[25].Value = IsNull(model.CreatedBy);
			parameters[26].Value = IsNull(model.CreatedOn);
			parameters[27].Value = IsNull(model.ModifiedBy);
			parameters[28].Value = IsNull(model.ModifiedOn);
			parameters[29].Value = IsNull(model.UpdateTime);
			parameters[30].Value = IsNull(model.IsDeleted);

            // A null result becomes 0, so 0 means no id came back. Otherwise Convert.ToInt32
            // narrows the returned integer and throws OverflowException above Int32.MaxValue.
            object obj = Executor.GetSingle(strSql.ToString(), parameters);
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
		public bool Update(QUADARIO.PHM.Model.Foster_Record model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("UPDATE B_Foster_Record SET ");
			strSql.Append(" FosterNo = @FosterNo,");
			strSql.Append(" GestID = @GestID,");
			strSql.Append(" GestCode = @GestCode,");
			strSql.Append(" GestName = @GestName,");
			strSql.Append(" VIPNo = @VIPNo,");
			strSql.Append(" MobilePhone = @MobilePhone,");
			strSql.Append(" PetID = @PetID,");
			strSql.Append(" PetName = @PetName,");
			strSql.Append(" StartTime = @StartTime,");
			strSql.Append(" EndTime = @EndTime,");
			strSql.Append(" InputMoney = @InputMoney,");
			strSql.Append(" PreDays = @PreDays,");
			strSql.Append(" RealDays = @RealDays,");
			strSql.Append(" CageNo = @CageNo,");
			strSql.Append(" ItemCode = @ItemCode,");
			strSql.Append(" ItemName = @ItemName,");
			strSql.Append(" Price = @Price,");
			strSql.Append(" RealPrice = @RealPrice,");
			strSql.Append(" TotalMoney = @TotalMoney,");
			strSql.Append(" PaidStatus = @PaidStatus,");
			strSql.Append(" PaidTime = @PaidTime,");
			strSql.Append(" Status = @Status,");
			strSql.Append(" RecordTime = @RecordTime,");
			strSql.Append(" ManagerBy = @ManagerBy,");
			strSql.Append(" Remark = @Remark,");
			strSql.Append(" CreatedBy = @CreatedBy,");
			strSql.Append(" CreatedOn = @CreatedOn,");
			strSql.Append(" ModifiedBy = @ModifiedBy,");
			strSql.Append(" ModifiedOn = @ModifiedOn,");
			strSql.Append(" UpdateTime = @UpdateTime,");
			strSql.Append(" IsDeleted = @IsDeleted");
			// The row is chosen by @ID; the 1=1 term does not change the match. Every column
			// except ID is overwritten from the model, so every field is written, whether or not
			// it was set.
			strSql.Append(" WHERE 1=1 AND ID=@ID COLLATE NOCASE");
			// Here index 0 is @ID, so every other index is one higher than in Add. When adding a
			// column, keep the array entry and its Value assignment at the same index.
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32),
					new SQLiteParameter("@FosterNo", DbType.String),
					new SQLiteParameter("@GestID", DbType.Int32),
					new SQLiteParameter("@GestCode", DbType.String),
					new SQLiteParameter("@GestName", DbType.String),
					new SQLiteParameter("@VIPNo", DbType.String),
					new SQLiteParameter("@MobilePhone", DbType.String),
					new SQLiteParameter("@PetID", DbType.Int32),
					new SQLiteParameter("@PetName", DbType.String),
					new SQLiteParameter("@StartTime", DbType.DateTime),
					new SQLiteParameter("@EndTime", DbType.DateTime),
					new SQLiteParameter("@InputMoney", DbType.Decimal),
					new SQLiteParameter("@PreDays", DbType.Int32),
					new SQLiteParameter("@RealDays", DbType.Int32),
					new SQLiteParameter("@CageNo", DbType.String),
					new SQLiteParameter("@ItemCode", DbType.String),
					new SQLiteParameter("@ItemName", DbType.String),
					new SQLiteParameter("@Price", DbType.Decimal),
					new SQLiteParameter("@RealPrice", DbType.Decimal),
					new SQLiteParameter("@TotalMoney", DbType.Decimal),
					new SQLiteParameter("@PaidStatus", DbType.String),
					new SQLiteParameter("@PaidTime", DbType.DateTime),
					new SQLiteParameter("@Status", DbType.String),
					new SQLiteParameter("@RecordTime", DbType.DateTime),
					new SQLiteParameter("@ManagerBy", DbType.String),
					new SQLiteParameter("@Remark", DbType.String),
					new SQLiteParameter("@CreatedBy", DbType.String),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@ModifiedBy", DbType.String),
					new SQLiteParameter("@ModifiedOn", DbType.DateTime),
					new SQLiteParameter("@UpdateTime", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};
			parameters[0].Value = IsNull(model.ID);
			parameters[1].Value = IsNull(model.FosterNo);
			parameters[2].Value = IsNull(model.GestID);
			parameters[3].Value = IsNull(model.GestCode);
			parameters[4].Value = IsNull(model.GestName);
			parameters[5].Value = IsNull(model.VIPNo);
			parameters[6].Value = IsNull(model.MobilePhone);
			parameters[7].Value = IsNull(model.PetID);
			parameters[8].Value = IsNull(model.PetName);
			parameters[9].Value = IsNull(model.StartTime);
			parameters[10].Value = IsNull(model.EndTime);
			parameters[11].Value = IsNull(model.InputMoney);
			parameters[12].Value = IsNull(model.PreDays);
			parameters[13].Value = IsNull(model.RealDays);
			parameters[14].Value = IsNull(model.CageNo);
			parameters[15].Value = IsNull(model.ItemCode);
			parameters[16].Value = IsNull(model.ItemName);
			parameters[17].Value = IsNull(model.Price);
			parameters[18].Value = IsNull(model.RealPrice);
			parameters[19].Value = IsNull(model.TotalMoney);
			parameters[20].Value = IsNull(model.PaidStatus);
			parameters[21].Value = IsNull(model.PaidTime);
			parameters[22].Value = IsNull(model.Status);
			parameters[23].Value = IsNull(model.RecordTime);
			parameters[24].Value = IsNull(model.ManagerBy);
			parameters[25].Value = IsNull(model.Remark);
			parameters[26].Value = IsNull(model.CreatedBy);
			parameters[27].Value = IsNull(model.CreatedOn);
			parameters[28].Value = IsNull(model.ModifiedBy);
			parameters[29].Value = IsNull(model.ModifiedOn);
			parameters[30].Value = IsNull(model.UpdateTime);
			parameters[31].Value = IsNull(model.IsDeleted);

            // True when at least one row changed; an ID that matches nothing gives false rather
            // than an error.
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
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("DELETE FROM B_Foster_Record ");
			// This removes the row itself, while Delete(string) below only flags rows as deleted.
			strSql.Append(" WHERE ID=@ID");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
			// Returns true only if a row with this ID existed and was removed.
			parameters[0].Value = ID;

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
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string IDlist )
		{
			// Only items that parse as integers after trimming spaces and single quotes are kept,
			// so the IN list holds only numbers and commas; a null list is treated as empty.
			// Example: " 3,'5',x" splits into " 3", "'5'" and "x" and becomes "3,5".
			StringBuilder ids = new StringBuilder();
			foreach (string item in (IDlist ?? string.Empty).Split(','))
			{
				int id;
				if (int.TryParse(item.Trim().Trim('\''), out id))
				{
					if (ids.Length > 0)
					{
						ids.Append(",");
					}
					ids.Append(id);
				}
			}
			StringBuilder strSql=new StringBuilder();
			strSql.Append("DELETE FROM B_Foster_Record ");
			// If no item parsed, the parentheses are empty.
			strSql.Append(" WHERE ID in ("+ids.ToString() + ")  ");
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
		/// 得到一个对象实体
		/// </summary>
		public QUADARIO.PHM.Model.Foster_Record GetModel(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,FosterNo,GestID,GestCode,GestName,VIPNo,MobilePhone,PetID,PetName,StartTime,EndTime,InputMoney,PreDays,RealDays,CageNo,ItemCode,ItemName,Price,RealPrice,TotalMoney,PaidStatus,PaidTime,Status,RecordTime,ManagerBy,Remark,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,UpdateTime,IsDeleted");
			strSql.Append(" from B_Foster_Record ");
			strSql.Append(" where ID=@ID");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
			parameters[0].Value = ID;

            DataSet ds = Executor.Query(strSql.ToString(), parameters);
			// Query fills one table, so Tables[0] holds the matches; only the first row is mapped,
			// and null is returned when none match.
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
		/// 得到一个对象实体，从DataRow
		/// </summary>
		public QUADARIO.PHM.Model.Foster_Record DataRowToModel(DataRow row)
		{
			// A null row yields a model with only default values. Every listed column must exist
			// in the row's table, or the DataRow indexer throws.
			QUADARIO.PHM.Model.Foster_Record model=new QUADARIO.PHM.Model.Foster_Record();
			if (row != null)
			{
				// Each column is copied only when it is not DBNull, not null and not an empty
				// string; otherwise the model keeps its default. Numbers and dates are parsed from
				// their ToString text, so the current culture affects the parse, and text that
				// does not parse throws FormatException.
				if(row["ID"]!=DBNull.Value && row["ID"]!=null && row["ID"].ToString()!="")
				{
					// An integer read back as "42" parses to 42; a value outside Int32 range
					// throws OverflowException.
					model.ID=int.Parse(row["ID"].ToString());
				}
				if(row["FosterNo"]!=DBNull.Value && row["FosterNo"]!=null && row["FosterNo"].ToString()!="")
				{
					model.FosterNo=row["FosterNo"].ToString();
				}
				if(row["GestID"]!=DBNull.Value && row["GestID"]!=null && row["GestID"].ToString()!="")
				{
					model.GestID=int.Parse(row["GestID"].ToString());
				}
				if(row["GestCode"]!=DBNull.Value && row["GestCode"]!=null && row["GestCode"].ToString()!="")
				{
					model.GestCode=row["GestCode"].ToString();
				}
				if(row["GestName"]!=DBNull.Value && row["GestName"]!=null && row["GestName"].ToString()!="")
				{
					model.GestName=row["GestName"].ToString();
				}
				if(row["VIPNo"]!=DBNull.Value && row["VIPNo"]!=null && row["VIPNo"].ToString()!="")
				{
					model.VIPNo=row["VIPNo"].ToString();
				}
				if(row["MobilePhone"]!=DBNull.Value && row["MobilePhone"]!=null && row["MobilePhone"].ToString()!="")
				{
					model.MobilePhone=row["MobilePhone"].ToString();
				}
				if(row["PetID"]!=DBNull.Value && row["PetID"]!=null && row["PetID"].ToString()!="")
				{
					model.PetID=int.Parse(row["PetID"].ToString());
				}
				if(row["PetName"]!=DBNull.Value && row["PetName"]!=null && row["PetName"].ToString()!="")
				{
					model.PetName=row["PetName"].ToString();
				}
				if(row["StartTime"]!=DBNull.Value && row["StartTime"]!=null && row["StartTime"].ToString()!="")
				{
					model.StartTime=DateTime.Parse(row["StartTime"].ToString());
				}
				if(row["EndTime"]!=DBNull.Value && row["EndTime"]!=null && row["EndTime"].ToString()!="")
				{
					model.EndTime=DateTime.Parse(row["EndTime"].ToString());
				}
				if(row["InputMoney"]!=DBNull.Value && row["InputMoney"]!=null && row["InputMoney"].ToString()!="")
				{
					model.InputMoney=decimal.Parse(row["InputMoney"].ToString());
				}
				if(row["PreDays"]!=DBNull.Value && row["PreDays"]!=null && row["PreDays"].ToString()!="")
				{
					model.PreDays=int.Parse(row["PreDays"].ToString());
				}
				if(row["RealDays"]!=DBNull.Value && row["RealDays"]!=null && row["RealDays"].ToString()!="")
				{
					model.RealDays=int.Parse(row["RealDays"].ToString());
				}
				if(row["CageNo"]!=DBNull.Value && row["CageNo"]!=null && row["CageNo"].ToString()!="")
				{
					model.CageNo=row["CageNo"].ToString();
				}
				if(row["ItemCode"]!=DBNull.Value && row["ItemCode"]!=null && row["ItemCode"].ToString()!="")
				{
					model.ItemCode=row["ItemCode"].ToString();
				}
				if(row["ItemName"]!=DBNull.Value && row["ItemName"]!=null && row["ItemName"].ToString()!="")
				{
					model.ItemName=row["ItemName"].ToString();
				}
				if(row["Price"]!=DBNull.Value && row["Price"]!=null && row["Price"].ToString()!="")
				{
					model.Price=decimal.Parse(row["Price"].ToString());
				}
				if(row["RealPrice"]!=DBNull.Value && row["RealPrice"]!=null && row["RealPrice"].ToString()!="")
				{
					model.RealPrice=decimal.Parse(row["RealPrice"].ToString());
				}
				if(row["TotalMoney"]!=DBNull.Value && row["TotalMoney"]!=null && row["TotalMoney"].ToString()!="")
				{
					model.TotalMoney=decimal.Parse(row["TotalMoney"].ToString());
				}
				if(row["PaidStatus"]!=DBNull.Value && row["PaidStatus"]!=null && row["PaidStatus"].ToString()!="")
				{
					model.PaidStatus=row["PaidStatus"].ToString();
				}
				if(row["PaidTime"]!=DBNull.Value && row["PaidTime"]!=null && row["PaidTime"].ToString()!="")
				{
					model.PaidTime=DateTime.Parse(row["PaidTime"].ToString());
				}
				if(row["Status"]!=DBNull.Value && row["Status"]!=null && row["Status"].ToString()!="")
				{
					model.Status=row["Status"].ToString();
				}
				if(row["RecordTime"]!=DBNull.Value && row["RecordTime"]!=null && row["RecordTime"].ToString()!="")
				{
					model.RecordTime=DateTime.Parse(row["RecordTime"].ToString());
				}
				if(row["ManagerBy"]!=DBNull.Value && row["ManagerBy"]!=null && row["ManagerBy"].ToString()!="")
				{
					model.ManagerBy=row["ManagerBy"].ToString();
				}
				if(row["Remark"]!=DBNull.Value && row["Remark"]!=null && row["Remark"].ToString()!="")
				{
					model.Remark=row["Remark"].ToString();
				}
				if(row["CreatedBy"]!=DBNull.Value && row["CreatedBy"]!=null && row["CreatedBy"].ToString()!="")
				{
					model.CreatedBy=row["CreatedBy"].ToString();
				}
				if(row["CreatedOn"]!=DBNull.Value && row["CreatedOn"]!=null && row["CreatedOn"].ToString()!="")
				{
					model.CreatedOn=DateTime.Parse(row["CreatedOn"].ToString());
				}
				if(row["ModifiedBy"]!=DBNull.Value && row["ModifiedBy"]!=null && row["ModifiedBy"].ToString()!="")
				{
					model.ModifiedBy=row["ModifiedBy"].ToString();
				}
				if(row["ModifiedOn"]!=DBNull.Value && row["ModifiedOn"]!=null && row["ModifiedOn"].ToString()!="")
				{
					model.ModifiedOn=DateTime.Parse(row["ModifiedOn"].ToString());
				}
				if(row["UpdateTime"]!=DBNull.Value && row["UpdateTime"]!=null && row["UpdateTime"].ToString()!="")
				{
					model.UpdateTime=DateTime.Parse(row["UpdateTime"].ToString());
				}
				if(row["IsDeleted"]!=DBNull.Value && row["IsDeleted"]!=null && row["IsDeleted"].ToString()!="")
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
			// A null or empty filter selects every row; otherwise strWhere goes through
			// FormatExpression and is placed after WHERE as is.
			strSql.Append("SELECT * FROM B_Foster_Record ");
			if(!string.IsNullOrEmpty(strWhere))
			{
                strWhere = strWhere.FormatExpression();
                strSql.AppendFormat(" WHERE {0}", strWhere);
			}
            // No parameters are passed, so all values must already be in the SQL text.
            return Executor.Query(strSql.ToString());
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(int Top, string strWhere,string filedOrder)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("SELECT ");
            strSql.Append(" * ");
            strSql.Append(" FROM B_Foster_Record ");
            if(!string.IsNullOrEmpty(strWhere))
            {
                // This filter skips FormatExpression and appends COLLATE NOCASE after the whole
                // condition, so the collation attaches to its last term, e.g. "GestName = 'tom'
                // COLLATE NOCASE".
                strSql.AppendFormat(" WHERE {0} COLLATE NOCASE", strWhere);
            }
            // filedOrder is always appended, so it must be a non-empty ORDER BY list such as "ID
            // desc".
            strSql.Append(" ORDER BY " + filedOrder);
            // A Top of 0 or less adds no LIMIT; a Top of 10 appends " LIMIT 10".
            if(Top>0)
            {
                strSql.Append(" LIMIT "+Top.ToString());
            }
            return Executor.Query(strSql.ToString());
        }

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT * FROM ( ");
			// ROW_NUMBER numbers the filtered rows from 1 in the chosen order, and the outer query
			// keeps rows whose number lies between startIndex and endIndex inclusive. For example,
			// 11 and 20 return the second page of ten.
			strSql.Append(" SELECT ROW_NUMBER() OVER (");
			// orderby must not be null because it is trimmed before the check. "CreatedOn desc"
			// becomes "order by T.CreatedOn desc", and a blank value falls back to the highest ID
			// first.
			if (!string.IsNullOrEmpty(orderby.Trim()))
			{
				strSql.Append("order by T." + orderby);
			}
			else
			{
				strSql.Append("order by T.ID desc");
			}
            strSql.Append(")AS Row, T.*  from B_Foster_Record T ");
			// The filter sits inside the subquery, so the numbering counts only matching rows.
			if (!string.IsNullOrEmpty(strWhere))
			{
                strWhere = strWhere.FormatExpression();
				strSql.AppendFormat(" WHERE {0}", strWhere);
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
			StringBuilder strSql=new StringBuilder();
			// The filter follows the same FormatExpression rule as GetList(string).
			strSql.Append("SELECT COUNT(1) FROM B_Foster_Record ");
			if(!string.IsNullOrEmpty(strWhere))
			{
                strWhere = strWhere.FormatExpression();
                strSql.AppendFormat(" WHERE {0}", strWhere);
			}
            // A null result becomes 0; otherwise the count is converted to int.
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
        /// Soft delete: every row with this FosterNo gets IsDeleted = 1 and ModifiedOn set to the
        /// local current time, and stays in the table. It returns the number of rows changed.
        /// </summary>
        public int Delete(string fosterNo)
        {
            string strSql = "update B_Foster_Record set IsDeleted=1,ModifiedOn=datetime('now','localtime') where FosterNo = @FosterNo;";
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@FosterNo", DbType.String)};
            // A null fosterNo is bound as an empty string rather than NULL.
            parameters[0].Value = fosterNo ?? string.Empty;
            return Executor.ExecuteSql(strSql, parameters);
        }

        /// <summary>
        /// 获取本周入住数量
        /// </summary>
        /// <returns>本周入住数量</returns>
        public int GetWeekRecordCount()
        {
            // Builds SQLite date-modifier text that steps back to Monday. strftime('%w') gives 0
            // for Sunday through 6 for Saturday; Sunday maps to -6 and any other day to -(w-1).
            // Example: on Wednesday w is 3, giving '-2 day', and on Monday it gives '0 day'.
            var weekStart = @"CAST(
                    case
                        cast (strftime('%w',datetime(CURRENT_TIMESTAMP,'localtime')) as integer)
                        when 0 then -6
                        else (-1 * (strftime('%w',datetime(CURRENT_TIMESTAMP,'localtime')) - 1))
                    end as TEXT
                    )  || ' day'";
            StringBuilder strWhere=new StringBuilder();
            // After 'start of day', the modifier yields Monday 00:00 local time, so the window
            // runs from then up to now. For example, on a Thursday afternoon it covers Monday
            // 00:00 to that moment, counting only rows with IsDeleted = 0.
            strWhere.Append("IsDeleted = 0 and  CreatedOn >=datetime('now','localtime','start of day'," + weekStart + ") AND CreatedOn <= datetime(CURRENT_TIMESTAMP,'localtime') ");
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select count(1) FROM B_Foster_Record ");
            strSql.Append(" where "+strWhere.ToString());
            // A null result becomes 0; otherwise the count is converted to int.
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
		#endregion  成员方法
    }
}
