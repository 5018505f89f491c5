/*
 * Stores and reads people in the SQLite table M_Persons: insert, full-row update, hard delete by
 * one ID or a list, soft delete, status change, single fetch, and list, page and count queries.
 * Writes copy each Model.Persons property through the inherited IsNull helper into a named
 * SQLiteParameter and run the built SQL through Executor. Reads return a DataSet, and single rows
 * are turned back into models by DataRowToModel. Comma-separated ID lists are parsed by
 * IdParameterList into numbered @ID parameters that are appended to the same parameter list the
 * caller then passes to Executor. Caller-supplied filter text is spliced into the SQL, and
 * GetList(string), GetListByPage and GetRecordCount first pass it through
 * Common.StringExtension.FormatExpression.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SQLite;
using QUADARIO.PHM.DBUtility;

namespace QUADARIO.PHM.DAL.SQLite
{
	/// <summary>
	/// 数据访问类:Persons
	/// </summary>
	public class Persons : DALBase,Client.IDAL.IPersons
	{
        #region  BasicMethod

        /// <summary>
        /// Returns a new, separate Persons object rather than this instance, so nothing set on this
        /// instance carries over to the copy.
        /// </summary>
        public Client.IDAL.IDALBase Copy()
        {
            return new Persons();
        }

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Model.Persons model)
		{
			StringBuilder strSql=new StringBuilder();
			// The column list here, the @-name list two lines down and the parameter array below
			// must name the same 31 fields. SQLite binds by name, so the order within the SQL does
			// not matter, but a column without a matching parameter fails the statement.
			strSql.Append("INSERT INTO M_Persons(");
            strSql.Append("PersonCode,PersonName,Password,LoginAppType,LoginAccountType,PWDFailedCount,ChangeStartReason,OrgID,IDCardType,Sex,IDCardNumber,MobilePhone,EmergencyPhone,OfficeEmail,Address,OfficeAddress,PersonStatus,IsDoctor,IsNurse,IsSeller,RoleID,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,AuthorizationCode,IsSyncEAS,Status,Birthday,PersonRight,IsDeleted");
			strSql.Append(") VALUES (");
            strSql.Append("@PersonCode,@PersonName,@Password,@LoginAppType,@LoginAccountType,@PWDFailedCount,@ChangeStartReason,@OrgID,@IDCardType,@Sex,@IDCardNumber,@MobilePhone,@EmergencyPhone,@OfficeEmail,@Address,@OfficeAddress,@PersonStatus,@IsDoctor,@IsNurse,@IsSeller,@RoleID,@CreatedBy,@CreatedOn,@ModifiedBy,@ModifiedOn,@AuthorizationCode,@IsSyncEAS,@Status,@Birthday,@PersonRight,@IsDeleted");
			strSql.Append(") ");
            // The batch ends with a query for the last inserted rowid, so the value read back by
            // GetSingle is the new row's ID.
            strSql.Append(";select LAST_INSERT_ROWID()");
			
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@PersonCode", DbType.String),
					new SQLiteParameter("@PersonName", DbType.String),
					new SQLiteParameter("@Password", DbType.String),
					new SQLiteParameter("@LoginAppType", DbType.Int32),
					new SQLiteParameter("@LoginAccountType", DbType.Int32),
					new SQLiteParameter("@PWDFailedCount", DbType.Int32),
					new SQLiteParameter("@ChangeStartReason", DbType.String),
					new SQLiteParameter("@OrgID", DbType.Int32),
					new SQLiteParameter("@IDCardType", DbType.String),
					new SQLiteParameter("@Sex", DbType.String),
					new SQLiteParameter("@IDCardNumber", DbType.String),
					new SQLiteParameter("@MobilePhone", DbType.String),
					new SQLiteParameter("@EmergencyPhone", DbType.String),
					new SQLiteParameter("@OfficeEmail", DbType.String),
					new SQLiteParameter("@Address", DbType.String),
					new SQLiteParameter("@OfficeAddress", DbType.String),
					new SQLiteParameter("@PersonStatus", DbType.Int32),
					new SQLiteParameter("@IsDoctor", DbType.String),
					new SQLiteParameter("@IsNurse", DbType.String),
					new SQLiteParameter("@IsSeller", DbType.String),
					new SQLiteParameter("@RoleID", DbType.String),
					new SQLiteParameter("@CreatedBy", DbType.String),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@ModifiedBy", DbType.String),
					new SQLiteParameter("@ModifiedOn", DbType.DateTime),
					new SQLiteParameter("@AuthorizationCode", DbType.String),
					new SQLiteParameter("@IsSyncEAS", DbType.Int32),
					new SQLiteParameter("@Status", DbType.String),
					new SQLiteParameter("@Birthday", DbType.DateTime),
					new SQLiteParameter("@PersonRight", DbType.String),
                    new SQLiteParameter("@IsDeleted", DbType.Int32)};

            // The indexes follow the order of the array declaration above, so parameters[0] is
            // @PersonCode and parameters[30] is @IsDeleted. Inserting a parameter in the middle of
            // the array shifts every index after it.
            parameters[0].Value = IsNull(model.PersonCode);
            parameters[1].Value = IsNull(model.PersonName);
            parameters[2].Value = IsNull(model.Password);
            parameters[3].Value = IsNull(model.LoginAppType);
            parameters[4].Value = IsNull(model.LoginAccountType);
            parameters[5].Value = IsNull(model.PWDFailedCount);
            parameters[6].Value = IsNull(model.ChangeStartReason);
            parameters[7].Value = IsNull(model.OrgID);
            parameters[8].Value = IsNull(model.IDCardType);
            parameters[9].Value = IsNull(model.Sex);
            parameters[10].Value = IsNull(model.IDCardNumber);
            parameters[11].Value = IsNull(model.MobilePhone);
            parameters[12].Value = IsNull(model.EmergencyPhone);
            parameters[13].Value = IsNull(model.OfficeEmail);
            parameters[14].Value = IsNull(model.Address);
            parameters[15].Value = IsNull(model.OfficeAddress);
            parameters[16].Value = IsNull(model.PersonStatus);
            parameters[17].Value = IsNull(model.IsDoctor);
            parameters[18].Value = IsNull(model.IsNurse);
            parameters[19].Value = IsNull(model.IsSeller);
            parameters[20].Value = IsNull(model.RoleID);
            parameters[21].Value = IsNull(model.CreatedBy);
            parameters[22].Value = IsNull(model.CreatedOn);
            parameters[23].Value = IsNull(model.ModifiedBy);
            parameters[24].Value = IsNull(model.ModifiedOn);
            parameters[25].Value = IsNull(model.AuthorizationCode);
            parameters[26].Value = IsNull(model.IsSyncEAS);
            parameters[27].Value = IsNull(model.Status);
            parameters[28].Value = IsNull(model.Birthday);
            parameters[29].Value = IsNull(model.PersonRight);
            parameters[30].Value = IsNull(model.IsDeleted);
            // A null result maps to 0. Otherwise Convert.ToInt32 converts the rowid and throws
            // OverflowException if it is above int.MaxValue.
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
        ///<summary>
        /// 更新一条数据
        ///</summary>
        public bool Update(Model.Persons model)
        {
            // Every column is written, including CreatedBy and CreatedOn. Any property left unset
            // on the model therefore overwrites the stored value, so load the row through GetModel
            // before changing only some fields.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("UPDATE M_Persons SET ");
            strSql.Append(" PersonCode = @PersonCode,");
            strSql.Append(" PersonName = @PersonName,");
            strSql.Append(" Password = @Password,");
            strSql.Append(" LoginAppType = @LoginAppType,");
            strSql.Append(" LoginAccountType = @LoginAccountType,");
            strSql.Append(" PWDFailedCount = @PWDFailedCount,");
            strSql.Append(" ChangeStartReason = @ChangeStartReason,");
            strSql.Append(" OrgID = @OrgID,");
            strSql.Append(" IDCardType = @IDCardType,");
            strSql.Append(" Sex = @Sex,");
            strSql.Append(" IDCardNumber = @IDCardNumber,");
            strSql.Append(" MobilePhone = @MobilePhone,");
            strSql.Append(" EmergencyPhone = @EmergencyPhone,");
            strSql.Append(" OfficeEmail = @OfficeEmail,");
            strSql.Append(" Address = @Address,");
            strSql.Append(" OfficeAddress = @OfficeAddress,");
            strSql.Append(" PersonStatus = @PersonStatus,");
            strSql.Append(" IsDoctor = @IsDoctor,");
            strSql.Append(" IsNurse = @IsNurse,");
            strSql.Append(" IsSeller = @IsSeller,");
            strSql.Append(" RoleID = @RoleID,");
            strSql.Append(" CreatedBy = @CreatedBy,");
            strSql.Append(" CreatedOn = @CreatedOn,");
            strSql.Append(" ModifiedBy = @ModifiedBy,");
            strSql.Append(" ModifiedOn = @ModifiedOn,");
            strSql.Append(" AuthorizationCode = @AuthorizationCode,");
            strSql.Append(" IsSyncEAS = @IsSyncEAS,");
            strSql.Append(" Status = @Status,");
            strSql.Append(" Birthday = @Birthday,");
            strSql.Append(" PersonRight = @PersonRight,");
            strSql.Append(" IsDeleted = @IsDeleted");
            // The row is chosen only by ID, and the ID itself is not changed.
            strSql.Append(" WHERE 1=1 AND ID=@ID COLLATE NOCASE");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32),
					new SQLiteParameter("@PersonCode", DbType.String),
					new SQLiteParameter("@PersonName", DbType.String),
					new SQLiteParameter("@Password", DbType.String),
					new SQLiteParameter("@LoginAppType", DbType.Int32),
					new SQLiteParameter("@LoginAccountType", DbType.Int32),
					new SQLiteParameter("@PWDFailedCount", DbType.Int32),
					new SQLiteParameter("@ChangeStartReason", DbType.String),
					new SQLiteParameter("@OrgID", DbType.Int32),
					new SQLiteParameter("@IDCardType", DbType.String),
					new SQLiteParameter("@Sex", DbType.String),
					new SQLiteParameter("@IDCardNumber", DbType.String),
					new SQLiteParameter("@MobilePhone", DbType.String),
					new SQLiteParameter("@EmergencyPhone", DbType.String),
					new SQLiteParameter("@OfficeEmail", DbType.String),
					new SQLiteParameter("@Address", DbType.String),
					new SQLiteParameter("@OfficeAddress", DbType.String),
					new SQLiteParameter("@PersonStatus", DbType.Int32),
					new SQLiteParameter("@IsDoctor", DbType.String),
					new SQLiteParameter("@IsNurse", DbType.String),
					new SQLiteParameter("@IsSeller", DbType.String),
					new SQLiteParameter("@RoleID", DbType.String),
					new SQLiteParameter("@CreatedBy", DbType.String),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@ModifiedBy", DbType.String),
					new SQLiteParameter("@ModifiedOn", DbType.DateTime),
					new SQLiteParameter("@AuthorizationCode", DbType.String),
					new SQLiteParameter("@IsSyncEAS", DbType.Int32),
					new SQLiteParameter("@Status", DbType.String),
					new SQLiteParameter("@Birthday", DbType.DateTime),
					new SQLiteParameter("@PersonRight", DbType.String),
                    new SQLiteParameter("@IsDeleted", DbType.Int32)};

            // The indexes are one higher than in Add because @ID comes first in this array. For
            // example, parameters[1] is @PersonCode here, while it is parameters[0] in Add.
            parameters[0].Value = IsNull(model.ID);
            parameters[1].Value = IsNull(model.PersonCode);
            parameters[2].Value = IsNull(model.PersonName);
            parameters[3].Value = IsNull(model.Password);
            parameters[4].Value = IsNull(model.LoginAppType);
            parameters[5].Value = IsNull(model.LoginAccountType);
            parameters[6].Value = IsNull(model.PWDFailedCount);
            parameters[7].Value = IsNull(model.ChangeStartReason);
            parameters[8].Value = IsNull(model.OrgID);
            parameters[9].Value = IsNull(model.IDCardType);
            parameters[10].Value = IsNull(model.Sex);
            parameters[11].Value = IsNull(model.IDCardNumber);
            parameters[12].Value = IsNull(model.MobilePhone);
            parameters[13].Value = IsNull(model.EmergencyPhone);
            parameters[14].Value = IsNull(model.OfficeEmail);
            parameters[15].Value = IsNull(model.Address);
            parameters[16].Value = IsNull(model.OfficeAddress);
            parameters[17].Value = IsNull(model.PersonStatus);
            parameters[18].Value = IsNull(model.IsDoctor);
            parameters[19].Value = IsNull(model.IsNurse);
            parameters[20].Value = IsNull(model.IsSeller);
            parameters[21].Value = IsNull(model.RoleID);
            parameters[22].Value = IsNull(model.CreatedBy);
            parameters[23].Value = IsNull(model.CreatedOn);
            parameters[24].Value = IsNull(model.ModifiedBy);
            parameters[25].Value = IsNull(model.ModifiedOn);
            parameters[26].Value = IsNull(model.AuthorizationCode);
            parameters[27].Value = IsNull(model.IsSyncEAS);
            parameters[28].Value = IsNull(model.Status);
            parameters[29].Value = IsNull(model.Birthday);
            parameters[30].Value = IsNull(model.PersonRight);
            parameters[31].Value = IsNull(model.IsDeleted);
            int rows = Executor.ExecuteSql(strSql.ToString(), parameters);
            // Returns false when no row has the given ID, so a missing person is reported the same
            // way as an update that changes nothing.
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
			// This physically removes the row. UpdateIsDeleted only flags the row and keeps it.
			strSql.Append("DELETE FROM M_Persons ");
			strSql.Append(" WHERE ID=@ID");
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
			// The list starts empty so that IdParameterList numbers the ID parameters from @ID0.
			StringBuilder strSql=new StringBuilder();
			List<SQLiteParameter> parameters = new List<SQLiteParameter>();
			strSql.Append("DELETE FROM M_Persons ");
			strSql.Append(" WHERE ID in (" + IdParameterList(IDlist, parameters) + ")  ");
			// If IdParameterList throws on a non-numeric item, the exception happens before this
			// call, so nothing is deleted. The result is true when at least one listed ID matched
			// a row.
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
		public Model.Persons GetModel(int ID)
		{
			
			// The selected columns are exactly those DataRowToModel reads. A column dropped from
			// this list would make the row indexer in DataRowToModel throw ArgumentException.
			StringBuilder strSql=new StringBuilder();
            strSql.Append("select ID,PersonCode,PersonName,Password,LoginAppType,LoginAccountType,PWDFailedCount,ChangeStartReason,OrgID,IDCardType,Sex,IDCardNumber,MobilePhone,EmergencyPhone,OfficeEmail,Address,OfficeAddress,PersonStatus,IsDoctor,IsNurse,IsSeller,RoleID,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,AuthorizationCode,IsSyncEAS,Status,Birthday,PersonRight,IsDeleted");
			strSql.Append(" from M_Persons ");
			strSql.Append(" where ID=@ID");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
			parameters[0].Value = ID;

			DataSet ds=Executor.Query(strSql.ToString(),parameters);
			// No matching row gives null rather than an empty model. Callers must check for null
			// before using the result.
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
		public Model.Persons DataRowToModel(DataRow row)
		{
			// A null row yields a model with all properties at their defaults. For each column, a
			// DB null or a value that prints as an empty string is skipped, so that property keeps
			// its default.
			Model.Persons model=new Model.Persons();
			if (row != null)
			{
				// Every column named below must exist in the row's table, because the DataRow
				// indexer throws ArgumentException for an unknown column name. Rows from SELECT *
				// on M_Persons meet this.
				if(row["ID"]!=null && row["ID"]!=DBNull.Value && row["ID"].ToString()!="")
				{
					// Numbers are read by parsing their text form, so a stored value such as "12"
					// gives 12, and text that is not an integer throws FormatException.
					model.ID=int.Parse(row["ID"].ToString());
				}
				if(row["PersonCode"]!=null && row["PersonCode"]!=DBNull.Value && row["PersonCode"].ToString()!="")
				{
					model.PersonCode=row["PersonCode"].ToString();
				}
				if(row["PersonName"]!=null && row["PersonName"]!=DBNull.Value && row["PersonName"].ToString()!="")
				{
					model.PersonName=row["PersonName"].ToString();
				}
				if(row["Password"]!=null && row["Password"]!=DBNull.Value && row["Password"].ToString()!="")
				{
					model.Password=row["Password"].ToString();
				}
				if(row["LoginAppType"]!=null && row["LoginAppType"]!=DBNull.Value && row["LoginAppType"].ToString()!="")
				{
					model.LoginAppType=int.Parse(row["LoginAppType"].ToString());
				}
				if(row["LoginAccountType"]!=null && row["LoginAccountType"]!=DBNull.Value && row["LoginAccountType"].ToString()!="")
				{
					model.LoginAccountType=int.Parse(row["LoginAccountType"].ToString());
				}
				if(row["PWDFailedCount"]!=null && row["PWDFailedCount"]!=DBNull.Value && row["PWDFailedCount"].ToString()!="")
				{
					model.PWDFailedCount=int.Parse(row["PWDFailedCount"].ToString());
				}
				if(row["ChangeStartReason"]!=null && row["ChangeStartReason"]!=DBNull.Value && row["ChangeStartReason"].ToString()!="")
				{
					model.ChangeStartReason=row["ChangeStartReason"].ToString();
				}
				if(row["OrgID"]!=null && row["OrgID"]!=DBNull.Value && row["OrgID"].ToString()!="")
				{
					model.OrgID=int.Parse(row["OrgID"].ToString());
				}
				if(row["IDCardType"]!=null && row["IDCardType"]!=DBNull.Value && row["IDCardType"].ToString()!="")
				{
					model.IDCardType=row["IDCardType"].ToString();
				}
				if(row["Sex"]!=null && row["Sex"]!=DBNull.Value && row["Sex"].ToString()!="")
				{
					model.Sex=row["Sex"].ToString();
				}
				if(row["IDCardNumber"]!=null && row["IDCardNumber"]!=DBNull.Value && row["IDCardNumber"].ToString()!="")
				{
					model.IDCardNumber=row["IDCardNumber"].ToString();
				}
				if(row["MobilePhone"]!=null && row["MobilePhone"]!=DBNull.Value && row["MobilePhone"].ToString()!="")
				{
					model.MobilePhone=row["MobilePhone"].ToString();
				}
				if(row["EmergencyPhone"]!=null && row["EmergencyPhone"]!=DBNull.Value && row["EmergencyPhone"].ToString()!="")
				{
					model.EmergencyPhone=row["EmergencyPhone"].ToString();
				}
				if(row["OfficeEmail"]!=null && row["OfficeEmail"]!=DBNull.Value && row["OfficeEmail"].ToString()!="")
				{
					model.OfficeEmail=row["OfficeEmail"].ToString();
				}
				if(row["Address"]!=null && row["Address"]!=DBNull.Value && row["Address"].ToString()!="")
				{
					model.Address=row["Address"].ToString();
				}
				if(row["OfficeAddress"]!=null && row["OfficeAddress"]!=DBNull.Value && row["OfficeAddress"].ToString()!="")
				{
					model.OfficeAddress=row["OfficeAddress"].ToString();
				}
				if(row["PersonStatus"]!=null && row["PersonStatus"]!=DBNull.Value && row["PersonStatus"].ToString()!="")
				{
					model.PersonStatus=int.Parse(row["PersonStatus"].ToString());
				}
				if(row["IsDoctor"]!=null && row["IsDoctor"]!=DBNull.Value && row["IsDoctor"].ToString()!="")
				{
					model.IsDoctor=row["IsDoctor"].ToString();
				}
				if(row["IsNurse"]!=null && row["IsNurse"]!=DBNull.Value && row["IsNurse"].ToString()!="")
				{
					model.IsNurse=row["IsNurse"].ToString();
				}
				if(row["IsSeller"]!=null && row["IsSeller"]!=DBNull.Value && row["IsSeller"].ToString()!="")
				{
					model.IsSeller=row["IsSeller"].ToString();
				}
				if(row["RoleID"]!=null && row["RoleID"]!=DBNull.Value && row["RoleID"].ToString()!="")
				{
					model.RoleID=row["RoleID"].ToString();
				}
				if(row["CreatedBy"]!=null && row["CreatedBy"]!=DBNull.Value && row["CreatedBy"].ToString()!="")
				{
					model.CreatedBy=row["CreatedBy"].ToString();
				}
				if(row["CreatedOn"]!=null && row["CreatedOn"]!=DBNull.Value && row["CreatedOn"].ToString()!="")
				{
					// DateTime.Parse reads the stored text using the current culture's date rules.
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
				if(row["AuthorizationCode"]!=null && row["AuthorizationCode"]!=DBNull.Value && row["AuthorizationCode"].ToString()!="")
				{
					model.AuthorizationCode=row["AuthorizationCode"].ToString();
				}
				if(row["IsSyncEAS"]!=null && row["IsSyncEAS"]!=DBNull.Value && row["IsSyncEAS"].ToString()!="")
				{
					model.IsSyncEAS=int.Parse(row["IsSyncEAS"].ToString());
				}
				if(row["Status"]!=null && row["Status"]!=DBNull.Value && row["Status"].ToString()!="")
				{
					model.Status=row["Status"].ToString();
				}
				if(row["Birthday"]!=null && row["Birthday"]!=DBNull.Value && row["Birthday"].ToString()!="")
				{
					model.Birthday=DateTime.Parse(row["Birthday"].ToString());
				}
				if(row["PersonRight"]!=null && row["PersonRight"]!=DBNull.Value && row["PersonRight"].ToString()!="")
				{
					model.PersonRight=row["PersonRight"].ToString();
				}
                if (row["IsDeleted"] != null && row["IsDeleted"] != DBNull.Value && row["IsDeleted"].ToString() != "")
                {
                    model.IsDeleted = int.Parse(row["IsDeleted"].ToString());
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
            strSql.Append("SELECT * FROM M_Persons ");
			// A null or empty filter returns every row, including rows whose IsDeleted flag is
			// set. The filter must be a bare condition because " WHERE " is added here.
			if (!string.IsNullOrEmpty(strWhere))
			{
                strWhere = Common.StringExtension.FormatExpression(strWhere);
				strSql.AppendFormat(" WHERE {0}", strWhere);
			}
			return Executor.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			// Unlike the other list methods, this overload splices strWhere into the SQL as given,
			// without FormatExpression, and adds COLLATE NOCASE after it.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT ");
			strSql.Append(" * ");
			strSql.Append(" FROM M_Persons ");
			if(!string.IsNullOrEmpty(strWhere))
			{
				strSql.AppendFormat(" WHERE {0} COLLATE NOCASE", strWhere);
			}
			// The ORDER BY is always emitted, so filedOrder must name at least one column. An
			// empty value leaves "ORDER BY" with nothing after it.
			strSql.Append(" ORDER BY " + filedOrder);
			// A Top of zero or less adds no LIMIT, so all matching rows come back.
			if(Top>0)
			{
				strSql.Append(" LIMIT "+Top.ToString());
			}
            return Executor.Query(strSql.ToString());
		}

		#endregion  BasicMethod

        #region  ExtensionMethod
        /// <summary>
        /// 获取指定条件的分页列表
        /// </summary>
        /// <param name="strWhere">条件</param>
        /// <param name="orderby">分页排序条件</param>
        /// <param name="startIndex">开始索引(从1开始)</param>
        /// <param name="endIndex">结束索引</param>
        /// <returns>数据表</returns>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder strSql = new StringBuilder();
            // Numbers the filtered rows with ROW_NUMBER in the inner query, then keeps the rows
            // whose number falls in the requested range in the outer query. The window ordering
            // decides which rows land on which page.
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby must not be null because Trim is called on it. An empty or blank value falls
            // back to newest ID first. Otherwise the text is prefixed with "T.", so it must start
            // with a column name, for example "PersonName asc".
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.ID desc");
            }
            strSql.Append(")AS Row, T.*  from M_Persons T ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = Common.StringExtension.FormatExpression(strWhere);
                strSql.AppendFormat(" WHERE {0}", strWhere);
            }
            strSql.Append(" ) TT");
            // BETWEEN includes both ends, and the numbering starts at 1. For page 2 with 10 rows
            // per page, pass 11 and 20, which returns rows 11 through 20.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return Executor.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // COUNT always yields one row, so the null branch below only guards an empty result
            // from Executor.
            strSql.Append("SELECT COUNT(1) FROM M_Persons ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = Common.StringExtension.FormatExpression(strWhere);
                strSql.AppendFormat(" WHERE {0}", strWhere);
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
        /// Soft delete: sets IsDeleted to 1 and stamps ModifiedOn with SQLite's local time for each
        /// listed ID, leaving the rows in place. The ID list follows the same parsing rules as
        /// DeleteList, and the method returns true when at least one row changed.
        /// </summary>
        public bool UpdateIsDeleted(string IDlist)
        {
            StringBuilder strSql = new StringBuilder();
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            // ModifiedOn comes from the database clock here, not from a model value.
            strSql.Append("update M_Persons set IsDeleted = 1,ModifiedOn=datetime('now','localtime') ");
            strSql.Append(" where ID in (" + IdParameterList(IDlist, parameters) + ")  ");

            int rows = Executor.ExecuteSql(strSql.ToString(), parameters.ToArray());
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public int UpdateStatus(string status, string ids)
        {
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            SQLiteParameter statusParameter = new SQLiteParameter("@Status", DbType.String);
            statusParameter.Value = IsNull(status);
            parameters.Add(statusParameter);
            string sql = string.Format("update M_Persons Set Status = @Status,ModifiedOn=datetime('now','localtime') where ID in ({0}) ", IdParameterList(ids, parameters));
            return Executor.ExecuteSql(sql, parameters.ToArray());
        }

        /// <summary>
        /// Turns a comma-separated ID string into placeholder names for an IN list and appends one
        /// Int32 parameter per ID to the caller's list. Names are numbered from the list's current
        /// count, so they never clash with parameters already in it.
        /// </summary>
        private static string IdParameterList(string idList, List<SQLiteParameter> parameters)
        {
            StringBuilder names = new StringBuilder();
            if (idList != null)
            {
                foreach (string part in idList.Split(','))
                {
                    // Trims whitespace, then single quotes, then whitespace again. For example, "
                    // '7' " becomes 7, and an empty item from input such as "3,,4" is skipped.
                    string item = part.Trim().Trim('\'').Trim();
                    if (item.Length == 0)
                    {
                        continue;
                    }
                    string name = "@ID" + parameters.Count;
                    SQLiteParameter parameter = new SQLiteParameter(name, DbType.Int32);
                    // int.Parse throws FormatException for an item that is not an integer and
                    // OverflowException for one outside the Int32 range. Parameters added before
                    // the failing item stay in the caller's list.
                    parameter.Value = int.Parse(item);
                    parameters.Add(parameter);
                    if (names.Length > 0)
                    {
                        names.Append(",");
                    }
                    names.Append(name);
                }
            }
            // A null or all-empty input gives an empty string. The caller's "IN ()" then contains
            // no placeholders.
            return names.ToString();
        }
        #endregion  ExtensionMethod
	}
}
