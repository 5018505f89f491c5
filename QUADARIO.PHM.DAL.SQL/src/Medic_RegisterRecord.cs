/*
 * Reads and writes registration rows in the B_Medic_RegisterRecord table for the
 * Medic_RegisterRecord model. Add, Update, Delete and GetModel bind their values as SqlParameter
 * objects. GetList, GetListByPage and GetRecordCount append the caller's filter and sort text to
 * the SQL unchanged. Statements run through the Executor inherited from DALBase, except in
 * UpdateIsDeleted, which calls DbHelperSQL.ExecuteSql. DeleteList and UpdateIsDeleted share
 * ToSafeIdList, which turns comma-separated ID text into plain integers or gives null. When it
 * gives null, the caller returns false before any SQL is sent.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using QUADARIO.PHM.Client.IDAL;
using QUADARIO.PHM.Common;
using QUADARIO.PHM.DBUtility;
namespace QUADARIO.PHM.DAL.SQL
{
    /// <summary>
    /// 数据访问类:Medic_RegisterRecord
    /// </summary>
    public class Medic_RegisterRecord :DALBase, IMedic_RegisterRecord
    {
        public Medic_RegisterRecord()
        {}
        #region  BasicMethod
        public IDALBase Copy() 
        {
           // Returns a fresh object built by the parameterless constructor, not a member-by-member
           // copy of this one.
           return new Medic_RegisterRecord();
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(QUADARIO.PHM.Model.Medic_RegisterRecord model)
        {
            // Inserts one registration and returns its new key. ID is not among the inserted
            // columns, so the database assigns it. The trailing SELECT @@IDENTITY runs in the same
            // batch and yields the last identity value generated in the session, including any
            // generated by triggers. Convert.ToInt32 narrows the value that GetSingle returns.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("INSERT INTO B_Medic_RegisterRecord(");
            strSql.Append("Register_No,Register_Style,ItemCode,ItemName,Register_Price,SickFileCode,GestName,PetName,PetID,Operator_Man,Doctor,DoctorID,Status,PaidStatus,PaidTime,PauseReason,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
            strSql.Append(") VALUES (");
            strSql.Append("@Register_No,@Register_Style,@ItemCode,@ItemName,@Register_Price,@SickFileCode,@GestName,@PetName,@PetID,@Operator_Man,@Doctor,@DoctorID,@Status,@PaidStatus,@PaidTime,@PauseReason,@CreatedBy,@CreatedOn,@ModifiedBy,@ModifiedOn,@IsDeleted");
            strSql.Append(") ");
            strSql.Append(";SELECT @@IDENTITY");
            // PauseReason is declared as SqlDbType.Text, unlike the other string columns, which
            // are VarChar.
            SqlParameter[] parameters = {
					new SqlParameter("@Register_No", SqlDbType.VarChar),
					new SqlParameter("@Register_Style", SqlDbType.VarChar),
					new SqlParameter("@ItemCode", SqlDbType.VarChar),
					new SqlParameter("@ItemName", SqlDbType.VarChar),
					new SqlParameter("@Register_Price", SqlDbType.Decimal),
					new SqlParameter("@SickFileCode", SqlDbType.VarChar),
					new SqlParameter("@GestName", SqlDbType.VarChar),
					new SqlParameter("@PetName", SqlDbType.VarChar),
					new SqlParameter("@PetID", SqlDbType.Int),
					new SqlParameter("@Operator_Man", SqlDbType.VarChar),
					new SqlParameter("@Doctor", SqlDbType.VarChar),
					new SqlParameter("@DoctorID", SqlDbType.Int),
					new SqlParameter("@Status", SqlDbType.VarChar),
					new SqlParameter("@PaidStatus", SqlDbType.VarChar),
					new SqlParameter("@PaidTime", SqlDbType.DateTime),
					new SqlParameter("@PauseReason", SqlDbType.Text),
					new SqlParameter("@CreatedBy", SqlDbType.VarChar),
					new SqlParameter("@CreatedOn", SqlDbType.DateTime),
					new SqlParameter("@ModifiedBy", SqlDbType.VarChar),
					new SqlParameter("@ModifiedOn", SqlDbType.DateTime),
					new SqlParameter("@IsDeleted", SqlDbType.Int)};
            // Each index must match the position of its parameter in the array above. The SQL text
            // refers to parameters by name, but the values are filled in here by position, so
            // reordering one list without the other puts values into the wrong columns.
            parameters[0].Value = DALBase.IsNull(model.Register_No);
            parameters[1].Value = DALBase.IsNull(model.Register_Style);
            parameters[2].Value = DALBase.IsNull(model.ItemCode);
            parameters[3].Value = DALBase.IsNull(model.ItemName);
            parameters[4].Value = DALBase.IsNull(model.Register_Price);
            parameters[5].Value = DALBase.IsNull(model.SickFileCode);
            parameters[6].Value = DALBase.IsNull(model.GestName);
            parameters[7].Value = DALBase.IsNull(model.PetName);
            parameters[8].Value = DALBase.IsNull(model.PetID);
            parameters[9].Value = DALBase.IsNull(model.Operator_Man);
            parameters[10].Value = DALBase.IsNull(model.Doctor);
            parameters[11].Value = DALBase.IsNull(model.DoctorID);
            parameters[12].Value = DALBase.IsNull(model.Status);
            parameters[13].Value = DALBase.IsNull(model.PaidStatus);
            parameters[14].Value = DALBase.IsNull(model.PaidTime);
            parameters[15].Value = DALBase.IsNull(model.PauseReason);
            parameters[16].Value = DALBase.IsNull(model.CreatedBy);
            parameters[17].Value = DALBase.IsNull(model.CreatedOn);
            parameters[18].Value = DALBase.IsNull(model.ModifiedBy);
            parameters[19].Value = DALBase.IsNull(model.ModifiedOn);
            parameters[20].Value = DALBase.IsNull(model.IsDeleted);

            object obj = Executor.GetSingle(strSql.ToString(), parameters);
            // A null result from GetSingle becomes 0, so callers can treat 0 as "no key returned".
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
        public bool Update(QUADARIO.PHM.Model.Medic_RegisterRecord model)
        {
            // Rewrites every column of the row whose ID equals model.ID, including CreatedBy,
            // CreatedOn and IsDeleted. A model that was not loaded from the database first writes
            // whatever its unset properties hold over the stored values.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("UPDATE B_Medic_RegisterRecord SET ");
            strSql.Append(" Register_No = @Register_No,");
            strSql.Append(" Register_Style = @Register_Style,");
            strSql.Append(" ItemCode = @ItemCode,");
            strSql.Append(" ItemName = @ItemName,");
            strSql.Append(" Register_Price = @Register_Price,");
            strSql.Append(" SickFileCode = @SickFileCode,");
            strSql.Append(" GestName = @GestName,");
            strSql.Append(" PetName = @PetName,");
            strSql.Append(" PetID = @PetID,");
            strSql.Append(" Operator_Man = @Operator_Man,");
            strSql.Append(" Doctor = @Doctor,");
            strSql.Append(" DoctorID = @DoctorID,");
            strSql.Append(" Status = @Status,");
            strSql.Append(" PaidStatus = @PaidStatus,");
            strSql.Append(" PaidTime = @PaidTime,");
            strSql.Append(" PauseReason = @PauseReason,");
            strSql.Append(" CreatedBy = @CreatedBy,");
            strSql.Append(" CreatedOn = @CreatedOn,");
            strSql.Append(" ModifiedBy = @ModifiedBy,");
            strSql.Append(" ModifiedOn = @ModifiedOn,");
            strSql.Append(" IsDeleted = @IsDeleted");
            // 1=1 is always true, so the row is chosen by ID alone.
            strSql.Append(" WHERE 1=1 AND ID=@ID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int),
					new SqlParameter("@Register_No", SqlDbType.VarChar),
					new SqlParameter("@Register_Style", SqlDbType.VarChar),
					new SqlParameter("@ItemCode", SqlDbType.VarChar),
					new SqlParameter("@ItemName", SqlDbType.VarChar),
					new SqlParameter("@Register_Price", SqlDbType.Decimal),
					new SqlParameter("@SickFileCode", SqlDbType.VarChar),
					new SqlParameter("@GestName", SqlDbType.VarChar),
					new SqlParameter("@PetName", SqlDbType.VarChar),
					new SqlParameter("@PetID", SqlDbType.Int),
					new SqlParameter("@Operator_Man", SqlDbType.VarChar),
					new SqlParameter("@Doctor", SqlDbType.VarChar),
					new SqlParameter("@DoctorID", SqlDbType.Int),
					new SqlParameter("@Status", SqlDbType.VarChar),
					new SqlParameter("@PaidStatus", SqlDbType.VarChar),
					new SqlParameter("@PaidTime", SqlDbType.DateTime),
					new SqlParameter("@PauseReason", SqlDbType.Text),
					new SqlParameter("@CreatedBy", SqlDbType.VarChar),
					new SqlParameter("@CreatedOn", SqlDbType.DateTime),
					new SqlParameter("@ModifiedBy", SqlDbType.VarChar),
					new SqlParameter("@ModifiedOn", SqlDbType.DateTime),
					new SqlParameter("@IsDeleted", SqlDbType.Int)};
            // @ID is first in this array, which shifts every other value one index later than in
            // Add. Keep these assignments in step with the array when adding a column.
            parameters[0].Value = DALBase.IsNull(model.ID);
              parameters[1].Value = DALBase.IsNull(model.Register_No);
              parameters[2].Value = DALBase.IsNull(model.Register_Style);
              parameters[3].Value = DALBase.IsNull(model.ItemCode);
              parameters[4].Value = DALBase.IsNull(model.ItemName);
              parameters[5].Value = DALBase.IsNull(model.Register_Price);
              parameters[6].Value = DALBase.IsNull(model.SickFileCode);
              parameters[7].Value = DALBase.IsNull(model.GestName);
              parameters[8].Value = DALBase.IsNull(model.PetName);
              parameters[9].Value = DALBase.IsNull(model.PetID);
              parameters[10].Value = DALBase.IsNull(model.Operator_Man);
              parameters[11].Value = DALBase.IsNull(model.Doctor);
              parameters[12].Value = DALBase.IsNull(model.DoctorID);
              parameters[13].Value = DALBase.IsNull(model.Status);
              parameters[14].Value = DALBase.IsNull(model.PaidStatus);
              parameters[15].Value = DALBase.IsNull(model.PaidTime);
              parameters[16].Value = DALBase.IsNull(model.PauseReason);
              parameters[17].Value = DALBase.IsNull(model.CreatedBy);
              parameters[18].Value = DALBase.IsNull(model.CreatedOn);
              parameters[19].Value = DALBase.IsNull(model.ModifiedBy);
              parameters[20].Value = DALBase.IsNull(model.ModifiedOn);
              parameters[21].Value = DALBase.IsNull(model.IsDeleted);

            int rows=Executor.ExecuteSql(strSql.ToString(),parameters);
            // Returns true when at least one row was updated. A model whose ID matches no row
            // returns false without raising an error.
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
            // Removes the row from the table outright, whereas UpdateIsDeleted only sets its flag.
            // Returns false when no row carries that ID.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("DELETE FROM B_Medic_RegisterRecord ");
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
            // ToSafeIdList returns null for empty input or any part that is not an integer. In
            // that case this method returns false without running a statement, the same result as
            // a list whose IDs match no rows.
            string ids = ToSafeIdList(IDlist);
            if (ids == null)
            {
                return false;
            }
            StringBuilder strSql=new StringBuilder();
            strSql.Append("DELETE FROM B_Medic_RegisterRecord ");
            strSql.Append(" WHERE ID in ("+ids + ")  ");
            // The statement carries no parameters because the checked IDs are written directly
            // into the IN list.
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
        public QUADARIO.PHM.Model.Medic_RegisterRecord GetModel(int ID)
        {
            // Fetches one registration by key and maps the first row of the first table through
            // DataRowToModel, or returns null when nothing matches. The explicit select list
            // includes every column DataRowToModel reads. This matters because reading a column
            // that is absent from the row throws ArgumentException.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select ID,Register_No,Register_Style,ItemCode,ItemName,Register_Price,SickFileCode,GestName,PetName,PetID,Operator_Man,Doctor,DoctorID,Status,PaidStatus,PaidTime,PauseReason,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
            strSql.Append("  from B_Medic_RegisterRecord ");
            strSql.Append(" where ID=@ID");
            SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,4)			};
            parameters[0].Value = ID;

            DataSet ds=Executor.Query(strSql.ToString(),parameters);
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
        public QUADARIO.PHM.Model.Medic_RegisterRecord DataRowToModel(DataRow row)
        {
            // A new model is created before the null check, so a null row yields an object with
            // all properties at their defaults rather than null. Each column is copied only when
            // it is not null, not DBNull and not an empty string; otherwise the property keeps its
            // default. PetID, DoctorID, Register_Price and the date columns are parsed from their
            // ToString text under the current culture. For example, a Register_Price of 30.00 is
            // read as "30.00" and parsed back to 30.00.
            QUADARIO.PHM.Model.Medic_RegisterRecord model=new QUADARIO.PHM.Model.Medic_RegisterRecord();
            if (row != null)
            {
                if(row["ID"]!=null && row["ID"]!=DBNull.Value && row["ID"].ToString()!="")
                {
                    model.ID=int.Parse(row["ID"].ToString());
                }
                if(row["Register_No"]!=null && row["Register_No"]!=DBNull.Value && row["Register_No"].ToString()!="")
                {
                    model.Register_No=row["Register_No"].ToString();
                }
                if(row["Register_Style"]!=null && row["Register_Style"]!=DBNull.Value && row["Register_Style"].ToString()!="")
                {
                    model.Register_Style=row["Register_Style"].ToString();
                }
                if(row["ItemCode"]!=null && row["ItemCode"]!=DBNull.Value && row["ItemCode"].ToString()!="")
                {
                    model.ItemCode=row["ItemCode"].ToString();
                }
                if(row["ItemName"]!=null && row["ItemName"]!=DBNull.Value && row["ItemName"].ToString()!="")
                {
                    model.ItemName=row["ItemName"].ToString();
                }
                if(row["Register_Price"]!=null && row["Register_Price"]!=DBNull.Value && row["Register_Price"].ToString()!="")
                {
                    model.Register_Price=decimal.Parse(row["Register_Price"].ToString());
                }
                if(row["SickFileCode"]!=null && row["SickFileCode"]!=DBNull.Value && row["SickFileCode"].ToString()!="")
                {
                    model.SickFileCode=row["SickFileCode"].ToString();
                }
                if(row["GestName"]!=null && row["GestName"]!=DBNull.Value && row["GestName"].ToString()!="")
                {
                    model.GestName=row["GestName"].ToString();
                }
                if(row["PetName"]!=null && row["PetName"]!=DBNull.Value && row["PetName"].ToString()!="")
                {
                    model.PetName=row["PetName"].ToString();
                }
                if(row["PetID"]!=null && row["PetID"]!=DBNull.Value && row["PetID"].ToString()!="")
                {
                    model.PetID=int.Parse(row["PetID"].ToString());
                }
                if(row["Operator_Man"]!=null && row["Operator_Man"]!=DBNull.Value && row["Operator_Man"].ToString()!="")
                {
                    model.Operator_Man=row["Operator_Man"].ToString();
                }
                if(row["Doctor"]!=null && row["Doctor"]!=DBNull.Value && row["Doctor"].ToString()!="")
                {
                    model.Doctor=row["Doctor"].ToString();
                }
                if(row["DoctorID"]!=null && row["DoctorID"]!=DBNull.Value && row["DoctorID"].ToString()!="")
                {
                    model.DoctorID=int.Parse(row["DoctorID"].ToString());
                }
                if(row["Status"]!=null && row["Status"]!=DBNull.Value && row["Status"].ToString()!="")
                {
                    model.Status=row["Status"].ToString();
                }
                if(row["PaidStatus"]!=null && row["PaidStatus"]!=DBNull.Value && row["PaidStatus"].ToString()!="")
                {
                    model.PaidStatus=row["PaidStatus"].ToString();
                }
                if(row["PaidTime"]!=null && row["PaidTime"]!=DBNull.Value && row["PaidTime"].ToString()!="")
                {
                    model.PaidTime=DateTime.Parse(row["PaidTime"].ToString());
                }
                if(row["PauseReason"]!=null && row["PauseReason"]!=DBNull.Value && row["PauseReason"].ToString()!="")
                {
                    model.PauseReason=row["PauseReason"].ToString();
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
            // strWhere is placed verbatim after WHERE, so it must be a complete SQL condition such
            // as "IsDeleted = 0". Whitespace-only text returns every row, including soft-deleted
            // ones. A null strWhere throws on Trim.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("SELECT * FROM B_Medic_RegisterRecord ");
            if(strWhere.Trim()!="")
            {
                strSql.Append(" WHERE "+strWhere);
            }
            return Executor.Query(strSql.ToString());
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(int Top,string strWhere,string filedOrder)
        {
            // TOP is added only when Top is above 0; otherwise all matching rows come back.
            // filedOrder always follows ORDER BY, so it must name at least one column.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("SELECT ");
            if(Top>0)
            {
                strSql.Append(" TOP "+Top.ToString());
            }
            strSql.Append(" * ");
            strSql.Append(" FROM B_Medic_RegisterRecord ");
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
            // Pages through the filtered rows by numbering them with ROW_NUMBER in the requested
            // order. Only rows numbered from startIndex to endIndex, both inclusive and counting
            // from 1, are kept. For example, startIndex 11 and endIndex 20 return the second page
            // of ten. Every returned row carries an extra Row column.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // Only the first sort column is qualified with the T. alias. Blank orderby falls
                // back to the highest ID first, so the newest registrations lead when IDs rise
                // over time.
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.ID desc");
            }
            strSql.Append(")AS Row, T.*  from B_Medic_RegisterRecord T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            // The bounds are formatted as integers, so they go into the SQL without quoting.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return Executor.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            // Uses the same strWhere rules as GetList, so for a given filter the count equals the
            // number of rows GetList returns. A null result from GetSingle is reported as 0.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("SELECT COUNT(1) FROM B_Medic_RegisterRecord ");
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
        /// 更新删除标识
        /// </summary>
        public bool UpdateIsDeleted(string IDlist)
        {
            // Soft-deletes the listed registrations by setting IsDeleted to 1 and ModifiedOn to
            // the server time from GetDate(). ModifiedBy is left as it was, and the rows remain
            // for queries that do not filter on IsDeleted. An ID list rejected by ToSafeIdList
            // returns false before any SQL is built.
            string ids = ToSafeIdList(IDlist);
            if (ids == null)
            {
                return false;
            }
            StringBuilder strSql=new StringBuilder();
            strSql.Append("update B_Medic_RegisterRecord set IsDeleted = 1,ModifiedOn=GetDate() ");
            strSql.Append(" where ID in ("+ids + ")  ");
            int rows=DbHelperSQL.ExecuteSql(strSql.ToString());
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
        /// 校验ID列表,只允许整数
        /// </summary>
        private static string ToSafeIdList(string IDlist)
        {
            // Accepts only a list made entirely of integers and returns them joined by commas.
            // Otherwise it returns null, and null or empty input also gives null. For example, "4,
            // '5'" becomes "4,5": the parts are trimmed of spaces, then of single quotes, and
            // parsed with int.TryParse. A part that does not parse rejects the whole list. That
            // includes an empty part from "4,,5" or from a trailing comma as in "4,5,", text such
            // as "x", or a value beyond the int range such as "2147483648".
            if (string.IsNullOrEmpty(IDlist))
            {
                return null;
            }
            StringBuilder ids = new StringBuilder();
            foreach (string item in IDlist.Split(','))
            {
                int id;
                if (!int.TryParse(item.Trim().Trim('\''), out id))
                {
                    return null;
                }
                if (ids.Length > 0)
                {
                    ids.Append(",");
                }
                // The parsed integer is appended rather than the original text, so the surrounding
                // quotes and spaces are dropped from the result.
                ids.Append(id);
            }
            return ids.ToString();
        }
        #endregion  BasicMethod
    }
}
