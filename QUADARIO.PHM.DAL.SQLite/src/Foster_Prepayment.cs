/*
 * Stores and totals foster prepayments in the SQLite B_Foster_Prepayment table through the DALBase
 * Executor. Add inserts one row and reads back its new row id. Delete flags every row of a foster
 * order as deleted. SumByFosterNo adds up only rows that are not flagged, so after Delete the sum
 * for that order drops to 0. Rows are never physically removed here.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Data.SQLite;
using QUADARIO.PHM.Common;
using QUADARIO.PHM.Client.IDAL;

namespace QUADARIO.PHM.DAL.SQLite
{
    /// <summary>
    /// 数据访问类:Foster_Prepayment
    /// </summary>
    public class Foster_Prepayment : DALBase, IFoster_Prepayment
    {
        public Foster_Prepayment()
        { }

        public override IDALBase Copy()
        {
            return new Foster_Prepayment();
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(QUADARIO.PHM.Model.Foster_Prepayment model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO B_Foster_Prepayment(");
            strSql.Append("FosterNo,InputMoney,Status,RecordTime,Remark,CreatedBy,CreatedOn,ModifiedBy,ModifiedOn,IsDeleted");
            strSql.Append(") VALUES (");
            strSql.Append("@FosterNo,@InputMoney,@Status,@RecordTime,@Remark,@CreatedBy,@CreatedOn,@ModifiedBy,@ModifiedOn,@IsDeleted");
            strSql.Append(") ");
            // Running LAST_INSERT_ROWID in the same command text returns the id of the row just
            // inserted, which Add then returns.
            strSql.Append(";select LAST_INSERT_ROWID()");
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@FosterNo", DbType.String),
                    new SQLiteParameter("@InputMoney", DbType.Decimal),
                    new SQLiteParameter("@Status", DbType.String),
                    new SQLiteParameter("@RecordTime", DbType.DateTime),
                    new SQLiteParameter("@Remark", DbType.String),
                    new SQLiteParameter("@CreatedBy", DbType.String),
                    new SQLiteParameter("@CreatedOn", DbType.DateTime),
                    new SQLiteParameter("@ModifiedBy", DbType.String),
                    new SQLiteParameter("@ModifiedOn", DbType.DateTime),
                    new SQLiteParameter("@IsDeleted", DbType.Int32)};
            // Values are set by array index, so they must stay in the same order as the parameter
            // list above; each one first goes through IsNull from DALBase.
            parameters[0].Value = IsNull(model.FosterNo);
            parameters[1].Value = IsNull(model.InputMoney);
            parameters[2].Value = IsNull(model.Status);
            parameters[3].Value = IsNull(model.RecordTime);
            parameters[4].Value = IsNull(model.Remark);
            parameters[5].Value = IsNull(model.CreatedBy);
            parameters[6].Value = IsNull(model.CreatedOn);
            parameters[7].Value = IsNull(model.ModifiedBy);
            parameters[8].Value = IsNull(model.ModifiedOn);
            parameters[9].Value = IsNull(model.IsDeleted);

            object obj = Executor.GetSingle(strSql.ToString(), parameters);
            // When no scalar comes back, no id is known and 0 is returned in its place.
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
        /// 按寄养单号删除预交金
        /// </summary>
        public int Delete(string fosterNo)
        {
            // Soft delete: IsDeleted is set to 1 and ModifiedOn to the local time for all rows of
            // the order.
            string strSql = "update B_Foster_Prepayment set IsDeleted=1,ModifiedOn=datetime('now','localtime') where FosterNo = @FosterNo;";
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@FosterNo", DbType.String)};
            // A null fosterNo is bound as an empty string, so it matches only rows whose FosterNo
            // is empty.
            parameters[0].Value = fosterNo ?? string.Empty;
            return Executor.ExecuteSql(strSql, parameters);
        }

        /// <summary>
        /// 寄养预交金合计
        /// </summary>
        public decimal SumByFosterNo(string fosterNo)
        {
            // ifnull turns the NULL that sum gives over no rows into 0; for example, live rows of
            // 100 and 50.5 give 150.5.
            string strSql = "select ifnull(sum(InputMoney),0) from B_Foster_Prepayment where FosterNo = @FosterNo and IsDeleted = 0;";
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@FosterNo", DbType.String)};
            parameters[0].Value = fosterNo ?? string.Empty;
            object obj = Executor.GetSingle(strSql, parameters);
            return obj == null ? 0 : Convert.ToDecimal(obj);
        }
    }
}
