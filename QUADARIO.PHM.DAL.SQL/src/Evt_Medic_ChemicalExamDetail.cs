/*
 * Reads and writes rows of the Evt_Medic_ChemicalExamDetail table for the model class of the same
 * name. Single-row insert, update, delete and fetch use named SQL parameters, while the list,
 * paging and count queries splice caller text straight into the SQL. Every statement runs through
 * the inherited Executor, whose GetSingle, ExecuteSql and Query calls return a scalar, an
 * affected-row count or a DataSet. GetModel passes the first row it finds to DataRowToModel, and
 * rows from GetList or GetListByPage can be turned into models the same way. The class keeps no
 * state of its own between calls.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using QUADARIO.PHM.Client.IDAL;
using QUADARIO.PHM.DBUtility;
using QUADARIO.PHM.Model;
using System.Collections.Generic;
namespace QUADARIO.PHM.DAL.SQL
{
	/// <summary>
	/// 数据访问类:Evt_Medic_ChemicalExamDetail
	/// </summary>
	public class Evt_Medic_ChemicalExamDetail:DALBase,IEvt_Medic_ChemicalExamDetail
	{
		public Evt_Medic_ChemicalExamDetail()
		{}
		#region DALBase
		/// <summary>
		/// Returns a fresh instance rather than this one; the class holds no fields, so nothing is
		/// carried over.
		/// </summary>
		public IDALBase Copy()
		{
			return new Evt_Medic_ChemicalExamDetail();
		}
		#endregion

		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(QUADARIO.PHM.Model.Evt_Medic_ChemicalExamDetail model)
		{
			StringBuilder strSql=new StringBuilder();
			// ID is left out of the column list; its value comes back from the SELECT appended
			// below rather than from the model.
			strSql.Append("INSERT INTO Evt_Medic_ChemicalExamDetail(");
			strSql.Append("EnterpriseNo,ExamTypeID,ChemicalExamID,ChemicalExamName,ExamName,ExamValue,ExamUpLimit,ExamDownlimit,CheTestWord,ExamPiece,ExamAge,ExamSign,Status,PaidStatus,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
			strSql.Append(") VALUES (");
			strSql.Append("@EnterpriseNo,@ExamTypeID,@ChemicalExamID,@ChemicalExamName,@ExamName,@ExamValue,@ExamUpLimit,@ExamDownlimit,@CheTestWord,@ExamPiece,@ExamAge,@ExamSign,@Status,@PaidStatus,@CreatedBy,@CreatedOn,@ModifiedBy,@ModifiedOn,@IsDeleted");
			strSql.Append(") ");
			// Running SELECT @@IDENTITY in the same batch as the INSERT makes GetSingle return the
			// identity value just generated.
			strSql.Append(";SELECT @@IDENTITY");
			SqlParameter[] parameters = {
					new SqlParameter("@EnterpriseNo", SqlDbType.VarChar),
					new SqlParameter("@ExamTypeID", SqlDbType.Int),
					new SqlParameter("@ChemicalExamID", SqlDbType.Int),
					new SqlParameter("@ChemicalExamName", SqlDbType.VarChar),
					new SqlParameter("@ExamName", SqlDbType.VarChar),
					new SqlParameter("@ExamValue", SqlDbType.Decimal),
					new SqlParameter("@ExamUpLimit", SqlDbType.Decimal),
					new SqlParameter("@ExamDownlimit", SqlDbType.Decimal),
					new SqlParameter("@CheTestWord", SqlDbType.VarChar),
					new SqlParameter("@ExamPiece", SqlDbType.VarChar),
					new SqlParameter("@ExamAge", SqlDbType.VarChar),
					new SqlParameter("@ExamSign", SqlDbType.Int),
					new SqlParameter("@Status", SqlDbType.VarChar),
					new SqlParameter("@PaidStatus", SqlDbType.VarChar),
					new SqlParameter("@CreatedBy", SqlDbType.VarChar),
					new SqlParameter("@CreatedOn", SqlDbType.DateTime),
					new SqlParameter("@ModifiedBy", SqlDbType.VarChar),
					new SqlParameter("@ModifiedOn", SqlDbType.DateTime),
					new SqlParameter("@IsDeleted", SqlDbType.Int)};
			// Parameters bind by name, so the array order only has to match the indexes used here;
			// every model value goes through the inherited IsNull before binding.
			parameters[0].Value = IsNull(model.EnterpriseNo);
			parameters[1].Value = IsNull(model.ExamTypeID);
			parameters[2].Value = IsNull(model.ChemicalExamID);
			parameters[3].Value = IsNull(model.ChemicalExamName);
			parameters[4].Value = IsNull(model.ExamName);
			parameters[5].Value = IsNull(model.ExamValue);
			parameters[6].Value = IsNull(model.ExamUpLimit);
			parameters[7].Value = IsNull(model.ExamDownlimit);
			parameters[8].Value = IsNull(model.CheTestWord);
			parameters[9].Value = IsNull(model.ExamPiece);
			parameters[10].Value = IsNull(model.ExamAge);
			parameters[11].Value = IsNull(model.ExamSign);
			parameters[12].Value = IsNull(model.Status);
			parameters[13].Value = IsNull(model.PaidStatus);
			parameters[14].Value = IsNull(model.CreatedBy);
			parameters[15].Value = IsNull(model.CreatedOn);
			parameters[16].Value = IsNull(model.ModifiedBy);
			parameters[17].Value = IsNull(model.ModifiedOn);
			parameters[18].Value = IsNull(model.IsDeleted);

			// A null scalar gives 0, so a result of 0 means no new ID was read back. Otherwise
			// Convert.ToInt32 turns the returned identity value into an int.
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
		public bool Update(QUADARIO.PHM.Model.Evt_Medic_ChemicalExamDetail model)
		{
			StringBuilder strSql=new StringBuilder();
			// Every column, including CreatedBy and CreatedOn, is overwritten from the model, so
			// callers must load the full row first or those values are replaced.
			strSql.Append("UPDATE Evt_Medic_ChemicalExamDetail SET ");
			strSql.Append(" EnterpriseNo = @EnterpriseNo,");
			strSql.Append(" ExamTypeID = @ExamTypeID,");
			strSql.Append(" ChemicalExamID = @ChemicalExamID,");
			strSql.Append(" ChemicalExamName = @ChemicalExamName,");
			strSql.Append(" ExamName = @ExamName,");
			strSql.Append(" ExamValue = @ExamValue,");
			strSql.Append(" ExamUpLimit = @ExamUpLimit,");
			strSql.Append(" ExamDownlimit = @ExamDownlimit,");
			strSql.Append(" CheTestWord = @CheTestWord,");
			strSql.Append(" ExamPiece = @ExamPiece,");
			strSql.Append(" ExamAge = @ExamAge,");
			strSql.Append(" ExamSign = @ExamSign,");
			strSql.Append(" Status = @Status,");
			strSql.Append(" PaidStatus = @PaidStatus,");
			strSql.Append(" CreatedBy = @CreatedBy,");
			strSql.Append(" CreatedOn = @CreatedOn,");
			strSql.Append(" ModifiedBy = @ModifiedBy,");
			strSql.Append(" ModifiedOn = @ModifiedOn,");
			strSql.Append(" IsDeleted = @IsDeleted");
			// The row is matched on model.ID alone; the leading 1=1 adds no condition.
			strSql.Append(" WHERE 1=1 AND ID=@ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int),
					new SqlParameter("@EnterpriseNo", SqlDbType.VarChar),
					new SqlParameter("@ExamTypeID", SqlDbType.Int),
					new SqlParameter("@ChemicalExamID", SqlDbType.Int),
					new SqlParameter("@ChemicalExamName", SqlDbType.VarChar),
					new SqlParameter("@ExamName", SqlDbType.VarChar),
					new SqlParameter("@ExamValue", SqlDbType.Decimal),
					new SqlParameter("@ExamUpLimit", SqlDbType.Decimal),
					new SqlParameter("@ExamDownlimit", SqlDbType.Decimal),
					new SqlParameter("@CheTestWord", SqlDbType.VarChar),
					new SqlParameter("@ExamPiece", SqlDbType.VarChar),
					new SqlParameter("@ExamAge", SqlDbType.VarChar),
					new SqlParameter("@ExamSign", SqlDbType.Int),
					new SqlParameter("@Status", SqlDbType.VarChar),
					new SqlParameter("@PaidStatus", SqlDbType.VarChar),
					new SqlParameter("@CreatedBy", SqlDbType.VarChar),
					new SqlParameter("@CreatedOn", SqlDbType.DateTime),
					new SqlParameter("@ModifiedBy", SqlDbType.VarChar),
					new SqlParameter("@ModifiedOn", SqlDbType.DateTime),
					new SqlParameter("@IsDeleted", SqlDbType.Int)};
			// @ID sits at index 0 here, so every other index is one higher than in Add; adding a
			// column means shifting both the array and these assignments together.
			parameters[0].Value = IsNull(model.ID);
			parameters[1].Value = IsNull(model.EnterpriseNo);
			parameters[2].Value = IsNull(model.ExamTypeID);
			parameters[3].Value = IsNull(model.ChemicalExamID);
			parameters[4].Value = IsNull(model.ChemicalExamName);
			parameters[5].Value = IsNull(model.ExamName);
			parameters[6].Value = IsNull(model.ExamValue);
			parameters[7].Value = IsNull(model.ExamUpLimit);
			parameters[8].Value = IsNull(model.ExamDownlimit);
			parameters[9].Value = IsNull(model.CheTestWord);
			parameters[10].Value = IsNull(model.ExamPiece);
			parameters[11].Value = IsNull(model.ExamAge);
			parameters[12].Value = IsNull(model.ExamSign);
			parameters[13].Value = IsNull(model.Status);
			parameters[14].Value = IsNull(model.PaidStatus);
			parameters[15].Value = IsNull(model.CreatedBy);
			parameters[16].Value = IsNull(model.CreatedOn);
			parameters[17].Value = IsNull(model.ModifiedBy);
			parameters[18].Value = IsNull(model.ModifiedOn);
			parameters[19].Value = IsNull(model.IsDeleted);

			int rows=Executor.ExecuteSql(strSql.ToString(),parameters);
			// True only when at least one row matched the ID; an ID that does not exist gives
			// false rather than an error.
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
			strSql.Append("DELETE FROM Evt_Medic_ChemicalExamDetail ");
			strSql.Append(" WHERE ID=@ID");
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4)			};
			parameters[0].Value = ID;

			// Returns true when at least one row was removed, and false when no row had that ID.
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
			// Each comma-separated piece is trimmed and must parse as an int, or the method
			// returns false before any SQL runs. For example, " 3, 7" becomes "3,7". A null or
			// empty list splits into one empty piece, which fails to parse, so it also returns
			// false.
			List<string> safeIds = new List<string>();
			foreach (string id in (IDlist ?? "").Split(','))
			{
				int value;
				if (!int.TryParse(id.Trim(), out value))
				{
					return false;
				}
				// Only the re-formatted integers reach the SQL text, never the caller's original
				// pieces.
				safeIds.Add(value.ToString());
			}
			StringBuilder strSql=new StringBuilder();
			strSql.Append("DELETE FROM Evt_Medic_ChemicalExamDetail ");
			// With the list "3,7" the statement ends in WHERE ID in (3,7), and the method returns
			// true if any listed row was deleted.
			strSql.Append(" WHERE ID in ("+string.Join(",", safeIds.ToArray()) + ")  ");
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
		public QUADARIO.PHM.Model.Evt_Medic_ChemicalExamDetail GetModel(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,EnterpriseNo,ExamTypeID,ChemicalExamID,ChemicalExamName,ExamName,ExamValue,ExamUpLimit,ExamDownlimit,CheTestWord,ExamPiece,ExamAge,ExamSign,Status,PaidStatus,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
			strSql.Append("  from Evt_Medic_ChemicalExamDetail ");
			strSql.Append(" where ID=@ID");
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4)			};
			parameters[0].Value = ID;

			DataSet ds=Executor.Query(strSql.ToString(),parameters);
			// Only the first row is used; a missing ID gives null rather than an empty model.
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
		public QUADARIO.PHM.Model.Evt_Medic_ChemicalExamDetail DataRowToModel(DataRow row)
		{
			// A null row yields a model with only its default values.
			QUADARIO.PHM.Model.Evt_Medic_ChemicalExamDetail model=new QUADARIO.PHM.Model.Evt_Medic_ChemicalExamDetail();
			if (row != null)
			{
				// A DBNull cell turns into an empty string through ToString, so these checks skip
				// both null and DBNull values and leave the model's default in place.
				if(row["ID"]!=null && row["ID"].ToString()!="")
				{
					model.ID= int.Parse(row["ID"].ToString());
				}
				if(row["EnterpriseNo"]!=null && row["EnterpriseNo"].ToString()!="")
				{
					model.EnterpriseNo=row["EnterpriseNo"].ToString();
				}
				if(row["ExamTypeID"]!=null && row["ExamTypeID"].ToString()!="")
				{
					model.ExamTypeID=int.Parse(row["ExamTypeID"].ToString());
				}
				if(row["ChemicalExamID"]!=null && row["ChemicalExamID"].ToString()!="")
				{
					model.ChemicalExamID=int.Parse(row["ChemicalExamID"].ToString());
				}
				if(row["ChemicalExamName"]!=null && row["ChemicalExamName"].ToString()!="")
				{
					model.ChemicalExamName=row["ChemicalExamName"].ToString();
				}
				if(row["ExamName"]!=null && row["ExamName"].ToString()!="")
				{
					model.ExamName=row["ExamName"].ToString();
				}
				if(row["ExamValue"]!=null && row["ExamValue"].ToString()!="")
				{
					// Numeric and date columns go through their text form and are parsed back, so
					// the cell's value must format in a way the matching Parse call accepts.
					model.ExamValue=decimal.Parse(row["ExamValue"].ToString());
				}
				if(row["ExamUpLimit"]!=null && row["ExamUpLimit"].ToString()!="")
				{
					model.ExamUpLimit=decimal.Parse(row["ExamUpLimit"].ToString());
				}
				if(row["ExamDownlimit"]!=null && row["ExamDownlimit"].ToString()!="")
				{
					model.ExamDownlimit=decimal.Parse(row["ExamDownlimit"].ToString());
				}
				if(row["CheTestWord"]!=null && row["CheTestWord"].ToString()!="")
				{
					model.CheTestWord=row["CheTestWord"].ToString();
				}
				if(row["ExamPiece"]!=null && row["ExamPiece"].ToString()!="")
				{
					model.ExamPiece=row["ExamPiece"].ToString();
				}
				if(row["ExamAge"]!=null && row["ExamAge"].ToString()!="")
				{
					model.ExamAge=row["ExamAge"].ToString();
				}
				if(row["ExamSign"]!=null && row["ExamSign"].ToString()!="")
				{
					model.ExamSign=int.Parse(row["ExamSign"].ToString());
				}
				if(row["Status"]!=null && row["Status"].ToString()!="")
				{
					model.Status=row["Status"].ToString();
				}
				if(row["PaidStatus"]!=null && row["PaidStatus"].ToString()!="")
				{
					model.PaidStatus=row["PaidStatus"].ToString();
				}
				if(row["CreatedBy"]!=null && row["CreatedBy"].ToString()!="")
				{
					model.CreatedBy=row["CreatedBy"].ToString();
				}
				if(row["CreatedOn"]!=null && row["CreatedOn"].ToString()!="")
				{
					model.CreatedOn=DateTime.Parse(row["CreatedOn"].ToString());
				}
				if(row["ModifiedBy"]!=null && row["ModifiedBy"].ToString()!="")
				{
					model.ModifiedBy=row["ModifiedBy"].ToString();
				}
				if(row["ModifiedOn"]!=null && row["ModifiedOn"].ToString()!="")
				{
					model.ModifiedOn=DateTime.Parse(row["ModifiedOn"].ToString());
				}
				if(row["IsDeleted"]!=null && row["IsDeleted"].ToString()!="")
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
			strSql.Append("SELECT * FROM Evt_Medic_ChemicalExamDetail ");
			// strWhere must not be null because Trim is called on it; an empty or whitespace-only
			// filter returns every row.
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
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT ");
			// A Top of zero or less leaves out the TOP clause and returns all matching rows.
			if(Top>0)
			{
				strSql.Append(" TOP "+Top.ToString());
			}
			strSql.Append(" * ");
			strSql.Append(" FROM Evt_Medic_ChemicalExamDetail ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" WHERE "+strWhere);
			}
			// ORDER BY is always written, so filedOrder must hold at least one column to sort on.
			strSql.Append(" ORDER BY " + filedOrder);
			return Executor.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得查询分页数据
		/// </summary>
		public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT * FROM ( ");
			strSql.Append(" SELECT ROW_NUMBER() OVER (");
			// orderby must not be null; when it is blank, rows are numbered by ID descending,
			// newest IDs first.
			if (!string.IsNullOrEmpty(orderby.Trim()))
			{
			    // Only the first column in orderby gets the T. prefix, so it must begin with a
			    // column name of this table.
			    strSql.Append("order by T." + orderby );
			}
			else
			{
				strSql.Append("order by T.ID desc");
			}
			// ROW_NUMBER starts at 1, and each result row carries this extra Row column next to
			// the table's own columns.
			strSql.Append(")AS Row, T.*  from Evt_Medic_ChemicalExamDetail T ");
			if (!string.IsNullOrEmpty(strWhere.Trim()))
			{
				strSql.Append(" WHERE " + strWhere);
			}
			strSql.Append(" ) TT");
            // BETWEEN includes both ends, so startIndex 11 and endIndex 20 return rows 11 through
            // 20, which is page 2 at 10 rows per page.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
			return Executor.Query(strSql.ToString());
		}

		/// <summary>
		/// 获取记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT COUNT(1) FROM Evt_Medic_ChemicalExamDetail ");
			// The same filter rules as GetList apply here, so a blank strWhere counts every row of
			// the table.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" WHERE "+strWhere);
			}
			object obj = Executor.GetSingle(strSql.ToString());
			// A null scalar is reported as 0; otherwise the count is converted to an int.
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
