/*
 * Reads and writes rows of table B_InHospital_Record for the InHospital_Record model, with each
 * statement run through the inherited Executor. Add and Update bind model properties to positional
 * SqlParameter arrays, and GetModel maps one row back through DataRowToModel. The list, paging and
 * count queries splice caller-supplied WHERE and ORDER BY text into the SQL. Delete(int) and
 * DeleteList remove rows outright, while Delete(string) only sets IsDeleted and ModifiedOn on
 * every row with a given InHospitalNo. GetWeekRecordCount counts undeleted rows created from
 * Monday midnight of the current week up to now.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using QUADARIO.PHM.Client.IDAL;
using QUADARIO.PHM.DBUtility;
using QUADARIO.PHM.Model;
namespace QUADARIO.PHM.DAL.SQL
{
	/// <summary>
	/// 数据访问类:InHospital_Record
	/// </summary>
	public class InHospital_Record:DALBase, IInHospital_Record
	{
		public InHospital_Record()
		{}
        /// <summary>
        /// Returns a fresh instance and sets none of its properties, so it does not take over this
        /// object's DBContent; assign DBContent on the result when the same request is wanted.
        /// </summary>
        public IDALBase Copy()
        {
            return new InHospital_Record();
        }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(QUADARIO.PHM.Model.InHospital_Record model)
		{
			// Inserts all 31 data columns but not ID, then runs SELECT @@IDENTITY in the same
			// batch, so GetSingle hands back the identity generated for the new row.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("INSERT INTO B_InHospital_Record(");
			strSql.Append("InHospitalNo,GestID,GestCode,GestName,VIPNo,MobilePhone,PetID,PetName,StartTime,EndTime,InputMoney,PreDays,RealDays,CageNo,ItemCode,ItemName,Price,RealPrice,TotalMoney,Status,RecordTime,PaidStatus,PaidTime,ManagerBy,Remark,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,UpdateTime,IsDeleted");
			strSql.Append(") VALUES (");
			strSql.Append("@InHospitalNo,@GestID,@GestCode,@GestName,@VIPNo,@MobilePhone,@PetID,@PetName,@StartTime,@EndTime,@InputMoney,@PreDays,@RealDays,@CageNo,@ItemCode,@ItemName,@Price,@RealPrice,@TotalMoney,@Status,@RecordTime,@PaidStatus,@PaidTime,@ManagerBy,@Remark,@CreatedBy,@CreatedOn,@ModifiedBy,@ModifiedOn,@UpdateTime,@IsDeleted");
			strSql.Append(") ");
		    strSql.Append(";SELECT @@IDENTITY");
			// Values are bound by array position below, so this order must match each index used
			// there. A new column needs a column name, a placeholder, a parameter and an
			// assignment, all at the same position.
			SqlParameter[] parameters = {
					new SqlParameter("@InHospitalNo", SqlDbType.VarChar),
					new SqlParameter("@GestID", SqlDbType.Int),
					new SqlParameter("@GestCode", SqlDbType.VarChar),
					new SqlParameter("@GestName", SqlDbType.VarChar),
					new SqlParameter("@VIPNo", SqlDbType.VarChar),
					new SqlParameter("@MobilePhone", SqlDbType.VarChar),
					new SqlParameter("@PetID", SqlDbType.Int),
					new SqlParameter("@PetName", SqlDbType.VarChar),
					new SqlParameter("@StartTime", SqlDbType.DateTime),
					new SqlParameter("@EndTime", SqlDbType.DateTime),
					new SqlParameter("@InputMoney", SqlDbType.Decimal),
					new SqlParameter("@PreDays", SqlDbType.Int),
					new SqlParameter("@RealDays", SqlDbType.Int),
					new SqlParameter("@CageNo", SqlDbType.VarChar),
					new SqlParameter("@ItemCode", SqlDbType.VarChar),
					new SqlParameter("@ItemName", SqlDbType.VarChar),
					new SqlParameter("@Price", SqlDbType.Decimal),
					new SqlParameter("@RealPrice", SqlDbType.Decimal),
					new SqlParameter("@TotalMoney", SqlDbType.Decimal),
					new SqlParameter("@Status", SqlDbType.VarChar),
					new SqlParameter("@RecordTime", SqlDbType.DateTime),
					new SqlParameter("@PaidStatus", SqlDbType.VarChar),
					new SqlParameter("@PaidTime", SqlDbType.DateTime),
					new SqlParameter("@ManagerBy", SqlDbType.VarChar),
					new SqlParameter("@Remark", SqlDbType.Text),
					new SqlParameter("@CreatedBy", SqlDbType.VarChar),
					new SqlParameter("@CreatedOn", SqlDbType.DateTime),
					new SqlParameter("@ModifiedBy", SqlDbType.VarChar),
					new SqlParameter("@ModifiedOn", SqlDbType.DateTime),
					new SqlParameter("@UpdateTime", SqlDbType.DateTime),
					new SqlParameter("@IsDeleted", SqlDbType.Int)};
			// Every value passes through the inherited IsNull before binding. ID is left to the
			// database.
			parameters[0].Value = IsNull( model.InHospitalNo);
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
			parameters[19].Value = IsNull(model.Status);
			parameters[20].Value = IsNull(model.RecordTime);
			parameters[21].Value = IsNull(model.PaidStatus);
			parameters[22].Value = IsNull(model.PaidTime);
			parameters[23].Value = IsNull(model.ManagerBy);
			parameters[24].Value = IsNull(model.Remark);
			parameters[25].Value = IsNull(model.CreatedBy);
			parameters[26].Value = IsNull(model.CreatedOn);
			parameters[27].Value = IsNull(model.ModifiedBy);
			parameters[28].Value = IsNull(model.ModifiedOn);
			parameters[29].Value = IsNull(model.UpdateTime);
			parameters[30].Value = IsNull(model.IsDeleted);

            // The identity comes back as a numeric value, and Convert.ToInt32 turns it into the
            // new ID. If GetSingle returns null, Add returns 0, so callers can treat 0 as no id
            // returned.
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
		public bool Update(QUADARIO.PHM.Model.InHospital_Record model)
		{
			// Overwrites all 31 data columns of the row whose ID equals model.ID, including
			// CreatedBy, CreatedOn and IsDeleted. The model should carry every current value, for
			// example one loaded by GetModel, or unchanged columns take whatever the model holds.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("UPDATE B_InHospital_Record SET ");
			strSql.Append(" InHospitalNo = @InHospitalNo,");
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
			strSql.Append(" Status = @Status,");
			strSql.Append(" RecordTime = @RecordTime,");
			strSql.Append(" PaidStatus = @PaidStatus,");
			strSql.Append(" PaidTime = @PaidTime,");
			strSql.Append(" ManagerBy = @ManagerBy,");
			strSql.Append(" Remark = @Remark,");
			strSql.Append(" CreatedBy = @CreatedBy,");
			strSql.Append(" CreatedOn = @CreatedOn,");
			strSql.Append(" ModifiedBy = @ModifiedBy,");
			strSql.Append(" ModifiedOn = @ModifiedOn,");
			strSql.Append(" UpdateTime = @UpdateTime,");
			strSql.Append(" IsDeleted = @IsDeleted");
			strSql.Append(" WHERE 1=1 AND ID=@ID ");
			// @ID sits at index 0, so each data parameter is one position later than in Add.
			// InHospitalNo is parameters[1] here but [0] there, and IsDeleted is [31] here but
			// [30] there.
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int),
					new SqlParameter("@InHospitalNo", SqlDbType.VarChar),
					new SqlParameter("@GestID", SqlDbType.Int),
					new SqlParameter("@GestCode", SqlDbType.VarChar),
					new SqlParameter("@GestName", SqlDbType.VarChar),
					new SqlParameter("@VIPNo", SqlDbType.VarChar),
					new SqlParameter("@MobilePhone", SqlDbType.VarChar),
					new SqlParameter("@PetID", SqlDbType.Int),
					new SqlParameter("@PetName", SqlDbType.VarChar),
					new SqlParameter("@StartTime", SqlDbType.DateTime),
					new SqlParameter("@EndTime", SqlDbType.DateTime),
					new SqlParameter("@InputMoney", SqlDbType.Decimal),
					new SqlParameter("@PreDays", SqlDbType.Int),
					new SqlParameter("@RealDays", SqlDbType.Int),
					new SqlParameter("@CageNo", SqlDbType.VarChar),
					new SqlParameter("@ItemCode", SqlDbType.VarChar),
					new SqlParameter("@ItemName", SqlDbType.VarChar),
					new SqlParameter("@Price", SqlDbType.Decimal),
					new SqlParameter("@RealPrice", SqlDbType.Decimal),
					new SqlParameter("@TotalMoney", SqlDbType.Decimal),
					new SqlParameter("@Status", SqlDbType.VarChar),
					new SqlParameter("@RecordTime", SqlDbType.DateTime),
					new SqlParameter("@PaidStatus", SqlDbType.VarChar),
					new SqlParameter("@PaidTime", SqlDbType.DateTime),
					new SqlParameter("@ManagerBy", SqlDbType.VarChar),
					new SqlParameter("@Remark", SqlDbType.Text),
					new SqlParameter("@CreatedBy", SqlDbType.VarChar),
					new SqlParameter("@CreatedOn", SqlDbType.DateTime),
					new SqlParameter("@ModifiedBy", SqlDbType.VarChar),
					new SqlParameter("@ModifiedOn", SqlDbType.DateTime),
					new SqlParameter("@UpdateTime", SqlDbType.DateTime),
					new SqlParameter("@IsDeleted", SqlDbType.Int)};
			parameters[0].Value = IsNull(model.ID);
			parameters[1].Value = IsNull(model.InHospitalNo);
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
			parameters[20].Value = IsNull(model.Status);
			parameters[21].Value = IsNull(model.RecordTime);
			parameters[22].Value = IsNull(model.PaidStatus);
			parameters[23].Value = IsNull(model.PaidTime);
			parameters[24].Value = IsNull(model.ManagerBy);
			parameters[25].Value = IsNull(model.Remark);
			parameters[26].Value = IsNull(model.CreatedBy);
			parameters[27].Value = IsNull(model.CreatedOn);
			parameters[28].Value = IsNull(model.ModifiedBy);
			parameters[29].Value = IsNull(model.ModifiedOn);
			parameters[30].Value = IsNull(model.UpdateTime);
			parameters[31].Value = IsNull(model.IsDeleted);

            // True when at least one row changed. An ID with no matching row gives false, not an
            // exception.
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
			
			// Physically removes the row. Delete(string) below only flags rows as deleted.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("DELETE FROM B_InHospital_Record ");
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
			// IDlist is placed inside the IN clause exactly as given, so it must already be a
			// comma-separated list of numbers, such as "1,2,3".
			StringBuilder strSql=new StringBuilder();
			strSql.Append("DELETE FROM B_InHospital_Record ");
			strSql.Append(" WHERE ID in ("+IDlist + ")  ");
			// Runs without parameters and returns true when at least one listed row was removed.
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
		public QUADARIO.PHM.Model.InHospital_Record GetModel(int ID)
		{
			
			// Names every column explicitly. Only the first row of the first table is mapped, and
			// null comes back when no row has that ID.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,InHospitalNo,GestID,GestCode,GestName,VIPNo,MobilePhone,PetID,PetName,StartTime,EndTime,InputMoney,PreDays,RealDays,CageNo,ItemCode,ItemName,Price,RealPrice,TotalMoney,Status,RecordTime,PaidStatus,PaidTime,ManagerBy,Remark,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,UpdateTime,IsDeleted");
			strSql.Append("  from B_InHospital_Record ");
			strSql.Append(" where ID=@ID");
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4)			};
			parameters[0].Value = ID;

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
		public QUADARIO.PHM.Model.InHospital_Record DataRowToModel(DataRow row)
		{
			// A null row yields a model with all properties at their defaults, not null.
			QUADARIO.PHM.Model.InHospital_Record model=new QUADARIO.PHM.Model.InHospital_Record();
			if (row != null)
			{
				// Each column is tested for null, DBNull and empty text before it is converted, so
				// database nulls and empty strings leave the property at its default. A column
				// missing from the row makes the indexer throw, so the row must carry all 32
				// columns, which GetModel and SELECT * both supply.
				if(row["ID"]!=null && row["ID"]!=DBNull.Value && row["ID"].ToString()!="")
				{
					model.ID=int.Parse(row["ID"].ToString());
				}
				if(row["InHospitalNo"]!=null && row["InHospitalNo"]!=DBNull.Value && row["InHospitalNo"].ToString()!="")
				{
					model.InHospitalNo=row["InHospitalNo"].ToString();
				}
				if(row["GestID"]!=null && row["GestID"]!=DBNull.Value && row["GestID"].ToString()!="")
				{
					model.GestID=int.Parse(row["GestID"].ToString());
				}
				if(row["GestCode"]!=null && row["GestCode"]!=DBNull.Value && row["GestCode"].ToString()!="")
				{
					model.GestCode=row["GestCode"].ToString();
				}
				if(row["GestName"]!=null && row["GestName"]!=DBNull.Value && row["GestName"].ToString()!="")
				{
					model.GestName=row["GestName"].ToString();
				}
				if(row["VIPNo"]!=null && row["VIPNo"]!=DBNull.Value && row["VIPNo"].ToString()!="")
				{
					model.VIPNo=row["VIPNo"].ToString();
				}
				if(row["MobilePhone"]!=null && row["MobilePhone"]!=DBNull.Value && row["MobilePhone"].ToString()!="")
				{
					model.MobilePhone=row["MobilePhone"].ToString();
				}
				if(row["PetID"]!=null && row["PetID"]!=DBNull.Value && row["PetID"].ToString()!="")
				{
					model.PetID=int.Parse(row["PetID"].ToString());
				}
				if(row["PetName"]!=null && row["PetName"]!=DBNull.Value && row["PetName"].ToString()!="")
				{
					model.PetName=row["PetName"].ToString();
				}
				if(row["StartTime"]!=null && row["StartTime"]!=DBNull.Value && row["StartTime"].ToString()!="")
				{
					// Dates, decimals and integers are parsed back from their ToString text, so
					// formatting and parsing both use the current culture.
					model.StartTime=DateTime.Parse(row["StartTime"].ToString());
				}
				if(row["EndTime"]!=null && row["EndTime"]!=DBNull.Value && row["EndTime"].ToString()!="")
				{
					model.EndTime=DateTime.Parse(row["EndTime"].ToString());
				}
				if(row["InputMoney"]!=null && row["InputMoney"]!=DBNull.Value && row["InputMoney"].ToString()!="")
				{
					model.InputMoney=decimal.Parse(row["InputMoney"].ToString());
				}
				if(row["PreDays"]!=null && row["PreDays"]!=DBNull.Value && row["PreDays"].ToString()!="")
				{
					model.PreDays=int.Parse(row["PreDays"].ToString());
				}
				if(row["RealDays"]!=null && row["RealDays"]!=DBNull.Value && row["RealDays"].ToString()!="")
				{
					model.RealDays=int.Parse(row["RealDays"].ToString());
				}
				if(row["CageNo"]!=null && row["CageNo"]!=DBNull.Value && row["CageNo"].ToString()!="")
				{
					model.CageNo=row["CageNo"].ToString();
				}
				if(row["ItemCode"]!=null && row["ItemCode"]!=DBNull.Value && row["ItemCode"].ToString()!="")
				{
					model.ItemCode=row["ItemCode"].ToString();
				}
				if(row["ItemName"]!=null && row["ItemName"]!=DBNull.Value && row["ItemName"].ToString()!="")
				{
					model.ItemName=row["ItemName"].ToString();
				}
				if(row["Price"]!=null && row["Price"]!=DBNull.Value && row["Price"].ToString()!="")
				{
					model.Price=decimal.Parse(row["Price"].ToString());
				}
				if(row["RealPrice"]!=null && row["RealPrice"]!=DBNull.Value && row["RealPrice"].ToString()!="")
				{
					model.RealPrice=decimal.Parse(row["RealPrice"].ToString());
				}
				if(row["TotalMoney"]!=null && row["TotalMoney"]!=DBNull.Value && row["TotalMoney"].ToString()!="")
				{
					model.TotalMoney=decimal.Parse(row["TotalMoney"].ToString());
				}
				if(row["Status"]!=null && row["Status"]!=DBNull.Value && row["Status"].ToString()!="")
				{
					model.Status=row["Status"].ToString();
				}
				if(row["RecordTime"]!=null && row["RecordTime"]!=DBNull.Value && row["RecordTime"].ToString()!="")
				{
					model.RecordTime=DateTime.Parse(row["RecordTime"].ToString());
				}
				if(row["PaidStatus"]!=null && row["PaidStatus"]!=DBNull.Value && row["PaidStatus"].ToString()!="")
				{
					model.PaidStatus=row["PaidStatus"].ToString();
				}
				if(row["PaidTime"]!=null && row["PaidTime"]!=DBNull.Value && row["PaidTime"].ToString()!="")
				{
					model.PaidTime=DateTime.Parse(row["PaidTime"].ToString());
				}
				if(row["ManagerBy"]!=null && row["ManagerBy"]!=DBNull.Value && row["ManagerBy"].ToString()!="")
				{
					model.ManagerBy=row["ManagerBy"].ToString();
				}
				if(row["Remark"]!=null && row["Remark"]!=DBNull.Value && row["Remark"].ToString()!="")
				{
					model.Remark=row["Remark"].ToString();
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
				if(row["UpdateTime"]!=null && row["UpdateTime"]!=DBNull.Value && row["UpdateTime"].ToString()!="")
				{
					model.UpdateTime=DateTime.Parse(row["UpdateTime"].ToString());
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
			// strWhere is appended as raw SQL after WHERE. It must not be null, because Trim is
			// called on it, and a blank value returns every row, soft-deleted ones included.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT * FROM B_InHospital_Record ");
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
			// A Top of 0 or less omits the TOP clause. filedOrder follows ORDER BY in every case,
			// so it must name at least one column, such as "ID desc".
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT ");
			if(Top>0)
			{
				strSql.Append(" TOP "+Top.ToString());
			}
			strSql.Append(" * ");
			strSql.Append(" FROM B_InHospital_Record ");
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
			// ROW_NUMBER numbers the filtered rows from 1, and BETWEEN keeps both ends. With 20
			// rows per page, page 3 is startIndex 41 and endIndex 60, giving at most 20 rows, each
			// with an extra Row column.
			StringBuilder strSql=new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // Only the first ordering column gets the T. prefix, so "StartTime desc, ID" becomes
            // "T.StartTime desc, ID". A blank value falls back to the highest ID first, and a null
            // value throws at Trim.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.ID desc");
            }
            strSql.Append(")AS Row, T.*  from B_InHospital_Record T ");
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
			// Uses the same filter text as GetList, so paging callers can take the total here.
			// Rows with IsDeleted = 1 are counted unless strWhere excludes them, and a null scalar
			// maps to 0.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT COUNT(1) FROM B_InHospital_Record ");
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
        /// Soft-deletes every row with the given InHospitalNo by setting IsDeleted to 1 and
        /// ModifiedOn to the server's current time. Returns the number of rows flagged, which may
        /// be 0; a null number is bound as an empty string.
        /// </summary>
        public int Delete(string inHospitalNo)
        {
            string strSql = "update B_InHospital_Record set IsDeleted=1,ModifiedOn=GetDate() where InHospitalNo = @InHospitalNo ";
            SqlParameter[] parameters = {
                    new SqlParameter("@InHospitalNo", SqlDbType.VarChar)};
            parameters[0].Value = inHospitalNo ?? string.Empty;
            return Executor.ExecuteSql(strSql, parameters);
        }
        public int GetWeekRecordCount()
        {
            // Finds midnight on Monday of the current Monday-to-Sunday week. Adding @@DateFirst -
            // 1 days before DATEPART makes Monday come out as 1 and Sunday as 7 under any
            // DATEFIRST setting. DATEDIFF(wk, 0, ...) counts Sunday boundaries from day 0, which
            // is a Monday, so adding that many weeks to day 0 lands on this week's Monday. On a
            // Sunday, though, that day's boundary is already counted and would give tomorrow, so
            // the base -7 moves it back to the Monday six days earlier.
            string weekBegin = @"Case When Datepart(weekday, getdate() + @@DateFirst - 1) = 7 Then DATEADD(wk, DATEDIFF(wk,0,GetDate()) ,-7)
	                              Else DATEADD(wk, DATEDIFF(wk,0,GetDate()) ,1-1)
                             End";
            string strWhere = string.Empty;
            // Keeps only rows not soft-deleted whose CreatedOn lies between that Monday midnight
            // and the current server time, both ends included. Rows with a future CreatedOn are
            // therefore left out.
            strWhere = " (IsDeleted = 0) and (CreatedOn >=" + weekBegin + ") AND (CreatedOn <= getdate()) ";
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM B_InHospital_Record ");
            strSql.Append(" where " + strWhere);
            // COUNT returns one value. A null result still maps to 0, matching GetRecordCount.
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
