/*
 * Thin business wrapper for GestPaidRecord rows. Every method forwards to one DAL object created
 * on the default request when the instance is built, and no calls share a started request. The
 * only logic beyond forwarding is an ID-keyed cache lookup with an expiry and the conversion of a
 * DataSet's first table into a list of models.
 */
using System;
using System.Data;
using System.Collections.Generic;
using QUADARIO.PHM.Common;
using QUADARIO.PHM.Model;
using QUADARIO.PHM.Client.Factory;

namespace QUADARIO.PHM.BLL
{
    /// <summary>
    /// GestPaidRecord
    /// </summary>
    public class GestPaidRecord
    {
        /// <summary>
        /// Built once per instance on DataAccess.DBRequest(). Every method below uses it, so
        /// separate calls are never grouped under a shared Start/End.
        /// </summary>
        private readonly QUADARIO.PHM.Client.IDAL.IGestPaidRecord dal = DataAccess.CreateDAL<QUADARIO.PHM.Client.IDAL.IGestPaidRecord>(DataAccess.DBRequest());
        public GestPaidRecord()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(QUADARIO.PHM.Model.GestPaidRecord model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(QUADARIO.PHM.Model.GestPaidRecord model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int ID)
        {
            return dal.Delete(ID);
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string IDlist)
        {
            return dal.DeleteList(IDlist);
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public QUADARIO.PHM.Model.GestPaidRecord GetModel(int ID)
        {
            return dal.GetModel(ID);
        }

        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        public QUADARIO.PHM.Model.GestPaidRecord GetModelByCache(int ID)
        {
            // The key is the prefix plus the ID, e.g. ID 7 gives "GestPaidRecordModel-7".
            string CacheKey = "GestPaidRecordModel-" + ID;
            object objModel = QUADARIO.PHM.Common.DataCache.GetCache(CacheKey);
            // On a miss the DAL is queried. A null result is not cached, so an absent ID reaches
            // the database on every call.
            if (objModel == null)
            {
                try
                {
                    objModel = dal.GetModel(ID);
                    if (objModel != null)
                    {
                        int ModelCache = QUADARIO.PHM.Common.ConfigHelper.GetConfigInt("ModelCache");
                        // Expiry is absolute, ModelCache minutes ahead; TimeSpan.Zero means reads
                        // do not extend it.
                        QUADARIO.PHM.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch { }
            }
            // Exceptions during the load are swallowed and appear to the caller as null. If only
            // the cache write fails, the loaded model is still returned.
            return (QUADARIO.PHM.Model.GestPaidRecord)objModel;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }
        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public List<QUADARIO.PHM.Model.GestPaidRecord> GetModelList(string strWhere)
        {
            // Expects at least one table in the returned DataSet and converts only the first one.
            DataSet ds = dal.GetList(strWhere);
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<QUADARIO.PHM.Model.GestPaidRecord> DataTableToList(DataTable dt)
        {
            List<QUADARIO.PHM.Model.GestPaidRecord> modelList = new List<QUADARIO.PHM.Model.GestPaidRecord>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                QUADARIO.PHM.Model.GestPaidRecord model;
                for (int n = 0; n < rowsCount; n++)
                {
                    // Null mappings are skipped, so the list can be shorter than the row count.
                    // Zero rows give an empty list.
                    model = dal.DataRowToModel(dt.Rows[n]);
                    if (model != null)
                    {
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }

        /// <summary>
        /// 获得所有数据列表
        /// </summary>
        public DataSet GetAllList()
        {
            // Hands an empty filter string to GetList.
            return GetList("");
        }

        /// <summary>
        /// 总数
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public int GetRecordCount(string strWhere)
        {
            return dal.GetRecordCount(strWhere);
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="orderby"></param>
        /// <param name="startIndex"></param>
        /// <param name="endIndex"></param>
        /// <returns></returns>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            return dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
        }

        #endregion  BasicMethod
    }
}
