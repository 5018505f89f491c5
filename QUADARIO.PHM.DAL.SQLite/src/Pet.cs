/*
 * Maps pet records to and from the SQLite table M_Pet, implementing the IPet data-access contract
 * on top of DALBase. Every operation builds a SQL string in a StringBuilder, binds values through
 * SQLiteParameter arrays where it has them, and hands the text to the inherited Executor for one
 * round trip. Writes pass each model property through the inherited IsNull before binding, while
 * reads turn a DataRow back into a model through DataRowToModel. The instance holds no state of
 * its own, so calls need no particular order. Deletion comes in two forms: Delete and DeleteList
 * remove rows, while DeletePets only flags a row as deleted.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SQLite;
using QUADARIO.PHM.Common;
using QUADARIO.PHM.DBUtility;
using QUADARIO.PHM.Model;

namespace QUADARIO.PHM.DAL.SQLite
{
    /// <summary>
    /// 数据访问类:Pet
    /// </summary>
    public class Pet : DALBase, QUADARIO.PHM.Client.IDAL.IPet
    {
        public Pet()
        { }
        /// <summary>
        /// Returns a brand-new instance built by the parameterless constructor; since the class
        /// keeps no fields of its own, nothing is carried over from this instance.
        /// </summary>
        public QUADARIO.PHM.Client.IDAL.IDALBase Copy()
        {
            return new Pet();
        }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(QUADARIO.PHM.Model.Pet model)
        {
            // Builds one command text holding two statements, the INSERT and then a SELECT, so a
            // single GetSingle call both writes the row and reads back its key.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO M_Pet(");
            strSql.Append("PetCode,GestID,GestCode,GestName,PetName,PetSex,PetBirthday,Age,PetSkinColor,PetRace,PetBreed,PetWeight,PetHeight,PetSWidth,PetBodyLong,SickFileCode,BirthStatus,Status,PetHead,PetHeadID,DogBandID,MdicTypeName,Remark,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
            strSql.Append(") VALUES (");
            strSql.Append("@PetCode,@GestID,@GestCode,@GestName,@PetName,@PetSex,@PetBirthday,@Age,@PetSkinColor,@PetRace,@PetBreed,@PetWeight,@PetHeight,@PetSWidth,@PetBodyLong,@SickFileCode,@BirthStatus,@Status,@PetHead,@PetHeadID,@DogBandID,@MdicTypeName,@Remark,@CreatedBy,@CreatedOn,@ModifiedBy,@ModifiedOn,@IsDeleted");
            strSql.Append(") ");
            // LAST_INSERT_ROWID() is SQLite's rowid of the latest successful insert on the
            // connection, and it is the scalar GetSingle returns as this method's result.
            strSql.Append(";select LAST_INSERT_ROWID()");
            // The 28 parameters follow the same order as the column list above, and the
            // index-based assignments below rely on that order, so a column added here must also
            // get its own index in the assignment block.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@PetCode", DbType.String),
					new SQLiteParameter("@GestID", DbType.Int32),
					new SQLiteParameter("@GestCode", DbType.String),
					new SQLiteParameter("@GestName", DbType.String),
					new SQLiteParameter("@PetName", DbType.String),
					new SQLiteParameter("@PetSex", DbType.String),
					new SQLiteParameter("@PetBirthday", DbType.DateTime),
					new SQLiteParameter("@Age", DbType.String),
					new SQLiteParameter("@PetSkinColor", DbType.String),
					new SQLiteParameter("@PetRace", DbType.String),
					new SQLiteParameter("@PetBreed", DbType.String),
					new SQLiteParameter("@PetWeight", DbType.Decimal),
					new SQLiteParameter("@PetHeight", DbType.Decimal),
					new SQLiteParameter("@PetSWidth", DbType.Decimal),
					new SQLiteParameter("@PetBodyLong", DbType.Decimal),
					new SQLiteParameter("@SickFileCode", DbType.String),
					new SQLiteParameter("@BirthStatus", DbType.String),
					new SQLiteParameter("@Status", DbType.String),
					new SQLiteParameter("@PetHead", DbType.Binary),
					new SQLiteParameter("@PetHeadID", DbType.Int32),
					new SQLiteParameter("@DogBandID", DbType.String),
					new SQLiteParameter("@MdicTypeName", DbType.String),
					new SQLiteParameter("@Remark", DbType.String),
					new SQLiteParameter("@CreatedBy", DbType.String),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@ModifiedBy", DbType.String),
					new SQLiteParameter("@ModifiedOn", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};
            // Each property goes through the inherited IsNull before binding; the index on the
            // left must match the parameter's position in the array, not its place in the SQL
            // text.
            parameters[0].Value = IsNull(model.PetCode);
            parameters[1].Value = IsNull(model.GestID);
            parameters[2].Value = IsNull(model.GestCode);
            parameters[3].Value = IsNull(model.GestName);
            parameters[4].Value = IsNull(model.PetName);
            parameters[5].Value = IsNull(model.PetSex);
            parameters[6].Value = IsNull(model.PetBirthday);
            parameters[7].Value = IsNull(model.Age);
            parameters[8].Value = IsNull(model.PetSkinColor);
            parameters[9].Value = IsNull(model.PetRace);
            parameters[10].Value = IsNull(model.PetBreed);
            parameters[11].Value = IsNull(model.PetWeight);
            parameters[12].Value = IsNull(model.PetHeight);
            parameters[13].Value = IsNull(model.PetSWidth);
            parameters[14].Value = IsNull(model.PetBodyLong);
            parameters[15].Value = IsNull(model.SickFileCode);
            parameters[16].Value = IsNull(model.BirthStatus);
            parameters[17].Value = IsNull(model.Status);
            parameters[18].Value = IsNull(model.PetHead);
            parameters[19].Value = IsNull(model.PetHeadID);
            parameters[20].Value = IsNull(model.DogBandID);
            parameters[21].Value = IsNull(model.MdicTypeName);
            parameters[22].Value = IsNull(model.Remark);
            parameters[23].Value = IsNull(model.CreatedBy);
            parameters[24].Value = IsNull(model.CreatedOn);
            parameters[25].Value = IsNull(model.ModifiedBy);
            parameters[26].Value = IsNull(model.ModifiedOn);
            parameters[27].Value = IsNull(model.IsDeleted);

            // A null scalar yields 0, so callers can treat 0 as "no key returned". Otherwise the
            // rowid goes through Convert.ToInt32, which throws OverflowException if the rowid is
            // larger than int.MaxValue.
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
        public bool Update(QUADARIO.PHM.Model.Pet model)
        {
            // Overwrites every column except ID with the model's values, so any property left at
            // its default on the model is written back over the stored value.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("UPDATE M_Pet SET ");
            strSql.Append(" PetCode = @PetCode,");
            strSql.Append(" GestID = @GestID,");
            strSql.Append(" GestCode = @GestCode,");
            strSql.Append(" GestName = @GestName,");
            strSql.Append(" PetName = @PetName,");
            strSql.Append(" PetSex = @PetSex,");
            strSql.Append(" PetBirthday = @PetBirthday,");
            strSql.Append(" Age = @Age,");
            strSql.Append(" PetSkinColor = @PetSkinColor,");
            strSql.Append(" PetRace = @PetRace,");
            strSql.Append(" PetBreed = @PetBreed,");
            strSql.Append(" PetWeight = @PetWeight,");
            strSql.Append(" PetHeight = @PetHeight,");
            strSql.Append(" PetSWidth = @PetSWidth,");
            strSql.Append(" PetBodyLong = @PetBodyLong,");
            strSql.Append(" SickFileCode = @SickFileCode,");
            strSql.Append(" BirthStatus = @BirthStatus,");
            strSql.Append(" Status = @Status,");
            strSql.Append(" PetHead = @PetHead,");
            strSql.Append(" PetHeadID = @PetHeadID,");
            strSql.Append(" DogBandID = @DogBandID,");
            strSql.Append(" MdicTypeName = @MdicTypeName,");
            strSql.Append(" Remark = @Remark,");
            strSql.Append(" CreatedBy = @CreatedBy,");
            strSql.Append(" CreatedOn = @CreatedOn,");
            strSql.Append(" ModifiedBy = @ModifiedBy,");
            strSql.Append(" ModifiedOn = @ModifiedOn,");
            strSql.Append(" IsDeleted = @IsDeleted");
            // The row is matched by ID alone. The leading 1=1 does not change which rows match.
            strSql.Append(" WHERE 1=1 AND ID=@ID COLLATE NOCASE");
            // In this array @ID is first, so every assignment below is shifted one index higher
            // than in Add; parameters are bound by name, so this order need not follow the SQL
            // text.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32),
					new SQLiteParameter("@PetCode", DbType.String),
					new SQLiteParameter("@GestID", DbType.Int32),
					new SQLiteParameter("@GestCode", DbType.String),
					new SQLiteParameter("@GestName", DbType.String),
					new SQLiteParameter("@PetName", DbType.String),
					new SQLiteParameter("@PetSex", DbType.String),
					new SQLiteParameter("@PetBirthday", DbType.DateTime),
					new SQLiteParameter("@Age", DbType.String),
					new SQLiteParameter("@PetSkinColor", DbType.String),
					new SQLiteParameter("@PetRace", DbType.String),
					new SQLiteParameter("@PetBreed", DbType.String),
					new SQLiteParameter("@PetWeight", DbType.Decimal),
					new SQLiteParameter("@PetHeight", DbType.Decimal),
					new SQLiteParameter("@PetSWidth", DbType.Decimal),
					new SQLiteParameter("@PetBodyLong", DbType.Decimal),
					new SQLiteParameter("@SickFileCode", DbType.String),
					new SQLiteParameter("@BirthStatus", DbType.String),
					new SQLiteParameter("@Status", DbType.String),
					new SQLiteParameter("@PetHead", DbType.Binary),
					new SQLiteParameter("@PetHeadID", DbType.Int32),
					new SQLiteParameter("@DogBandID", DbType.String),
					new SQLiteParameter("@MdicTypeName", DbType.String),
					new SQLiteParameter("@Remark", DbType.String),
					new SQLiteParameter("@CreatedBy", DbType.String),
					new SQLiteParameter("@CreatedOn", DbType.DateTime),
					new SQLiteParameter("@ModifiedBy", DbType.String),
					new SQLiteParameter("@ModifiedOn", DbType.DateTime),
					new SQLiteParameter("@IsDeleted", DbType.Int32)};
            // The model's ID picks the target row. An ID with no matching row updates nothing, and
            // the method then returns false.
            parameters[0].Value = IsNull(model.ID);
            parameters[1].Value = IsNull(model.PetCode);
            parameters[2].Value = IsNull(model.GestID);
            parameters[3].Value = IsNull(model.GestCode);
            parameters[4].Value = IsNull(model.GestName);
            parameters[5].Value = IsNull(model.PetName);
            parameters[6].Value = IsNull(model.PetSex);
            parameters[7].Value = IsNull(model.PetBirthday);
            parameters[8].Value = IsNull(model.Age);
            parameters[9].Value = IsNull(model.PetSkinColor);
            parameters[10].Value = IsNull(model.PetRace);
            parameters[11].Value = IsNull(model.PetBreed);
            parameters[12].Value = IsNull(model.PetWeight);
            parameters[13].Value = IsNull(model.PetHeight);
            parameters[14].Value = IsNull(model.PetSWidth);
            parameters[15].Value = IsNull(model.PetBodyLong);
            parameters[16].Value = IsNull(model.SickFileCode);
            parameters[17].Value = IsNull(model.BirthStatus);
            parameters[18].Value = IsNull(model.Status);
            parameters[19].Value = IsNull(model.PetHead);
            parameters[20].Value = IsNull(model.PetHeadID);
            parameters[21].Value = IsNull(model.DogBandID);
            parameters[22].Value = IsNull(model.MdicTypeName);
            parameters[23].Value = IsNull(model.Remark);
            parameters[24].Value = IsNull(model.CreatedBy);
            parameters[25].Value = IsNull(model.CreatedOn);
            parameters[26].Value = IsNull(model.ModifiedBy);
            parameters[27].Value = IsNull(model.ModifiedOn);
            parameters[28].Value = IsNull(model.IsDeleted);

            // True means at least one row was changed; zero affected rows, such as for an unknown
            // ID, gives false rather than an exception.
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

            // Removes the row for good, unlike DeletePets further down, which keeps the row and
            // only sets its IsDeleted flag.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("DELETE FROM M_Pet ");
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
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string IDlist)
        {
            // Deletes every row whose ID appears in a comma-separated list, binding each ID as its
            // own parameter rather than pasting the text into the SQL.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("DELETE FROM M_Pet ");
            // RemoveEmptyEntries drops the gaps left by doubled or trailing commas; for example
            // "3, 7,,9" splits into "3", " 7" and "9".
            string[] ids = IDlist.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            SQLiteParameter[] parameters = new SQLiteParameter[ids.Length];
            StringBuilder names = new StringBuilder();
            for (int i = 0; i < ids.Length; i++)
            {
                if (i > 0)
                {
                    names.Append(",");
                }
                // Parameter names are numbered by position, so the list above becomes
                // @ID0,@ID1,@ID2 and each name matches the parameter built on the next line.
                names.Append("@ID" + i);
                parameters[i] = new SQLiteParameter("@ID" + i, DbType.Int32);
                // Each piece is trimmed before int.Parse, so " 7" becomes 7, while a piece that is
                // not an integer throws FormatException before any SQL runs.
                parameters[i].Value = int.Parse(ids[i].Trim());
            }
            // For the three-ID example the clause reads WHERE ID in (@ID0,@ID1,@ID2).
            strSql.Append(" WHERE ID in (" + names.ToString() + ")  ");
            // Returns true if any listed row was removed, so a list in which only some IDs exist
            // still reports success.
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
        public QUADARIO.PHM.Model.Pet GetModel(int ID)
        {

            // Selects exactly the columns DataRowToModel reads by name, so the two lists must be
            // kept in step or the row indexer throws ArgumentException for a missing column.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,PetCode,GestID,GestCode,GestName,PetName,PetSex,PetBirthday,Age,PetSkinColor,PetRace,PetBreed,PetWeight,PetHeight,PetSWidth,PetBodyLong,SickFileCode,BirthStatus,Status,PetHead,PetHeadID,DogBandID,MdicTypeName,Remark,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
            strSql.Append(" from M_Pet ");
            strSql.Append(" where ID=@ID");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
            parameters[0].Value = ID;

            // Only the first table and its first row are used; an ID with no row gives null rather
            // than an empty model.
            DataSet ds = Executor.Query(strSql.ToString(), parameters);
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
        /// 得到一个对象实体
        /// </summary>
        public QUADARIO.PHM.Model.Pet DataRowToModel(DataRow row)
        {
            // Fills a new model column by column from a row that must carry all the named columns,
            // as the rows from GetModel and the SELECT * queries do. A null row returns the
            // untouched new model, not null.
            QUADARIO.PHM.Model.Pet model = new QUADARIO.PHM.Model.Pet();
            if (row != null)
            {
                // Every column has the same three-part guard: not null, not DBNull, and a
                // non-empty text form. When the guard fails, the property keeps whatever value the
                // new model started with.
                if (row["ID"] != null && row["ID"] != DBNull.Value && row["ID"].ToString() != "")
                {
                    // Integer, decimal and date columns are read as text and parsed back, so the
                    // stored text must be in a form the matching Parse method accepts or this call
                    // throws.
                    model.ID = int.Parse(row["ID"].ToString());
                }
                if (row["PetCode"] != null && row["PetCode"] != DBNull.Value && row["PetCode"].ToString() != "")
                {
                    model.PetCode = row["PetCode"].ToString();
                }
                if (row["GestID"] != null && row["GestID"] != DBNull.Value && row["GestID"].ToString() != "")
                {
                    model.GestID = int.Parse(row["GestID"].ToString());
                }
                if (row["GestCode"] != null && row["GestCode"] != DBNull.Value && row["GestCode"].ToString() != "")
                {
                    model.GestCode = row["GestCode"].ToString();
                }
                if (row["GestName"] != null && row["GestName"] != DBNull.Value && row["GestName"].ToString() != "")
                {
                    model.GestName = row["GestName"].ToString();
                }
                if (row["PetName"] != null && row["PetName"] != DBNull.Value && row["PetName"].ToString() != "")
                {
                    model.PetName = row["PetName"].ToString();
                }
                if (row["PetSex"] != null && row["PetSex"] != DBNull.Value && row["PetSex"].ToString() != "")
                {
                    model.PetSex = row["PetSex"].ToString();
                }
                if (row["PetBirthday"] != null && row["PetBirthday"] != DBNull.Value && row["PetBirthday"].ToString() != "")
                {
                    // DateTime.Parse reads the text with the current culture's rules, so a stored
                    // value such as "2000-01-31 08:00:00" has to be in a form that culture
                    // understands.
                    model.PetBirthday = DateTime.Parse(row["PetBirthday"].ToString());
                }
                if (row["Age"] != null && row["Age"] != DBNull.Value && row["Age"].ToString() != "")
                {
                    model.Age = row["Age"].ToString();
                }
                if (row["PetSkinColor"] != null && row["PetSkinColor"] != DBNull.Value && row["PetSkinColor"].ToString() != "")
                {
                    model.PetSkinColor = row["PetSkinColor"].ToString();
                }
                if (row["PetRace"] != null && row["PetRace"] != DBNull.Value && row["PetRace"].ToString() != "")
                {
                    model.PetRace = row["PetRace"].ToString();
                }
                if (row["PetBreed"] != null && row["PetBreed"] != DBNull.Value && row["PetBreed"].ToString() != "")
                {
                    model.PetBreed = row["PetBreed"].ToString();
                }
                if (row["PetWeight"] != null && row["PetWeight"] != DBNull.Value && row["PetWeight"].ToString() != "")
                {
                    // decimal.Parse also follows the current culture, which decides whether "12.5"
                    // is read as twelve and a half.
                    model.PetWeight = decimal.Parse(row["PetWeight"].ToString());
                }
                if (row["PetHeight"] != null && row["PetHeight"] != DBNull.Value && row["PetHeight"].ToString() != "")
                {
                    model.PetHeight = decimal.Parse(row["PetHeight"].ToString());
                }
                if (row["PetSWidth"] != null && row["PetSWidth"] != DBNull.Value && row["PetSWidth"].ToString() != "")
                {
                    model.PetSWidth = decimal.Parse(row["PetSWidth"].ToString());
                }
                if (row["PetBodyLong"] != null && row["PetBodyLong"] != DBNull.Value && row["PetBodyLong"].ToString() != "")
                {
                    model.PetBodyLong = decimal.Parse(row["PetBodyLong"].ToString());
                }
                if (row["SickFileCode"] != null && row["SickFileCode"] != DBNull.Value && row["SickFileCode"].ToString() != "")
                {
                    model.SickFileCode = row["SickFileCode"].ToString();
                }
                if (row["BirthStatus"] != null && row["BirthStatus"] != DBNull.Value && row["BirthStatus"].ToString() != "")
                {
                    model.BirthStatus = row["BirthStatus"].ToString();
                }
                if (row["Status"] != null && row["Status"] != DBNull.Value && row["Status"].ToString() != "")
                {
                    model.Status = row["Status"].ToString();
                }
                if (row["PetHead"] != null && row["PetHead"] != DBNull.Value && row["PetHead"].ToString() != "")
                {
                    // For a byte array ToString gives its type name, which is never empty, so any
                    // non-null blob, even zero bytes long, passes the guard and is cast straight
                    // to byte[].
                    model.PetHead = (byte[])row["PetHead"];
                }
                if (row["PetHeadID"] != null && row["PetHeadID"] != DBNull.Value && row["PetHeadID"].ToString() != "")
                {
                    model.PetHeadID = int.Parse(row["PetHeadID"].ToString());
                }
                if (row["DogBandID"] != null && row["DogBandID"] != DBNull.Value && row["DogBandID"].ToString() != "")
                {
                    model.DogBandID = row["DogBandID"].ToString();
                }
                if (row["MdicTypeName"] != null && row["MdicTypeName"] != DBNull.Value && row["MdicTypeName"].ToString() != "")
                {
                    model.MdicTypeName = row["MdicTypeName"].ToString();
                }
                if (row["Remark"] != null && row["Remark"] != DBNull.Value && row["Remark"].ToString() != "")
                {
                    model.Remark = row["Remark"].ToString();
                }
                if (row["CreatedBy"] != null && row["CreatedBy"] != DBNull.Value && row["CreatedBy"].ToString() != "")
                {
                    model.CreatedBy = row["CreatedBy"].ToString();
                }
                if (row["CreatedOn"] != null && row["CreatedOn"] != DBNull.Value && row["CreatedOn"].ToString() != "")
                {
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
            // Properties whose columns failed the guard keep the values from the model's
            // constructor.
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // Returns every column of every matching row. It adds no IsDeleted condition, so rows
            // flagged by DeletePets are included unless the caller's condition excludes them.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM M_Pet ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                // The caller's condition goes through the FormatExpression extension before it is
                // placed after WHERE; with a null or empty condition the whole table is returned.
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
            // Unlike the other list queries, this overload places the condition into the SQL
            // without calling FormatExpression.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT ");
            strSql.Append(" * ");
            strSql.Append(" FROM M_Pet ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                // COLLATE NOCASE is placed right after the caller's condition text, so the text
                // must end in a way this suffix can follow.
                strSql.AppendFormat(" WHERE {0} COLLATE NOCASE", strWhere);
            }
            // ORDER BY is always written, so filedOrder must hold a usable ordering such as "ID
            // desc"; an empty value leaves a bare ORDER BY.
            strSql.Append(" ORDER BY " + filedOrder);
            // A Top of zero or less omits LIMIT and returns all matching rows; Top = 5 adds "
            // LIMIT 5".
            if (Top > 0)
            {
                strSql.Append(" LIMIT " + Top.ToString());
            }
            return Executor.Query(strSql.ToString());
        }

        /// <summary>
        /// 获得查询分页数据
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            // Numbers the matching rows with ROW_NUMBER in an inner query, then keeps the ones
            // whose number falls in the requested range in the outer query.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby is trimmed before the check, so it must not be null. An empty or blank value
            // falls back to newest ID first, and any other value is prefixed with the alias T.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.ID desc");
            }
            // The window numbers rows from 1 in the chosen order. The WHERE below is inside the
            // inner query, so only matching rows are numbered.
            strSql.Append(")AS Row, T.*  from M_Pet T ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = strWhere.FormatExpression();
                strSql.AppendFormat(" WHERE {0}", strWhere);
            }
            strSql.Append(" ) TT");
            // BETWEEN includes both ends, so startIndex 11 and endIndex 20 return the eleventh to
            // twentieth rows, ten rows in all; for page p of size n, pass (p-1)*n+1 and p*n.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return Executor.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            // Counts the rows that match the same formatted condition as GetList and
            // GetListByPage, so the total lines up with their results; rows flagged IsDeleted are
            // counted unless the condition excludes them.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT COUNT(1) FROM M_Pet ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = strWhere.FormatExpression();
                strSql.AppendFormat(" WHERE {0}", strWhere);
            }
            // A null scalar gives 0, and any other result is converted to int.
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

        public void DeletePets(string id)
        {
            // Marks the row as deleted instead of removing it, and stamps ModifiedOn with SQLite's
            // current local time rather than a value from the application.
            string sql = "update  M_Pet set IsDeleted=1,ModifiedOn=datetime('now','localtime') where ID =@ID";
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.String)			};
            // The ID is passed to SQLite as a string parameter, after going through the inherited
            // IsNull, rather than being parsed into an integer as in Delete.
            parameters[0].Value = IsNull(id);
            // The affected-row count is thrown away, so the caller cannot tell whether any row
            // matched.
            Executor.ExecuteSql(sql, parameters);
        }

     
    }
}
