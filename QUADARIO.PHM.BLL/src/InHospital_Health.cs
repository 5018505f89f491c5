/*
 * Thin business wrapper for InHospital_Health rows. Each method forwards to a single DAL object
 * built on the default request, and the class adds only an ID-keyed cache read and a
 * DataTable-to-list conversion. UpdateIsDelete sits outside the basic region and sends an ID list
 * to the DAL's UpdateIsDeleted, while Delete and DeleteList call the DAL's delete methods.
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
    /// InHospital_Health
    /// </summary>
    public class InHospital_Health
    {
        /// <summary>
        /// Created once per instance on DataAccess.DBRequest(). Every method here uses it, and none
        /// of them takes a caller's request.
        /// </summary>
        private readonly QUADARIO.PHM.Client.IDAL.IInHospital_Health dal = DataAccess.CreateDAL<QUADARIO.PHM.Client.IDAL.IInHospital_Health>(DataAccess.DBRequest());
        public InHospital_Health()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(QUADARIO.PHM.Model.InHospital_Health model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(QUADARIO.PHM.Model.InHospital_Health model)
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
        public QUADARIO.PHM.Model.InHospital_Health GetModel(int ID)
        {
            return dal.GetModel(ID);
        }

        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        public QUADARIO.PHM.Model.InHospital_Health GetModelByCache(int ID)
        {
            // The key is the prefix plus the ID, e.g. ID 5 gives "InHospital_HealthModel-5". The
            // prefix keeps these entries apart from the other entity types in the shared
            // DataCache.
            string CacheKey = "InHospital_HealthModel-" + ID;
            object objModel = QUADARIO.PHM.Common.DataCache.GetCache(CacheKey);
            // Only a miss queries the DAL. A null model is never stored, so a missing ID is looked
            // up again on each call.
            if (objModel == null)
            {
                try
                {
                    objModel = dal.GetModel(ID);
                    if (objModel != null)
                    {
                        int ModelCache = QUADARIO.PHM.Common.ConfigHelper.GetConfigInt("ModelCache");
                        // Stored with absolute expiry ModelCache minutes from now; TimeSpan.Zero
                        // disables sliding renewal.
                        QUADARIO.PHM.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch { }
            }
            // Load errors are swallowed and return null. If only the cache write fails, the loaded
            // model is still returned.
            return (QUADARIO.PHM.Model.InHospital_Health)objModel;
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
        public List<QUADARIO.PHM.Model.InHospital_Health> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Assumes the DataSet has at least one table and converts only the first.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<QUADARIO.PHM.Model.InHospital_Health> DataTableToList(DataTable dt)
        {
            List<QUADARIO.PHM.Model.InHospital_Health> modelList = new List<QUADARIO.PHM.Model.InHospital_Health>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                QUADARIO.PHM.Model.InHospital_Health model;
                for (int n = 0; n < rowsCount; n++)
                {
                    // Rows mapped to null are left out. An empty table gives an empty list, not
                    // null.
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
            // Passes an empty filter string to GetList.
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

        /// <summary>
        /// 更改信息为已经删除。
        /// </summary>
        /// <param name="IDlist"></param>
        /// <returns></returns>
        public Boolean UpdateIsDelete(string IDlist)
        {
            // Forwards the ID list string as is to UpdateIsDeleted, not to DeleteList, and returns
            // the DAL's Boolean.
            return dal.UpdateIsDeleted(IDlist);
        }
    }
}
