/*
 * Maps guest rows of the SQLite table M_Gest to and from the Gest model, sending every statement
 * through Executor. Add and Update bind every column as a typed parameter, while GetModel and
 * DataRowToModel read a row back. The list, count and paging methods splice filter and order text
 * from the caller into SELECT statements. Deletion comes in two forms: Delete and DeleteList run
 * DELETE, while UpdateIsDeleted and DeleteById set IsDeleted = 1 and refresh ModifiedOn, and both
 * list forms share BuildIdParameters. The remaining methods run fixed updates and reports that
 * compare columns against literal codes and SQLite's local time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using QUADARIO.PHM.DBUtility;
using System.Data.SQLite;
using QUADARIO.PHM.Common;
using QUADARIO.PHM.Client.IDAL;
using QUADARIO.PHM.Model;
namespace QUADARIO.PHM.DAL.SQLite
{
	/// <summary>
	/// 数据访问类:Gest
	/// </summary>
	public class Gest:DALBase,IGest
	{
        /// <summary>
        /// Takes no arguments and sets nothing; the methods below work only through Executor and
        /// IsNull.
        /// </summary>
        public Gest()
		{}

        /// <summary>
        /// Returns a fresh instance rather than this one; the class has no fields, so the copy
        /// behaves exactly the same.
        /// </summary>
        public IDALBase Copy()
        {
            return new Gest();
        }

		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(QUADARIO.PHM.Model.Gest model)
		{
			// The insert and a SELECT of LAST_INSERT_ROWID() run as one command, so the single
			// value GetSingle returns is the rowid of the new row, e.g. 42 when the row was stored
			// as rowid 42.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("INSERT INTO M_Gest(");
			strSql.Append("GestCode,LoseRightDate,GestName,GestSex,GestBirthday,MobilePhone,TelPhone,EMail,GestAddress,IsVIP,VIPNo,VIPAccount,LastPaidTime,GestStyle,Status,PaidStatus,Remark,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
			strSql.Append(") VALUES (");
			strSql.Append("@GestCode,@LoseRightDate,@GestName,@GestSex,@GestBirthday,@MobilePhone,@TelPhone,@EMail,@GestAddress,@IsVIP,@VIPNo,@VIPAccount,@LastPaidTime,@GestStyle,@Status,@PaidStatus,@Remark,@CreatedBy,@CreatedOn,@ModifiedBy,@ModifiedOn,@IsDeleted");
			strSql.Append(") ");
			strSql.Append(";select LAST_INSERT_ROWID()");
			// SQLite binds these by name, so what must stay in step is each array index with its
			// assignment below; adding a column means touching the column list, the VALUES list,
			// this array and the assignments.
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@GestCode", DbType.String),
					new SQLiteParameter("@LoseRightDate", DbType.DateTime),
					new SQLiteParameter("@GestName", DbType.String),
					new SQLiteParameter("@GestSex", DbType.String),
					new SQLiteParameter("@GestBirthday", DbType.DateTime),
					new SQLiteParameter("@MobilePhone", DbType.String),
					new SQLiteParameter("@TelPhone", DbType.String),
					new SQLiteParameter("@EMail", DbType.String),
					new SQLiteParameter("@GestAddress", DbType.String),
					new SQLiteParameter("@IsVIP", DbType.String),
					new SQLiteParameter("@VIPNo", DbType.String),
					new SQLiteParameter("@VIPAccount", DbType.Decimal),
					new SQLiteParameter("@LastPaidTime", DbType.DateTime),
					new SQLiteParameter("@GestStyle", DbType.String),
					new SQLiteParameter("@Status", DbType.String),
					new SQLiteParameter("@PaidStatus", DbType.String),
					new SQLiteParameter("@Remark", DbType.String),
					new SQLiteParameter("@CreatedBy", DbType.String),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@ModifiedBy", DbType.String),
					new SQLiteParameter("@ModifiedOn", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};
			// Every model value passes through IsNull before binding; the DbType on each parameter
			// above decides how it is sent, e.g. IsDeleted as Int32 and VIPAccount as Decimal.
			parameters[0].Value = IsNull(model.GestCode);
			parameters[1].Value =IsNull(model.LoseRightDate);
			parameters[2].Value = IsNull(model.GestName);
			parameters[3].Value = IsNull(model.GestSex);
			parameters[4].Value = IsNull(model.GestBirthday);
			parameters[5].Value = IsNull(model.MobilePhone);
			parameters[6].Value = IsNull(model.TelPhone);
			parameters[7].Value = IsNull(model.EMail);
			parameters[8].Value = IsNull(model.GestAddress);
			parameters[9].Value = IsNull(model.IsVIP);
			parameters[10].Value = IsNull(model.VIPNo);
			parameters[11].Value =IsNull(model.VIPAccount);
			parameters[12].Value =IsNull(model.LastPaidTime);
			parameters[13].Value = IsNull(model.GestStyle);
			parameters[14].Value = IsNull(model.Status);
			parameters[15].Value = IsNull(model.PaidStatus);
			parameters[16].Value = IsNull(model.Remark);
			parameters[17].Value = IsNull(model.CreatedBy);
			parameters[18].Value = IsNull(model.CreatedOn);
			parameters[19].Value = IsNull(model.ModifiedBy);
			parameters[20].Value =IsNull(model.ModifiedOn);
			parameters[21].Value =IsNull(model.IsDeleted);
            object obj = Executor.GetSingle(strSql.ToString(), parameters);
			// A null result from GetSingle is reported as 0, so callers must read 0 as "no new ID"
			// rather than as a real row.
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
			// Every column is overwritten, CreatedBy and CreatedOn included, so the model passed
			// in should be complete, for example one read by GetModel and then changed.
			StringBuilder strSql=new StringBuilder();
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
			// The row is chosen by ID alone; 1=1 adds nothing to the filter.
			strSql.Append(" WHERE 1=1 AND ID=@ID COLLATE NOCASE");
			// Here @ID sits at index 0, so each field's index is one more than in Add; keep the
			// assignments below in that shifted order.
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32),
					new SQLiteParameter("@GestCode", DbType.String),
					new SQLiteParameter("@LoseRightDate", DbType.DateTime),
					new SQLiteParameter("@GestName", DbType.String),
					new SQLiteParameter("@GestSex", DbType.String),
					new SQLiteParameter("@GestBirthday", DbType.DateTime),
					new SQLiteParameter("@MobilePhone", DbType.String),
					new SQLiteParameter("@TelPhone", DbType.String),
					new SQLiteParameter("@EMail", DbType.String),
					new SQLiteParameter("@GestAddress", DbType.String),
					new SQLiteParameter("@IsVIP", DbType.String),
					new SQLiteParameter("@VIPNo", DbType.String),
					new SQLiteParameter("@VIPAccount", DbType.Decimal),
					new SQLiteParameter("@LastPaidTime", DbType.DateTime),
					new SQLiteParameter("@GestStyle", DbType.String),
					new SQLiteParameter("@Status", DbType.String),
					new SQLiteParameter("@PaidStatus", DbType.String),
					new SQLiteParameter("@Remark", DbType.String),
					new SQLiteParameter("@CreatedBy", DbType.String),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@ModifiedBy", DbType.String),
					new SQLiteParameter("@ModifiedOn", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};
			parameters[0].Value =IsNull(model.ID);
			parameters[1].Value = IsNull(model.GestCode);
			parameters[2].Value =IsNull(model.LoseRightDate);
			parameters[3].Value = IsNull(model.GestName);
			parameters[4].Value = IsNull(model.GestSex);
			parameters[5].Value =IsNull(model.GestBirthday);
			parameters[6].Value = IsNull(model.MobilePhone);
			parameters[7].Value = IsNull(model.TelPhone);
			parameters[8].Value = IsNull(model.EMail);
			parameters[9].Value = IsNull(model.GestAddress);
			parameters[10].Value = IsNull(model.IsVIP);
			parameters[11].Value = IsNull(model.VIPNo);
			parameters[12].Value =IsNull(model.VIPAccount);
			parameters[13].Value =IsNull(model.LastPaidTime);
			parameters[14].Value = IsNull(model.GestStyle);
			parameters[15].Value = IsNull(model.Status);
			parameters[16].Value = IsNull(model.PaidStatus);
			parameters[17].Value = IsNull(model.Remark);
			parameters[18].Value = IsNull(model.CreatedBy);
			parameters[19].Value =IsNull(model.CreatedOn);
			parameters[20].Value = IsNull(model.ModifiedBy);
			parameters[21].Value =IsNull(model.ModifiedOn);
			parameters[22].Value =IsNull(model.IsDeleted);

			// True when at least one row changed; an ID with no row gives false, not an exception.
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
			
			// Removes the row outright, unlike UpdateIsDeleted and DeleteById, which only flag it
			// and leave it readable.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("DELETE FROM M_Gest ");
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
			// BuildIdParameters both fills the parameter list and returns the placeholder text, so
			// it must run before parameters.ToArray() below.
			StringBuilder strSql=new StringBuilder();
			List<SQLiteParameter> parameters = new List<SQLiteParameter>();
			strSql.Append("DELETE FROM M_Gest ");
			strSql.Append(" WHERE ID in ("+BuildIdParameters(IDlist, parameters) + ")  ");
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
		public QUADARIO.PHM.Model.Gest GetModel(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// Selects every column DataRowToModel indexes; a row missing one of those names would
			// make its row[...] lookup throw.
			strSql.Append("select ID,GestCode,LoseRightDate,GestName,GestSex,GestBirthday,MobilePhone,TelPhone,EMail,GestAddress,IsVIP,VIPNo,VIPAccount,LastPaidTime,GestStyle,Status,PaidStatus,Remark,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
			strSql.Append(" from M_Gest ");
			strSql.Append(" where ID=@ID" );
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
			parameters[0].Value = ID;

			DataSet ds=Executor.Query(strSql.ToString(),parameters);
			// Only the first row is mapped; no match gives null rather than an empty model.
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
		/// A column is copied only when its value is not null, not DBNull and not empty as text;
		/// otherwise the property keeps the new model's default. A null row yields an all-default
		/// model, not null.
		/// </summary>
		public QUADARIO.PHM.Model.Gest DataRowToModel(DataRow row)
		{
			QUADARIO.PHM.Model.Gest model=new QUADARIO.PHM.Model.Gest();
			if (row != null)
			{
				// Values go through ToString and are parsed back with int.Parse, decimal.Parse or
				// DateTime.Parse, e.g. a VIPAccount of 12.5 becomes the text "12.5" and then
				// 12.5m.
				if(row["ID"]!=null && row["ID"]!=DBNull.Value && !string.IsNullOrEmpty(row["ID"].ToString()))
				{
					model.ID=int.Parse(row["ID"].ToString());
				}
				if(row["GestCode"]!=null && row["GestCode"]!=DBNull.Value && !string.IsNullOrEmpty(row["GestCode"].ToString()))
				{
					model.GestCode=row["GestCode"].ToString();
				}
				if(row["LoseRightDate"]!=null && row["LoseRightDate"]!=DBNull.Value && !string.IsNullOrEmpty(row["LoseRightDate"].ToString()))
				{
					model.LoseRightDate=DateTime.Parse(row["LoseRightDate"].ToString());
				}
				if(row["GestName"]!=null && row["GestName"]!=DBNull.Value && !string.IsNullOrEmpty(row["GestName"].ToString()))
				{
					model.GestName=row["GestName"].ToString();
				}
				if(row["GestSex"]!=null && row["GestSex"]!=DBNull.Value && !string.IsNullOrEmpty(row["GestSex"].ToString()))
				{
					model.GestSex=row["GestSex"].ToString();
				}
				if(row["GestBirthday"]!=null && row["GestBirthday"]!=DBNull.Value && !string.IsNullOrEmpty(row["GestBirthday"].ToString()))
				{
					model.GestBirthday=DateTime.Parse(row["GestBirthday"].ToString());
				}
				if(row["MobilePhone"]!=null && row["MobilePhone"]!=DBNull.Value && !string.IsNullOrEmpty(row["MobilePhone"].ToString()))
				{
					model.MobilePhone=row["MobilePhone"].ToString();
				}
				if(row["TelPhone"]!=null && row["TelPhone"]!=DBNull.Value && !string.IsNullOrEmpty(row["TelPhone"].ToString()))
				{
					model.TelPhone=row["TelPhone"].ToString();
				}
				if(row["EMail"]!=null && row["EMail"]!=DBNull.Value && !string.IsNullOrEmpty(row["EMail"].ToString()))
				{
					model.EMail=row["EMail"].ToString();
				}
				if(row["GestAddress"]!=null && row["GestAddress"]!=DBNull.Value && !string.IsNullOrEmpty(row["GestAddress"].ToString()))
				{
					model.GestAddress=row["GestAddress"].ToString();
				}
				if(row["IsVIP"]!=null && row["IsVIP"]!=DBNull.Value && !string.IsNullOrEmpty(row["IsVIP"].ToString()))
				{
					model.IsVIP=row["IsVIP"].ToString();
				}
				if(row["VIPNo"]!=null && row["VIPNo"]!=DBNull.Value && !string.IsNullOrEmpty(row["VIPNo"].ToString()))
				{
					model.VIPNo=row["VIPNo"].ToString();
				}
				if(row["VIPAccount"]!=null && row["VIPAccount"]!=DBNull.Value && !string.IsNullOrEmpty(row["VIPAccount"].ToString()))
				{
					model.VIPAccount=decimal.Parse(row["VIPAccount"].ToString());
				}
				if(row["LastPaidTime"]!=null && row["LastPaidTime"]!=DBNull.Value && !string.IsNullOrEmpty(row["LastPaidTime"].ToString()))
				{
					model.LastPaidTime=DateTime.Parse(row["LastPaidTime"].ToString());
				}
				if(row["GestStyle"]!=null && row["GestStyle"]!=DBNull.Value && !string.IsNullOrEmpty(row["GestStyle"].ToString()))
				{
					model.GestStyle=row["GestStyle"].ToString();
				}
				if(row["Status"]!=null && row["Status"]!=DBNull.Value && !string.IsNullOrEmpty(row["Status"].ToString()))
				{
					model.Status=row["Status"].ToString();
				}
				if(row["PaidStatus"]!=null && row["PaidStatus"]!=DBNull.Value && !string.IsNullOrEmpty(row["PaidStatus"].ToString()))
				{
					model.PaidStatus=row["PaidStatus"].ToString();
				}
				if(row["Remark"]!=null && row["Remark"]!=DBNull.Value && !string.IsNullOrEmpty(row["Remark"].ToString()))
				{
					model.Remark=row["Remark"].ToString();
				}
				if(row["CreatedBy"]!=null && row["CreatedBy"]!=DBNull.Value && !string.IsNullOrEmpty(row["CreatedBy"].ToString()))
				{
					model.CreatedBy=row["CreatedBy"].ToString();
				}
				if(row["CreatedOn"]!=null && row["CreatedOn"]!=DBNull.Value && !string.IsNullOrEmpty(row["CreatedOn"].ToString()))
				{
					model.CreatedOn=DateTime.Parse(row["CreatedOn"].ToString());
				}
				if(row["ModifiedBy"]!=null && row["ModifiedBy"]!=DBNull.Value && !string.IsNullOrEmpty(row["ModifiedBy"].ToString()))
				{
					model.ModifiedBy=row["ModifiedBy"].ToString();
				}
				if(row["ModifiedOn"]!=null && row["ModifiedOn"]!=DBNull.Value && !string.IsNullOrEmpty(row["ModifiedOn"].ToString()))
				{
					model.ModifiedOn=DateTime.Parse(row["ModifiedOn"].ToString());
				}
				if(row["IsDeleted"]!=null && row["IsDeleted"]!=DBNull.Value && !string.IsNullOrEmpty(row["IsDeleted"].ToString()))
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
			// strWhere is SQL text, not a value: after FormatExpression it is placed after WHERE
			// as it stands, and a null or empty filter returns the whole table.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT * FROM M_Gest ");
			if(!string.IsNullOrEmpty(strWhere))
			{
                strWhere = strWhere.FormatExpression();
				strSql.AppendFormat(" WHERE {0}",strWhere);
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
			strSql.Append(" FROM M_Gest ");
			if(!string.IsNullOrEmpty(strWhere))
			{
				// This overload does not pass the filter through FormatExpression, and COLLATE
				// NOCASE follows it, where it attaches to the last operand of the filter.
				strSql.AppendFormat(" WHERE {0} COLLATE NOCASE",strWhere);
			}
			// ORDER BY is always written, so filedOrder must name at least one column.
			strSql.Append(" ORDER BY " + filedOrder);
			// A Top of 0 or less means no LIMIT; Top = 10 appends LIMIT 10.
			if(Top>0)
			{
				strSql.Append(" LIMIT "+Top.ToString());
			}
			return Executor.Query(strSql.ToString());
		}

		/// <summary>
		/// 获取记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT COUNT(1) FROM M_Gest ");
			if(!string.IsNullOrEmpty(strWhere))
			{
                strWhere = strWhere.FormatExpression();
				strSql.AppendFormat(" WHERE {0}",strWhere);
			}
			// COUNT(1) yields one number; a null result is read as 0.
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
		/// 批量删除
		/// </summary>
		public bool UpdateIsDeleted(string IDlist)
		{
			StringBuilder strSql=new StringBuilder();
			List<SQLiteParameter> parameters = new List<SQLiteParameter>();
			// Soft delete: the rows stay in M_Gest with IsDeleted = 1, and ModifiedOn takes
			// SQLite's local clock rather than the client's.
			strSql.Append("update M_Gest set IsDeleted = 1,ModifiedOn=datetime('now','localtime') ");
			strSql.Append(" where ID in ("+BuildIdParameters(IDlist, parameters) + ")  ");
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
		/// 生成ID列表的参数
		/// </summary>
		private static string BuildIdParameters(string IDlist, List<SQLiteParameter> parameters)
		{
			// Each non-empty entry becomes its own parameter, named @ID0, @ID1 and so on, and the
			// returned text joins those names. For "3, '7', ,x", 3 and 7 are bound as long, the
			// blank entry is skipped, and x is bound as text, giving "@ID0,@ID1,@ID2".
			List<string> names = new List<string>();
			if (!string.IsNullOrEmpty(IDlist))
			{
				foreach (string item in IDlist.Split(','))
				{
					// Spaces and then single quotes are stripped, so a list already quoted for SQL
					// gives the same parameters.
					string value = item.Trim().Trim('\'');
					if (value.Length == 0)
					{
						continue;
					}
					// The number comes from names.Count, not the loop position, so skipped entries
					// leave no gaps in the names.
					string name = "@ID" + names.Count.ToString();
					long number;
					SQLiteParameter parameter = new SQLiteParameter(name);
					// Entries that parse as long are bound as integers to compare with ID;
					// anything else is bound as text.
					parameter.Value = long.TryParse(value, out number) ? (object)number : value;
					parameters.Add(parameter);
					names.Add(name);
				}
			}
			// An empty or all-blank IDlist returns "", leaving ID in () in the statement; SQLite
			// matches no rows with that, so the caller returns false.
			return string.Join(",", names.ToArray());
		}
		/// <summary>
		/// 根据用户ID更新最近到访时间，缴费状态
		/// </summary>
		/// <param name="gestid"></param>
		/// <returns></returns>
		public bool UpdatePaidStatus(int gestid)
		{
			//更新最近到访时间
			StringBuilder strSql = new StringBuilder();
			// Two statements go in one batch. The first sets a literal paid code, LastPaidTime as
			// today's yyyy-MM-dd from the client clock, and ModifiedOn from SQLite's local clock;
			// gestid is an int, so it is formatted straight into the text.
			strSql.AppendFormat("Update M_Gest set PaidStatus = 'SM00051',ModifiedOn=datetime('now','localtime'), LastPaidTime = '{0:yyyy-MM-dd}' where ID ={1}; \r", DateTime.Now, gestid);
            //超过提示日期恢复会籍操作 [更新缴费状态]
            strSql.Append("update M_Gest set PaidStatus = 'SM00040',ModifiedOn=datetime('now','localtime') Where (PaidStatus <> 'SM00040' or PaidStatus is null) and ID in ( select ID from V_NoPaidGest ) ");
            // The second statement runs after the first and sets another literal code on every row
            // listed by V_NoPaidGest whose status differs from it or is null, so it can override
            // the first for this same guest. The result is true when Executor reports a count
            // above 0.
            return Executor.ExecuteSql(strSql.ToString()) > 0;
		}

		public int UpdateGestPaidStatus()
		{
			return 0;
		}

		/// <summary>
		/// 根据ID修改IsDelet值删除记录
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public int DeleteById(string id)
		{
			// Soft delete by ID. A null id is bound as DBNull, which matches no row, so 0 comes
			// back; the return is Executor's affected-row count.
			string strSql = " update M_Gest set isdeleted=1,ModifiedOn=datetime('now','localtime') where ID=@ID;";
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", (object)id ?? DBNull.Value)};
			return Executor.ExecuteSql(strSql, parameters);
		}
		/// <summary>
		/// Vip转换
		/// </summary>
		/// <param name="status"></param>
		/// <param name="id"></param>
		/// <returns></returns>
		public int UpdateStates(string status, string id)
		{
            // Changes only Status and ModifiedOn; null arguments bind as DBNull, so a null id
            // updates nothing and a null status clears the column.
            string strSql = "update M_Gest set Status = @Status,ModifiedOn=datetime('now','localtime') where ID = @ID";
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@Status", (object)status ?? DBNull.Value),
					new SQLiteParameter("@ID", (object)id ?? DBNull.Value)};
			return Executor.ExecuteSql(strSql, parameters);
		}
		
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
		{
			// ROW_NUMBER() numbers the rows by the chosen order inside a subquery, and the outer
			// WHERE keeps numbers startIndex to endIndex inclusive. Numbering starts at 1, so the
			// second page of 20 is 21 to 40.
			StringBuilder strSql = new StringBuilder();
			strSql.Append("SELECT * FROM ( ");
			strSql.Append(" SELECT ROW_NUMBER() OVER (");
			// orderby must not be null because Trim is called on it. A blank value falls back to
			// newest ID first; any other value gets "T." in front, so "CreatedOn desc" becomes
			// order by T.CreatedOn desc.
			if (!string.IsNullOrEmpty(orderby.Trim()))
			{
				strSql.Append("order by T." + orderby);
			}
			else
			{
				strSql.Append("order by T.ID desc");
			}
			strSql.Append(")AS Row, T.*  from M_Gest T ");
			// The filter sits inside the subquery, so row numbers count only matching rows.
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
		/// 取得本周新增会籍数
		/// </summary>
		/// <returns></returns>
		public int GetWeekRecordCount()
		{
            // Builds the day offset back to Monday. %w gives 0 for Sunday through 6 for Saturday,
            // so Sunday maps to -6 and any other day to -(w - 1); a Wednesday (3) gives -2 and the
            // text "-2 day".
            string strdate = @"CAST(
                    case
                        cast (strftime('%w',datetime(CURRENT_TIMESTAMP,'localtime')) as integer)
                        when 0 then -6
                        else (-1 * (strftime('%w',datetime(CURRENT_TIMESTAMP,'localtime')) - 1))
                    end as TEXT
                    )  || ' day'";
            // That text is a date modifier applied after 'start of day', so the range runs from
            // midnight at the start of this week's Monday, local time, up to now. Only rows with
            // IsDeleted = 0 and isVIP equal to a literal code are counted.
            string strWhere = @" IsDeleted = 0  and (isVIP = 'SM00054') and CreatedOn >=datetime('now','localtime','start of day'," + strdate + ") AND CreatedOn <= datetime(CURRENT_TIMESTAMP,'localtime') ";
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select count(1) FROM M_Gest ");
			strSql.Append("where " + strWhere);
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
		/// 获取当天，两天，七天生日会员信息
		/// </summary>
		/// <param name="dayNum"></param>
		/// <returns></returns>
		public DataSet GetBirthdateData(int dayNum)
		{
			// Returns rows with Status equal to a literal code and IsDeleted = 0 whose next
			// birthday falls within dayNum days of today, plus NewGestBirthday, the birthday moved
			// into the current year.
			string strSQL = "";
			strSQL += "Select     ";
			strSQL += "     strftime('%Y',datetime('now', 'localtime')) || '-' || strftime('%m-%d',GestBirthday) as NewGestBirthday,*     ";
			strSQL += "From M_Gest     ";
			strSQL += "Where  Status = 'SM00001' and IsDeleted=0 And ";
			// The current-year birthday is built as 'YYYY-MM-DD' text and compared with today and
			// with today plus dayNum days; zero-padded text of this form sorts in date order.
			strSQL += "       ((strftime('%Y',datetime('now', 'localtime')) || '-' || strftime('%m-%d',GestBirthday) between date('now', 'localtime') and date('now', 'localtime', '" + dayNum.ToString() + " days')) Or ";
			// This test covers a window that crosses the year end. Next year's birthday is always
			// later than today, so only the upper bound is needed: with dayNum = 7 late in
			// December, an early-January birthday fails the first test but passes here.
			// NewGestBirthday still shows the current year for such a row.
			strSQL += "       ((strftime('%Y',datetime('now', 'localtime')) + 1) || '-' || strftime('%m-%d',GestBirthday) <= date('now', 'localtime', '" + dayNum.ToString() + " days'))); ";
			return Executor.Query(strSQL);
		}
		#endregion  BasicMethod
	}
}
