/*
 * Maps M_Gest rows to and from the Gest model and adds member-specific queries: soft deletes,
 * paid-status and status updates, a weekly VIP count and an upcoming-birthday list. Most methods
 * run through the inherited Executor, which needs DBContent set first. UpdateIsDeleted, DeleteById
 * and UpdateStates instead call DbHelperSQL.ExecuteSql directly and do not use DBContent at all.
 * ID strings from callers pass through CleanIdList before being pasted into SQL, while where and
 * order text is pasted as given. GetModel and other reads rely on DataRowToModel for the
 * column-to-property mapping.
 */
using System;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using System.Data.SqlClient;
using QUADARIO.PHM.Client.IDAL;
using QUADARIO.PHM.DBUtility;
namespace QUADARIO.PHM.DAL.SQL
{
	/// <summary>
	/// 数据访问类:Gest
	/// </summary>
	public class Gest: DALBase, IGest
	{
		public Gest()
		{}
        public IDALBase Copy()
        {
            // The new instance has no DBContent; assign one before calling any Executor-based
            // method.
            return new Gest();
        }
		#region  执行IGest的方法

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(QUADARIO.PHM.Model.Gest model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("INSERT INTO M_Gest(");
			strSql.Append("GestCode,LoseRightDate,GestName,GestSex,GestBirthday,MobilePhone,TelPhone,EMail,GestAddress,IsVIP,VIPNo,VIPAccount,LastPaidTime,GestStyle,Status,PaidStatus,Remark,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
			strSql.Append(") VALUES (");
			strSql.Append("@GestCode,@LoseRightDate,@GestName,@GestSex,@GestBirthday,@MobilePhone,@TelPhone,@EMail,@GestAddress,@IsVIP,@VIPNo,@VIPAccount,@LastPaidTime,@GestStyle,@Status,@PaidStatus,@Remark,@CreatedBy,@CreatedOn,@ModifiedBy,@ModifiedOn,@IsDeleted");
			strSql.Append(") ");
			// The insert and @@IDENTITY share one batch, so GetSingle returns the session's new
			// identity value.
			strSql.Append(";SELECT @@IDENTITY");
			SqlParameter[] parameters = {
					new SqlParameter("@GestCode", SqlDbType.VarChar),
					new SqlParameter("@LoseRightDate", SqlDbType.DateTime),
					new SqlParameter("@GestName", SqlDbType.VarChar),
					new SqlParameter("@GestSex", SqlDbType.VarChar),
					new SqlParameter("@GestBirthday", SqlDbType.DateTime),
					new SqlParameter("@MobilePhone", SqlDbType.VarChar),
					new SqlParameter("@TelPhone", SqlDbType.VarChar),
					new SqlParameter("@EMail", SqlDbType.VarChar),
					new SqlParameter("@GestAddress", SqlDbType.VarChar),
					new SqlParameter("@IsVIP", SqlDbType.VarChar),
					new SqlParameter("@VIPNo", SqlDbType.VarChar),
					new SqlParameter("@VIPAccount", SqlDbType.Decimal),
					new SqlParameter("@LastPaidTime", SqlDbType.DateTime),
					new SqlParameter("@GestStyle", SqlDbType.VarChar),
					new SqlParameter("@Status", SqlDbType.VarChar),
					new SqlParameter("@PaidStatus", SqlDbType.VarChar),
					new SqlParameter("@Remark", SqlDbType.Text),
					new SqlParameter("@CreatedBy", SqlDbType.VarChar),
					new SqlParameter("@CreatedOn", SqlDbType.DateTime),
					new SqlParameter("@ModifiedBy", SqlDbType.VarChar),
					new SqlParameter("@ModifiedOn", SqlDbType.DateTime),
					new SqlParameter("@IsDeleted", SqlDbType.Int)};
            // Indexes must line up with the parameter array above; a null property is stored as
            // NULL through IsNull.
            parameters[0].Value = IsNull(model.GestCode);
			parameters[1].Value = IsNull(model.LoseRightDate);
            parameters[2].Value = IsNull(model.GestName);
            parameters[3].Value = IsNull(model.GestSex);
			parameters[4].Value = IsNull(model.GestBirthday);
            parameters[5].Value = IsNull(model.MobilePhone);
            parameters[6].Value = IsNull(model.TelPhone);
            parameters[7].Value = IsNull(model.EMail);
            parameters[8].Value = IsNull(model.GestAddress);
            parameters[9].Value = IsNull(model.IsVIP);
            parameters[10].Value = IsNull(model.VIPNo);
			parameters[11].Value = IsNull(model.VIPAccount);
			parameters[12].Value = IsNull(model.LastPaidTime);
            parameters[13].Value = IsNull(model.GestStyle);
            parameters[14].Value = IsNull(model.Status);
            parameters[15].Value = IsNull(model.PaidStatus);
            parameters[16].Value = IsNull(model.Remark);
            parameters[17].Value = IsNull(model.CreatedBy);
			parameters[18].Value = IsNull(model.CreatedOn);
            parameters[19].Value = IsNull(model.ModifiedBy);
			parameters[20].Value = IsNull(model.ModifiedOn);
			parameters[21].Value = IsNull(model.IsDeleted);

			// A null scalar is reported as 0; otherwise the identity is narrowed to int.
			object obj = Executor.GetSingle(strSql.ToString(),parameters);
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
		public bool Update(QUADARIO.PHM.Model.Gest model)
		{
			StringBuilder strSql=new StringBuilder();
			// All columns are rewritten, including CreatedBy, CreatedOn, IsDeleted and VIPAccount,
			// so update from a fully loaded model.
			strSql.Append("UPDATE M_Gest SET ");
			strSql.Append(" GestCode = @GestCode,");
			strSql.Append(" LoseRightDate = @LoseRightDate,");
			strSql.Append(" GestName = @GestName,");
			strSql.Append(" GestSex = @GestSex,");
			strSql.Append(" GestBirthday = @GestBirthday,");
			strSql.Append(" MobilePhone = @MobilePhone,");
			strSql.Append(" TelPhone = @TelPhone,");
			strSql.Append(" EMail = @EMail,");
			strSql.Append(" GestAddress = @GestAddress,");
			strSql.Append(" IsVIP = @IsVIP,");
			strSql.Append(" VIPNo = @VIPNo,");
			strSql.Append(" VIPAccount = @VIPAccount,");
			strSql.Append(" LastPaidTime = @LastPaidTime,");
			strSql.Append(" GestStyle = @GestStyle,");
			strSql.Append(" Status = @Status,");
			strSql.Append(" PaidStatus = @PaidStatus,");
			strSql.Append(" Remark = @Remark,");
			strSql.Append(" CreatedBy = @CreatedBy,");
			strSql.Append(" CreatedOn = @CreatedOn,");
			strSql.Append(" ModifiedBy = @ModifiedBy,");
			strSql.Append(" ModifiedOn = @ModifiedOn,");
			strSql.Append(" IsDeleted = @IsDeleted");
			strSql.Append(" WHERE 1=1 AND ID=@ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int),
					new SqlParameter("@GestCode", SqlDbType.VarChar),
					new SqlParameter("@LoseRightDate", SqlDbType.DateTime),
					new SqlParameter("@GestName", SqlDbType.VarChar),
					new SqlParameter("@GestSex", SqlDbType.VarChar),
					new SqlParameter("@GestBirthday", SqlDbType.DateTime),
					new SqlParameter("@MobilePhone", SqlDbType.VarChar),
					new SqlParameter("@TelPhone", SqlDbType.VarChar),
					new SqlParameter("@EMail", SqlDbType.VarChar),
					new SqlParameter("@GestAddress", SqlDbType.VarChar),
					new SqlParameter("@IsVIP", SqlDbType.VarChar),
					new SqlParameter("@VIPNo", SqlDbType.VarChar),
					new SqlParameter("@VIPAccount", SqlDbType.Decimal),
					new SqlParameter("@LastPaidTime", SqlDbType.DateTime),
					new SqlParameter("@GestStyle", SqlDbType.VarChar),
					new SqlParameter("@Status", SqlDbType.VarChar),
					new SqlParameter("@PaidStatus", SqlDbType.VarChar),
					new SqlParameter("@Remark", SqlDbType.Text),
					new SqlParameter("@CreatedBy", SqlDbType.VarChar),
					new SqlParameter("@CreatedOn", SqlDbType.DateTime),
					new SqlParameter("@ModifiedBy", SqlDbType.VarChar),
					new SqlParameter("@ModifiedOn", SqlDbType.DateTime),
					new SqlParameter("@IsDeleted", SqlDbType.Int)};
			// @ID sits at index 0, so each field's index is one above its index in Add.
			parameters[0].Value = IsNull(model.ID);
			parameters[1].Value = IsNull(model.GestCode);
            parameters[2].Value = IsNull(model.LoseRightDate);
			parameters[3].Value = IsNull(model.GestName);
            parameters[4].Value = IsNull(model.GestSex);
			parameters[5].Value = IsNull(model.GestBirthday);
			parameters[6].Value = IsNull(model.MobilePhone);
            parameters[7].Value = IsNull(model.TelPhone);
			parameters[8].Value = IsNull(model.EMail);
			parameters[9].Value = IsNull(model.GestAddress);
			parameters[10].Value = IsNull(model.IsVIP);
            parameters[11].Value = IsNull(model.VIPNo);
			parameters[12].Value = IsNull(model.VIPAccount);
            parameters[13].Value = IsNull(model.LastPaidTime);
            parameters[14].Value = IsNull(model.GestStyle);
            parameters[15].Value = IsNull(model.Status);
            parameters[16].Value = IsNull(model.PaidStatus);
			parameters[17].Value = IsNull(model.Remark);
			parameters[18].Value = IsNull(model.CreatedBy);
			parameters[19].Value = IsNull(model.CreatedOn);
			parameters[20].Value = IsNull(model.ModifiedBy);
			parameters[21].Value = IsNull(model.ModifiedOn);
            parameters[22].Value = IsNull(model.IsDeleted);

            // Returns false when no row matches ID.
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
			// Physical delete, unlike UpdateIsDeleted and DeleteById, which only set IsDeleted.
			strSql.Append("DELETE FROM M_Gest ");
			strSql.Append(" WHERE ID=@ID");
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4)			};
			parameters[0].Value = ID;

			int rows= Executor.ExecuteSql(strSql.ToString(),parameters);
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
			strSql.Append("DELETE FROM M_Gest ");
			// CleanIdList strips everything but digits, commas and whitespace, so "1,2;x" runs as
			// IN (1,2).
			strSql.Append(" WHERE ID in ("+CleanIdList(IDlist) + ")  ");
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
		public QUADARIO.PHM.Model.Gest GetModel(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,GestCode,LoseRightDate,GestName,GestSex,GestBirthday,MobilePhone,TelPhone,EMail,GestAddress,IsVIP,VIPNo,VIPAccount,LastPaidTime,GestStyle,Status,PaidStatus,Remark,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
			strSql.Append("  from M_Gest ");
			strSql.Append(" where ID=@ID");
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4)			};
			parameters[0].Value = ID;

			DataSet ds=Executor.Query(strSql.ToString(),parameters);
			// Only the first row is mapped; no match returns null.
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
		public QUADARIO.PHM.Model.Gest DataRowToModel(DataRow row)
		{
			// Each property is set only when its column holds non-empty, non-DBNull text, so
			// absent values keep the model defaults; a null row gives an empty model.
			QUADARIO.PHM.Model.Gest model=new QUADARIO.PHM.Model.Gest();
			if (row != null)
			{
				if(row["ID"]!=null && row["ID"]!=DBNull.Value && row[ "ID"].ToString()!="")
				{
					model.ID=int.Parse(row["ID"].ToString());
				}
				if(row["GestCode"]!=null && row["GestCode"]!=DBNull.Value && row[ "GestCode"].ToString()!="")
				{
					model.GestCode=row["GestCode"].ToString();
				}
				if(row["LoseRightDate"]!=null && row["LoseRightDate"]!=DBNull.Value && row[ "LoseRightDate"].ToString()!="")
				{
					// Dates and numbers are rendered with ToString and reparsed, so they depend on
					// the current culture's formats; a column missing from the row's table throws
					// ArgumentException.
					model.LoseRightDate=DateTime.Parse(row["LoseRightDate"].ToString());
				}
				if(row["GestName"]!=null && row["GestName"]!=DBNull.Value && row[ "GestName"].ToString()!="")
				{
					model.GestName=row["GestName"].ToString();
				}
				if(row["GestSex"]!=null && row["GestSex"]!=DBNull.Value && row[ "GestSex"].ToString()!="")
				{
					model.GestSex=row["GestSex"].ToString();
				}
				
				if(row["GestBirthday"]!=null && row["GestBirthday"]!=DBNull.Value && row[ "GestBirthday"].ToString()!="")
				{
					model.GestBirthday=DateTime.Parse(row["GestBirthday"].ToString());
				}
				if(row["MobilePhone"]!=null && row["MobilePhone"]!=DBNull.Value && row[ "MobilePhone"].ToString()!="")
				{
					model.MobilePhone=row["MobilePhone"].ToString();
				}
				if(row["TelPhone"]!=null && row["TelPhone"]!=DBNull.Value && row[ "TelPhone"].ToString()!="")
				{
					model.TelPhone=row["TelPhone"].ToString();
				}
				if(row["EMail"]!=null && row["EMail"]!=DBNull.Value && row[ "EMail"].ToString()!="")
				{
					model.EMail=row["EMail"].ToString();
				}
				if(row["GestAddress"]!=null && row["GestAddress"]!=DBNull.Value && row[ "GestAddress"].ToString()!="")
				{
					model.GestAddress=row["GestAddress"].ToString();
				}
				if(row["IsVIP"]!=null && row["IsVIP"]!=DBNull.Value && row[ "IsVIP"].ToString()!="")
				{
					model.IsVIP=row["IsVIP"].ToString();
				}
				if(row["VIPNo"]!=null && row["VIPNo"]!=DBNull.Value && row[ "VIPNo"].ToString()!="")
				{
					model.VIPNo=row["VIPNo"].ToString();
				}
				if(row["VIPAccount"]!=null && row["VIPAccount"]!=DBNull.Value && row[ "VIPAccount"].ToString()!="")
				{
					model.VIPAccount=decimal.Parse(row["VIPAccount"].ToString());
				}
				if(row["LastPaidTime"]!=null && row["LastPaidTime"]!=DBNull.Value && row[ "LastPaidTime"].ToString()!="")
				{
					model.LastPaidTime=DateTime.Parse(row["LastPaidTime"].ToString());
				}
				if(row["GestStyle"]!=null && row["GestStyle"]!=DBNull.Value && row[ "GestStyle"].ToString()!="")
				{
					model.GestStyle=row["GestStyle"].ToString();
				}
				if(row["Status"]!=null && row["Status"]!=DBNull.Value && row[ "Status"].ToString()!="")
				{
					model.Status=row["Status"].ToString();
				}
				if(row["PaidStatus"]!=null && row["PaidStatus"]!=DBNull.Value && row[ "PaidStatus"].ToString()!="")
				{
					model.PaidStatus=row["PaidStatus"].ToString();
				}
				if(row["Remark"]!=null && row["Remark"]!=DBNull.Value && row[ "Remark"].ToString()!="")
				{
					model.Remark=row["Remark"].ToString();
				}
				if(row["CreatedBy"]!=null && row["CreatedBy"]!=DBNull.Value && row[ "CreatedBy"].ToString()!="")
				{
					model.CreatedBy=row["CreatedBy"].ToString();
				}
				if(row["CreatedOn"]!=null && row["CreatedOn"]!=DBNull.Value && row[ "CreatedOn"].ToString()!="")
				{
					model.CreatedOn=DateTime.Parse(row["CreatedOn"].ToString());
				}
				if(row["ModifiedBy"]!=null && row["ModifiedBy"]!=DBNull.Value && row[ "ModifiedBy"].ToString()!="")
				{
					model.ModifiedBy=row["ModifiedBy"].ToString();
				}
				if(row["ModifiedOn"]!=null && row["ModifiedOn"]!=DBNull.Value && row[ "ModifiedOn"].ToString()!="")
				{
					model.ModifiedOn=DateTime.Parse(row["ModifiedOn"].ToString());
				}
			
				if(row["IsDeleted"]!=null && row["IsDeleted"]!=DBNull.Value && row[ "IsDeleted"].ToString()!="")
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
            strSql.Append("SELECT * FROM M_Gest ");
			// strWhere must be non-null because Trim is called on it; blank text skips the WHERE
			// clause.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" WHERE "+strWhere);
			}
            return Executor.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top, string strWhere, string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT ");
			// A Top of 0 or below returns every matching row.
			if(Top>0)
			{
				strSql.Append(" TOP "+Top.ToString());
			}
			strSql.Append(" * ");
			strSql.Append(" FROM M_Gest ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" WHERE "+strWhere);
			}
			// ORDER BY is always emitted, so filedOrder cannot be blank.
			strSql.Append(" ORDER BY " + filedOrder);
            return Executor.Query(strSql.ToString());
        }

        /// <summary>
        /// 获得某页的数据列表
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <param name="orderby">排序条件</param>
        /// <param name="startIndex">开始行数编号</param>
        /// <param name="endIndex">结束行数编号</param>
        /// <returns>得到某查询条件下，从StartIndex到EndIndex的记录集</returns>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // A blank orderby falls back to T.ID desc; only the first column in orderby receives
            // the T. prefix.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.ID desc");
            }
            strSql.Append(")AS Row, T.*  from M_Gest T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            // Row numbers start at 1 and BETWEEN includes both ends, so startIndex 1 and endIndex
            // 20 return the first 20 rows, each with an extra Row column.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return Executor.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT COUNT(1) FROM M_Gest ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" WHERE " + strWhere);
            }
            // A null scalar counts as 0.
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
        /// 伪删除数据
        /// </summary>
        /// <returns></returns>
        public bool UpdateIsDeleted(string IDlist)
        {
            StringBuilder strSql = new StringBuilder();
            // Soft delete: rows stay, but IsDeleted becomes 1 and ModifiedOn takes the database
            // server's clock.
            strSql.Append("update M_Gest set IsDeleted = 1,ModifiedOn=GetDate() ");
            strSql.Append(" where ID in (" + CleanIdList(IDlist) + ")  ");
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
        /// 会员站长回来后，次日会员统一设置为当天付费，但于次日会员已经在店中消费的会员不用再设置此状态
        /// </summary>
        /// <param name="gestid"></param>
        public bool UpdatePaidStatus(int gestid) 
        {
            StringBuilder strSql = new StringBuilder();

            // First statement: the given member gets PaidStatus SM00051 and a LastPaidTime of
            // today's date from the client's clock, while ModifiedOn uses the server clock. gestid
            // is an int, so it formats as a plain number.
            strSql.AppendFormat("Update M_Gest set PaidStatus = 'SM00051',ModifiedOn=GetDate(), LastPaidTime = '{0:yyyy-MM-dd}' where ID ={1}; \r", DateTime.Now, gestid);
            // Second statement in the same batch: every member listed by V_NoPaidGest whose
            // PaidStatus is not already SM00040 is set to SM00040. The "is null" test is needed
            // because a NULL PaidStatus fails the <> comparison and would otherwise be skipped.
            strSql.Append("update M_Gest set PaidStatus = 'SM00040',ModifiedOn=GetDate() Where (PaidStatus <> 'SM00040' or PaidStatus is null) and ID in ( select ID from V_NoPaidGest ) ");

            // True only when the count the executor reports for the two-statement batch is
            // positive.
            int rows = Executor.ExecuteSql(strSql.ToString());
            return rows > 0;
        }
        public int UpdateGestPaidStatus()
        {
            return 0;
        }

        /// <summary>
        /// 删除数据通过ID
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int DeleteById(string id)
        {
            // Soft delete of one member; CleanIdList keeps only digits, commas and whitespace, so
            // an id of "12a" runs as ID=12.
            string sqlStr = string.Format(" update {0} set isdeleted=1,ModifiedOn=GetDate() where ID={1};", "M_Gest", CleanIdList(id));
            return DbHelperSQL.ExecuteSql(sqlStr);
        }
        /// <summary>
        /// 更新会员的状态
        /// </summary>
        /// <param name="status">会员的状态</param>
        /// <param name="id">会员编码</param>
        /// <returns></returns>
        public int UpdateStates(string status, string id)
        {
            // Single quotes in status are doubled for the SQL literal, so a'b becomes a''b, and a
            // null status writes an empty string; id is reduced by CleanIdList.
            string sqlStr = "update M_Gest set Status = '" + (status ?? "").Replace("'", "''") + "',ModifiedOn=GetDate() where ID = " + CleanIdList(id);
            return DbHelperSQL.ExecuteSql(sqlStr);
        }
        /// <summary>
        /// 得到本周推荐人数 创建的会员VIP
        /// </summary>
        /// <returns>返回本周推荐人数</returns>
        public int GetWeekRecordCount()
        {
            // Start of the current Monday-to-Sunday week at midnight. Adding @@DateFirst - 1 days
            // before DATEPART makes weekday read Monday 1 through Sunday 7, whatever DATEFIRST is
            // set to. DATEDIFF(wk, 0, GetDate()) counts the Sundays passed since day 0, a Monday,
            // and adding that many weeks to day 0 lands on the latest Monday. On a Sunday that
            // Sunday is already counted, which would give the next day, so the -7 base steps back
            // one week. On a Wednesday the start is the Monday two days earlier; on a Sunday, the
            // Monday six days earlier.
            string weekbigen = @"Case When Datepart(weekday, getdate() + @@DateFirst - 1) = 7 Then DATEADD(wk, DATEDIFF(wk,0,GetDate()) ,-7)
	                              Else DATEADD(wk, DATEDIFF(wk,0,GetDate()) ,1-1)
                             End";
            // Counts rows that are not deleted, whose isVIP is SM00054 and that were created
            // between that week start and now.
            string strWhere = " IsDeleted = 0 " +
                   " and (isVIP = 'SM00054')" +
                   " and (CreatedOn >= " + weekbigen + ") AND (CreatedOn <= getdate()) ";
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM M_Gest ");
            strSql.Append("where " + strWhere);
            // A null scalar counts as 0.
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
        /// 获取顾客的生日信息
        /// </summary>
        /// <param name="dayNum">天数</param>
        /// <returns>返回表</returns>
        public DataSet GetBirthdateData(int dayNum)
        {

            string strSql = "";
            // NewGestBirthday pairs the current year with the birthday's month and day, without
            // zero padding, so month 3 and day 7 give "<year>-3-7".
            strSql += "Select convert( varchar(10) , DATEPART(YEAR,getdate()) ) + '-' + convert( varchar(10) , DATEPART(mm, GestBirthday ) ) + '-' + convert( varchar(10) , DATEPART(dd, GestBirthday )) as NewGestBirthday,* From M_Gest ";
            // Only members with Status SM00001 and IsDeleted 0 are considered.
            strSql += "Where Status = 'SM00001' and IsDeleted = 0 and  ";
            // DATEADD(dd, DATEDIFF(dd, 0, getdate()), 0) is today's midnight. A birthday matches
            // when this year's anniversary falls from that midnight up to, but not including,
            // midnight dayNum + 1 days later. So dayNum 0 means today only, and dayNum 7 covers
            // today plus the next seven days.
            strSql += "((DATEADD(yy, DATEDIFF(yy, GestBirthday, getdate()), GestBirthday) >= DATEADD(dd, DATEDIFF(dd, 0, getdate()), 0) and ";
            // The second branch tests next year's anniversary, so near year end a birthday early
            // in the next year still matches even though this year's date has passed.
            strSql += "DATEADD(yy, DATEDIFF(yy, GestBirthday, getdate()), GestBirthday) < DATEADD(dd, DATEDIFF(dd, 0, getdate()) + " + (dayNum + 1).ToString() + ", 0)) or DATEADD(yy, DATEDIFF(yy, GestBirthday, getdate()) + 1, GestBirthday) < DATEADD(dd, DATEDIFF(dd, 0, getdate()) + " + (dayNum + 1).ToString() + ", 0)) ";

            return Executor.Query(strSql);
        }

        /// <summary>
        /// 只保留ID列表中的数字、逗号和空白
        /// </summary>
        private static string CleanIdList(string ids)
        {
            // A null input comes back as null.
            if (ids == null)
            {
                return ids;
            }
            // Any character other than a digit, comma or whitespace is dropped, so "4, x5" becomes
            // "4, 5".
            return Regex.Replace(ids, @"[^0-9,\s]", "");
        }
		#endregion  执行IGest的方法
	}
}
