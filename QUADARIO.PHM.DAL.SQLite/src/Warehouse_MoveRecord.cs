/*
 * Reads and writes move records in the SQLite table B_Warehouse_MoveRecord, and soft-deletes them
 * together with their rows in B_Warehouse_MoveRecordDetail. Every method builds its SQL text in a
 * StringBuilder and hands it to the inherited Executor, which runs the query and returns a scalar,
 * an affected-row count or a DataSet. Inserts, updates and deletes by key bind all values as
 * SQLiteParameter objects. The list, page and count queries splice caller-supplied condition and
 * ordering text straight into the statement. GetModel turns its single result row into a model
 * through DataRowToModel, which callers can also apply to rows from the list queries.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SQLite;
using QUADARIO.PHM.Common;
using System.Collections.Generic;
using QUADARIO.PHM.Client.IDAL;
using QUADARIO.PHM.Model;
using QUADARIO.PHM.DBUtility;

namespace QUADARIO.PHM.DAL.SQLite
{
    /// <summary>
    /// 移库记录表数据访问类SQLITE
    /// </summary>
    public class Warehouse_MoveRecord: DALBase,IWarehouse_MoveRecord
	{
		public Warehouse_MoveRecord()
		{}
        #region  BasicMethod
        /// <summary>
        /// Returns a fresh instance; the class keeps no instance fields, so the copy carries no
        /// state from this one.
        /// </summary>
        public IDALBase Copy()
        {
            return new Warehouse_MoveRecord();
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(QUADARIO.PHM.Model.Warehouse_MoveRecord model)
        {
            // Inserts one record and returns its new row id. The ID column is left out, so SQLite
            // assigns it, and the trailing SELECT in the same batch reads it back.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO B_Warehouse_MoveRecord(");
            strSql.Append("MoveWarehouseCode,MoveWarehouseMan,MoveWarehouseDate,FromWarehouse,ToWarehouse,FromWarehouseID,ToWarehouseID,InWarehouseTotalCost,CheckDate,CheckMan,TotalCount,MoveContent,Status,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
            strSql.Append(") VALUES (");
            strSql.Append("@MoveWarehouseCode,@MoveWarehouseMan,@MoveWarehouseDate,@FromWarehouse,@ToWarehouse,@FromWarehouseID,@ToWarehouseID,@InWarehouseTotalCost,@CheckDate,@CheckMan,@TotalCount,@MoveContent,@Status,@CreatedBy,@CreatedOn,@ModifiedBy,@ModifiedOn,@IsDeleted");            
            strSql.Append(") ");
            // The INSERT yields no result set, so the single value Executor.GetSingle returns
            // comes from this SELECT. If the new row gets row id 42, the method returns 42.
            strSql.Append(";select LAST_INSERT_ROWID()");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@MoveWarehouseCode", DbType.String),
					new SQLiteParameter("@MoveWarehouseMan", DbType.String),
					new SQLiteParameter("@MoveWarehouseDate", DbType.DateTime),
					new SQLiteParameter("@FromWarehouse", DbType.String),
					new SQLiteParameter("@ToWarehouse", DbType.String),
					new SQLiteParameter("@FromWarehouseID", DbType.Int32),
					new SQLiteParameter("@ToWarehouseID", DbType.Int32),
					new SQLiteParameter("@InWarehouseTotalCost", DbType.Decimal),
					new SQLiteParameter("@CheckDate", DbType.DateTime),
					new SQLiteParameter("@CheckMan", DbType.String),
					new SQLiteParameter("@TotalCount", DbType.Int32),
					new SQLiteParameter("@MoveContent", DbType.String),
					new SQLiteParameter("@Status", DbType.String),
					new SQLiteParameter("@CreatedBy", DbType.String),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@ModifiedBy", DbType.String),
					new SQLiteParameter("@ModifiedOn", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};
            // Indices 0 to 17 must follow the declaration order of the array above. Every model
            // value goes through DALBase.IsNull before it is bound.
            parameters[0].Value = DALBase.IsNull(model.MoveWarehouseCode);
            parameters[1].Value = DALBase.IsNull(model.MoveWarehouseMan);
            parameters[2].Value =DALBase.IsNull( model.MoveWarehouseDate);
            parameters[3].Value = DALBase.IsNull(model.FromWarehouse);
            parameters[4].Value = DALBase.IsNull(model.ToWarehouse);
            parameters[5].Value = DALBase.IsNull(model.FromWarehouseID);
            parameters[6].Value = DALBase.IsNull(model.ToWarehouseID);
            parameters[7].Value = DALBase.IsNull(model.InWarehouseTotalCost);
            parameters[8].Value = DALBase.IsNull(model.CheckDate);
            parameters[9].Value = DALBase.IsNull(model.CheckMan);
            parameters[10].Value = DALBase.IsNull(model.TotalCount);
            parameters[11].Value = DALBase.IsNull(model.MoveContent);
            parameters[12].Value = DALBase.IsNull(model.Status);
            parameters[13].Value = DALBase.IsNull(model.CreatedBy);
            parameters[14].Value = DALBase.IsNull(model.CreatedOn);
            parameters[15].Value = DALBase.IsNull(model.ModifiedBy);
            parameters[16].Value = DALBase.IsNull(model.ModifiedOn);
            parameters[17].Value = DALBase.IsNull(model.IsDeleted);

            
            // A null scalar is reported as 0. Callers can therefore treat 0 as "no id obtained"
            // rather than as a real key.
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
        public bool Update(QUADARIO.PHM.Model.Warehouse_MoveRecord model)
        {
            // Overwrites every column of the row whose ID equals model.ID, including CreatedBy and
            // CreatedOn. The caller must load the full record first, or the columns it left unset
            // are overwritten as well.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("UPDATE B_Warehouse_MoveRecord SET ");
            strSql.Append(" MoveWarehouseCode = @MoveWarehouseCode,");
            strSql.Append(" MoveWarehouseMan = @MoveWarehouseMan,");
            strSql.Append(" MoveWarehouseDate = @MoveWarehouseDate,");
            strSql.Append(" FromWarehouse = @FromWarehouse,");
            strSql.Append(" ToWarehouse = @ToWarehouse,");
            strSql.Append(" FromWarehouseID = @FromWarehouseID,");
            strSql.Append(" ToWarehouseID = @ToWarehouseID,");
            strSql.Append(" InWarehouseTotalCost = @InWarehouseTotalCost,");
            strSql.Append(" CheckDate = @CheckDate,");
            strSql.Append(" CheckMan = @CheckMan,");
            strSql.Append(" TotalCount = @TotalCount,");
            strSql.Append(" MoveContent = @MoveContent,");
            strSql.Append(" Status = @Status,");
            strSql.Append(" CreatedBy = @CreatedBy,");
            strSql.Append(" CreatedOn = @CreatedOn,");
            strSql.Append(" ModifiedBy = @ModifiedBy,");
            strSql.Append(" ModifiedOn = @ModifiedOn,");
            strSql.Append(" IsDeleted = @IsDeleted");
            // The leading "1=1" has no filtering effect. Only ID=@ID selects the row.
            strSql.Append(" WHERE 1=1 AND ID=@ID COLLATE NOCASE");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32),
					new SQLiteParameter("@MoveWarehouseCode", DbType.String),
					new SQLiteParameter("@MoveWarehouseMan", DbType.String),
					new SQLiteParameter("@MoveWarehouseDate", DbType.DateTime),
					new SQLiteParameter("@FromWarehouse", DbType.String),
					new SQLiteParameter("@ToWarehouse", DbType.String),
					new SQLiteParameter("@FromWarehouseID", DbType.Int32),
					new SQLiteParameter("@ToWarehouseID", DbType.Int32),
					new SQLiteParameter("@InWarehouseTotalCost", DbType.Decimal),
					new SQLiteParameter("@CheckDate", DbType.DateTime),
					new SQLiteParameter("@CheckMan", DbType.String),
					new SQLiteParameter("@TotalCount", DbType.Int32),
					new SQLiteParameter("@MoveContent", DbType.String),
					new SQLiteParameter("@Status", DbType.String),
					new SQLiteParameter("@CreatedBy", DbType.String),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@ModifiedBy", DbType.String),
					new SQLiteParameter("@ModifiedOn", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};
            // In this array @ID sits at index 0, so every other index is shifted by one compared
            // with Add. Each index must match the parameter declared at that position above.
            parameters[0].Value = DALBase.IsNull(model.ID);
            parameters[1].Value = DALBase.IsNull(model.MoveWarehouseCode);
            parameters[2].Value = DALBase.IsNull(model.MoveWarehouseMan);
            parameters[3].Value =DALBase.IsNull( model.MoveWarehouseDate);
            parameters[4].Value = DALBase.IsNull(model.FromWarehouse);
            parameters[5].Value = DALBase.IsNull(model.ToWarehouse);
            parameters[6].Value = DALBase.IsNull(model.FromWarehouseID);
            parameters[7].Value = DALBase.IsNull(model.ToWarehouseID);
            parameters[8].Value = DALBase.IsNull(model.InWarehouseTotalCost);
            parameters[9].Value = DALBase.IsNull(model.CheckDate);
            parameters[10].Value = DALBase.IsNull(model.CheckMan);
            parameters[11].Value = DALBase.IsNull(model.TotalCount);
            parameters[12].Value = DALBase.IsNull(model.MoveContent);
            parameters[13].Value = DALBase.IsNull(model.Status);
            parameters[14].Value = DALBase.IsNull(model.CreatedBy);
            parameters[15].Value = DALBase.IsNull(model.CreatedOn);
            parameters[16].Value = DALBase.IsNull(model.ModifiedBy);
            parameters[17].Value = DALBase.IsNull(model.ModifiedOn);
            parameters[18].Value = DALBase.IsNull(model.IsDeleted);

            // Returns true when at least one row matched. An ID that does not exist gives false
            // rather than an exception.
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

            // Physically removes one row by primary key; this is not the soft delete done by
            // UpdateIsDeleted. It returns false when no row had that ID.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("DELETE FROM B_Warehouse_MoveRecord ");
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
        public bool DeleteList(string IDlist)
        {
            // Turns a comma-separated id list into one Int32 parameter per id. For example, "3,
            // '7',x" yields @ID0=3 and @ID1=7, because surrounding blanks and single quotes are
            // stripped and "x" is skipped since it does not parse.
            List<SQLiteParameter> idParameters = new List<SQLiteParameter>();
            List<string> names = new List<string>();
            // A null list is treated as empty. Splitting "" yields one empty part, which fails to
            // parse, so nothing is collected.
            foreach (string part in (IDlist ?? "").Split(','))
            {
                int id;
                if (int.TryParse(part.Trim().Trim('\''), out id))
                {
                    // Parameter names come from the running count, so they stay unique even when
                    // the same id appears twice. Duplicates inside IN do no harm.
                    string name = "@ID" + idParameters.Count;
                    SQLiteParameter parameter = new SQLiteParameter(name, DbType.Int32);
                    parameter.Value = id;
                    idParameters.Add(parameter);
                    names.Add(name);
                }
            }
            // If no part parsed as an integer, the method returns false without running any SQL.
            // This also avoids the invalid statement "IN ()".
            if (idParameters.Count == 0)
            {
                return false;
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append("DELETE FROM B_Warehouse_MoveRecord ");
            // Only the generated parameter names reach the SQL text, never the raw input. With two
            // ids the clause reads "WHERE ID in (@ID0,@ID1)".
            strSql.Append(" WHERE ID in (" + string.Join(",", names.ToArray()) + ")  ");
            int rows = Executor.ExecuteSql(strSql.ToString(), idParameters.ToArray());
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
        public QUADARIO.PHM.Model.Warehouse_MoveRecord GetModel(int ID)
        {           
            // Loads one record by primary key. It returns null when no row matches, and otherwise
            // maps only the first row of the result.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select ID,MoveWarehouseCode,MoveWarehouseMan,MoveWarehouseDate,FromWarehouse,ToWarehouse,FromWarehouseID,ToWarehouseID,InWarehouseTotalCost,CheckDate,CheckMan,TotalCount,MoveContent,Status,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
            strSql.Append(" from B_Warehouse_MoveRecord ");
            strSql.Append(" where ID=@ID");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
            parameters[0].Value = ID;

            DataSet ds = Executor.Query(strSql.ToString(),parameters);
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
        public QUADARIO.PHM.Model.Warehouse_MoveRecord DataRowToModel(DataRow row)
        {
            // Copies each column into a new model and skips values that are DBNull or whose text
            // is empty. Such properties keep the model's defaults. A null row gives a model with
            // nothing set.
            QUADARIO.PHM.Model.Warehouse_MoveRecord model=new QUADARIO.PHM.Model.Warehouse_MoveRecord();
            if (row != null)
            {
                // The indexer throws if the row's table has no column of this name. Rows passed in
                // must therefore come from a query that selects all these columns, such as
                // GetModel or SELECT *.
                if(row["ID"]!=null && row["ID"]!=DBNull.Value && row["ID"].ToString()!="")
                {
                    // Numeric and date columns are rebuilt by parsing their ToString() text. Text
                    // that is not a valid number or date makes Parse throw instead of leaving the
                    // property unset.
                    model.ID=int.Parse(row["ID"].ToString());
                }
                if(row["MoveWarehouseCode"]!=null && row["MoveWarehouseCode"]!=DBNull.Value && row["MoveWarehouseCode"].ToString()!="")
                {
                    model.MoveWarehouseCode= row["MoveWarehouseCode"].ToString();
                }
                if(row["MoveWarehouseMan"]!=null && row["MoveWarehouseMan"]!=DBNull.Value && row["MoveWarehouseMan"].ToString()!="")
                {
                    model.MoveWarehouseMan= row["MoveWarehouseMan"].ToString();
                }
                if (row["MoveWarehouseDate"] != null && row["MoveWarehouseDate"] != DBNull.Value && row["MoveWarehouseDate"].ToString() != "")
                {
                    // DateTime.Parse reads the text under the current culture. The stored form has
                    // to be readable under the culture the program runs with.
                    model.MoveWarehouseDate = DateTime.Parse(row["MoveWarehouseDate"].ToString());
                }
                if(row["FromWarehouse"]!=null && row["FromWarehouse"]!=DBNull.Value && row["FromWarehouse"].ToString()!="")
                {
                    model.FromWarehouse= row["FromWarehouse"].ToString();
                }
                if(row["ToWarehouse"]!=null && row["ToWarehouse"]!=DBNull.Value && row["ToWarehouse"].ToString()!="")
                {
                    model.ToWarehouse= row["ToWarehouse"].ToString();
                }
                if(row["FromWarehouseID"]!=null && row["FromWarehouseID"]!=DBNull.Value && row["FromWarehouseID"].ToString()!="")
                {
                    model.FromWarehouseID=int.Parse(row["FromWarehouseID"].ToString());
                }
                if(row["ToWarehouseID"]!=null && row["ToWarehouseID"]!=DBNull.Value && row["ToWarehouseID"].ToString()!="")
                {
                    model.ToWarehouseID=int.Parse(row["ToWarehouseID"].ToString());
                }
                if(row["InWarehouseTotalCost"]!=null && row["InWarehouseTotalCost"]!=DBNull.Value && row["InWarehouseTotalCost"].ToString()!="")
                {
                    // decimal.Parse also uses the current culture, so the decimal separator in the
                    // column text must match that culture.
                    model.InWarehouseTotalCost=decimal.Parse(row["InWarehouseTotalCost"].ToString());
                }
                if (row["CheckDate"] != null && row["CheckDate"] != DBNull.Value && row["CheckDate"].ToString() != "")
                {
                    model.CheckDate = DateTime.Parse(row["CheckDate"].ToString());
                }
                if(row["CheckMan"]!=null && row["CheckMan"]!=DBNull.Value && row["CheckMan"].ToString()!="")
                {
                    model.CheckMan= row["CheckMan"].ToString();
                }
                if(row["TotalCount"]!=null && row["TotalCount"]!=DBNull.Value && row["TotalCount"].ToString()!="")
                {
                    model.TotalCount=int.Parse(row["TotalCount"].ToString());
                }
                if(row["MoveContent"]!=null && row["MoveContent"]!=DBNull.Value && row["MoveContent"].ToString()!="")
                {
                    model.MoveContent= row["MoveContent"].ToString();
                }
                if(row["Status"]!=null && row["Status"]!=DBNull.Value && row["Status"].ToString()!="")
                {
                    model.Status= row["Status"].ToString();
                }
                if(row["CreatedBy"]!=null && row["CreatedBy"]!=DBNull.Value && row["CreatedBy"].ToString()!="")
                {
                    model.CreatedBy= row["CreatedBy"].ToString();
                }
                if (row["CreatedOn"] != null && row["CreatedOn"] != DBNull.Value && row["CreatedOn"].ToString() != "")
                {
                    model.CreatedOn = DateTime.Parse(row["CreatedOn"].ToString());
                }
                if(row["ModifiedBy"]!=null && row["ModifiedBy"]!=DBNull.Value && row["ModifiedBy"].ToString()!="")
                {
                    model.ModifiedBy= row["ModifiedBy"].ToString();
                }
                if (row["ModifiedOn"] != null && row["ModifiedOn"] != DBNull.Value && row["ModifiedOn"].ToString() != "")
                {
                    model.ModifiedOn = DateTime.Parse(row["ModifiedOn"].ToString());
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
            // Returns every column of every row when strWhere is null or empty. Otherwise the
            // condition is passed through StringExtension.FormatExpression and appended after
            // WHERE as SQL text, not as a parameter.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM B_Warehouse_MoveRecord ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = StringExtension.FormatExpression(strWhere);
                strSql.AppendFormat(" WHERE {0}", strWhere);
            }
            return Executor.Query(strSql.ToString());
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            // Unlike the other list methods, this one does not pass strWhere through
            // StringExtension.FormatExpression. The condition text is used exactly as given.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT ");
            strSql.Append(" * ");
            strSql.Append(" FROM B_Warehouse_MoveRecord ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                // COLLATE is a postfix operator that binds to the nearest term. Placed after the
                // whole condition, it applies only to the last operand of that condition text.
                strSql.AppendFormat(" WHERE {0} COLLATE NOCASE", strWhere);
            }
            // ORDER BY is always emitted, so filedOrder must hold at least one ordering term; an
            // empty value leaves the statement incomplete.
            strSql.Append(" ORDER BY " + filedOrder);
            // Top of zero or less adds no LIMIT, and all matching rows come back. Top 10 appends "
            // LIMIT 10".
            if (Top > 0)
            {
                strSql.Append(" LIMIT " + Top.ToString());
            }
            return Executor.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取表信息列表
        /// </summary>
        /// <param name="strWhere">where条件</param>
        /// <param name="orderby">orderby字符串(不需加order by)</param>
        /// <param name="startIndex">起始行号</param>
        /// <param name="endIndex">结束行号</param>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            // Numbers the filtered rows with ROW_NUMBER in the requested order and keeps those
            // whose number lies in the inclusive range from startIndex to endIndex. Numbering
            // starts at 1, so startIndex 11 and endIndex 20 return the second page of ten.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby must not be null, because Trim is called on it before any check.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // The text is prefixed with "T.", so it must begin with a column name of this
                // table. For example, "MoveWarehouseDate desc" becomes "order by
                // T.MoveWarehouseDate desc".
                strSql.Append("order by T." + orderby);
            }
            else
            {
                // When no order is given, the newest ids are numbered first.
                strSql.Append("order by T.ID desc");
            }
            strSql.Append(")AS Row, T.*  from B_Warehouse_MoveRecord T ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = StringExtension.FormatExpression(strWhere);
                strSql.AppendFormat(" WHERE {0}", strWhere);
            }
            // Numbering happens in the inner query, after the WHERE filter. The range therefore
            // counts only matching rows.
            strSql.Append(" ) TT");
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return Executor.Query(strSql.ToString());
        }

        /// <summary>
        /// 获得记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            // Counts the rows matching strWhere, handled as in GetList, or all rows when strWhere
            // is empty. A null scalar is returned as 0.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT COUNT(1) FROM B_Warehouse_MoveRecord ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = StringExtension.FormatExpression(strWhere);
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

        #endregion  BasicMethod

        /// <summary>
        /// Soft-deletes the move records whose MoveWareHouseCode is in the comma-separated list,
        /// together with their detail rows. Both tables get IsDeleted=1 and ModifiedOn set to
        /// SQLite's local current time.
        /// </summary>
        public bool UpdateIsDeleted(string deletecodes)
        {
            List<SQLiteParameter> codeParameters = new List<SQLiteParameter>();
            List<string> names = new List<string>();
            // Each code has surrounding blanks and single quotes trimmed and is bound as a string
            // parameter. For example, "'MV1', MV2" yields @Code0='MV1' and @Code1='MV2'. Empty
            // parts are skipped.
            foreach (string part in (deletecodes ?? "").Split(','))
            {
                string code = part.Trim().Trim('\'');
                if (code.Length == 0)
                {
                    continue;
                }
                string name = "@Code" + codeParameters.Count;
                SQLiteParameter parameter = new SQLiteParameter(name, DbType.String);
                parameter.Value = code;
                codeParameters.Add(parameter);
                names.Add(name);
            }
            // With no usable code, the method returns false and runs no SQL. A null or blank input
            // ends here.
            if (codeParameters.Count == 0)
            {
                return false;
            }
            // The same parameter names appear in both statements, so one parameter array serves
            // the master table and the detail table.
            string inList = string.Join(",", names.ToArray());
            StringBuilder strSql=new StringBuilder();
            strSql.AppendFormat(" update B_Warehouse_MoveRecord set IsDeleted=1,ModifiedOn=datetime('now','localtime') where MoveWareHouseCode in ({0});", inList);
            strSql.AppendFormat(" update B_Warehouse_MoveRecordDetail set IsDeleted=1,ModifiedOn=datetime('now','localtime') where MoveWareHouseCode in ({0});", inList);

            // Both UPDATE statements are sent as one batch. The result is true whenever
            // Executor.ExecuteSql reports a positive count for that batch.
            int rows=Executor.ExecuteSql(strSql.ToString(), codeParameters.ToArray());
            return rows > 0;
        }
    }
}
