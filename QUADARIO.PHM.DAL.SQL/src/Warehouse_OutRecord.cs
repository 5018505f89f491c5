/*
 * Reads and writes rows of B_Warehouse_OutRecord as QUADARIO.PHM.Model.Warehouse_OutRecord
 * objects. Each method builds its statement in a StringBuilder and runs it through Executor. Add,
 * Update, Delete and GetModel bind their values as SqlParameter objects, while the list, paging,
 * count and bulk methods paste caller strings into the SQL text. GetModel hands its first row to
 * DataRowToModel. UpdateIsDeleted is the one method that reaches a second table: it flags
 * out-records and their B_Warehouse_OutRecordDetail rows by OutWarehouseCode in one batch.
 */
using System;
using System.Data;
using System.Text;
using QUADARIO.PHM.DBUtility;
using System.Data.SqlClient;
using QUADARIO.PHM.Client.IDAL;
namespace QUADARIO.PHM.DAL.SQL
{
	/// <summary>
	/// 数据访问类:Warehouse_OutRecord
	/// </summary>
	public class Warehouse_OutRecord:DALBase, IWarehouse_OutRecord
	{
		/// <summary>
		/// Holds no state, so every instance behaves the same.
		/// </summary>
		public Warehouse_OutRecord()
		{}
        #region IDAL<Warehouse_OutRecord> 成员
        /// <summary>
        /// Returns a new instance instead of a copy; since there are no fields to carry over, the
        /// result behaves identically.
        /// </summary>
        public IDALBase Copy()
        {
            return new Warehouse_OutRecord();
        }
        #endregion
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(QUADARIO.PHM.Model.Warehouse_OutRecord model)
		{
			// Inserts all 18 data columns and returns the ID the database assigns, or 0 when
			// GetSingle yields null. The audit columns come from the model exactly as given.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("INSERT INTO B_Warehouse_OutRecord(");
			strSql.Append("OutWarehouseCode,OutWarehouseMan,OutWarehouseTotalCost,OutWarehouse,OutReason,OutContent,TotalCount,WarehouseID,CheckDate,CheckMan,Status,OutWarehouseDate,Remark,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
			strSql.Append(") VALUES (");
            strSql.Append("@OutWarehouseCode,@OutWarehouseMan,@OutWarehouseTotalCost,@OutWarehouse,@OutReason,@OutContent,@TotalCount,@WarehouseID,@CheckDate,@CheckMan,@Status,@OutWarehouseDate,@Remark,@CreatedBy,@CreatedOn,@ModifiedBy,@ModifiedOn,@IsDeleted");
			strSql.Append(") ");
			// SELECT @@IDENTITY in the same batch returns the identity value generated in this
			// session, which GetSingle reads back.
			strSql.Append(";SELECT @@IDENTITY");
			// OutContent and Remark are bound as SqlDbType.Text, while the other strings are
			// VarChar. The index assignments below must stay aligned with this array, for example
			// index 5 is @OutContent.
			SqlParameter[] parameters = {
					new SqlParameter("@OutWarehouseCode", SqlDbType.VarChar),
					new SqlParameter("@OutWarehouseMan", SqlDbType.VarChar),
					new SqlParameter("@OutWarehouseTotalCost", SqlDbType.Decimal),
					new SqlParameter("@OutWarehouse", SqlDbType.VarChar),
					new SqlParameter("@OutReason", SqlDbType.VarChar),
					new SqlParameter("@OutContent", SqlDbType.Text),
					new SqlParameter("@TotalCount", SqlDbType.Int),
					new SqlParameter("@WarehouseID", SqlDbType.Int),
					new SqlParameter("@CheckDate", SqlDbType.DateTime),
					new SqlParameter("@CheckMan", SqlDbType.VarChar),
					new SqlParameter("@Status", SqlDbType.VarChar),
					new SqlParameter("@OutWarehouseDate", SqlDbType.DateTime),
					new SqlParameter("@Remark", SqlDbType.Text),
					new SqlParameter("@CreatedBy", SqlDbType.VarChar),
					new SqlParameter("@CreatedOn", SqlDbType.DateTime),
					new SqlParameter("@ModifiedBy", SqlDbType.VarChar),
					new SqlParameter("@ModifiedOn", SqlDbType.DateTime),
					new SqlParameter("@IsDeleted", SqlDbType.Int)};
			parameters[0].Value = IsNull(model.OutWarehouseCode);
			parameters[1].Value = IsNull(model.OutWarehouseMan);
			parameters[2].Value = IsNull(model.OutWarehouseTotalCost);
			parameters[3].Value = IsNull(model.OutWarehouse);
			parameters[4].Value = IsNull(model.OutReason);
			parameters[5].Value = IsNull(model.OutContent);
			parameters[6].Value = IsNull(model.TotalCount);
			parameters[7].Value = IsNull(model.WarehouseID);
			parameters[8].Value = IsNull(model.CheckDate);
			parameters[9].Value = IsNull(model.CheckMan);
			parameters[10].Value = IsNull(model.Status);
			parameters[11].Value = IsNull(model.OutWarehouseDate);
			parameters[12].Value = IsNull(model.Remark);
			parameters[13].Value = IsNull(model.CreatedBy);
			parameters[14].Value = IsNull(model.CreatedOn);
			parameters[15].Value = IsNull(model.ModifiedBy);
			parameters[16].Value = IsNull(model.ModifiedOn);
			parameters[17].Value = IsNull(model.IsDeleted);

			object obj = Executor.GetSingle(strSql.ToString(),parameters);
			// A null scalar maps to 0, which callers can read as "no ID returned".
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
		public bool Update(QUADARIO.PHM.Model.Warehouse_OutRecord model)
		{
			// Rewrites every column of the row whose ID equals model.ID, including CreatedBy and
			// CreatedOn, so the model must carry the values to keep. Returns true only when a row
			// was affected.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("UPDATE B_Warehouse_OutRecord SET ");
			strSql.Append(" OutWarehouseCode = @OutWarehouseCode,");
			strSql.Append(" OutWarehouseMan = @OutWarehouseMan,");
			strSql.Append(" OutWarehouseTotalCost = @OutWarehouseTotalCost,");
			strSql.Append(" OutWarehouse = @OutWarehouse,");
			strSql.Append(" OutReason = @OutReason,");
			strSql.Append(" OutContent = @OutContent,");
			strSql.Append(" TotalCount = @TotalCount,");
			strSql.Append(" WarehouseID = @WarehouseID,");
			strSql.Append(" CheckDate = @CheckDate,");
			strSql.Append(" CheckMan = @CheckMan,");
			strSql.Append(" Status = @Status,");
			strSql.Append(" OutWarehouseDate = @OutWarehouseDate,");
			strSql.Append(" Remark = @Remark,");
			strSql.Append(" CreatedBy = @CreatedBy,");
			strSql.Append(" CreatedOn = @CreatedOn,");
			strSql.Append(" ModifiedBy = @ModifiedBy,");
			strSql.Append(" ModifiedOn = @ModifiedOn,");
			strSql.Append(" IsDeleted = @IsDeleted");
			// 1=1 is always true, leaving ID as the only filter.
			strSql.Append(" WHERE 1=1 AND ID=@ID ");
			// @ID is first here, so every field sits one index later than in Add: @Status is index
			// 10 in Add and 11 in this array.
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int),
					new SqlParameter("@OutWarehouseCode", SqlDbType.VarChar),
					new SqlParameter("@OutWarehouseMan", SqlDbType.VarChar),
					new SqlParameter("@OutWarehouseTotalCost", SqlDbType.Decimal),
					new SqlParameter("@OutWarehouse", SqlDbType.VarChar),
					new SqlParameter("@OutReason", SqlDbType.VarChar),
					new SqlParameter("@OutContent", SqlDbType.Text),
					new SqlParameter("@TotalCount", SqlDbType.Int),
					new SqlParameter("@WarehouseID", SqlDbType.Int),
					new SqlParameter("@CheckDate", SqlDbType.DateTime),
					new SqlParameter("@CheckMan", SqlDbType.VarChar),
					new SqlParameter("@Status", SqlDbType.VarChar),
					new SqlParameter("@OutWarehouseDate", SqlDbType.DateTime),
					new SqlParameter("@Remark", SqlDbType.Text),
					new SqlParameter("@CreatedBy", SqlDbType.VarChar),
					new SqlParameter("@CreatedOn", SqlDbType.DateTime),
					new SqlParameter("@ModifiedBy", SqlDbType.VarChar),
					new SqlParameter("@ModifiedOn", SqlDbType.DateTime),
					new SqlParameter("@IsDeleted", SqlDbType.Int)};
			parameters[0].Value = IsNull(model.ID);
			parameters[1].Value = IsNull(model.OutWarehouseCode);
			parameters[2].Value = IsNull(model.OutWarehouseMan);
			parameters[3].Value = IsNull(model.OutWarehouseTotalCost);
			parameters[4].Value = IsNull(model.OutWarehouse);
			parameters[5].Value = IsNull(model.OutReason);
			parameters[6].Value = IsNull(model.OutContent);
			parameters[7].Value = IsNull(model.TotalCount);
			parameters[8].Value = IsNull(model.WarehouseID);
			parameters[9].Value = IsNull(model.CheckDate);
			parameters[10].Value = IsNull(model.CheckMan);
			parameters[11].Value = IsNull(model.Status);
			parameters[12].Value = IsNull(model.OutWarehouseDate);
			parameters[13].Value = IsNull(model.Remark);
			parameters[14].Value = IsNull(model.CreatedBy);
			parameters[15].Value = IsNull(model.CreatedOn);
			parameters[16].Value = IsNull(model.ModifiedBy);
			parameters[17].Value = IsNull(model.ModifiedOn);
			parameters[18].Value = IsNull(model.IsDeleted);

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
			
			// Removes only the B_Warehouse_OutRecord row and leaves B_Warehouse_OutRecordDetail
			// unchanged, whereas UpdateIsDeleted flags both tables. Returns false when no row had
			// this ID.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("DELETE FROM B_Warehouse_OutRecord ");
			strSql.Append(" WHERE ID=@ID");
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4)
			};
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
			// IDlist is inserted inside IN ( ) as written and must be a comma-separated list such
			// as 2,5. An empty string gives IN ( ), which SQL Server rejects. Detail rows are not
			// removed.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("DELETE FROM B_Warehouse_OutRecord ");
			strSql.Append(" WHERE ID in ("+IDlist + ")  ");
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
		public QUADARIO.PHM.Model.Warehouse_OutRecord GetModel(int ID)
		{
			
			// Fetches one record by ID and converts its first row, returning null when no row
			// matches.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,OutWarehouseCode,OutWarehouseMan,OutWarehouseTotalCost,OutWarehouse,OutReason,OutContent,TotalCount,WarehouseID,CheckDate,CheckMan,Status,OutWarehouseDate,Remark,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
			strSql.Append("  from B_Warehouse_OutRecord ");
			strSql.Append(" where ID=@ID");
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4)			};
			parameters[0].Value = ID;

			DataSet ds=Executor.Query(strSql.ToString(),parameters);
			// Assumes Query returns a DataSet with at least one table, because Tables[0] is read
			// directly.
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
		public QUADARIO.PHM.Model.Warehouse_OutRecord DataRowToModel(DataRow row)
		{
			// Always returns a model; a null row, or a cell that is null, DBNull or empty text,
			// leaves the matching property at its default. Every listed column must be present in
			// the row's table, or the DataRow indexer throws.
			QUADARIO.PHM.Model.Warehouse_OutRecord model=new QUADARIO.PHM.Model.Warehouse_OutRecord();
			if (row != null)
			{
				if(row["ID"]!=null && row["ID"]!=DBNull.Value && row["ID"].ToString()!="")
				{
					model.ID=int.Parse(row["ID"].ToString());
				}
				if(row["OutWarehouseCode"]!=null && row["OutWarehouseCode"]!=DBNull.Value && row["OutWarehouseCode"].ToString()!="")
				{
					model.OutWarehouseCode=row["OutWarehouseCode"].ToString();
				}
				if(row["OutWarehouseMan"]!=null && row["OutWarehouseMan"]!=DBNull.Value && row["OutWarehouseMan"].ToString()!="")
				{
					model.OutWarehouseMan=row["OutWarehouseMan"].ToString();
				}
				if(row["OutWarehouseTotalCost"]!=null && row["OutWarehouseTotalCost"]!=DBNull.Value && row["OutWarehouseTotalCost"].ToString()!="")
				{
					// Decimal, int and DateTime cells are converted to text and parsed back under
					// the current culture, the same culture ToString used to write them.
					model.OutWarehouseTotalCost=decimal.Parse(row["OutWarehouseTotalCost"].ToString());
				}
				if(row["OutWarehouse"]!=null && row["OutWarehouse"]!=DBNull.Value && row["OutWarehouse"].ToString()!="")
				{
					model.OutWarehouse=row["OutWarehouse"].ToString();
				}
				if(row["OutReason"]!=null && row["OutReason"]!=DBNull.Value && row["OutReason"].ToString()!="")
				{
					model.OutReason=row["OutReason"].ToString();
				}
				if(row["OutContent"]!=null && row["OutContent"]!=DBNull.Value && row["OutContent"].ToString()!="")
				{
					model.OutContent=row["OutContent"].ToString();
				}
				if(row["TotalCount"]!=null && row["TotalCount"]!=DBNull.Value && row["TotalCount"].ToString()!="")
				{
					model.TotalCount=int.Parse(row["TotalCount"].ToString());
				}
				if(row["WarehouseID"]!=null && row["WarehouseID"]!=DBNull.Value && row["WarehouseID"].ToString()!="")
				{
					model.WarehouseID=int.Parse(row["WarehouseID"].ToString());
				}
				if(row["CheckDate"]!=null && row["CheckDate"]!=DBNull.Value && row["CheckDate"].ToString()!="")
				{
					model.CheckDate=DateTime.Parse(row["CheckDate"].ToString());
				}
				if(row["CheckMan"]!=null && row["CheckMan"]!=DBNull.Value && row["CheckMan"].ToString()!="")
				{
					model.CheckMan=row["CheckMan"].ToString();
				}
				if(row["Status"]!=null && row["Status"]!=DBNull.Value && row["Status"].ToString()!="")
				{
					model.Status=row["Status"].ToString();
				}
				if(row["OutWarehouseDate"]!=null && row["OutWarehouseDate"]!=DBNull.Value && row["OutWarehouseDate"].ToString()!="")
				{
					model.OutWarehouseDate=DateTime.Parse(row["OutWarehouseDate"].ToString());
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
			// strWhere is appended after WHERE as raw SQL, for example "IsDeleted=0 AND
			// Status='x'". A blank value returns every row, including flagged ones, and null
			// throws at Trim.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT * FROM B_Warehouse_OutRecord ");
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
			// Top of 0 or less drops the TOP clause. ORDER BY is always added, so filedOrder must
			// be a non-empty ordering such as "OutWarehouseDate desc".
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT ");
			if(Top>0)
			{
				strSql.Append(" TOP "+Top.ToString());
			}
			strSql.Append(" * ");
			strSql.Append(" FROM B_Warehouse_OutRecord ");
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
			// Numbers the filtered rows with ROW_NUMBER in the derived table TT and returns
			// numbers startIndex through endIndex inclusive, counting from 1. For example, rows 21
			// to 30 are the third page of ten. Result rows include the extra Row column.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT * FROM ( ");
			strSql.Append(" SELECT ROW_NUMBER() OVER (");
			if (!string.IsNullOrEmpty(orderby.Trim()))
			{
				// Only the first column in orderby gets the T. prefix; an empty or whitespace
				// orderby falls back to order by T.ID desc.
				strSql.Append("order by T." + orderby);
			}
			else
			{
				strSql.Append("order by T.ID desc");
			}
			strSql.Append(")AS Row, T.*  from B_Warehouse_OutRecord T ");
			if (!string.IsNullOrEmpty(strWhere.Trim()))
			{
				strSql.Append(" WHERE " + strWhere);
			}
			strSql.Append(" ) TT");
			strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
			return Executor.Query(strSql.ToString());
		}

		/// <summary>
		/// 返回满足条件的记录数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			// Counts rows matching the raw strWhere text and pairs with GetListByPage for working
			// out pages. A null scalar maps to 0.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT COUNT(1) FROM B_Warehouse_OutRecord ");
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
        /// 指定出库单号修改为已删除
        /// </summary>
        /// <param name="deletecodes"></param>
        /// <returns></returns>
        public bool UpdateIsDeleted(string deletecodes)
        {
            // Matches on OutWarehouseCode, not ID, and deletecodes is inserted into IN ( ) as
            // written. The codes therefore need their own quotes, as in 'A1','A2'. The header row
            // gets IsDeleted 1 and a server-side ModifiedOn.
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("update B_Warehouse_OutRecord set IsDeleted=1,ModifiedOn=GetDate() where OutWarehouseCode in ({0});", deletecodes);
            // The same code list flags the detail rows. Both UPDATE statements are sent in a
            // single ExecuteSql call, so headers and details are flagged together in one batch.
            strSql.AppendFormat("update B_Warehouse_OutRecordDetail set IsDeleted=1,ModifiedOn=GetDate() where OutWarehouseCode in ({0});", deletecodes);

            int rows = Executor.ExecuteSql(strSql.ToString());
            // True when ExecuteSql reports a positive affected-row count for the batch.
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
		#endregion  BasicMethod
	}
}
