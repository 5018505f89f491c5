/*
 * Reads and writes the B_Medic_ChemicalExamType table in SQLite: insert, update, hard and soft
 * delete, single-row and list reads, paging and counts. Every method builds its SQL in a
 * StringBuilder. Values are either bound as SQLiteParameter objects or embedded as text after
 * passing through EscapeSqlLiteral or ToIdList. The text then goes to the inherited Executor or to
 * DbHelperSQLite. Results come back as DataSet, and GetModel and GetModelList turn rows into model
 * objects through DataRowToModel. The class keeps no fields of its own, so calls need no
 * particular order.
 */
namespace QUADARIO.PHM.DAL.SQLite
{
    #region

    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Text;
    using Common;
    using DBUtility;
    using Client.IDAL;
    using Model;
    using System.Data.SQLite;

    #endregion

    /// <summary>
    ///     数据访问类:Medic_ChemicalExamType
    /// </summary>
    public class Medic_ChemicalExamType : DALBase, IMedic_ChemicalExamType
    {
        #region IMedic_ChemicalExamType Members

        /// <summary>
        /// Holds no state of its own, so any instance behaves like any other.
        /// </summary>
        public Medic_ChemicalExamType()
        {
        }

        /// <summary>
        ///     初始化数据对象
        /// </summary>
        public IDALBase Copy()
        {
            // Gives back a fresh instance instead of this one; since there are no instance fields,
            // the copy works the same as the original.
            return new Medic_ChemicalExamType();
        }

        #region  BasicMethod

        /// <summary>
        ///     增加一条数据
        /// </summary>
        public int Add(Model.Medic_ChemicalExamType model)
        {
            var strSql = new StringBuilder();
            strSql.Append("INSERT INTO B_Medic_ChemicalExamType(");
            strSql.Append("ItemCode,ItemName,CheTestName,CheTestUnit,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
            strSql.Append(") VALUES (");
            strSql.Append("@ItemCode,@ItemName,@CheTestName,@CheTestUnit,@CreatedBy,@CreatedOn,@ModifiedBy,@ModifiedOn,@IsDeleted");
            // The INSERT and "select LAST_INSERT_ROWID()" are sent as one batch, so the scalar
            // GetSingle returns is the rowid the insert just created.
            strSql.Append(") " + ";select LAST_INSERT_ROWID()");
            // Positions in this array are the indices assigned below, so adding or reordering a
            // column means renumbering those assignments.
            SQLiteParameter[] parameters =
                {
                    new SQLiteParameter("@ItemCode", DbType.String), new SQLiteParameter("@ItemName", DbType.String), new SQLiteParameter("@CheTestName", DbType.String),
                    new SQLiteParameter("@CheTestUnit", DbType.String), new SQLiteParameter("@CreatedBy", DbType.String), new SQLiteParameter("@CreatedOn", DbType.DateTime),
                    new SQLiteParameter("@ModifiedBy", DbType.String), new SQLiteParameter("@ModifiedOn", DbType.DateTime), new SQLiteParameter("@IsDeleted", DbType.Int32)
                };
            // Every value passes through the inherited IsNull before binding, the same way in Add,
            // Update and GetModelList.
            parameters[0].Value = IsNull(model.ItemCode);
            parameters[1].Value = IsNull(model.ItemName);
            parameters[2].Value = IsNull(model.CheTestName);
            parameters[3].Value = IsNull(model.CheTestUnit);
            parameters[4].Value = IsNull(model.CreatedBy);
            parameters[5].Value = IsNull(model.CreatedOn);
            parameters[6].Value = IsNull(model.ModifiedBy);
            parameters[7].Value = IsNull(model.ModifiedOn);
            parameters[8].Value = IsNull(model.IsDeleted);

            object obj = Executor.GetSingle(strSql.ToString(), parameters);
            // When no scalar comes back, Add reports 0. Otherwise the rowid is converted, so a new
            // row with rowid 42 returns 42.
            if (obj == null)
            {
                return 0;
            }
            return Convert.ToInt32(obj);
        }

        /// <summary>
        ///     更新一条数据
        /// </summary>
        public bool Update(Model.Medic_ChemicalExamType model)
        {
            var strSql = new StringBuilder();
            strSql.Append("UPDATE B_Medic_ChemicalExamType SET ");
            strSql.Append(" ItemCode = @ItemCode,");
            strSql.Append(" ItemName = @ItemName,");
            strSql.Append(" CheTestName = @CheTestName,");
            strSql.Append(" CheTestUnit = @CheTestUnit,");
            strSql.Append(" CreatedBy = @CreatedBy,");
            strSql.Append(" CreatedOn = @CreatedOn,");
            strSql.Append(" ModifiedBy = @ModifiedBy,");
            strSql.Append(" ModifiedOn = @ModifiedOn,");
            strSql.Append(" IsDeleted = @IsDeleted");
            // WHERE 1=1 is a neutral prefix; the row to change is chosen only by ID.
            strSql.Append(" WHERE 1=1 AND ID=@ID COLLATE NOCASE");
            // Here @ID sits at index 0, so every other column is one place later than in Add:
            // ItemCode is index 1, IsDeleted index 9.
            SQLiteParameter[] parameters =
                {
                    new SQLiteParameter("@ID", DbType.Int32), new SQLiteParameter("@ItemCode", DbType.String), new SQLiteParameter("@ItemName", DbType.String),
                    new SQLiteParameter("@CheTestName", DbType.String), new SQLiteParameter("@CheTestUnit", DbType.String), new SQLiteParameter("@CreatedBy", DbType.String),
                    new SQLiteParameter("@CreatedOn", DbType.DateTime), new SQLiteParameter("@ModifiedBy", DbType.String), new SQLiteParameter("@ModifiedOn", DbType.DateTime),
                    new SQLiteParameter("@IsDeleted", DbType.Int32)
                };
            parameters[0].Value = IsNull(model.ID);
            parameters[1].Value = IsNull(model.ItemCode);
            parameters[2].Value = IsNull(model.ItemName);
            parameters[3].Value = IsNull(model.CheTestName);
            parameters[4].Value = IsNull(model.CheTestUnit);
            parameters[5].Value = IsNull(model.CreatedBy);
            parameters[6].Value = IsNull(model.CreatedOn);
            parameters[7].Value = IsNull(model.ModifiedBy);
            parameters[8].Value = IsNull(model.ModifiedOn);
            parameters[9].Value = IsNull(model.IsDeleted);

            int rows = Executor.ExecuteSql(strSql.ToString(), parameters);
            // True only when at least one row changed; an ID that matches no row gives false
            // rather than an exception.
            if (rows > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        ///     删除一条数据
        /// </summary>
        public bool Delete(int ID)
        {
            var strSql = new StringBuilder();
            // Removes the row outright, unlike UpdateIsDeleted, which only flags it and leaves it
            // in the table.
            strSql.Append("DELETE FROM B_Medic_ChemicalExamType ");
            strSql.Append(" WHERE ID=@ID");
            SQLiteParameter[] parameters =
                {
                    new SQLiteParameter("@ID", DbType.Int32, 4)
                };
            parameters[0].Value = ID;

            int rows = Executor.ExecuteSql(strSql.ToString(), parameters);
            if (rows > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        ///     批量删除数据
        /// </summary>
        public bool DeleteList(string IDlist)
        {
            var strSql = new StringBuilder();
            strSql.Append("DELETE FROM B_Medic_ChemicalExamType ");
            // The list is rebuilt by ToIdList before it is placed in the IN clause. A malformed
            // entry throws before any SQL runs, so nothing is deleted in that case.
            strSql.Append(" WHERE ID in (" + ToIdList(IDlist) + ")  ");
            int rows = Executor.ExecuteSql(strSql.ToString());
            if (rows > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        ///     得到一个对象实体
        /// </summary>
        public Model.Medic_ChemicalExamType GetModel(int ID)
        {
            var strSql = new StringBuilder();
            strSql.Append("select ID,ItemCode,ItemName,CheTestName,CheTestUnit,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
            strSql.Append(" from B_Medic_ChemicalExamType ");
            strSql.Append(" where ID=@ID");
            SQLiteParameter[] parameters =
                {
                    new SQLiteParameter("@ID", DbType.Int32, 4)
                };
            parameters[0].Value = ID;

            DataSet ds = Executor.Query(strSql.ToString(), parameters);
            // Only the first matching row is used; when no row matches, the method returns null
            // instead of an empty model.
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
        ///     得到一个对象实体
        /// </summary>
        public Model.Medic_ChemicalExamType DataRowToModel(DataRow row)
        {
            var model = new Model.Medic_ChemicalExamType();
            // A null row yields a model with every property left at its default.
            if (row != null)
            {
                // Each column is copied only when it is not DBNull, not null and not empty text;
                // otherwise the property keeps the model's default. Each column name must exist in
                // the row's table, or the indexer throws.
                if (row["ID"] != DBNull.Value && row["ID"] != null && row["ID"].ToString() != "")
                {
                    // Numbers and dates go through ToString and back through int.Parse or
                    // DateTime.Parse with the current culture, so stored text that does not parse
                    // throws FormatException.
                    model.ID = int.Parse(row["ID"].ToString());
                }
                if (row["ItemCode"] != DBNull.Value && row["ItemCode"] != null && row["ItemCode"].ToString() != "")
                {
                    model.ItemCode = row["ItemCode"].ToString();
                }
                if (row["ItemName"] != DBNull.Value && row["ItemName"] != null && row["ItemName"].ToString() != "")
                {
                    model.ItemName = row["ItemName"].ToString();
                }
                if (row["CheTestName"] != DBNull.Value && row["CheTestName"] != null && row["CheTestName"].ToString() != "")
                {
                    model.CheTestName = row["CheTestName"].ToString();
                }
                if (row["CheTestUnit"] != DBNull.Value && row["CheTestUnit"] != null && row["CheTestUnit"].ToString() != "")
                {
                    model.CheTestUnit = row["CheTestUnit"].ToString();
                }
                if (row["CreatedBy"] != DBNull.Value && row["CreatedBy"] != null && row["CreatedBy"].ToString() != "")
                {
                    model.CreatedBy = row["CreatedBy"].ToString();
                }
                if (row["CreatedOn"] != DBNull.Value && row["CreatedOn"] != null && row["CreatedOn"].ToString() != "")
                {
                    model.CreatedOn = DateTime.Parse(row["CreatedOn"].ToString());
                }
                if (row["ModifiedBy"] != DBNull.Value && row["ModifiedBy"] != null && row["ModifiedBy"].ToString() != "")
                {
                    model.ModifiedBy = row["ModifiedBy"].ToString();
                }
                if (row["ModifiedOn"] != DBNull.Value && row["ModifiedOn"] != null && row["ModifiedOn"].ToString() != "")
                {
                    model.ModifiedOn = DateTime.Parse(row["ModifiedOn"].ToString());
                }
                if (row["IsDeleted"] != DBNull.Value && row["IsDeleted"] != null && row["IsDeleted"].ToString() != "")
                {
                    model.IsDeleted = int.Parse(row["IsDeleted"].ToString());
                }
            }
            return model;
        }


        /// <summary>
        ///     获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            var strSql = new StringBuilder();
            strSql.Append("SELECT * FROM B_Medic_ChemicalExamType ");
            // A null or empty filter returns every row, including ones whose IsDeleted is 1.
            // Otherwise the filter goes through FormatExpression before it becomes the WHERE
            // clause.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = strWhere.FormatExpression();
                strSql.AppendFormat(" WHERE {0}", strWhere);
            }
            return Executor.Query(strSql.ToString());
        }

        /// <summary>
        ///     获得前几行数据
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            var strSql = new StringBuilder();
            strSql.Append("SELECT ");
            strSql.Append(" * ");
            strSql.Append(" FROM B_Medic_ChemicalExamType ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                // Unlike the other list methods, this overload places the filter as given, without
                // FormatExpression, and appends COLLATE NOCASE after it.
                strSql.AppendFormat(" WHERE {0} COLLATE NOCASE", strWhere);
            }
            // ORDER BY is always written, so filedOrder must hold at least one column; an empty
            // value leaves the statement ending in "ORDER BY" and the query fails.
            strSql.Append(" ORDER BY " + filedOrder);
            // Top of 0 or less adds no LIMIT and returns every match; Top 10 appends "LIMIT 10".
            if (Top > 0)
            {
                strSql.Append(" LIMIT " + Top.ToString());
            }
            return Executor.Query(strSql.ToString());
        }

        /// <summary>
        ///     获得分页数据列表
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            var strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby must not be null because it is trimmed first. Blank text falls back to T.ID
            // desc. Any other text is prefixed with "T.", so it has to start with a column of this
            // table.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.ID desc");
            }
            strSql.Append(")AS Row, T.*  from B_Medic_ChemicalExamType T ");
            // The filter sits inside the subquery, so ROW_NUMBER counts only the rows that pass
            // it.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = strWhere.FormatExpression();
                strSql.AppendFormat(" WHERE {0}", strWhere);
            }
            strSql.Append(" ) TT");
            // Both bounds are inclusive row numbers starting at 1, so startIndex 11 and endIndex
            // 20 return the second page of ten.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return Executor.Query(strSql.ToString());
        }

        /// <summary>
        ///     获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            var strSql = new StringBuilder();
            strSql.Append("SELECT COUNT(1) FROM B_Medic_ChemicalExamType ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = strWhere.FormatExpression();
                strSql.AppendFormat(" WHERE {0}", strWhere);
            }
            object obj = Executor.GetSingle(strSql.ToString());
            // COUNT always yields a row, but a null scalar is still mapped to 0 to match the other
            // scalar readers.
            if (obj == null)
            {
                return 0;
            }
            return Convert.ToInt32(obj);
        }

        /// <summary>
        ///     根据传入的字符串[ID列表,用','分开],更新IsDeleted为1
        /// </summary>
        public bool UpdateIsDeleted(string IDlist)
        {
            // The list is parsed once and the same text is reused in both statements, so parent
            // and detail rows are matched by identical IDs.
            string ids = ToIdList(IDlist);
            var strSql = new StringBuilder();
            strSql.Append("Update B_Medic_ChemicalExamType set IsDeleted = 1,ModifiedOn=datetime('now','localtime') ");
            strSql.Append(" where ID in (" + ids + ")  ;");
            // Detail rows whose CheTestTypdID is one of the IDs are flagged together with their
            // parents. Both ModifiedOn stamps use the database's local time, not the caller's
            // clock.
            strSql.Append("Update B_Medic_ChemicalExamTypeDetail Set IsDeleted = 1 , ModifiedOn = datetime('now','localtime') ");
            strSql.Append(" where CheTestTypdID in (" + ids + ")  ");

            // Both UPDATE statements go to ExecuteSqlWithTrans as one string, and the method
            // returns true when the helper reports a positive count.
            int rows = DbHelperSQLite.ExecuteSqlWithTrans(strSql.ToString());
            if (rows > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        ///     根据ItemCode查询检验类型
        /// </summary>
        /// <param name="itemCode"> 收费项目代码 </param>
        /// <returns> </returns>
        public DataSet GetListByItemCode(string itemCode)
        {
            var strSql = new StringBuilder();
            strSql.Append(" Select ID,ItemCode,ItemName,CheTestName,CheTestUnit,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted ");
            strSql.Append(" FROM B_Medic_ChemicalExamType ");
            // The code is embedded as a quoted literal with its single quotes doubled, and only
            // rows whose IsDeleted is 0 are returned. This goes to DbHelperSQLite directly rather
            // than through Executor.
            strSql.Append(" Where ItemCode = '" + EscapeSqlLiteral(itemCode) + "' and IsDeleted = 0");
            return DbHelperSQLite.Query(strSql.ToString());
        }

        /// <summary>
        ///     根据cheTestName、itemCode判断是否存在集合记录
        /// </summary>
        /// <param name="cheTestName"> 检验类型 </param>
        /// <param name="itemCode"> 项目类型 </param>
        /// <returns> </returns>
        public int GetRecordCountByTestNameAndItemCode(string cheTestName, string itemCode)
        {
            var strSql = new StringBuilder();
            strSql.Append("Select count(1) FROM B_Medic_ChemicalExamType ");
            // Counts rows not flagged as deleted that share both the test name and the item code;
            // a result above 0 means such a pair already exists.
            strSql.Append("Where cheTestName='" + EscapeSqlLiteral(cheTestName) + "' And itemCode='" + EscapeSqlLiteral(itemCode) + "' And IsDeleted = 0 ");
            object obj = DbHelperSQLite.GetSingle(strSql.ToString());
            if (obj == null)
            {
                return 0;
            }
            return Convert.ToInt32(obj);
        }

        /// <summary>
        ///     根据cheTestName、itemCode、ID判断是否存在集合记
        /// </summary>
        /// <param name="cheTestName"> 检验类型 </param>
        /// <param name="itemCode"> 项目类型 </param>
        /// <param name="id"> </param>
        /// <returns> </returns>
        public int GetRecordCountByIDTestNameAndItemCode(string cheTestName, string itemCode, string id)
        {
            var strSql = new StringBuilder();
            strSql.Append("Select count(1) FROM B_Medic_ChemicalExamType ");
            // Same count, but the row with the given id is left out, so when an existing record is
            // edited it is not counted against itself.
            strSql.Append("Where cheTestName='" + EscapeSqlLiteral(cheTestName) + "' And itemCode='" + EscapeSqlLiteral(itemCode) + "' And IsDeleted = 0 And ID <> '" + EscapeSqlLiteral(id) + "'");
            object obj = DbHelperSQLite.GetSingle(strSql.ToString());
            if (obj == null)
            {
                return 0;
            }
            return Convert.ToInt32(obj);
        }

        /// <summary>
        ///     根据项目代码、宠物品种、宠物月龄查询检验类型集合
        /// </summary>
        /// <param name="code"> </param>
        /// <param name="mdicTypeName"> </param>
        /// <param name="month"> </param>
        /// <returns> </returns>
        public ICollection<Model.Medic_ChemicalExamType> GetModelList(string code, string mdicTypeName, string month)
        {
            // The subquery picks distinct CheTestTypdID values from the view for the given item
            // code and PetRaceName, among rows with IsDeleted 0. The month must fall in the
            // half-open range PetAgeMothFrom <= month < PetAgeMothTo, so a 0–6 range accepts month
            // 5 but not month 6.
            string str =
                @"ID in (
            Select Distinct a.[CheTestTypdID] from V_ItemTypeAndCheExamTypeAndTypeDetail AS a Where a.[ItemCode]=@ItemCode
            AND PetRaceName =@PetRaceName AND PetAgeMothFrom <= @Month  AND IsDeleted = 0 and  PetAgeMothTo > @Month
            Order By a.[CheTestTypdID] )";
            var strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append(" FROM B_Medic_ChemicalExamType ");
            strSql.Append(" where " + str);
            SQLiteParameter[] parameters =
                {
                    new SQLiteParameter("@ItemCode", DbType.String), new SQLiteParameter("@PetRaceName", DbType.String), new SQLiteParameter("@Month", DbType.Int32)
                };
            parameters[0].Value = IsNull(code);
            parameters[1].Value = IsNull(mdicTypeName);
            parameters[2].Value = IsNull(month);
            DataSet ds = Executor.Query(strSql.ToString(), parameters);
            var list = new List<Model.Medic_ChemicalExamType>();
            // A null DataSet or one with no tables gives an empty list, never null, so callers can
            // enumerate the result directly.
            if ((ds != null) && (ds.Tables.Count > 0))
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    list.Add(DataRowToModel(dr));
                }
            }
            return list;
        }

        /// <summary>
        /// Doubling each single quote lets the value sit inside a quoted SQL literal, so a'b
        /// becomes a''b; null is passed through unchanged.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Splits on commas and parses each trimmed part as an integer with the invariant culture,
        /// then joins the numbers back, so " 1, 02,3" becomes "1,2,3". A null list throws from
        /// Split. An empty list or any non-numeric part makes int.Parse throw, so nothing reaches
        /// the database.
        /// </summary>
        private static string ToIdList(string IDlist)
        {
            var ids = new List<string>();
            foreach (string part in IDlist.Split(','))
            {
                ids.Add(int.Parse(part.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture));
            }
            return string.Join(",", ids.ToArray());
        }

        #endregion

        #endregion
    }
}
