/*
 * Reads and writes rows of the SQLite table M_Images, which holds a pet's image bytes, URL, style
 * and audit columns, and maps each row to and from a Model.Images object. Single-row statements
 * bind every value as a SQLiteParameter and run through the inherited Executor. Listing, paging
 * and counting methods splice caller-supplied WHERE and ORDER BY text into the SQL. Every read
 * that yields a row goes through DataRowToModel. Two kinds of delete exist side by side:
 * Delete(int) and DeleteList physically remove rows, while UpdateIsDeleted and the per-pet Delete
 * and DeleteItem methods only set IsDeleted to 1 and stamp ModifiedOn.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SQLite;
using QUADARIO.PHM.DBUtility;
using QUADARIO.PHM.Common;
using QUADARIO.PHM.Client.IDAL;
using QUADARIO.PHM.Model;

namespace QUADARIO.PHM.DAL.SQLite
{
    public class Images : DALBase, IImages
    {
        #region  BasicMethod

        #region BaseDebug
        public Images()
        { }

        /// <summary>
        /// The class declares no fields, so a fresh instance serves as the copy and no state is
        /// shared between the original and the copy.
        /// </summary>
        public IDALBase Copy()
        {
            return new Images();
        }

        public int Add(QUADARIO.PHM.Model.Images model)
        {
            StringBuilder strSql = new StringBuilder();
            // The insert and the LAST_INSERT_ROWID query go out as one command text, so the scalar
            // read back is the rowid of the row this statement just inserted.
            strSql.Append("INSERT INTO M_Images(");
            strSql.Append("PetCode,PetID,ImageName,ImageData,ImageIndex,ImageUrl,ImageDescipt,ImageStyle,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
            strSql.Append(") VALUES (");
            strSql.Append("@PetCode,@PetID,@ImageName,@ImageData,@ImageIndex,@ImageUrl,@ImageDescipt,@ImageStyle,@CreatedBy,@CreatedOn,@ModifiedBy,@ModifiedOn,@IsDeleted");
            strSql.Append(") ");
            strSql.Append(";select LAST_INSERT_ROWID()");

            SQLiteParameter[] parameters = {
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
            // Each index here must match the parameter's position in the array above, because
            // values are set by index while the SQL binds them by name.
            parameters[0].Value = DALBase.IsNull(model.PetCode);
            parameters[1].Value = DALBase.IsNull(model.PetID);
            parameters[2].Value = DALBase.IsNull(model.ImageName);
            parameters[3].Value = DALBase.IsNull(model.ImageData);
            parameters[4].Value = DALBase.IsNull(model.ImageIndex);
            parameters[5].Value = DALBase.IsNull(model.ImageUrl);
            parameters[6].Value = DALBase.IsNull(model.ImageDescipt);
            parameters[7].Value = DALBase.IsNull(model.ImageStyle);
            parameters[8].Value = DALBase.IsNull(model.CreatedBy);
            parameters[9].Value = DALBase.IsNull(model.CreatedOn);
            parameters[10].Value = DALBase.IsNull(model.ModifiedBy);
            parameters[11].Value = DALBase.IsNull(model.ModifiedOn);
            parameters[12].Value = DALBase.IsNull(model.IsDeleted);

            // When GetSingle returns null the method returns 0; otherwise the value is converted,
            // so a rowid of 42 comes back as 42.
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
        public bool Update(QUADARIO.PHM.Model.Images model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("UPDATE M_Images SET ");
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
            // 1=1 is always true, so the target row is chosen by ID alone.
            strSql.Append(" WHERE 1=1 AND ID=@ID COLLATE NOCASE");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32),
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
            // Unlike Add, @ID sits at index 0 here, so every later field shifts one slot; keep the
            // array and these assignments in step when adding columns.
            parameters[0].Value = DALBase.IsNull(model.ID);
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

            // True means at least one row matched the ID; an unknown ID updates nothing and
            // returns false.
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
        public bool Delete(int ID)
        {

            StringBuilder strSql = new StringBuilder();
            // This is a physical delete, not the IsDeleted flag used by UpdateIsDeleted and the
            // per-pet delete methods.
            strSql.Append("DELETE FROM M_Images ");
            strSql.Append(" WHERE ID=@ID");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
            parameters[0].Value = ID;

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
        public bool DeleteList(string IDlist)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("DELETE FROM M_Images ");
            // IDlist is pasted in as the IN list, so it must already be comma-separated SQL
            // literals such as "3,5,9". An empty string gives "IN ()", which SQLite accepts and
            // which matches nothing, so the method returns false.
            strSql.Append(" WHERE ID in (" + IDlist + ")  ");
            int rows = Executor.ExecuteSql(strSql.ToString());
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public QUADARIO.PHM.Model.Images GetModel(int ID)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,PetCode,PetID,ImageName,ImageData,ImageIndex,ImageUrl,ImageDescipt,ImageStyle,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
            strSql.Append(" from M_Images ");
            // No IsDeleted filter is applied, so a soft-deleted row is still returned by ID.
            strSql.Append(" where ID=@ID");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
            parameters[0].Value = ID;

            DataSet ds = Executor.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                // ID is the key, so at most one row is expected and the first one is mapped; an
                // empty result gives null.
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
        public QUADARIO.PHM.Model.Images DataRowToModel(DataRow row)
        {
            // A null row still yields a new model with default values rather than null.
            QUADARIO.PHM.Model.Images model = new QUADARIO.PHM.Model.Images();
            if (row != null)
            {
                // Each column is copied only when it is neither null, DBNull, nor empty text;
                // otherwise the model keeps its default. The row must contain every column named
                // here or the indexer throws.
                if (row["ID"] != null && row["ID"] != DBNull.Value && row["ID"].ToString() != "")
                {
                    // int.Parse reads the value's text, so a non-integer string in ID, PetID or
                    // IsDeleted throws FormatException.
                    model.ID = int.Parse(row["ID"].ToString());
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
                if (row["ImageData"] != null && row["ImageData"] != DBNull.Value && row["ImageData"].ToString() != "")
                {
                    // The empty-text check does not exclude a zero-length byte array, because its
                    // ToString is the type name; such a blob is still assigned.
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
                    // DateTime.Parse uses the current culture, so a stored date string has to
                    // parse under that culture or this throws.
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
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM M_Images ");
            // A null or empty filter returns every row, soft-deleted ones included.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = strWhere.FormatExpression();
                strSql.AppendFormat(" WHERE {0}", strWhere);
            }
            return Executor.Query(strSql.ToString());
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT ");
            strSql.Append(" * ");
            strSql.Append(" FROM M_Images ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                // This overload appends strWhere without FormatExpression. COLLATE NOCASE binds
                // only to the last term of the filter: for "PetCode='ab' AND ImageStyle='x'" it
                // applies to 'x', making just that comparison case-insensitive.
                strSql.AppendFormat(" WHERE {0} COLLATE NOCASE", strWhere);
            }
            // ORDER BY is always emitted, so filedOrder must be a non-empty ordering expression
            // such as "ID desc".
            strSql.Append(" ORDER BY " + filedOrder);
            if (Top > 0)
            {
                // Top of 0 or less adds no LIMIT, returning every matching row.
                strSql.Append(" LIMIT " + Top.ToString());
            }
            return Executor.Query(strSql.ToString());
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public System.Data.DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby is trimmed before the check, so it must not be null. An empty or blank value
            // falls back to newest ID first.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // The text is prefixed with "T.", so pass a column with optional direction:
                // "CreatedOn desc" becomes "order by T.CreatedOn desc".
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.ID desc");
            }
            strSql.Append(")AS Row, T.*  from M_Images T ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = strWhere.FormatExpression();
                strSql.AppendFormat(" WHERE {0}", strWhere);
            }
            strSql.Append(" ) TT");
            // ROW_NUMBER starts at 1 and BETWEEN is inclusive at both ends, so startIndex 11 and
            // endIndex 20 return the second page of ten rows.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return Executor.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Counts every matching row; soft-deleted rows are counted unless the filter excludes
            // them through IsDeleted.
            strSql.Append("SELECT COUNT(1) FROM M_Images ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = strWhere.FormatExpression();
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

        public bool UpdateIsDeleted(string IDlist)
        {
            StringBuilder strSql = new StringBuilder();
            // Soft delete by ID list: rows stay in the table with IsDeleted 1, and ModifiedOn gets
            // SQLite's local-time text. IDlist has the same comma-separated form as in DeleteList.
            strSql.Append("update M_Images set IsDeleted = 1,ModifiedOn=datetime('now','localtime')  where ID in (" + IDlist + ")  ");
            int rows = Executor.ExecuteSql(strSql.ToString());
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion BaseDebug

        public Model.Images GetByPetId(int petId)
        {
            // Matches rows whatever their IsDeleted value, and there is no ORDER BY, so the order
            // SQLite returns decides which of a pet's several images comes first.
            string sql = @" Select ID,PetCode,PetID,ImageName,ImageData,ImageIndex,ImageUrl,ImageDescipt,ImageStyle,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted ";
            sql += @" FROM M_Images ";
            sql += @" Where PetID = @petId ";
            SQLiteParameter param = new SQLiteParameter();
            param.ParameterName = "@petId";
            param.DbType = DbType.Int32;
            param.Value = petId;
            // This query goes through DbHelperSQLite.Query rather than the inherited Executor used
            // by the other methods.
            DataSet ds = DbHelperSQLite.Query(sql, param);
            // Null, table-less and empty results all map to null.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                return DataRowToModel(ds.Tables[0].Rows[0]);
            }
            else
                return null;
        }


        /// <summary>
        /// 删除影响跟随删除属性为影像照片和影像附件的记录
        /// </summary>
        public void Delete(int petID, string petCode)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update M_Images set IsDeleted = 1,ModifiedOn=datetime('now','localtime') ");
            // petID is an int, so concatenation only ever inserts digits; petCode is bound. Only
            // rows of this pet in the two listed ImageStyle values are flagged, and rows of other
            // styles are left as they are.
            strSql.Append(" where PetID = " + petID + " and PetCode = @PetCode and ( ImageStyle = '影像照片' or ImageStyle = '影像附件' ) ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@PetCode", DbType.String)};
            parameters[0].Value = petCode;
            // The affected-row count is discarded, so callers cannot tell whether anything
            // matched.
            Executor.ExecuteSql(strSql.ToString(), parameters);
        }

        public int DeleteItem(int petID, string petCode)
        {
            StringBuilder strSql=new StringBuilder();
            // The same soft delete as above, but limited to the single ImageStyle named in the
            // filter; the return value is the number of rows flagged.
            strSql.Append(string.Format("UPDATE M_Images SET IsDeleted=1,ModifiedOn=datetime('now','localtime')  where ImageStyle='化验附件' and PetID={0} and PetCode=@PetCode ",petID));
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@PetCode", DbType.String)};
            parameters[0].Value = petCode;
            return Executor.ExecuteSql(strSql.ToString(), parameters);
        }

        public int DeleteItem(int petID, string imageStyle, string notIds)
        {
            // Flags every row of the given style for the pet except the IDs in notIds; for notIds
            // "4,7" rows 4 and 7 stay active. notIds is pasted into NOT IN, so it must be a
            // comma-separated list of literals.
            string sql = "update M_Images set IsDeleted =1,ModifiedOn=datetime('now','localtime')  where ImageStyle = @ImageStyle and  PetID = " + petID + " and ID not in (" + notIds + ")";
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ImageStyle", DbType.String)};
            parameters[0].Value = imageStyle;
            return Executor.ExecuteSql(sql, parameters);
        }

        public int DeleteItem(int petID, string  imageStyle,  int sign)
        {
            // Flags every row of the given style for the pet, with no ID exclusion, and returns
            // the number of rows changed.
            string sql = "update M_Images set IsDeleted = 1,ModifiedOn=datetime('now','localtime') where ImageStyle = @ImageStyle and  PetID = " + petID;
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ImageStyle", DbType.String)};
            parameters[0].Value = imageStyle;
            return Executor.ExecuteSql(sql, parameters);
        }



        public int DeleteItems(string id, string style)
        {
            // Both values are bound as text, so the pet ID arrives as a string rather than through
            // int formatting as in the overloads above.
            string sql = "update  M_Images set IsDeleted =1,ModifiedOn=datetime('now','localtime') where PetID = @PetID and ImageStyle = @ImageStyle";
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@PetID", DbType.String),
					new SQLiteParameter("@ImageStyle", DbType.String)};
            parameters[0].Value = id;
            parameters[1].Value = style;
            // Returns the number of rows flagged; 0 means no row matched that pet and style.
            return Executor.ExecuteSql(sql, parameters);
        }

        #endregion  BasicMethod
    }
}
