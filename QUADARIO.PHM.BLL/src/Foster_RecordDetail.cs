/*
 * Stores and recalculates the detail lines of a foster. The basic region passes calls to a DAL
 * built on the default request. The internal methods take the caller's request, so their reads and
 * writes share it. GetItems loads a foster's active detail rows, refreshes the day count and cost
 * of each line whose item code belongs to business type 11, and writes every row back.
 * ReCalculationExpenses sums those refreshed costs for Foster_Record.UpdateFoster.
 */
using System;
using System.Data;
using System.Collections.Generic;
using QUADARIO.PHM.Common;
using QUADARIO.PHM.Model;
using QUADARIO.PHM.Client.Factory;
using QUADARIO.PHM.Client.IDAL;

namespace QUADARIO.PHM.BLL
{
    /// <summary>
    /// Foster_RecordDetail
    /// </summary>
    public class Foster_RecordDetail
    {
        /// <summary>
        /// Only the public basic methods and UpdateIsDelete use it. The internal methods build a
        /// fresh DAL on the request they are given.
        /// </summary>
        private readonly QUADARIO.PHM.Client.IDAL.IFoster_RecordDetail dal = DataAccess.CreateDAL<QUADARIO.PHM.Client.IDAL.IFoster_RecordDetail>(DataAccess.DBRequest());
        public Foster_RecordDetail()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(QUADARIO.PHM.Model.Foster_RecordDetail model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(QUADARIO.PHM.Model.Foster_RecordDetail model)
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
        public QUADARIO.PHM.Model.Foster_RecordDetail GetModel(int ID)
        {
            return dal.GetModel(ID);
        }

        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        public QUADARIO.PHM.Model.Foster_RecordDetail GetModelByCache(int ID)
        {
            // The prefix differs from Foster_Record's, e.g. ID 42 gives
            // "Foster_RecordDetailModel-42". On a miss or a null result the DAL is queried, and
            // any error leaves null.
            string CacheKey = "Foster_RecordDetailModel-" + ID;
            object objModel = QUADARIO.PHM.Common.DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                try
                {
                    objModel = dal.GetModel(ID);
                    if (objModel != null)
                    {
                        int ModelCache = QUADARIO.PHM.Common.ConfigHelper.GetConfigInt("ModelCache");
                        // Expires ModelCache minutes after being stored, with no sliding renewal.
                        QUADARIO.PHM.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch { }
            }
            return (QUADARIO.PHM.Model.Foster_RecordDetail)objModel;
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
        public List<QUADARIO.PHM.Model.Foster_RecordDetail> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<QUADARIO.PHM.Model.Foster_RecordDetail> DataTableToList(DataTable dt)
        {
            List<QUADARIO.PHM.Model.Foster_RecordDetail> modelList = new List<QUADARIO.PHM.Model.Foster_RecordDetail>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                QUADARIO.PHM.Model.Foster_RecordDetail model;
                for (int n = 0; n < rowsCount; n++)
                {
                    // Rows mapped to null are dropped, and an empty table yields an empty list.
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
            // Forwards the ID list string unchanged and returns the DAL's Boolean.
            return dal.UpdateIsDeleted(IDlist);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        internal ICollection<QUADARIO.PHM.Model.Foster_RecordDetail> GetFosterRecordDetails(IDBRequest request, string fosterNo)
        {
            QUADARIO.PHM.Client.IDAL.IFoster_RecordDetail dal = DataAccess.CreateDAL<QUADARIO.PHM.Client.IDAL.IFoster_RecordDetail>(request);
            // Single quotes in fosterNo are doubled and null becomes empty. The ordering clause
            // travels inside the filter text, so the most recently modified rows come first.
            DataSet dataSet = dal.GetList(" FosterNo= '" + (fosterNo ?? string.Empty).Replace("'", "''") + "' and IsDeleted = '0'  order by ModifiedOn desc; ");
            // Null is returned only when no DataSet or no table comes back. When no rows match,
            // the result is an empty list.
            if (dataSet != null && dataSet.Tables.Count > 0)
            {
                return DataTableToList(dataSet.Tables[0]);
            }
            return null;
        }

        /// <summary>
        /// 根据寄养信息，重新计算寄养小项
        /// </summary>
        /// <param name="request">数据操作事务</param>
        /// <param name="foster_Record">要计算的寄养记录</param>
        /// <returns>计算后的小项集合</returns>
        internal ICollection<QUADARIO.PHM.Model.Foster_RecordDetail> GetItems(IDBRequest request, QUADARIO.PHM.Model.Foster_Record foster_Record)
        {
            // For status SM00050 the stored rows are returned as they are, and nothing is written.
            if (foster_Record.Status == "SM00050")
            {
                return GetFosterRecordDetails(request, foster_Record.FosterNo);
            }
            QUADARIO.PHM.Client.IDAL.IFoster_RecordDetail dal = DataAccess.CreateDAL<QUADARIO.PHM.Client.IDAL.IFoster_RecordDetail>(request);
            BusinessParametersManager parametersManager = new BusinessParametersManager();
            // Item types of business type 11 decide which lines are charged per day.
            List<QUADARIO.PHM.Model.ItemType> fosterItemTypes = new ItemType().GetModelList(" BusiTypeID=11  and IsDeleted = '0'");
            ICollection<QUADARIO.PHM.Model.Foster_RecordDetail> foster_RecordDetails = GetFosterRecordDetails(request, foster_Record.FosterNo);
            foreach (var item in foster_RecordDetails)
            {
                // Only lines whose ItemCode matches one of those types are repriced, e.g. 4 days
                // at SellPrice 25 gives TotalCost 100. This branch needs StartTime to have a
                // value.
                if (fosterItemTypes != null && fosterItemTypes.Exists(x => x.ItemCode == item.ItemCode))
                {
                    item.ItemNum = parametersManager.CountDays(parametersManager.ServiceDateTime(), foster_Record.StartTime.Value);
                    item.TotalCost = item.ItemNum * item.SellPrice;
                }
                // Every line is written back on the caller's request, whether or not it changed.
                dal.Update(item);
            }

            return foster_RecordDetails;
        }

        /// <summary>
        /// 更新一个寄养的小项目
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        internal Boolean Update(IDBRequest request, QUADARIO.PHM.Model.Foster_RecordDetail item)
        {
            QUADARIO.PHM.Client.IDAL.IFoster_RecordDetail dal = DataAccess.CreateDAL<QUADARIO.PHM.Client.IDAL.IFoster_RecordDetail>(request);
            return dal.Update(item);
        }

        /// <summary>
        /// 重新计算寄养的金额
        /// </summary>
        /// <param name="request">数据操作事务</param>
        /// <param name="fosterRecord"></param>
        /// <returns>计算出的新金额</returns>
        internal decimal ReCalculationExpenses(IDBRequest request, QUADARIO.PHM.Model.Foster_Record fosterRecord)
        {
            // Status SM00039 is rejected with an exception before any recalculation, so the
            // caller's catch cancels its request.
            if (fosterRecord.Status == "SM00039")
            {
                throw new Exception("该住院单据已经结束，不能再保存。");
            }
            decimal total = 0;
            ICollection<QUADARIO.PHM.Model.Foster_RecordDetail> items = GetItems(request, fosterRecord);
            foreach (QUADARIO.PHM.Model.Foster_RecordDetail item in items)
            {
                // A null TotalCost counts as 0, e.g. 90, null and 40 sum to 130.
                total += item.TotalCost.HasValue ? item.TotalCost.Value : 0;
            }
            return total;
        }
    }
}
