/*
 * Maps dealer records between the M_Dealer SQLite table and the Dealer model. Inserts, updates and
 * deletes use parameterized statements, while the list, count and paged reads are built as SQL
 * text. Most calls go through the inherited Executor, but the QueryItem GetList and both
 * dealer-name counts call DBUtility.DbHelperSQLite directly. GetModel and any caller holding a
 * DataRow rely on DataRowToModel, which fills only the fields whose column values are non-null and
 * non-empty. DeleteList and UpdateIsDeleted share BuildIdParameters, which turns a comma-separated
 * id string into one integer parameter per id.
 */
using System.Data.SQLite;


using System;
using System.Data;
using System.Text;
using QUADARIO.PHM.Common;
namespace QUADARIO.PHM.DAL.SQLite{
	/// <summary>
	/// 数据访问类:Dealer
	/// </summary>
	public class Dealer:DALBase,QUADARIO.PHM.Client.IDAL.IDealer
	{

        #region  BasicMethod

        /// <summary>
        /// 复制当前DAL
        /// </summary>
        /// <returns></returns>
        public QUADARIO.PHM.Client.IDAL.IDALBase Copy()
        {
            // The class declares no fields, so a fresh instance carries everything a copy needs.
            return new Dealer();
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(QUADARIO.PHM.Model.Dealer model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("INSERT INTO M_Dealer(");
			strSql.Append("DealerCode,DealerName,ContractMan,MobilePhone,TelPhone,EMail,DealerAddress,Fax,WebSite,TaxNo,BankName,DealerBankName,AccountNo,Status,Remark,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
			strSql.Append(") VALUES (");
			strSql.Append("@DealerCode,@DealerName,@ContractMan,@MobilePhone,@TelPhone,@EMail,@DealerAddress,@Fax,@WebSite,@TaxNo,@BankName,@DealerBankName,@AccountNo,@Status,@Remark,@CreatedBy,@CreatedOn,@ModifiedBy,@ModifiedOn,@IsDeleted");
			strSql.Append(") ");
			// The trailing select LAST_INSERT_ROWID() makes the batch yield the rowid of the row
			// just inserted as its single value. ID is not in the column list, so the table
			// assigns it.
			strSql.Append(";select LAST_INSERT_ROWID()");

			// Each parameter name matches a placeholder in the VALUES list, and the assignments
			// below fill this array by position. Inserting or removing an entry means renumbering
			// every later index.
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@DealerCode", DbType.String),
					new SQLiteParameter("@DealerName", DbType.String),
					new SQLiteParameter("@ContractMan", DbType.String),
					new SQLiteParameter("@MobilePhone", DbType.String),
					new SQLiteParameter("@TelPhone", DbType.String),
					new SQLiteParameter("@EMail", DbType.String),
					new SQLiteParameter("@DealerAddress", DbType.String),
					new SQLiteParameter("@Fax", DbType.String),
					new SQLiteParameter("@WebSite", DbType.String),
					new SQLiteParameter("@TaxNo", DbType.String),
					new SQLiteParameter("@BankName", DbType.String),
					new SQLiteParameter("@DealerBankName", DbType.String),
					new SQLiteParameter("@AccountNo", DbType.String),
					new SQLiteParameter("@Status", DbType.String),
					new SQLiteParameter("@Remark", DbType.String),
					new SQLiteParameter("@CreatedBy", DbType.String),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@ModifiedBy", DbType.String),
					new SQLiteParameter("@ModifiedOn", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};
			// Every model value passes through DALBase.IsNull before binding, so the same
			// conversion applies to strings, dates and the IsDeleted integer alike.
			parameters[0].Value = DALBase.IsNull(model.DealerCode);
			parameters[1].Value = DALBase.IsNull(model.DealerName);
			parameters[2].Value = DALBase.IsNull(model.ContractMan);
			parameters[3].Value = DALBase.IsNull(model.MobilePhone);
			parameters[4].Value = DALBase.IsNull(model.TelPhone);
			parameters[5].Value = DALBase.IsNull(model.EMail);
			parameters[6].Value = DALBase.IsNull(model.DealerAddress);
			parameters[7].Value = DALBase.IsNull(model.Fax);
			parameters[8].Value = DALBase.IsNull(model.WebSite);
			parameters[9].Value = DALBase.IsNull(model.TaxNo);
			parameters[10].Value = DALBase.IsNull(model.BankName);
			parameters[11].Value = DALBase.IsNull(model.DealerBankName);
			parameters[12].Value = DALBase.IsNull(model.AccountNo);
			parameters[13].Value = DALBase.IsNull(model.Status);
			parameters[14].Value = DALBase.IsNull(model.Remark);
			parameters[15].Value = DALBase.IsNull(model.CreatedBy);
			parameters[16].Value = DALBase.IsNull(model.CreatedOn);
			parameters[17].Value = DALBase.IsNull(model.ModifiedBy);
			parameters[18].Value = DALBase.IsNull(model.ModifiedOn);
			parameters[19].Value = DALBase.IsNull(model.IsDeleted);

			// A null scalar becomes 0, so callers can treat 0 as "no id returned". Otherwise the
			// rowid is converted, e.g. a rowid of 42 comes back as 42.
			object obj = this.Executor.GetSingle(strSql.ToString(),parameters);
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
		public bool Update(QUADARIO.PHM.Model.Dealer model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("UPDATE M_Dealer SET ");
			strSql.Append(" DealerCode = @DealerCode,");
			strSql.Append(" DealerName = @DealerName,");
			strSql.Append(" ContractMan = @ContractMan,");
			strSql.Append(" MobilePhone = @MobilePhone,");
			strSql.Append(" TelPhone = @TelPhone,");
			strSql.Append(" EMail = @EMail,");
			strSql.Append(" DealerAddress = @DealerAddress,");
			strSql.Append(" Fax = @Fax,");
			strSql.Append(" WebSite = @WebSite,");
			strSql.Append(" TaxNo = @TaxNo,");
			strSql.Append(" BankName = @BankName,");
			strSql.Append(" DealerBankName = @DealerBankName,");
			strSql.Append(" AccountNo = @AccountNo,");
			strSql.Append(" Status = @Status,");
			strSql.Append(" Remark = @Remark,");
			strSql.Append(" CreatedBy = @CreatedBy,");
			strSql.Append(" CreatedOn = @CreatedOn,");
			strSql.Append(" ModifiedBy = @ModifiedBy,");
			strSql.Append(" ModifiedOn = @ModifiedOn,");
			strSql.Append(" IsDeleted = @IsDeleted");
			// Every column, including CreatedBy and CreatedOn, is overwritten from the model, so
			// the caller must send back the stored creation values or they are replaced. The row
			// is chosen by ID alone; 1=1 adds no condition.
			strSql.Append(" WHERE 1=1 AND ID=@ID COLLATE NOCASE");

			// Here @ID sits at index 0, so every other field is one index higher than in Add. For
			// example, DealerCode is parameters[1] here but parameters[0] in Add.
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32),
					new SQLiteParameter("@DealerCode", DbType.String),
					new SQLiteParameter("@DealerName", DbType.String),
					new SQLiteParameter("@ContractMan", DbType.String),
					new SQLiteParameter("@MobilePhone", DbType.String),
					new SQLiteParameter("@TelPhone", DbType.String),
					new SQLiteParameter("@EMail", DbType.String),
					new SQLiteParameter("@DealerAddress", DbType.String),
					new SQLiteParameter("@Fax", DbType.String),
					new SQLiteParameter("@WebSite", DbType.String),
					new SQLiteParameter("@TaxNo", DbType.String),
					new SQLiteParameter("@BankName", DbType.String),
					new SQLiteParameter("@DealerBankName", DbType.String),
					new SQLiteParameter("@AccountNo", DbType.String),
					new SQLiteParameter("@Status", DbType.String),
					new SQLiteParameter("@Remark", DbType.String),
					new SQLiteParameter("@CreatedBy", DbType.String),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@ModifiedBy", DbType.String),
					new SQLiteParameter("@ModifiedOn", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};
			parameters[0].Value = DALBase.IsNull(model.ID);
			parameters[1].Value = DALBase.IsNull(model.DealerCode);
			parameters[2].Value = DALBase.IsNull(model.DealerName);
			parameters[3].Value = DALBase.IsNull(model.ContractMan);
			parameters[4].Value = DALBase.IsNull(model.MobilePhone);
			parameters[5].Value = DALBase.IsNull(model.TelPhone);
			parameters[6].Value = DALBase.IsNull(model.EMail);
			parameters[7].Value = DALBase.IsNull(model.DealerAddress);
			parameters[8].Value = DALBase.IsNull(model.Fax);
			parameters[9].Value = DALBase.IsNull(model.WebSite);
			parameters[10].Value = DALBase.IsNull(model.TaxNo);
			parameters[11].Value = DALBase.IsNull(model.BankName);
			parameters[12].Value = DALBase.IsNull(model.DealerBankName);
			parameters[13].Value = DALBase.IsNull(model.AccountNo);
			parameters[14].Value = DALBase.IsNull(model.Status);
			parameters[15].Value = DALBase.IsNull(model.Remark);
			parameters[16].Value = DALBase.IsNull(model.CreatedBy);
			parameters[17].Value = DALBase.IsNull(model.CreatedOn);
			parameters[18].Value = DALBase.IsNull(model.ModifiedBy);
			parameters[19].Value = DALBase.IsNull(model.ModifiedOn);
			parameters[20].Value = DALBase.IsNull(model.IsDeleted);

			int rows=this.Executor.ExecuteSql(strSql.ToString(),parameters);
			// An ID that matches no row gives 0 affected rows and returns false rather than
			// throwing.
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
			// Removes the row physically, unlike UpdateIsDeleted, which only flags rows and keeps
			// them.
			strSql.Append("DELETE FROM M_Dealer ");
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
			StringBuilder strSql=new StringBuilder();
			SQLiteParameter[] parameters;
			// The ids never enter the SQL text as values, only as generated placeholder names. For
			// example, "3,7" yields "@ID0,@ID1" and two bound integers.
			string idParams = BuildIdParameters(IDlist, out parameters);
			strSql.Append("DELETE FROM M_Dealer ");
			// When IDlist holds no ids, idParams is empty and the clause reads "ID in ()".
			strSql.Append(" WHERE ID in (" + idParams + ")  ");
			int rows=this.Executor.ExecuteSql(strSql.ToString(),parameters);
			// True when at least one listed ID existed and was deleted; ids with no row are
			// skipped silently.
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
		public QUADARIO.PHM.Model.Dealer GetModel(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,DealerCode,DealerName,ContractMan,MobilePhone,TelPhone,EMail,DealerAddress,Fax,WebSite,TaxNo,BankName,DealerBankName,AccountNo,Status,Remark,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
			strSql.Append(" from M_Dealer ");
			strSql.Append(" where ID=@ID");

			SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
			parameters[0].Value = ID;

			// Only the first table of the returned DataSet is read.
			DataSet ds=this.Executor.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// Only the first row is mapped, which is enough because the lookup is by ID.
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
		public QUADARIO.PHM.Model.Dealer DataRowToModel(DataRow row)
		{
			// A null row still yields a new model with every property at its default.
			QUADARIO.PHM.Model.Dealer model=new QUADARIO.PHM.Model.Dealer();
			if (row != null)
			{
				// Each column passes three checks (null, DBNull, empty text) before it is copied,
				// so empty columns leave the model default in place. The row's table must contain
				// every column named here, because the DataRow indexer throws for a column it does
				// not have.
				if(row["ID"]!=null && row["ID"]!=DBNull.Value && row["ID"].ToString()!="")
				{
					model.ID=int.Parse(row["ID"].ToString());
				}
				if(row["DealerCode"]!=null && row["DealerCode"]!=DBNull.Value && row["DealerCode"].ToString()!="")
				{
					model.DealerCode=row["DealerCode"].ToString();
				}
				if(row["DealerName"]!=null && row["DealerName"]!=DBNull.Value && row["DealerName"].ToString()!="")
				{
					model.DealerName=row["DealerName"].ToString();
				}
				if(row["ContractMan"]!=null && row["ContractMan"]!=DBNull.Value && row["ContractMan"].ToString()!="")
				{
					model.ContractMan=row["ContractMan"].ToString();
				}
				if(row["MobilePhone"]!=null && row["MobilePhone"]!=DBNull.Value && row["MobilePhone"].ToString()!="")
				{
					model.MobilePhone=row["MobilePhone"].ToString();
				}
				if(row["TelPhone"]!=null && row["TelPhone"]!=DBNull.Value && row["TelPhone"].ToString()!="")
				{
					model.TelPhone=row["TelPhone"].ToString();
				}
				if(row["EMail"]!=null && row["EMail"]!=DBNull.Value && row["EMail"].ToString()!="")
				{
					model.EMail=row["EMail"].ToString();
				}
				if(row["DealerAddress"]!=null && row["DealerAddress"]!=DBNull.Value && row["DealerAddress"].ToString()!="")
				{
					model.DealerAddress=row["DealerAddress"].ToString();
				}
				if(row["Fax"]!=null && row["Fax"]!=DBNull.Value && row["Fax"].ToString()!="")
				{
					model.Fax=row["Fax"].ToString();
				}
				if(row["WebSite"]!=null && row["WebSite"]!=DBNull.Value && row["WebSite"].ToString()!="")
				{
					model.WebSite=row["WebSite"].ToString();
				}
				if(row["TaxNo"]!=null && row["TaxNo"]!=DBNull.Value && row["TaxNo"].ToString()!="")
				{
					model.TaxNo=row["TaxNo"].ToString();
				}
				if(row["BankName"]!=null && row["BankName"]!=DBNull.Value && row["BankName"].ToString()!="")
				{
					model.BankName=row["BankName"].ToString();
				}
				if(row["DealerBankName"]!=null && row["DealerBankName"]!=DBNull.Value && row["DealerBankName"].ToString()!="")
				{
					model.DealerBankName=row["DealerBankName"].ToString();
				}
				if(row["AccountNo"]!=null && row["AccountNo"]!=DBNull.Value && row["AccountNo"].ToString()!="")
				{
					model.AccountNo=row["AccountNo"].ToString();
				}
				if(row["Status"]!=null && row["Status"]!=DBNull.Value && row["Status"].ToString()!="")
				{
					model.Status=row["Status"].ToString();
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
					// The column is parsed from its string form with DateTime.Parse, so stored
					// text that does not parse throws FormatException.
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
					// IsDeleted goes through int.Parse of its text, so a non-integer value throws.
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
            // Selects every column, so the rows still carry everything DataRowToModel reads. A
            // non-empty strWhere is first passed through StringExtension.FormatExpression and then
            // inserted as SQL text.
            strSql.Append("SELECT * FROM M_Dealer ");
			if(!string.IsNullOrEmpty(strWhere))
			{
				strWhere = StringExtension.FormatExpression(strWhere);
				strSql.AppendFormat(" WHERE {0}" , strWhere);
			}
			return this.Executor.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{ 
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT ");
			strSql.Append(" * ");
			strSql.Append(" FROM M_Dealer ");
			if(!string.IsNullOrEmpty(strWhere))
			{
                // Unlike the other overloads, this one appends strWhere without
                // StringExtension.FormatExpression and follows it with COLLATE NOCASE.
                strSql.AppendFormat(" WHERE {0} COLLATE NOCASE", strWhere);
			}
			// ORDER BY is always emitted, so filedOrder must hold a column expression to follow
			// it.
			strSql.Append(" ORDER BY " + filedOrder);
			// A Top of zero or below adds no LIMIT, so every matching row comes back; Top 10
			// appends " LIMIT 10".
			if(Top>0)
			{
				strSql.Append(" LIMIT "+Top.ToString());
			}
			return this.Executor.Query(strSql.ToString());
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT * FROM ( ");
			// ROW_NUMBER numbers the rows from 1 in the chosen order, and the outer query then
			// filters on that number.
			strSql.Append(" SELECT ROW_NUMBER() OVER (");
			// orderby must not be null, since Trim is called on it. Blank text falls back to
			// newest ID first. Otherwise the text is prefixed with "T.", so "DealerName asc"
			// becomes "order by T.DealerName asc".
			if (!string.IsNullOrEmpty(orderby.Trim()))
			{
				strSql.Append("order by T." + orderby);
			}
			else
			{
				strSql.Append("order by T.ID desc");
			}
			strSql.Append(")AS Row, T.*  from M_Dealer T ");
			// The filter sits inside the subquery, so numbering counts only matching rows and
			// pages stay contiguous after filtering.
			if (!string.IsNullOrEmpty(strWhere))
			{
				strWhere = StringExtension.FormatExpression(strWhere);
				strSql.AppendFormat(" WHERE {0}" , strWhere);
			}
			strSql.Append(" ) TT");
			// BETWEEN includes both ends, so startIndex 11 and endIndex 20 return the 11th through
			// 20th rows, a page of ten.
			strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
			return Executor.Query(strSql.ToString()) ;
		}

		/// <summary>
		/// 获取记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT COUNT(1) FROM M_Dealer ");
			if(!string.IsNullOrEmpty(strWhere))
			{
				strWhere = StringExtension.FormatExpression(strWhere);
				strSql.AppendFormat(" WHERE {0}" , strWhere);
			}
			// COUNT(1) counts matching rows, and the null check returns 0 when no scalar comes
			// back.
			object obj = this.Executor.GetSingle(strSql.ToString());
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
        /// 批量删除数据（修改）
        /// </summary>
        public bool UpdateIsDeleted(string IDlist)
        {
            StringBuilder strSql = new StringBuilder();
            SQLiteParameter[] parameters;
            string idParams = BuildIdParameters(IDlist, out parameters);
            // A soft delete: rows stay in the table with IsDeleted set to 1. ModifiedOn is set by
            // SQLite to its current local time rather than supplied by the caller, and ModifiedBy
            // is left unchanged.
            strSql.Append("update M_Dealer set IsDeleted = 1,ModifiedOn=datetime('now','localtime') ");
            strSql.Append(" where ID in (" + idParams + ")  ");
            int rows = this.Executor.ExecuteSql(strSql.ToString(), parameters);
            // False when none of the listed ids matched a row.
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
        /// Returns the comma-joined placeholder names and hands out the matching parameters, so the
        /// caller splices the names into an IN list and binds the array.
        /// </summary>
        private static string BuildIdParameters(string IDlist, out SQLiteParameter[] parameters)
        {
            // A null list is treated as empty, and empty entries are dropped, so "3,,7," yields
            // two items.
            string[] items = (IDlist ?? "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            parameters = new SQLiteParameter[items.Length];
            // Names are numbered by position, so they stay unique within one statement even when
            // the same id appears twice.
            string[] names = new string[items.Length];
            for (int i = 0; i < items.Length; i++)
            {
                names[i] = "@ID" + i;
                parameters[i] = new SQLiteParameter(names[i], DbType.Int32);
                // Each item is trimmed of whitespace and then of single quotes, so " '12' "
                // becomes 12. A non-numeric item throws FormatException, and a value outside int
                // range throws OverflowException, in both cases before any SQL runs.
                parameters[i].Value = int.Parse(items[i].Trim().Trim('\''));
            }
            // For "5,'9'" the parameters are @ID0 = 5 and @ID1 = 9, and the returned text is
            // "@ID0,@ID1".
            return string.Join(",", names);
        }

        //查询经销商资料通用查询
        public DataSet GetList(System.Collections.Generic.ICollection<QUADARIO.PHM.Common.QueryItem> items)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,DealerCode,DealerName,ContractMan,MobilePhone,TelPhone,EMail,DealerAddress,Fax,WebSite,TaxNo,BankName,DealerBankName,AccountNo,Status,Remark,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted ");
            strSql.Append(" FROM M_Dealer ");
            // With the 1=1 in place, every condition below can start with " And " whatever its
            // position.
            strSql.Append(" Where 1=1 ");

            //查询条件
            if (items.Count > 0)
            {
                foreach (QUADARIO.PHM.Common.QueryItem value in items)
                {
                    // Each item's DefaultException text is appended as SQL as given, with no bound
                    // parameters. An empty collection returns all rows, including those flagged
                    // IsDeleted.
                    strSql.Append(" And " + value.DefaultException);
                }
            }
            // Runs through DBUtility.DbHelperSQLite rather than this.Executor.
            return DBUtility.DbHelperSQLite.Query(strSql.ToString());
        }

        #endregion  BasicMethod

        #region  ExtensionMethod

        /// <summary>
        /// 根据经销商名称获取记录总数
        /// </summary>
        public int GetRecordCountByDealerName(string dealerName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" Select count(1) FROM M_Dealer ");
            // Counts only rows not flagged deleted whose DealerName equals the argument exactly. A
            // null name is bound as an empty string, so it matches rows whose name is empty text.
            strSql.Append(" Where IsDeleted = 0 and DealerName = @DealerName ");
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@DealerName", DbType.String)};
            parameters[0].Value = dealerName ?? "";
            // Like the QueryItem GetList, this goes straight to DBUtility.DbHelperSQLite.
            object obj = DBUtility.DbHelperSQLite.GetSingle(strSql.ToString(), parameters);
            if (obj == null)
            {
                return 0;
            }
            else
            {
                // For example, two live rows named the same give 2, and a name with no live rows
                // gives 0.
                return Convert.ToInt32(obj);
            }
        }

        /// <summary>
        /// 根据经销商名称获取记录总数
        /// </summary>
        public int GetRecordCountByDealerName(string dealerName, string id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" Select count(1) FROM M_Dealer ");
            // Same count as the one-argument overload, except the row whose id equals the second
            // argument is excluded.
            strSql.Append(" Where IsDeleted = 0 and DealerName = @DealerName and id <> @id");
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@DealerName", DbType.String),
                    new SQLiteParameter("@id", DbType.String)};
            parameters[0].Value = dealerName ?? "";
            // The id is bound as a string parameter and compared against the id column.
            parameters[1].Value = id;
            object obj = DBUtility.DbHelperSQLite.GetSingle(strSql.ToString(), parameters);
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }
        #endregion
    }
}
