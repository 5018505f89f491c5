/*
 * Soft-deletes a foster order's health records in the SQLite B_Foster_Health table through the
 * DALBase Executor, and Copy hands out a new instance, since the class keeps no state.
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
    /// 数据访问类:Foster_Health
    /// </summary>
    public class Foster_Health : DALBase, IFoster_Health
    {
        public Foster_Health()
        { }

        public override IDALBase Copy()
        {
            return new Foster_Health();
        }

        /// <summary>
        /// 按寄养单号删除健康记录
        /// </summary>
        public int Delete(string fosterNo)
        {
            // Rows are flagged, not removed: every row of that FosterNo gets IsDeleted 1 and the
            // local time in ModifiedOn, and a null fosterNo matches only rows with an empty
            // FosterNo.
            string strSql = "update B_Foster_Health set IsDeleted=1,ModifiedOn=datetime('now','localtime') where FosterNo = @FosterNo;";
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@FosterNo", DbType.String)};
            parameters[0].Value = fosterNo ?? string.Empty;
            return Executor.ExecuteSql(strSql, parameters);
        }
    }
}
