/*
 * Reads warehouse rows from the M_Warehouse table. GetList runs a SELECT with an optional
 * condition passed through FormatExpression, and DataRowToModel turns each returned DataRow into a
 * Warehouse model. The class declares no fields, and Copy overrides the DALBase member to return a
 * fresh instance.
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
    /// 数据访问类:Warehouse
    /// </summary>
    public class Warehouse : DALBase, IWarehouse
    {
        public Warehouse()
        { }

        public override IDALBase Copy()
        {
            return new Warehouse();
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public QUADARIO.PHM.Model.Warehouse DataRowToModel(DataRow row)
        {
            // Columns that are DBNull, null or empty text are skipped and keep the new model's
            // defaults. IsDrugStore, IsSellStore and Status are copied as text without conversion.
            // ID and IsDeleted are parsed as integers, and CreatedOn and ModifiedOn as dates,
            // which throws if the text does not parse. A null row returns an empty model, not
            // null.
            QUADARIO.PHM.Model.Warehouse model = new QUADARIO.PHM.Model.Warehouse();
            if (row != null)
            {
                if (row["ID"] != DBNull.Value && row["ID"] != null && row["ID"].ToString() != "")
                {
                    model.ID = int.Parse(row["ID"].ToString());
                }
                if (row["WarehouseCode"] != DBNull.Value && row["WarehouseCode"] != null && row["WarehouseCode"].ToString() != "")
                {
                    model.WarehouseCode = row["WarehouseCode"].ToString();
                }
                if (row["WarehouseName"] != DBNull.Value && row["WarehouseName"] != null && row["WarehouseName"].ToString() != "")
                {
                    model.WarehouseName = row["WarehouseName"].ToString();
                }
                if (row["IsDrugStore"] != DBNull.Value && row["IsDrugStore"] != null && row["IsDrugStore"].ToString() != "")
                {
                    model.IsDrugStore = row["IsDrugStore"].ToString();
                }
                if (row["IsSellStore"] != DBNull.Value && row["IsSellStore"] != null && row["IsSellStore"].ToString() != "")
                {
                    model.IsSellStore = row["IsSellStore"].ToString();
                }
                if (row["Status"] != DBNull.Value && row["Status"] != null && row["Status"].ToString() != "")
                {
                    model.Status = row["Status"].ToString();
                }
                if (row["Remark"] != DBNull.Value && row["Remark"] != null && row["Remark"].ToString() != "")
                {
                    model.Remark = row["Remark"].ToString();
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
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // A null or empty strWhere returns all rows, including those flagged IsDeleted.
            // Otherwise the formatted condition follows WHERE with no COLLATE clause, matching the
            // one-argument GetList of the other data classes.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM M_Warehouse ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.AppendFormat(" WHERE {0}", strWhere.FormatExpression());
            }
            return Executor.Query(strSql.ToString());
        }
    }
}
