/*
 * Maps rows of the SQLite table Evt_Images to and from QUADARIO.PHM.Model.Evt_Images objects and
 * offers insert, update, delete, single-row fetch, filtered listing, paging and counting. Every
 * method builds its SQL text in a StringBuilder and hands it to the inherited Executor to run,
 * with SQLiteParameter arrays wherever values come from the caller. Writes pass each model
 * property through DALBase.IsNull before binding. Reads that produce a model go through
 * DataRowToModel, the one place where column values are converted to model types. Filter text for
 * the listing methods is passed through StringExtension.FormatExpression before it is placed after
 * WHERE.
 */
using System;
using System.Collections.Generic;
using QUADARIO.PHM.Client.IDAL;
using QUADARIO.PHM.DBUtility;
using QUADARIO.PHM.Common;
using System.Text;
using System.Data;
using System.Data.SQLite;
namespace QUADARIO.PHM.DAL.SQLite
{
    /// <summary>
    /// Implements IEvt_Images on top of DALBase and declares no fields, so any instance can stand
    /// in for any other.
    /// </summary>
    public class Evt_Images : DALBase, IEvt_Images
    {
        #region  构造函数和BasicMethod

        /// <summary>
        /// 构造函数
        /// </summary>
        public Evt_Images()
        {}

        /// <summary>
        /// 复制当前对象
        /// </summary>
        /// <returns></returns>
        public IDALBase Copy()
        {
            // There is no per-instance state to carry over, so a fresh instance is equivalent to a
            // copy.
            return new Evt_Images();
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(QUADARIO.PHM.Model.Evt_Images model)
        {
            // Builds an INSERT over fourteen columns and appends a second statement selecting
            // LAST_INSERT_ROWID(), so the single scalar GetSingle returns is the ID the database
            // assigned to the new row; ID itself is not inserted.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO Evt_Images(");
            strSql.Append("EnterpriseNo,PetCode,PetID,ImageName,ImageData,ImageIndex,ImageUrl,ImageDescipt,ImageStyle,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
            strSql.Append(") VALUES (");
            strSql.Append("@EnterpriseNo,@PetCode,@PetID,@ImageName,@ImageData,@ImageIndex,@ImageUrl,@ImageDescipt,@ImageStyle,@CreatedBy,@CreatedOn,@ModifiedBy,@ModifiedOn,@IsDeleted");
            strSql.Append(") ");
            strSql.Append(";select LAST_INSERT_ROWID()");
            // The positions in this array are what the index assignments below rely on; the names
            // tie each value to its placeholder in the SQL.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@EnterpriseNo", DbType.String),
					new SQLiteParameter("@PetCode", DbType.String),
					new SQLiteParameter("@PetID", DbType.Int32),
					new SQLiteParameter("@ImageName", DbType.String),
					new SQLiteParameter("@ImageData", DbType.Binary),
					new SQLiteParameter("@ImageIndex", DbType.String),
					new SQLiteParameter("@ImageUrl", DbType.String),
					new SQLiteParameter("@ImageDescipt", DbType.String),
					new SQLiteParameter("@ImageStyle", DbType.String),
					new SQLiteParameter("@CreatedBy", DbType.String),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@ModifiedBy", DbType.String),
					new SQLiteParameter("@ModifiedOn", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};
            // Indices 0 to 13 line up with the array above, so adding a column means adding both a
            // parameter there and an assignment here, in the same position.
            parameters[0].Value = DALBase.IsNull(model.EnterpriseNo);
            parameters[1].Value = DALBase.IsNull(model.PetCode);
            parameters[2].Value = DALBase.IsNull(model.PetID);
            parameters[3].Value = DALBase.IsNull(model.ImageName);
            parameters[4].Value = DALBase.IsNull(model.ImageData);
            parameters[5].Value = DALBase.IsNull(model.ImageIndex);
            parameters[6].Value = DALBase.IsNull(model.ImageUrl);
            parameters[7].Value = DALBase.IsNull(model.ImageDescipt);
            parameters[8].Value = DALBase.IsNull(model.ImageStyle);
            parameters[9].Value = DALBase.IsNull(model.CreatedBy);
            parameters[10].Value = DALBase.IsNull(model.CreatedOn);
            parameters[11].Value = DALBase.IsNull(model.ModifiedBy);
            parameters[12].Value = DALBase.IsNull(model.ModifiedOn);
            parameters[13].Value = DALBase.IsNull(model.IsDeleted);

            // A null scalar yields 0 instead of an exception, so callers can read 0 as no ID
            // obtained; otherwise a rowid such as 42 is converted to the int 42.
            object obj = Executor.GetSingle(strSql.ToString(), parameters);
            if (obj == null)
            {
                return 0;
            }
            return Convert.ToInt32(obj);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(QUADARIO.PHM.Model.Evt_Images model)
        {
            // Rewrites every column, CreatedBy and CreatedOn included, so a model changed only in
            // part must still carry its original creation values or they are overwritten.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("UPDATE Evt_Images SET ");
            strSql.Append(" EnterpriseNo = @EnterpriseNo,");
            strSql.Append(" PetCode = @PetCode,");
            strSql.Append(" PetID = @PetID,");
            strSql.Append(" ImageName = @ImageName,");
            strSql.Append(" ImageData = @ImageData,");
            strSql.Append(" ImageIndex = @ImageIndex,");
            strSql.Append(" ImageUrl = @ImageUrl,");
            strSql.Append(" ImageDescipt = @ImageDescipt,");
            strSql.Append(" ImageStyle = @ImageStyle,");
            strSql.Append(" CreatedBy = @CreatedBy,");
            strSql.Append(" CreatedOn = @CreatedOn,");
            strSql.Append(" ModifiedBy = @ModifiedBy,");
            strSql.Append(" ModifiedOn = @ModifiedOn,");
            strSql.Append(" IsDeleted = @IsDeleted");
            // The leading 1=1 lets further AND terms be appended uniformly; the row is chosen by
            // model.ID, bound as the first parameter.
            strSql.Append(" WHERE 1=1 AND ID=@ID COLLATE NOCASE");
            // Here @ID comes first, so every other index is one higher than in Add.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32),
					new SQLiteParameter("@EnterpriseNo", DbType.String),
					new SQLiteParameter("@PetCode", DbType.String),
					new SQLiteParameter("@PetID", DbType.Int32),
					new SQLiteParameter("@ImageName", DbType.String),
					new SQLiteParameter("@ImageData", DbType.Binary),
					new SQLiteParameter("@ImageIndex", DbType.String),
					new SQLiteParameter("@ImageUrl", DbType.String),
					new SQLiteParameter("@ImageDescipt", DbType.String),
					new SQLiteParameter("@ImageStyle", DbType.String),
					new SQLiteParameter("@CreatedBy", DbType.String),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@ModifiedBy", DbType.String),
					new SQLiteParameter("@ModifiedOn", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};
            parameters[0].Value = DALBase.IsNull(model.ID);
            parameters[1].Value = DALBase.IsNull(model.EnterpriseNo);
            parameters[2].Value = DALBase.IsNull(model.PetCode);
            parameters[3].Value = DALBase.IsNull(model.PetID);
            parameters[4].Value = DALBase.IsNull(model.ImageName);
            parameters[5].Value = DALBase.IsNull(model.ImageData);
            parameters[6].Value = DALBase.IsNull(model.ImageIndex);
            parameters[7].Value = DALBase.IsNull(model.ImageUrl);
            parameters[8].Value = DALBase.IsNull(model.ImageDescipt);
            parameters[9].Value = DALBase.IsNull(model.ImageStyle);
            parameters[10].Value = DALBase.IsNull(model.CreatedBy);
            parameters[11].Value = DALBase.IsNull(model.CreatedOn);
            parameters[12].Value = DALBase.IsNull(model.ModifiedBy);
            parameters[13].Value = DALBase.IsNull(model.ModifiedOn);
            parameters[14].Value = DALBase.IsNull(model.IsDeleted);

            // True only when at least one row matched the ID; a missing ID gives false rather than
            // an exception.
            int rows = Executor.ExecuteSql(strSql.ToString(), parameters);
            if (rows > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int ID)
        {
            // Removes the row by primary key; IsDeleted is neither read nor set here.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("DELETE FROM Evt_Images ");
            strSql.Append(" WHERE ID=@ID");
            // The size 4 given for the Int32 parameter matches the four bytes of an int.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
            parameters[0].Value = ID;

            int rows = Executor.ExecuteSql(strSql.ToString(), parameters);
            if (rows > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string IDlist)
        {
            // Turns a comma-separated list of IDs into one numbered parameter per entry, so no
            // caller text enters the SQL. For "3, 7,12" the loop produces @ID0,@ID1,@ID2 bound to
            // 3, 7 and 12.
            List<SQLiteParameter> idParameters = new List<SQLiteParameter>();
            StringBuilder idNames = new StringBuilder();
            // A null list is treated as empty. Splitting an empty string gives one empty entry,
            // which fails TryParse and returns false; so does any non-integer entry such as "5,a"
            // or a trailing comma, all before any SQL runs.
            foreach (string idPart in (IDlist ?? string.Empty).Split(','))
            {
                int id;
                if (!int.TryParse(idPart.Trim(), out id))
                {
                    return false;
                }
                // Deriving the name from the current count keeps names unique and in step with
                // their list positions.
                string name = "@ID" + idParameters.Count;
                // A comma goes only between names, so the IN list never starts with a separator.
                if (idNames.Length > 0)
                {
                    idNames.Append(",");
                }
                idNames.Append(name);
                SQLiteParameter idParameter = new SQLiteParameter(name, DbType.Int32, 4);
                idParameter.Value = id;
                idParameters.Add(idParameter);
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append("DELETE FROM Evt_Images ");
            strSql.Append(" WHERE ID in (" + idNames.ToString() + ")  ");
            // True if at least one listed ID existed; a duplicated ID just repeats a value inside
            // IN and deletes nothing extra.
            int rows = Executor.ExecuteSql(strSql.ToString(), idParameters.ToArray());
            if (rows > 0)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public QUADARIO.PHM.Model.Evt_Images GetModel(int ID)
        {
            // Selects the same fifteen columns that DataRowToModel reads by name; the DataRow
            // indexer throws for a column name the table lacks, so the two lists must stay in
            // step.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,EnterpriseNo,PetCode,PetID,ImageName,ImageData,ImageIndex,ImageUrl,ImageDescipt,ImageStyle,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
            strSql.Append(" from Evt_Images ");
            strSql.Append(" where ID=@ID");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
            parameters[0].Value = ID;

            DataSet ds = Executor.Query(strSql.ToString(), parameters);

            // Only the first row of the first table is used; an unknown ID yields null rather than
            // an empty model.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return DataRowToModel(ds.Tables[0].Rows[0]);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 创建实体
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public QUADARIO.PHM.Model.Evt_Images DataRowToModel(DataRow row)
        {
            // A null row yields a model with every property at its default. Each column is copied
            // only when it is not null, not DBNull and does not render as empty text, so such
            // columns also leave the default in place.
            QUADARIO.PHM.Model.Evt_Images model = new QUADARIO.PHM.Model.Evt_Images();
            if (row != null)
            {
                if (row["ID"] != null && row["ID"] != DBNull.Value && row["ID"].ToString() != "")
                {
                    // Numeric columns go through ToString and int.Parse, which accepts any value
                    // whose text is an integer; text such as "3.5" throws FormatException.
                    model.ID = int.Parse(row["ID"].ToString());
                }
                if (row["EnterpriseNo"] != null && row["EnterpriseNo"] != DBNull.Value && row["EnterpriseNo"].ToString() != "")
                {
                    model.EnterpriseNo = row["EnterpriseNo"].ToString();
                }
                if (row["PetCode"] != null && row["PetCode"] != DBNull.Value && row["PetCode"].ToString() != "")
                {
                    model.PetCode = row["PetCode"].ToString();
                }
                if (row["PetID"] != null && row["PetID"] != DBNull.Value && row["PetID"].ToString() != "")
                {
                    model.PetID = int.Parse(row["PetID"].ToString());
                }
                if (row["ImageName"] != null && row["ImageName"] != DBNull.Value && row["ImageName"].ToString() != "")
                {
                    model.ImageName = row["ImageName"].ToString();
                }
                // ToString on a byte array gives its type name, never empty text, so this test
                // reduces to the null and DBNull checks; the cast throws InvalidCastException
                // unless the provider returned a byte[].
                if (row["ImageData"] != null && row["ImageData"] != DBNull.Value && row["ImageData"].ToString() != "")
                {
                    model.ImageData = (byte[])row["ImageData"];
                }
                if (row["ImageIndex"] != null && row["ImageIndex"] != DBNull.Value && row["ImageIndex"].ToString() != "")
                {
                    model.ImageIndex = row["ImageIndex"].ToString();
                }
                if (row["ImageUrl"] != null && row["ImageUrl"] != DBNull.Value && row["ImageUrl"].ToString() != "")
                {
                    model.ImageUrl = row["ImageUrl"].ToString();
                }
                if (row["ImageDescipt"] != null && row["ImageDescipt"] != DBNull.Value && row["ImageDescipt"].ToString() != "")
                {
                    model.ImageDescipt = row["ImageDescipt"].ToString();
                }
                if (row["ImageStyle"] != null && row["ImageStyle"] != DBNull.Value && row["ImageStyle"].ToString() != "")
                {
                    model.ImageStyle = row["ImageStyle"].ToString();
                }
                if (row["CreatedBy"] != null && row["CreatedBy"] != DBNull.Value && row["CreatedBy"].ToString() != "")
                {
                    model.CreatedBy = row["CreatedBy"].ToString();
                }
                if (row["CreatedOn"] != null && row["CreatedOn"] != DBNull.Value && row["CreatedOn"].ToString() != "")
                {
                    // DateTime.Parse reads the text form of the value using the current culture,
                    // so the stored value must be in a format that culture can parse.
                    model.CreatedOn = DateTime.Parse(row["CreatedOn"].ToString());
                }
                if (row["ModifiedBy"] != null && row["ModifiedBy"] != DBNull.Value && row["ModifiedBy"].ToString() != "")
                {
                    model.ModifiedBy = row["ModifiedBy"].ToString();
                }
                if (row["ModifiedOn"] != null && row["ModifiedOn"] != DBNull.Value && row["ModifiedOn"].ToString() != "")
                {
                    model.ModifiedOn = DateTime.Parse(row["ModifiedOn"].ToString());
                }
                if (row["IsDeleted"] != null && row["IsDeleted"] != DBNull.Value && row["IsDeleted"].ToString() != "")
                {
                    // IsDeleted is read as an integer, matching the Int32 type it is bound with on
                    // write.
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
            // With no filter this returns every row. Otherwise the filter, after FormatExpression,
            // becomes the WHERE clause as text, so it must be valid SQLite against this table's
            // columns.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM Evt_Images ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = StringExtension.FormatExpression(strWhere);
                strSql.AppendFormat(" WHERE {0}", strWhere);
            }
            // No parameters are passed here, so any values must already be written into the filter
            // text.
            return Executor.Query(strSql.ToString());
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            // filedOrder is appended after ORDER BY on every call, so it must hold an ordering
            // such as "ID desc".
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT ");
            strSql.Append(" * ");
            strSql.Append(" FROM Evt_Images ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = StringExtension.FormatExpression(strWhere);
                // COLLATE NOCASE is added to the end of the filter text, so it attaches to the
                // last operand of the expression rather than to the whole condition.
                strSql.AppendFormat(" WHERE {0} COLLATE NOCASE", strWhere);
            }
            strSql.Append(" ORDER BY " + filedOrder);
            // A Top of 0 or less omits LIMIT and returns every matching row; a Top of 10 appends
            // LIMIT 10.
            if (Top > 0)
            {
                strSql.Append(" LIMIT " + Top.ToString());
            }
            return Executor.Query(strSql.ToString());
        }

        /// <summary>
        /// 分页查询
        /// </summary>
        /// <param name="strWhere">条件</param>
        /// <param name="orderby">排序方式</param>
        /// <param name="startIndex">起始索引</param>
        /// <param name="endIndex">结束索引</param>
        /// <returns>DataSet</returns>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            // Numbers the rows with ROW_NUMBER in the requested order inside a subquery, then
            // keeps the rows whose number lies between startIndex and endIndex inclusive.
            // Numbering starts at 1, so startIndex 11 and endIndex 20 give the second page of ten.
            // This requires a SQLite build with window functions.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby is prefixed with the alias T., so "CreatedOn desc" becomes T.CreatedOn desc;
            // only the first column receives the prefix. When it is blank, the highest IDs come
            // first.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.ID desc");
            }
            strSql.Append(")AS Row, T.*  from Evt_Images T ");
            // The filter applies inside the subquery, before numbering, so row numbers count only
            // matching rows.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = StringExtension.FormatExpression(strWhere);
                strSql.AppendFormat(" WHERE {0}", strWhere);
            }
            strSql.Append(" ) TT");
            // Both bounds are ints formatted straight into the text, so no quoting is involved.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return Executor.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            // Uses the same filter handling as GetList(strWhere) and GetListByPage, so a count
            // taken with the same strWhere matches their rows and can serve as a paging total.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT COUNT(1) FROM Evt_Images ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = StringExtension.FormatExpression(strWhere);
                strSql.AppendFormat(" WHERE {0}", strWhere);
            }
            // COUNT always returns one row, but a null scalar is still mapped to 0.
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
