/*
 * Maps prescription detail records between the B_Medic_PrescriptionDetail table and the
 * Medic_PrescriptionDetail model, running every statement through the Executor inherited from
 * DALBase. Writes build parameterized SQL from model fields or ids, and turn the executor's scalar
 * or affected-row count into a new id or a bool. Reads either return the raw DataSet or, in
 * GetModel, turn the first row into a model with DataRowToModel. Filter, order and paging text in
 * the list methods is placed into the SQL as given, with some filters first passed through
 * FormatExpression. The last two methods mark rows deleted by setting IsDeleted and stamping
 * ModifiedOn; they do not remove rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Data.SQLite;
using QUADARIO.PHM.Client.IDAL;
using QUADARIO.PHM.DBUtility;
using QUADARIO.PHM.Common;
using QUADARIO.PHM.Model;
namespace QUADARIO.PHM.DAL.SQLite
{
	/// <summary>
	/// 数据访问类:Medic_PrescriptionDetail
	/// </summary>
    public class Medic_PrescriptionDetail : DALBase, IMedic_PrescriptionDetail
	{
        /// <summary>
        /// Holds no state of its own; every method builds its SQL and parameters fresh on each
        /// call.
        /// </summary>
        public Medic_PrescriptionDetail()
		{}
        #region  BasicMethod
        /// <summary>
        /// Returns a newly constructed instance; nothing is carried over from the current object.
        /// </summary>
        public IDALBase Copy()
        {
            return new Medic_PrescriptionDetail();
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(QUADARIO.PHM.Model.Medic_PrescriptionDetail model)
		{
			// The INSERT and the LAST_INSERT_ROWID select go out as one command text, so the
			// scalar read back is the rowid of the row just inserted. For example, it returns 42
			// when the new row gets ID 42.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("INSERT INTO B_Medic_PrescriptionDetail(");
			strSql.Append("PrescriptionID,ItemCode,ItemName,ItemCost,ItemNum,RecipeUnit,UseWay,GroupName,PaidStatus,Status,ItemCountStatus,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,PaidTime,IsDeleted");
			strSql.Append(") VALUES (");
			strSql.Append("@PrescriptionID,@ItemCode,@ItemName,@ItemCost,@ItemNum,@RecipeUnit,@UseWay,@GroupName,@PaidStatus,@Status,@ItemCountStatus,@CreatedBy,@CreatedOn,@ModifiedBy,@ModifiedOn,@PaidTime,@IsDeleted");
			strSql.Append(") ");
            // LAST_INSERT_ROWID is tracked per connection in SQLite, so it reports this insert
            // only because both statements run in the same command.
            strSql.Append(";select LAST_INSERT_ROWID()");
			// ID is left out of the column list, so the table assigns it and the select above
			// reads it back. The order of this array must match the index assignments below.
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@PrescriptionID", DbType.Int32),
					new SQLiteParameter("@ItemCode", DbType.String),
					new SQLiteParameter("@ItemName", DbType.String),
					new SQLiteParameter("@ItemCost", DbType.Decimal),
					new SQLiteParameter("@ItemNum", DbType.Int32),
					new SQLiteParameter("@RecipeUnit", DbType.String),
					new SQLiteParameter("@UseWay", DbType.String),
					new SQLiteParameter("@GroupName", DbType.String),
					new SQLiteParameter("@PaidStatus", DbType.String),
					new SQLiteParameter("@Status", DbType.String),
					new SQLiteParameter("@ItemCountStatus", DbType.String),
					new SQLiteParameter("@CreatedBy", DbType.String),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@ModifiedBy", DbType.String),
					new SQLiteParameter("@ModifiedOn", DbType.DateTime),
					new SQLiteParameter("@PaidTime", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};
			// Indexes 0 to 16 follow the column list order. Adding a column means changing the SQL
			// text, this array and these indexes together.
			parameters[0].Value = DALBase.IsNull(model.PrescriptionID);
			parameters[1].Value = DALBase.IsNull(model.ItemCode);
			parameters[2].Value = DALBase.IsNull(model.ItemName);
			parameters[3].Value = DALBase.IsNull(model.ItemCost);
			parameters[4].Value = DALBase.IsNull(model.ItemNum);
			parameters[5].Value = DALBase.IsNull(model.RecipeUnit);
            parameters[6].Value = DALBase.IsNull(model.UseWay);
			parameters[7].Value = DALBase.IsNull(model.GroupName);
			parameters[8].Value = DALBase.IsNull(model.PaidStatus);
			parameters[9].Value = DALBase.IsNull(model.Status);
			parameters[10].Value = DALBase.IsNull(model.ItemCountStatus);
			parameters[11].Value = DALBase.IsNull(model.CreatedBy);
			parameters[12].Value = DALBase.IsNull(model.CreatedOn);
			parameters[13].Value = DALBase.IsNull(model.ModifiedBy);
			parameters[14].Value = DALBase.IsNull(model.ModifiedOn);
			parameters[15].Value = DALBase.IsNull(model.PaidTime);
			parameters[16].Value = DALBase.IsNull(model.IsDeleted);

			object obj = this.Executor.GetSingle(strSql.ToString(), parameters);
			// A null scalar maps to 0. Otherwise Convert.ToInt32 narrows the 64-bit rowid and
			// throws OverflowException above Int32.MaxValue.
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
		public bool Update(QUADARIO.PHM.Model.Medic_PrescriptionDetail model)
		{
			// All 17 columns are overwritten, including CreatedBy and CreatedOn. The model passed
			// in must therefore carry every field, not only the ones that changed.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("UPDATE B_Medic_PrescriptionDetail SET ");
			strSql.Append(" PrescriptionID = @PrescriptionID,");
			strSql.Append(" ItemCode = @ItemCode,");
			strSql.Append(" ItemName = @ItemName,");
			strSql.Append(" ItemCost = @ItemCost,");
			strSql.Append(" ItemNum = @ItemNum,");
			strSql.Append(" RecipeUnit = @RecipeUnit,");
			strSql.Append(" UseWay = @UseWay,");
			strSql.Append(" GroupName = @GroupName,");
			strSql.Append(" PaidStatus = @PaidStatus,");
			strSql.Append(" Status = @Status,");
			strSql.Append(" ItemCountStatus = @ItemCountStatus,");
			strSql.Append(" CreatedBy = @CreatedBy,");
			strSql.Append(" CreatedOn = @CreatedOn,");
			strSql.Append(" ModifiedBy = @ModifiedBy,");
			strSql.Append(" ModifiedOn = @ModifiedOn,");
			strSql.Append(" PaidTime = @PaidTime,");
            strSql.Append(" IsDeleted = @IsDeleted");
            // The 1=1 term adds no filtering; the row is matched by ID alone.
            strSql.Append(" WHERE 1=1 AND ID=@ID" + " COLLATE NOCASE");//sqlite大小写不敏感
			// Unlike Add, @ID sits at index 0 here, so every other index below is one higher than
			// in Add.
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32),
					new SQLiteParameter("@PrescriptionID", DbType.Int32),
					new SQLiteParameter("@ItemCode", DbType.String),
					new SQLiteParameter("@ItemName", DbType.String),
					new SQLiteParameter("@ItemCost", DbType.Decimal),
					new SQLiteParameter("@ItemNum", DbType.Int32),
					new SQLiteParameter("@RecipeUnit", DbType.String),
					new SQLiteParameter("@UseWay", DbType.String),
					new SQLiteParameter("@GroupName", DbType.String),
					new SQLiteParameter("@PaidStatus", DbType.String),
					new SQLiteParameter("@Status", DbType.String),
					new SQLiteParameter("@ItemCountStatus", DbType.String),
					new SQLiteParameter("@CreatedBy", DbType.String),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@ModifiedBy", DbType.String),
					new SQLiteParameter("@ModifiedOn", DbType.DateTime),
					new SQLiteParameter("@PaidTime", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};
            
			parameters[0].Value = DALBase.IsNull(model.ID);
			parameters[1].Value = DALBase.IsNull(model.PrescriptionID);
			parameters[2].Value = DALBase.IsNull(model.ItemCode);
			parameters[3].Value = DALBase.IsNull(model.ItemName);
			parameters[4].Value = DALBase.IsNull(model.ItemCost);
			parameters[5].Value = DALBase.IsNull(model.ItemNum);
			parameters[6].Value = DALBase.IsNull(model.RecipeUnit);
			parameters[7].Value = DALBase.IsNull(model.UseWay);
			parameters[8].Value = DALBase.IsNull(model.GroupName);
			parameters[9].Value = DALBase.IsNull(model.PaidStatus);
			parameters[10].Value = DALBase.IsNull(model.Status);
			parameters[11].Value = DALBase.IsNull(model.ItemCountStatus);
			parameters[12].Value = DALBase.IsNull(model.CreatedBy);
			parameters[13].Value = DALBase.IsNull(model.CreatedOn);
			parameters[14].Value = DALBase.IsNull(model.ModifiedBy);
			parameters[15].Value = DALBase.IsNull(model.ModifiedOn);
			parameters[16].Value = DALBase.IsNull(model.PaidTime);
			parameters[17].Value = DALBase.IsNull(model.IsDeleted);

			int rows=this.Executor.ExecuteSql(strSql.ToString(),parameters);
			// Returns true when at least one row changed. An ID that matches nothing gives 0 rows
			// and false, not an exception.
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
			
			// Removes the row from the table, unlike the two methods at the end, which only set
			// IsDeleted.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("DELETE FROM B_Medic_PrescriptionDetail ");
			strSql.Append(" WHERE ID=@ID");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
			parameters[0].Value = ID;

			int rows=this.Executor.ExecuteSql(strSql.ToString(),parameters);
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
			// IDlist is comma-separated text such as "3,'7', 9". Each entry becomes its own
			// numbered parameter, so the ids are bound as values and never placed in the SQL text.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("DELETE FROM B_Medic_PrescriptionDetail ");
			List<SQLiteParameter> parameters = new List<SQLiteParameter>();
			StringBuilder inList = new StringBuilder();
			// A null IDlist is treated as empty and ends in the false return below.
			foreach (string item in (IDlist ?? string.Empty).Split(','))
			{
				// Trims spaces, then single quotes, then spaces again, so " '7' " becomes "7".
				string idText = item.Trim().Trim('\'').Trim();
				// Empty pieces, from ",," or a trailing comma, are skipped and consume no
				// parameter name.
				if (idText.Length == 0)
				{
					continue;
				}
				// Names are numbered by how many parameters exist so far, so "3,'7', 9" yields
				// @ID0, @ID1 and @ID2.
				string name = "@ID" + parameters.Count.ToString();
				SQLiteParameter parameter = new SQLiteParameter(name, DbType.Int32, 4);
				// A non-numeric entry such as "x" throws FormatException, and a value outside the
				// Int32 range throws OverflowException. Either happens before any SQL runs.
				parameter.Value = int.Parse(idText);
				parameters.Add(parameter);
				if (inList.Length > 0)
				{
					inList.Append(",");
				}
				inList.Append(name);
			}
			// When no usable id remains, returns false without contacting the database.
			if (parameters.Count == 0)
			{
				return false;
			}
			// For the example above, this produces "WHERE ID in (@ID0,@ID1,@ID2)".
			strSql.Append(" WHERE ID in (" + inList.ToString() + ")  "); 
			int rows=this.Executor.ExecuteSql(strSql.ToString(), parameters.ToArray());
            // Returns true if any listed id existed. A duplicate id binds the same value twice but
            // deletes its row once.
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
		public QUADARIO.PHM.Model.Medic_PrescriptionDetail GetModel(int ID)
		{
			
			// Names every column explicitly so DataRowToModel finds each one it reads.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,PrescriptionID,ItemCode,ItemName,ItemCost,ItemNum,RecipeUnit,UseWay,GroupName,PaidStatus,Status,ItemCountStatus,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,PaidTime,IsDeleted");
			strSql.Append(" from B_Medic_PrescriptionDetail ");
			strSql.Append(" where ID=@ID");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
			parameters[0].Value = ID;

			DataSet ds=this.Executor.Query(strSql.ToString(),parameters);
			// Only the first matching row is used. No match returns null.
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
		public QUADARIO.PHM.Model.Medic_PrescriptionDetail DataRowToModel(DataRow row)
		{
			// A null row yields a model holding only its default values, not null.
			QUADARIO.PHM.Model.Medic_PrescriptionDetail model=new QUADARIO.PHM.Model.Medic_PrescriptionDetail();
			if (row != null)
			{
				// Each column is copied only when it is not null, not DBNull and not empty text;
				// otherwise the model keeps its default. Indexing a column the row lacks throws,
				// so rows must come from a query that selects all 18 columns, such as GetModel or
				// the SELECT * list queries.
				if(row["ID"]!=null && row["ID"]!=DBNull.Value && row["ID"].ToString()!="")
				{
					model.ID=int.Parse(row["ID"].ToString());
				}
				if(row["PrescriptionID"]!=null && row["PrescriptionID"]!=DBNull.Value && row["PrescriptionID"].ToString()!="")
				{
					model.PrescriptionID=int.Parse(row["PrescriptionID"].ToString());
				}
				if(row["ItemCode"]!=null && row["ItemCode"]!=DBNull.Value && row["ItemCode"].ToString()!="")
				{
					model.ItemCode=row["ItemCode"].ToString();
				}
				if(row["ItemName"]!=null && row["ItemName"]!=DBNull.Value && row["ItemName"].ToString()!="")
				{
					model.ItemName=row["ItemName"].ToString();
				}
				if(row["ItemCost"]!=null && row["ItemCost"]!=DBNull.Value && row["ItemCost"].ToString()!="")
				{
					// Numbers and dates are round-tripped through ToString and then parsed, so
					// decimal.Parse, int.Parse and DateTime.Parse use the current culture's
					// formats.
					model.ItemCost=decimal.Parse(row["ItemCost"].ToString());
				}
				if(row["ItemNum"]!=null && row["ItemNum"]!=DBNull.Value && row["ItemNum"].ToString()!="")
				{
					model.ItemNum=int.Parse(row["ItemNum"].ToString());
				}
				if(row["RecipeUnit"]!=null && row["RecipeUnit"]!=DBNull.Value && row["RecipeUnit"].ToString()!="")
				{
					model.RecipeUnit=row["RecipeUnit"].ToString();
				}
				if(row["UseWay"]!=null && row["UseWay"]!=DBNull.Value && row["UseWay"].ToString()!="")
				{
					model.UseWay=row["UseWay"].ToString();
				}
				if(row["GroupName"]!=null && row["GroupName"]!=DBNull.Value && row["GroupName"].ToString()!="")
				{
					model.GroupName=row["GroupName"].ToString();
				}
				if(row["PaidStatus"]!=null && row["PaidStatus"]!=DBNull.Value && row["PaidStatus"].ToString()!="")
				{
					model.PaidStatus=row["PaidStatus"].ToString();
				}
				if(row["Status"]!=null && row["Status"]!=DBNull.Value && row["Status"].ToString()!="")
				{
					model.Status=row["Status"].ToString();
				}
				if(row["ItemCountStatus"]!=null && row["ItemCountStatus"]!=DBNull.Value && row["ItemCountStatus"].ToString()!="")
				{
					model.ItemCountStatus=row["ItemCountStatus"].ToString();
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
				if(row["PaidTime"]!=null && row["PaidTime"]!=DBNull.Value && row["PaidTime"].ToString()!="")
				{
					model.PaidTime=DateTime.Parse(row["PaidTime"].ToString());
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
			// An empty or null filter returns every row, including rows with IsDeleted set to 1,
			// because no deletion filter is added here.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT * FROM B_Medic_PrescriptionDetail ");
			if(!string.IsNullOrEmpty(strWhere))
			{
                // Only FormatExpression changes the filter; its result is then inserted after
                // WHERE as is.
                strWhere = strWhere.FormatExpression();
				strSql.AppendFormat(" WHERE {0}", strWhere);
			}
			return this.Executor.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			// Unlike the other list methods, this one does not pass strWhere through
			// FormatExpression.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT ");
			strSql.Append(" * ");
			strSql.Append(" FROM B_Medic_PrescriptionDetail ");
			if(!string.IsNullOrEmpty(strWhere))
			{
				// COLLATE NOCASE binds to the last term of strWhere. In "A='x' AND B='y'", only
				// the comparison with 'y' ignores case.
				strSql.AppendFormat(" WHERE {0} COLLATE NOCASE", strWhere);
			}
			// ORDER BY is always appended, so filedOrder must hold an order expression such as "ID
			// desc".
			strSql.Append(" ORDER BY " + filedOrder);
			// A Top of 0 or less returns all matching rows. A Top of 5 appends "LIMIT 5".
			if(Top>0)
			{
				strSql.Append(" LIMIT " + Top.ToString());
			}
            return this.Executor.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得查询分页数据
		/// </summary>
		public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
		{
			// Numbers rows with ROW_NUMBER in the chosen order, starting at 1, then keeps the
			// numbers from startIndex to endIndex. For example, 11 and 20 return the second page
			// of ten.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT * FROM ( ");
			strSql.Append(" SELECT ROW_NUMBER() OVER (");
			// orderby is prefixed with "T.", so "CreatedOn desc" becomes "T.CreatedOn desc"; only
			// the first column gets the alias. A blank orderby falls back to the highest ID first.
			if (!string.IsNullOrEmpty(orderby.Trim()))
			{
				strSql.Append("order by T." + orderby);
			}
			else
			{
				strSql.Append("order by T.ID desc");
			}
			strSql.Append(")AS Row, T.*  from B_Medic_PrescriptionDetail T ");
			// The filter sits inside the subquery, so row numbers count only rows that pass it,
			// and pages stay contiguous.
			if (!string.IsNullOrEmpty(strWhere))
			{
                strWhere = strWhere.FormatExpression();
				strSql.AppendFormat(" WHERE {0}", strWhere);
			}
			strSql.Append(" ) TT");
			// BETWEEN is inclusive at both ends. A startIndex greater than endIndex returns no
			// rows.
			strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
			return Executor.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// COUNT(1) includes soft-deleted rows unless strWhere excludes them.
			strSql.Append("SELECT COUNT(1) FROM B_Medic_PrescriptionDetail ");
			if(!string.IsNullOrEmpty(strWhere))
			{
                strWhere = strWhere.FormatExpression();
				strSql.AppendFormat(" WHERE {0}", strWhere);
			}
			object obj = this.Executor.GetSingle(strSql.ToString());
			// A null scalar maps to 0. Otherwise the count is narrowed to int.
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
        /// <summary>
        /// 将处方中指定状态的项目置为被删除
        /// </summary>
        /// <param name="prescriptionID"></param>
        /// <param name="status"></param>
        public void DeleteByPrescriptionIDStatus(string prescriptionID, string status)
        {
            StringBuilder strSql = new StringBuilder();
            // Marks rows deleted instead of removing them, so they still appear in GetList and
            // GetRecordCount unless the filter excludes them. ModifiedOn is taken from the
            // database clock in local time, not from the application.
            strSql.Append(" Update  B_Medic_PrescriptionDetail set IsDeleted = 1,ModifiedOn=datetime('now','localtime')");
            // Both conditions must match, so items of the same prescription with another Status
            // are left as they are.
            strSql.Append(" Where PrescriptionID = @PrescriptionID and Status = @Status ");
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@PrescriptionID", DbType.String),
                    new SQLiteParameter("@Status", DbType.String)};
            parameters[0].Value = DALBase.IsNull(prescriptionID);
            parameters[1].Value = DALBase.IsNull(status);
            // The affected-row count is discarded, so a call that matches nothing gives the caller
            // no signal.
            this.Executor.ExecuteSql(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 将处方中所有项目置为被删除
        /// </summary>
        /// <param name="prescriptionID"></param>
        public void DeleteByPrescriptionID(string prescriptionID)
        {
            StringBuilder strSql = new StringBuilder();
            // Same soft delete as above, applied to every item of the prescription regardless of
            // Status.
            strSql.Append(" Update B_Medic_PrescriptionDetail Set IsDeleted=1,ModifiedOn=datetime('now','localtime')");
            strSql.Append(" Where PrescriptionID=@PrescriptionID");
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@PrescriptionID", DbType.String)};
            parameters[0].Value = DALBase.IsNull(prescriptionID);
            // Re-running is harmless to the data: the rows stay marked and only ModifiedOn moves
            // forward.
            this.Executor.ExecuteSql(strSql.ToString(), parameters);
        }
    }
}
