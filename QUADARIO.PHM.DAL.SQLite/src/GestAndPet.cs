/*
 * Gives read-only access to the V_GestAndPet view, where each row carries guest and pet fields
 * side by side. GetModel is the only query that binds a parameter; it fetches one row by ID and
 * turns it into a model through DataRowToModel. The list, paging and count queries build SQL text
 * with the caller's filter and ordering spliced in as given, and return raw DataSets or a number.
 * All execution goes through the inherited Executor, and the class keeps no state of its own, so
 * instances are interchangeable.
 */
namespace QUADARIO.PHM.DAL.SQLite
{
    using System;
    using System.Data;
    using System.Data.SQLite;
    using System.Data.Common;
    using System.Text;
    using QUADARIO.PHM.Client.IDAL;
    using QUADARIO.PHM.Common;
    using QUADARIO.PHM.DBUtility;
    using QUADARIO.PHM.Model;

    /// <summary>
    /// 数据访问类:GestAndPet
    /// </summary>
    public class GestAndPet : DALBase, IGestAndPet
    {
        #region Constructor
        /// <summary>
        /// Nothing to initialise: the class declares no fields, and query execution comes from
        /// DALBase.
        /// </summary>
        public GestAndPet()
        { }
        /// <summary>
        /// 创建一个当前对象实例的副本。
        /// </summary>
        /// <returns>A clone of the current instance of this GestAndPet.</returns>
        public IDALBase Copy()
        {
            // Because no fields are declared here, a new instance carries over everything a copy
            // would.
            return new GestAndPet();
        }
        #endregion  Constructor

        #region  BasicMethod

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public QUADARIO.PHM.Model.GestAndPet GetModel(int ID)
        {

            StringBuilder strSql = new StringBuilder();
            // DataRowToModel indexes each of these columns by name, so dropping one from this list
            // makes that lookup throw ArgumentException; ID is filtered on but not selected.
            strSql.Append("select GestCode,GestName,GestBirthday,MobilePhone,GestStyle,PetCode,PetName,PetSex,PetRace,PetBreed,SickFileCode,BirthStatus,MdicTypeName,GestStatus,PetStatus,PetBirthday,PetBodyLong,PetSkinColor,PetSWidth,PetWeight,PetHeight,PetID,GestID,RegStatus,CreatedOn,DogBandID");
            strSql.Append(" from V_GestAndPet ");
            strSql.Append(" where ID=@ID");
            // The size argument of 4 is the byte width of an Int32 value.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
            parameters[0].Value = ID;

            DataSet ds = Executor.Query(strSql.ToString(), parameters);
            // Only the first matching row is mapped; any further rows with the same ID are
            // ignored.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return DataRowToModel(ds.Tables[0].Rows[0]);
            }
            else
            {
                // Callers get null, not an empty model, when no row has this ID.
                return null;
            }
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public QUADARIO.PHM.Model.GestAndPet DataRowToModel(DataRow row)
        {
            // The model is created before the null check, so a null row yields a model with every
            // property at its default, never null.
            QUADARIO.PHM.Model.GestAndPet model = new QUADARIO.PHM.Model.GestAndPet();
            if (row != null)
            {
                // Every column follows the same guard: DBNull, null and text that is empty all
                // skip the assignment. For example, a GestName of "" leaves the model's default in
                // place and never becomes an empty string.
                if (row["GestCode"] != DBNull.Value && row["GestCode"] != null && row["GestCode"].ToString() != "")
                {
                    model.GestCode = row["GestCode"].ToString();
                }
                if (row["GestName"] != DBNull.Value && row["GestName"] != null && row["GestName"].ToString() != "")
                {
                    model.GestName = row["GestName"].ToString();
                }
                if (row["GestBirthday"] != DBNull.Value && row["GestBirthday"] != null && row["GestBirthday"].ToString() != "")
                {
                    // DateTime.Parse reads the text in the current culture and throws
                    // FormatException if the text is not a date, which aborts the whole mapping.
                    model.GestBirthday = DateTime.Parse(row["GestBirthday"].ToString());
                }
                if (row["MobilePhone"] != DBNull.Value && row["MobilePhone"] != null && row["MobilePhone"].ToString() != "")
                {
                    model.MobilePhone = row["MobilePhone"].ToString();
                }
                if (row["GestStyle"] != DBNull.Value && row["GestStyle"] != null && row["GestStyle"].ToString() != "")
                {
                    model.GestStyle = row["GestStyle"].ToString();
                }
                if (row["PetCode"] != DBNull.Value && row["PetCode"] != null && row["PetCode"].ToString() != "")
                {
                    model.PetCode = row["PetCode"].ToString();
                }
                if (row["PetName"] != DBNull.Value && row["PetName"] != null && row["PetName"].ToString() != "")
                {
                    model.PetName = row["PetName"].ToString();
                }
                if (row["PetSex"] != DBNull.Value && row["PetSex"] != null && row["PetSex"].ToString() != "")
                {
                    model.PetSex = row["PetSex"].ToString();
                }
                if (row["PetRace"] != DBNull.Value && row["PetRace"] != null && row["PetRace"].ToString() != "")
                {
                    model.PetRace = row["PetRace"].ToString();
                }
                if (row["PetBreed"] != DBNull.Value && row["PetBreed"] != null && row["PetBreed"].ToString() != "")
                {
                    model.PetBreed = row["PetBreed"].ToString();
                }
                if (row["SickFileCode"] != DBNull.Value && row["SickFileCode"] != null && row["SickFileCode"].ToString() != "")
                {
                    model.SickFileCode = row["SickFileCode"].ToString();
                }
                if (row["BirthStatus"] != DBNull.Value && row["BirthStatus"] != null && row["BirthStatus"].ToString() != "")
                {
                    model.BirthStatus = row["BirthStatus"].ToString();
                }
                if (row["MdicTypeName"] != DBNull.Value && row["MdicTypeName"] != null && row["MdicTypeName"].ToString() != "")
                {
                    model.MdicTypeName = row["MdicTypeName"].ToString();
                }
                if (row["GestStatus"] != DBNull.Value && row["GestStatus"] != null && row["GestStatus"].ToString() != "")
                {
                    model.GestStatus = row["GestStatus"].ToString();
                }
                if (row["PetStatus"] != DBNull.Value && row["PetStatus"] != null && row["PetStatus"].ToString() != "")
                {
                    model.PetStatus = row["PetStatus"].ToString();
                }
                if (row["PetBirthday"] != DBNull.Value && row["PetBirthday"] != null && row["PetBirthday"].ToString() != "")
                {
                    model.PetBirthday = DateTime.Parse(row["PetBirthday"].ToString());
                }
                if (row["PetBodyLong"] != DBNull.Value && row["PetBodyLong"] != null && row["PetBodyLong"].ToString() != "")
                {
                    // Numeric columns are read back through their text form; "12.5" becomes 12.5m
                    // under a culture that uses "." as the decimal separator.
                    model.PetBodyLong = decimal.Parse(row["PetBodyLong"].ToString());
                }
                if (row["PetSkinColor"] != DBNull.Value && row["PetSkinColor"] != null && row["PetSkinColor"].ToString() != "")
                {
                    model.PetSkinColor = row["PetSkinColor"].ToString();
                }
                if (row["PetSWidth"] != DBNull.Value && row["PetSWidth"] != null && row["PetSWidth"].ToString() != "")
                {
                    model.PetSWidth = decimal.Parse(row["PetSWidth"].ToString());
                }
                if (row["PetWeight"] != DBNull.Value && row["PetWeight"] != null && row["PetWeight"].ToString() != "")
                {
                    model.PetWeight = decimal.Parse(row["PetWeight"].ToString());
                }
                if (row["PetHeight"] != DBNull.Value && row["PetHeight"] != null && row["PetHeight"].ToString() != "")
                {
                    model.PetHeight = decimal.Parse(row["PetHeight"].ToString());
                }
                if (row["PetID"] != DBNull.Value && row["PetID"] != null && row["PetID"].ToString() != "")
                {
                    // int.Parse accepts only whole-number text, so a stored value whose text is
                    // "3.0" would throw here.
                    model.PetID = int.Parse(row["PetID"].ToString());
                }
                if (row["GestID"] != DBNull.Value && row["GestID"] != null && row["GestID"].ToString() != "")
                {
                    model.GestID = int.Parse(row["GestID"].ToString());
                }
                if (row["RegStatus"] != DBNull.Value && row["RegStatus"] != null && row["RegStatus"].ToString() != "")
                {
                    model.RegStatus = row["RegStatus"].ToString();
                }
                if (row["CreatedOn"] != DBNull.Value && row["CreatedOn"] != null && row["CreatedOn"].ToString() != "")
                {
                    model.CreatedOn = DateTime.Parse(row["CreatedOn"].ToString());
                }
                if (row["DogBandID"] != DBNull.Value && row["DogBandID"] != null && row["DogBandID"].ToString() != "")
                {
                    // DogBandID stays text, so any leading zeros in the stored value survive.
                    model.DogBandID = row["DogBandID"].ToString();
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
            strSql.Append("SELECT * FROM V_GestAndPet ");
            // A null or empty filter returns every row of the view.
            if (!string.IsNullOrEmpty(strWhere))
            {
                // The filter is passed through the FormatExpression extension before it is placed
                // after WHERE.
                strWhere = strWhere.FormatExpression();
                strSql.AppendFormat(" WHERE {0}",strWhere);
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
            strSql.Append(" FROM V_GestAndPet ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                // This overload splices the filter without FormatExpression. COLLATE binds only to
                // the last term of the filter, so in "A = 1 AND Name = 'rex' COLLATE NOCASE" only
                // the Name comparison ignores case and would match 'Rex'.
                strSql.AppendFormat(" WHERE {0} COLLATE NOCASE", strWhere);
            }
            // ORDER BY is always written, so filedOrder must be a non-empty ordering clause or the
            // statement cannot be parsed.
            strSql.Append(" " + "ORDER BY " + filedOrder);
            // Top of zero or below returns all matching rows; Top = 10 appends LIMIT 10.
            if (Top > 0)
            {
                strSql.Append(" LIMIT " + Top.ToString());
            }
            return Executor.Query(strSql.ToString());
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>	
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby is trimmed before the test, so a null value throws NullReferenceException
            // instead of falling back to the default order.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // Only the first column gets the T. prefix: "CreatedOn desc" becomes "order by
                // T.CreatedOn desc".
                strSql.Append("order by T." + orderby);
            }
            else
            {
                // With no ordering given, rows are numbered from the highest ID down.
                strSql.Append("order by T.ID desc");
            }
            // ROW_NUMBER is computed over the filtered rows of the inner query, so page positions
            // count only rows that pass strWhere.
            strSql.Append(")AS Row, T.*  from V_GestAndPet T ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = strWhere.FormatExpression();
                strSql.AppendFormat(" WHERE {0}", strWhere);
            }
            strSql.Append(" ) TT");
            // BETWEEN is inclusive and ROW_NUMBER starts at 1, so startIndex 11 and endIndex 20
            // return rows 11 through 20, which is ten rows.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return Executor.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT COUNT(1) FROM V_GestAndPet ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = strWhere.FormatExpression();
                strSql.AppendFormat(" WHERE {0}", strWhere);
            }
            // COUNT(1) returns a single row, so the result is the first column of that row.
            object obj = Executor.GetSingle(strSql.ToString());
            // A null result is reported as zero records, not as an error.
            if (obj == null)
            {
                return 0;
            }
            else
            {
                // Convert.ToInt32 narrows the integer that COUNT returns; a count above
                // Int32.MaxValue would throw OverflowException.
                return Convert.ToInt32(obj);
            }
        }
        #endregion  BasicMethod


    }
}
