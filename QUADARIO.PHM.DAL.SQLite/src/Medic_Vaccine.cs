/*
 * Maps rows of the B_Medic_Vaccine table to and from QUADARIO.PHM.Model.Medic_Vaccine objects
 * through SQLite. Add and Update bind the model's data columns as typed parameters, each value
 * passed through IsNull first. Reads return either a raw DataSet or a model that DataRowToModel
 * rebuilds column by column, which GetModel uses for its single row. Bulk removal takes a
 * comma-separated ID string that BuildIdParameters turns into one numbered parameter per ID,
 * shared by DeleteList and the soft-delete UpdateIsDeleted. Every statement runs through Executor,
 * and the class keeps no fields, so Copy can hand out a fresh instance at any time.
 */
namespace QUADARIO.PHM.DAL.SQLite
{
	using System;
	using System.Data;
	using System.Text;
	using System.Data.SQLite;
	using QUADARIO.PHM.Client.IDAL;
	using QUADARIO.PHM.DBUtility;
	using System.Data.Common;
	using QUADARIO.PHM.Common;
	using QUADARIO.PHM.Model;
	/// <summary>
	/// 数据访问类:Medic_Vaccine
	/// </summary>
	public class Medic_Vaccine:DALBase,IMedic_Vaccine
	{
        public Medic_Vaccine()
		{}

        /// <summary>
        /// Returns a new instance rather than this one; with no fields in the class, the copy
        /// differs from the original only by reference.
        /// </summary>
        public IDALBase Copy()
        {
            return new Medic_Vaccine();
        }

        #region BasicMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(QUADARIO.PHM.Model.Medic_Vaccine model)
		{
			StringBuilder strSql=new StringBuilder();
			// ID is left out of the column list, so the database assigns it when the row is
			// inserted.
			strSql.Append("INSERT INTO B_Medic_Vaccine(");
			strSql.Append("VaccineGroupCode,PetName,GestID,GestName,GestCode,PetID,MobilePhone,ItemName,ItemCode,ItemCost,ItemStandard,EstimateTime,FactShootTime,ShootLevelNum,ShootProcess,IntervalDay,AddType,Remark,PaidStatus,WarnStatus,ShootStatus,PaidTime,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
         
			strSql.Append(") VALUES (");
			strSql.Append("@VaccineGroupCode,@PetName,@GestID,@GestName,@GestCode,@PetID,@MobilePhone,@ItemName,@ItemCode,@ItemCost,@ItemStandard,@EstimateTime,@FactShootTime,@ShootLevelNum,@ShootProcess,@IntervalDay,@AddType,@Remark,@PaidStatus,@WarnStatus,@ShootStatus,@PaidTime,@CreatedBy,@CreatedOn,@ModifiedBy,@ModifiedOn,@IsDeleted");
         
			strSql.Append(") ");
			// The trailing select runs in the same command, so GetSingle reads back the rowid of
			// the row just inserted.
			strSql.Append(";select LAST_INSERT_ROWID()");
        
			// Each index used in the assignments below is a position in this array, so adding a
			// column means inserting a parameter here and shifting every later index to match.
			SQLiteParameter[] parameters = { 
					new SQLiteParameter("@VaccineGroupCode", DbType.String),
					new SQLiteParameter("@PetName", DbType.String),
					new SQLiteParameter("@GestID", DbType.Int32),
					new SQLiteParameter("@GestName", DbType.String),
					new SQLiteParameter("@GestCode", DbType.String),
					new SQLiteParameter("@PetID", DbType.Int32),
					new SQLiteParameter("@MobilePhone", DbType.String),
					new SQLiteParameter("@ItemName", DbType.String),
					new SQLiteParameter("@ItemCode", DbType.String),
					new SQLiteParameter("@ItemCost", DbType.Decimal),
					new SQLiteParameter("@ItemStandard", DbType.String),
					new SQLiteParameter("@EstimateTime", DbType.DateTime),
					new SQLiteParameter("@FactShootTime", DbType.DateTime),
					new SQLiteParameter("@ShootLevelNum", DbType.String),
					new SQLiteParameter("@ShootProcess", DbType.String),
					new SQLiteParameter("@IntervalDay", DbType.Int32),
					new SQLiteParameter("@AddType", DbType.String),
					new SQLiteParameter("@Remark", DbType.String),
					new SQLiteParameter("@PaidStatus", DbType.String),
					new SQLiteParameter("@WarnStatus", DbType.String),
					new SQLiteParameter("@ShootStatus", DbType.String),
					new SQLiteParameter("@PaidTime", DbType.DateTime),
					new SQLiteParameter("@CreatedBy", DbType.String),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@ModifiedBy", DbType.String),
					new SQLiteParameter("@ModifiedOn", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};
			// Every model property goes through IsNull before binding, so whatever handling of
			// missing values it applies is the same for all 27 columns.
			parameters[0].Value = IsNull(model.VaccineGroupCode);
			parameters[1].Value = IsNull(model.PetName);
			parameters[2].Value = IsNull(model.GestID);
			parameters[3].Value = IsNull(model.GestName);
			parameters[4].Value = IsNull(model.GestCode);
			parameters[5].Value = IsNull(model.PetID);
			parameters[6].Value = IsNull(model.MobilePhone);
			parameters[7].Value = IsNull(model.ItemName);
			parameters[8].Value = IsNull(model.ItemCode);
			parameters[9].Value = IsNull(model.ItemCost);
			parameters[10].Value = IsNull(model.ItemStandard);
			parameters[11].Value = IsNull(model.EstimateTime);
			parameters[12].Value = IsNull(model.FactShootTime);
			parameters[13].Value = IsNull(model.ShootLevelNum);
			parameters[14].Value = IsNull(model.ShootProcess);
			parameters[15].Value = IsNull(model.IntervalDay);
			parameters[16].Value = IsNull(model.AddType);
			parameters[17].Value = IsNull(model.Remark);
			parameters[18].Value = IsNull(model.PaidStatus);
			parameters[19].Value = IsNull(model.WarnStatus);
			parameters[20].Value = IsNull(model.ShootStatus);
			parameters[21].Value = IsNull(model.PaidTime);
			parameters[22].Value = IsNull(model.CreatedBy);
			parameters[23].Value = IsNull(model.CreatedOn);
			parameters[24].Value = IsNull(model.ModifiedBy);
			parameters[25].Value = IsNull(model.ModifiedOn);
			parameters[26].Value = IsNull(model.IsDeleted);
        
			object obj = Executor.GetSingle(strSql.ToString(),parameters);
			// A null scalar yields 0, so callers can read 0 as no new ID; otherwise the value, for
			// example 42 from LAST_INSERT_ROWID, is converted to the int 42.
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
		public bool Update(QUADARIO.PHM.Model.Medic_Vaccine model)
		{
			// Overwrites every data column, including CreatedBy and CreatedOn, with the model's
			// values, so those fields survive an update only if the model still carries them, for
			// example because it was loaded with GetModel.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("UPDATE B_Medic_Vaccine SET ");
			strSql.Append(" VaccineGroupCode = @VaccineGroupCode,");
			strSql.Append(" PetName = @PetName,");
			strSql.Append(" GestID = @GestID,");
			strSql.Append(" GestName = @GestName,");
			strSql.Append(" GestCode = @GestCode,");
			strSql.Append(" PetID = @PetID,");
			strSql.Append(" MobilePhone = @MobilePhone,");
			strSql.Append(" ItemName = @ItemName,");
			strSql.Append(" ItemCode = @ItemCode,");
			strSql.Append(" ItemCost = @ItemCost,");
			strSql.Append(" ItemStandard = @ItemStandard,");
			strSql.Append(" EstimateTime = @EstimateTime,");
			strSql.Append(" FactShootTime = @FactShootTime,");
			strSql.Append(" ShootLevelNum = @ShootLevelNum,");
			strSql.Append(" ShootProcess = @ShootProcess,");
			strSql.Append(" IntervalDay = @IntervalDay,");
			strSql.Append(" AddType = @AddType,");
			strSql.Append(" Remark = @Remark,");
			strSql.Append(" PaidStatus = @PaidStatus,");
			strSql.Append(" WarnStatus = @WarnStatus,");
			strSql.Append(" ShootStatus = @ShootStatus,");
			strSql.Append(" PaidTime = @PaidTime,");
			strSql.Append(" CreatedBy = @CreatedBy,");
			strSql.Append(" CreatedOn = @CreatedOn,");
			strSql.Append(" ModifiedBy = @ModifiedBy,");
			strSql.Append(" ModifiedOn = @ModifiedOn,");
			strSql.Append(" IsDeleted = @IsDeleted");
			// The 1=1 lets further conditions start with AND; the target row is chosen by model.ID
			// alone, which is bound as parameter 0.
			strSql.Append(" WHERE 1=1 AND ID=@ID COLLATE NOCASE");
			// Unlike the array in Add, @ID comes first here, so every model property sits one
			// index later than in Add.
			SQLiteParameter[] parameters = { 
					new SQLiteParameter("@ID", DbType.Int32),
					new SQLiteParameter("@VaccineGroupCode", DbType.String),
					new SQLiteParameter("@PetName", DbType.String),
					new SQLiteParameter("@GestID", DbType.Int32),
					new SQLiteParameter("@GestName", DbType.String),
					new SQLiteParameter("@GestCode", DbType.String),
					new SQLiteParameter("@PetID", DbType.Int32),
					new SQLiteParameter("@MobilePhone", DbType.String),
					new SQLiteParameter("@ItemName", DbType.String),
					new SQLiteParameter("@ItemCode", DbType.String),
					new SQLiteParameter("@ItemCost", DbType.Decimal),
					new SQLiteParameter("@ItemStandard", DbType.String),
					new SQLiteParameter("@EstimateTime", DbType.DateTime),
					new SQLiteParameter("@FactShootTime", DbType.DateTime),
					new SQLiteParameter("@ShootLevelNum", DbType.String),
					new SQLiteParameter("@ShootProcess", DbType.String),
					new SQLiteParameter("@IntervalDay", DbType.Int32),
					new SQLiteParameter("@AddType", DbType.String),
					new SQLiteParameter("@Remark", DbType.String),
					new SQLiteParameter("@PaidStatus", DbType.String),
					new SQLiteParameter("@WarnStatus", DbType.String),
					new SQLiteParameter("@ShootStatus", DbType.String),
					new SQLiteParameter("@PaidTime", DbType.DateTime),
					new SQLiteParameter("@CreatedBy", DbType.String),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@ModifiedBy", DbType.String),
					new SQLiteParameter("@ModifiedOn", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};
			parameters[0].Value = IsNull(model.ID);
			parameters[1].Value = IsNull(model.VaccineGroupCode);
			parameters[2].Value = IsNull(model.PetName);
			parameters[3].Value = IsNull(model.GestID);
			parameters[4].Value = IsNull(model.GestName);
			parameters[5].Value = IsNull(model.GestCode);
			parameters[6].Value = IsNull(model.PetID);
			parameters[7].Value = IsNull(model.MobilePhone);
			parameters[8].Value = IsNull(model.ItemName);
			parameters[9].Value = IsNull(model.ItemCode);
			parameters[10].Value = IsNull(model.ItemCost);
			parameters[11].Value = IsNull(model.ItemStandard);
			parameters[12].Value = IsNull(model.EstimateTime);
			parameters[13].Value = IsNull(model.FactShootTime);
			parameters[14].Value = IsNull(model.ShootLevelNum);
			parameters[15].Value = IsNull(model.ShootProcess);
			parameters[16].Value = IsNull(model.IntervalDay);
			parameters[17].Value = IsNull(model.AddType);
			parameters[18].Value = IsNull(model.Remark);
			parameters[19].Value = IsNull(model.PaidStatus);
			parameters[20].Value = IsNull(model.WarnStatus);
			parameters[21].Value = IsNull(model.ShootStatus);
			parameters[22].Value = IsNull(model.PaidTime);
			parameters[23].Value = IsNull(model.CreatedBy);
			parameters[24].Value = IsNull(model.CreatedOn);
			parameters[25].Value = IsNull(model.ModifiedBy);
			parameters[26].Value = IsNull(model.ModifiedOn);
			parameters[27].Value = IsNull(model.IsDeleted);

            // Returns true when at least one row changed; an ID with no matching row gives 0 rows
            // and false rather than an exception.
            int rows = Executor.ExecuteSql(strSql.ToString(),parameters);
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
			
			// Removes the row from the table, unlike UpdateIsDeleted, which only flags it; returns
			// false when no row has that ID.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("DELETE FROM B_Medic_Vaccine ");
			strSql.Append(" WHERE ID=@ID");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
			parameters[0].Value = ID;

            int rows = Executor.ExecuteSql(strSql.ToString(),parameters);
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
			SQLiteParameter[] parameters;
			// BuildIdParameters must run before the IN clause is written, because it produces the
			// names placed there; for "3,7" the statement becomes WHERE ID in (@ID0,@ID1).
			string idNames = BuildIdParameters(IDlist, out parameters);
			strSql.Append("DELETE FROM B_Medic_Vaccine ");
			strSql.Append(" WHERE ID in (" + idNames + ")  ");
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
		/// 得到一个对象实体
		/// </summary>
		public QUADARIO.PHM.Model.Medic_Vaccine GetModel(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,VaccineGroupCode,PetName,GestID,GestName,GestCode,PetID,MobilePhone,ItemName,ItemCode,ItemCost,ItemStandard,EstimateTime,FactShootTime,ShootLevelNum,ShootProcess,IntervalDay,AddType,Remark,PaidStatus,WarnStatus,ShootStatus,PaidTime,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
			strSql.Append(" from B_Medic_Vaccine ");
			strSql.Append(" where ID=@ID");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
			parameters[0].Value = ID;

            // Only the first row of the first table is mapped, and null means no row has that ID;
            // a row flagged IsDeleted is still returned, since the query does not filter on that
            // column.
            DataSet ds = Executor.Query(strSql.ToString(), parameters);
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
		public QUADARIO.PHM.Model.Medic_Vaccine DataRowToModel(DataRow row)
		{
			// Starts from a new model, so any column that is null, DBNull or an empty string
			// leaves its property at the model's default; a null row returns that default-filled
			// model, never null.
			QUADARIO.PHM.Model.Medic_Vaccine model=new QUADARIO.PHM.Model.Medic_Vaccine();
			if (row != null)
			{
				// Each column is read by name, so the row must contain every column listed here or
				// the DataRow indexer throws; rows from GetListByPage carry an extra Row column,
				// which is simply not read.
				if(row["ID"]!=null && row["ID"]!=DBNull.Value && row["ID"].ToString() != "")
				{
					model.ID= int.Parse(row["ID"].ToString());
				}
				if(row["VaccineGroupCode"]!=null && row["VaccineGroupCode"]!=DBNull.Value && row["VaccineGroupCode"].ToString() != "")
				{
					model.VaccineGroupCode=row["VaccineGroupCode"].ToString();
				}
				if(row["PetName"]!=null && row["PetName"]!=DBNull.Value && row["PetName"].ToString() != "")
				{
					model.PetName=row["PetName"].ToString();
				}
				if(row["GestID"]!=null && row["GestID"]!=DBNull.Value && row["GestID"].ToString() != "")
				{
					model.GestID=int.Parse(row["GestID"].ToString());
				}
				if(row["GestName"]!=null && row["GestName"]!=DBNull.Value && row["GestName"].ToString() != "")
				{
					model.GestName=row["GestName"].ToString();
				}
				if(row["GestCode"]!=null && row["GestCode"]!=DBNull.Value && row["GestCode"].ToString() != "")
				{
					model.GestCode=row["GestCode"].ToString();
				}
				if(row["PetID"]!=null && row["PetID"]!=DBNull.Value && row["PetID"].ToString() != "")
				{
					model.PetID=int.Parse(row["PetID"].ToString());
				}
				if(row["MobilePhone"]!=null && row["MobilePhone"]!=DBNull.Value && row["MobilePhone"].ToString() != "")
				{
					model.MobilePhone=row["MobilePhone"].ToString();
				}
				if(row["ItemName"]!=null && row["ItemName"]!=DBNull.Value && row["ItemName"].ToString() != "")
				{
					model.ItemName=row["ItemName"].ToString();
				}
				if(row["ItemCode"]!=null && row["ItemCode"]!=DBNull.Value && row["ItemCode"].ToString() != "")
				{
					model.ItemCode=row["ItemCode"].ToString();
				}
				if(row["ItemCost"]!=null && row["ItemCost"]!=DBNull.Value && row["ItemCost"].ToString() != "")
				{
					// Numbers and dates are parsed from their string form, so the current culture
					// governs both the ToString and the Parse; an ItemCost of 12.5 becomes the
					// text "12.5" and parses back to 12.5m.
					model.ItemCost=decimal.Parse(row["ItemCost"].ToString());
				}
				if(row["ItemStandard"]!=null && row["ItemStandard"]!=DBNull.Value && row["ItemStandard"].ToString() != "")
				{
					model.ItemStandard=row["ItemStandard"].ToString();
				}
				if(row["EstimateTime"]!=null && row["EstimateTime"]!=DBNull.Value && row["EstimateTime"].ToString() != "")
				{
					model.EstimateTime=DateTime.Parse(row["EstimateTime"].ToString());
				}
				if(row["FactShootTime"]!=null && row["FactShootTime"]!=DBNull.Value && row["FactShootTime"].ToString() != "")
				{
					model.FactShootTime=DateTime.Parse(row["FactShootTime"].ToString());
				}
				if(row["ShootLevelNum"]!=null && row["ShootLevelNum"]!=DBNull.Value && row["ShootLevelNum"].ToString() != "")
				{
					model.ShootLevelNum=row["ShootLevelNum"].ToString();
				}
				if(row["ShootProcess"]!=null && row["ShootProcess"]!=DBNull.Value && row["ShootProcess"].ToString() != "")
				{
					model.ShootProcess=row["ShootProcess"].ToString();
				}
				if(row["IntervalDay"]!=null && row["IntervalDay"]!=DBNull.Value && row["IntervalDay"].ToString() != "")
				{
					model.IntervalDay=int.Parse(row["IntervalDay"].ToString());
				}
				if(row["AddType"]!=null && row["AddType"]!=DBNull.Value && row["AddType"].ToString() != "")
				{
					model.AddType=row["AddType"].ToString();
				}
				if(row["Remark"]!=null && row["Remark"]!=DBNull.Value && row["Remark"].ToString() != "")
				{
					model.Remark=row["Remark"].ToString();
				}
				if(row["PaidStatus"]!=null && row["PaidStatus"]!=DBNull.Value && row["PaidStatus"].ToString() != "")
				{
					model.PaidStatus=row["PaidStatus"].ToString();
				}
				if(row["WarnStatus"]!=null && row["WarnStatus"]!=DBNull.Value && row["WarnStatus"].ToString() != "")
				{
					model.WarnStatus=row["WarnStatus"].ToString();
				}
				if(row["ShootStatus"]!=null && row["ShootStatus"]!=DBNull.Value && row["ShootStatus"].ToString() != "")
				{
					model.ShootStatus=row["ShootStatus"].ToString();
				}
				if(row["PaidTime"]!=null && row["PaidTime"]!=DBNull.Value && row["PaidTime"].ToString() != "")
				{
					model.PaidTime=DateTime.Parse(row["PaidTime"].ToString());
				}
				if(row["CreatedBy"]!=null && row["CreatedBy"]!=DBNull.Value && row["CreatedBy"].ToString() != "")
				{
					model.CreatedBy=row["CreatedBy"].ToString();
				}
				if(row["CreatedOn"]!=null && row["CreatedOn"]!=DBNull.Value && row["CreatedOn"].ToString() != "")
				{
					model.CreatedOn=DateTime.Parse(row["CreatedOn"].ToString());
				}
				if(row["ModifiedBy"]!=null && row["ModifiedBy"]!=DBNull.Value && row["ModifiedBy"].ToString() != "")
				{
					model.ModifiedBy=row["ModifiedBy"].ToString();
				}
				if(row["ModifiedOn"]!=null && row["ModifiedOn"]!=DBNull.Value && row["ModifiedOn"].ToString() != "")
				{
					model.ModifiedOn=DateTime.Parse(row["ModifiedOn"].ToString());
				}
				if(row["IsDeleted"]!=null && row["IsDeleted"]!=DBNull.Value && row["IsDeleted"].ToString() != "")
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
			// A null or empty filter returns the whole table, soft-deleted rows included;
			// otherwise the filter passes through StringExtension.FormatExpression and is inserted
			// after WHERE as SQL text.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT * FROM B_Medic_Vaccine ");
			if(!string.IsNullOrEmpty(strWhere))
			{
			    strWhere = StringExtension.FormatExpression(strWhere);
				strSql.AppendFormat(" WHERE {0}",strWhere);
			}
			return Executor.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
        public DataSet GetList(int Top, string strWhere,string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT ");
			strSql.Append(" * ");
            strSql.Append(" FROM B_Medic_Vaccine ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                // Here the filter is used as given, without FormatExpression, and COLLATE NOCASE
                // is appended after its last term.
                strSql.AppendFormat(" WHERE {0} COLLATE NOCASE", strWhere);
            }
			// ORDER BY is always written, so filedOrder must be a non-empty order expression such
			// as "ID desc".
			strSql.Append(" ORDER BY " + filedOrder);
			// A Top of 0 or less omits LIMIT and returns every matching row; Top 10 adds LIMIT 10.
			if(Top>0)
			{
				strSql.Append(" LIMIT "+Top.ToString());
			}
            return Executor.Query(strSql.ToString());
		}

        /// <summary>
        /// 获取分页记录
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            // Numbers the rows with ROW_NUMBER() in the chosen order, then keeps those whose
            // number lies in the range, so startIndex 11 and endIndex 20 returns the second page
            // of ten.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");

            //排序语句
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // orderby is prefixed with T., so it must begin with a column name: "PetName asc"
                // becomes order by T.PetName asc. An empty or whitespace value falls back to
                // highest ID first, and a null value throws at Trim.
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.ID desc");
            }
            strSql.Append(")AS Row, T.*  from B_Medic_Vaccine T ");
            // The filter sits inside the subquery, before numbering, so row numbers count only
            // matching rows and pages stay contiguous.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = StringExtension.FormatExpression(strWhere);
                strSql.AppendFormat(" WHERE {0}", strWhere);
            }
            strSql.Append(" ) TT");
            // Both bounds are inclusive and 1-based, because ROW_NUMBER starts at 1.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return Executor.Query(strSql.ToString());
        }

		/// <summary>
		/// 获取记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// Uses the same FormatExpression step as GetList and GetListByPage, so one filter
			// string gives a count consistent with their pages.
			strSql.Append("SELECT COUNT(1) FROM B_Medic_Vaccine ");
			if(!string.IsNullOrEmpty(strWhere))
			{
			    strWhere = StringExtension.FormatExpression(strWhere);
				strSql.AppendFormat(" WHERE {0}",strWhere);
			}
            object obj = Executor.GetSingle(strSql.ToString());
			// COUNT always returns one row, so this 0 branch is reached only if GetSingle itself
			// yields null.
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
        /// 批量更新删除状态
        /// </summary>
        public bool UpdateIsDeleted(string IDlist)
        {
            StringBuilder strSql = new StringBuilder();
            // Soft delete: rows stay in the table with IsDeleted set to 1 and ModifiedOn stamped
            // from the database's local clock rather than from a value supplied by the caller.
            strSql.Append("update B_Medic_Vaccine set IsDeleted = 1,ModifiedOn=datetime('now','localtime') ");
            SQLiteParameter[] parameters;
            // Uses the same parameter naming as DeleteList, so an ID list written with quotes,
            // such as "'5','8'", is accepted too.
            string idNames = BuildIdParameters(IDlist, out parameters);
            strSql.Append(" where ID in (" + idNames + ")  ");
            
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
        /// 通过防疫计划单编号和事件状态删除防疫记录
        /// </summary>
        public int DeletedByVaccineGroupCodeAndShootStatus(string vaccineGroupCode, string shootStatus)
        {
            StringBuilder strSql = new StringBuilder();
            // Flags every row that has this plan code and also the given ShootStatus, and returns
            // the count of rows changed rather than a bool, so 0 means nothing matched.
            strSql.Append(" Update B_Medic_Vaccine set IsDeleted = 1,ModifiedOn=datetime('now','localtime') ");
            strSql.Append(" Where VaccineGroupCode = @VaccineGroupCode and ShootStatus = @ShootStatus; ");
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@VaccineGroupCode", DbType.String),
                    new SQLiteParameter("@ShootStatus", DbType.String)};
            // A null argument is bound as an empty string, so it matches only rows whose column
            // holds an empty string, never rows where it is NULL, because = never matches NULL.
            parameters[0].Value = (object)vaccineGroupCode ?? string.Empty;
            parameters[1].Value = (object)shootStatus ?? string.Empty;
            return Executor.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 将逗号分隔的ID列表转换为参数
        /// </summary>
        private static string BuildIdParameters(string IDlist, out SQLiteParameter[] parameters)
        {
            // Splits on commas and drops empty entries, so "3,,7," gives two IDs and a null or
            // empty list gives none.
            string[] items = (IDlist ?? string.Empty).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            parameters = new SQLiteParameter[items.Length];
            string[] names = new string[items.Length];
            for (int i = 0; i < items.Length; i++)
            {
                // Names are numbered by position (@ID0, @ID1, and so on), so a duplicated ID still
                // gets its own parameter; the returned string joins these names with commas for an
                // IN clause.
                names[i] = "@ID" + i.ToString();
                parameters[i] = new SQLiteParameter(names[i], DbType.Int32);
                // Each entry is trimmed of spaces, then single quotes, then spaces again, so "
                // '12' " parses to 12; int.Parse throws for a non-numeric entry or one beyond
                // Int32 range, before any SQL runs.
                parameters[i].Value = int.Parse(items[i].Trim().Trim('\'').Trim());
            }
            return string.Join(",", names);
        }
        #endregion  BasicMethod

    }
}
