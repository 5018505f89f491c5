/*
 * Manages foster records and the rows tied to them. Single-table calls pass straight to a
 * data-access object built once per instance. Each multi-step operation instead opens its own
 * request with DataAccess.DBRequest(true), calls Start, and hands that request to each DAL and
 * helper it uses; it calls End on success or Cancel on any exception. Creating a foster writes the
 * record, then a first-day cage fee detail, then an optional prepayment. Updating and ending a
 * foster first call Foster_RecordDetail.GetItems, which recalculates the day-based fees, and only
 * then adjust totals, prompts and stock.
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
    /// Foster_Record
    /// </summary>
    public class Foster_Record
    {
        /// <summary>
        /// Built once per instance from DataAccess.DBRequest() with no argument. Only the basic
        /// single-call methods use it; the multi-step methods below create their own request and
        /// their own DAL objects.
        /// </summary>
        private readonly QUADARIO.PHM.Client.IDAL.IFoster_Record dal = DataAccess.CreateDAL<QUADARIO.PHM.Client.IDAL.IFoster_Record>(DataAccess.DBRequest());
        public Foster_Record()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(QUADARIO.PHM.Model.Foster_Record model)
        {
            // The int returned is whatever the DAL's Add yields. AddFoster stores that value as
            // the new record's ID.
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(QUADARIO.PHM.Model.Foster_Record model)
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
        public QUADARIO.PHM.Model.Foster_Record GetModel(int ID)
        {
            return dal.GetModel(ID);
        }

        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        public QUADARIO.PHM.Model.Foster_Record GetModelByCache(int ID)
        {
            // The key is a fixed prefix plus the ID, e.g. ID 42 gives "Foster_RecordModel-42". The
            // other classes use other prefixes in the same DataCache, so their keys do not
            // collide.
            string CacheKey = "Foster_RecordModel-" + ID;
            object objModel = QUADARIO.PHM.Common.DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                // Only a cache miss reaches the database. A null model is never cached, so an ID
                // with no row queries the DAL on every call.
                try
                {
                    objModel = dal.GetModel(ID);
                    if (objModel != null)
                    {
                        int ModelCache = QUADARIO.PHM.Common.ConfigHelper.GetConfigInt("ModelCache");
                        // Expiry is absolute, ModelCache minutes from now, with TimeSpan.Zero as
                        // the sliding time. With ModelCache 30, a model stored at 10:00 expires at
                        // 10:30 however often it is read.
                        QUADARIO.PHM.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch { }
            }
            // Any failure in the load or the cache write is swallowed. A failed load returns null
            // instead of an exception, while a failed cache write still returns the loaded model.
            return (QUADARIO.PHM.Model.Foster_Record)objModel;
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
        public List<QUADARIO.PHM.Model.Foster_Record> GetModelList(string strWhere)
        {
            // Assumes GetList returns a DataSet with at least one table; only its first table is
            // converted.
            DataSet ds = dal.GetList(strWhere);
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<QUADARIO.PHM.Model.Foster_Record> DataTableToList(DataTable dt)
        {
            List<QUADARIO.PHM.Model.Foster_Record> modelList = new List<QUADARIO.PHM.Model.Foster_Record>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                QUADARIO.PHM.Model.Foster_Record model;
                for (int n = 0; n < rowsCount; n++)
                {
                    // Rows that the DAL maps to null are skipped, so the list can be shorter than
                    // the table. An empty table yields an empty list, never null.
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
            // Passes an empty filter string down to GetList.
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

        /// <summary>
        /// 新增寄养
        /// </summary>
        /// <param name="item"></param>
        /// <param name="itemName"></param>
        /// <param name="content"></param>
        public int AddFoster(QUADARIO.PHM.Model.Foster_Record item, String itemName, ServiceContext content)
        {
            // This request is created by the method itself. Every write up to request.End() shares
            // it, and the catch cancels it before rethrowing.
            QUADARIO.PHM.Client.IDAL.IDBRequest request = DataAccess.DBRequest(true);
            try
            {
                request.Start();
                // This local dal hides the field, so the insert runs on this request rather than
                // on the instance's default one.
                QUADARIO.PHM.Client.IDAL.IFoster_Record dal = DataAccess.CreateDAL<QUADARIO.PHM.Client.IDAL.IFoster_Record>(request);
                // The new ID is written back into item before the fee row is built, because
                // AddOneDayFosterMoney copies item.ID into FosterID.
                item.ID = dal.Add(item);
                AddOneDayFosterMoney(item, itemName, content, request);
                // A null InputMoney makes the > 0 comparison false. No prepayment is therefore
                // written for null, zero or negative amounts, and AddPrepayment can read
                // InputMoney.Value.
                if (item.InputMoney > 0 && item.InputMoney.HasValue)
                {
                    AddPrepayment(item, content, request);
                }
                request.End();
            }
            catch (Exception e)
            {
                // A failure in the insert, the fee row, the item type lookup or the prepayment
                // cancels the request, and the exception reaches the caller.
                request.Cancel();
                throw e;
            }
            return item.ID;
        }

        /// <summary>
        /// 增加寄养记录的第一天费用
        /// </summary>
        /// <param name="item"></param>
        /// <param name="request"></param>
        private void AddOneDayFosterMoney(QUADARIO.PHM.Model.Foster_Record item, String itemName, ServiceContext content, QUADARIO.PHM.Client.IDAL.IDBRequest request)
        {
            // Service time, not the machine clock, drives both the day count and every timestamp
            // on the fee row.
            DateTime now = new BusinessParametersManager().ServiceDateTime();
            // StartTime must have a value, or .Value throws and AddFoster cancels. The resulting
            // day count is used both as ItemNum and as the price multiplier.
            int activeDay = new BusinessParametersManager().CountDays(now, item.StartTime.Value);
            // TotalCost is RealPrice times the day count, e.g. RealPrice 30 over 3 days gives 90.
            QUADARIO.PHM.Model.Foster_RecordDetail model = new QUADARIO.PHM.Model.Foster_RecordDetail()
            {
                FosterID = item.ID,
                FosterNo = item.FosterNo,
                ItemCode = item.ItemCode,
                ItemName = itemName,
                ItemNum = activeDay,
                SellPrice = item.RealPrice,
                TotalCost = item.RealPrice * activeDay
            };
            // Looks up the active item type by ItemCode, treating null as empty and doubling
            // single quotes so that a code like A'1 stays inside the literal. The [0] throws when
            // no active row matches, and that cancels the whole AddFoster.
            QUADARIO.PHM.Model.ItemType itemType = new ItemType().GetModelList(" ItemCode = '" + (item.ItemCode ?? string.Empty).Replace("'", "''") + "' and IsDeleted = '0' ")[0];
            model.RecipeUnit = itemType.RecipeUnit;
            model.UseWay = itemType.UseWay;
            model.ItemStandard = itemType.ItemStandard;
            model.RecordTime = now;
            model.ItemStyle = "笼舍费用";
            model.Remark = item.Remark;
            model.CreatedBy = content.Identity;
            model.CreatedOn = now;
            model.ModifiedBy = content.Identity;
            model.ModifiedOn = now;
            // This DAL is bound to the caller's request, so the fee row shares the same
            // Start/End/Cancel scope as the record insert.
            QUADARIO.PHM.Client.IDAL.IFoster_RecordDetail dal = DataAccess.CreateDAL<QUADARIO.PHM.Client.IDAL.IFoster_RecordDetail>(request);
            dal.Add(model);
        }

        /// <summary>
        /// 增加寄养预交金
        /// </summary>
        /// <param name="item"></param>
        /// <param name="request"></param>
        private void AddPrepayment(QUADARIO.PHM.Model.Foster_Record item, ServiceContext content, QUADARIO.PHM.Client.IDAL.IDBRequest request)
        {
            // Only called when InputMoney is above zero, so .Value is set. The prepayment is
            // linked to the record by FosterNo, not by ID.
            DateTime now = new BusinessParametersManager().ServiceDateTime();
            QUADARIO.PHM.Model.Foster_Prepayment model = new QUADARIO.PHM.Model.Foster_Prepayment()
            {
                FosterNo = item.FosterNo,
                InputMoney = item.InputMoney.Value,
                Status = "",
                RecordTime = now,
                Remark = "预交金",
                CreatedBy = content.Identity,
                CreatedOn = now,
                ModifiedBy = content.Identity,
                ModifiedOn = now
            };
            QUADARIO.PHM.Client.IDAL.IFoster_Prepayment dal = DataAccess.CreateDAL<QUADARIO.PHM.Client.IDAL.IFoster_Prepayment>(request);
            dal.Add(model);
        }


        /// <summary>
        /// 删除寄养
        /// </summary>
        /// <param name="fosterNo">寄养单编号</param>
        /// <returns></returns>
        public string Delete(string fosterNo)
        {
            // Errors come back as the exception's message string, not as a thrown exception. An
            // empty string means every delete ran and End was called.
            QUADARIO.PHM.Client.IDAL.IDBRequest request = DataAccess.DBRequest(true);
            try
            {
                request.Start();
                Delete(fosterNo, request);
                request.End();
                return string.Empty;
            }
            catch (Exception e)
            {
                request.Cancel();
                return e.Message;
            }
        }

        /// <summary>
        /// 删除寄养
        /// </summary>
        /// <param name="fosterNo"></param>
        /// <param name="request"></param>
        private void Delete(string fosterNo, QUADARIO.PHM.Client.IDAL.IDBRequest request)
        {
            // Deletes by foster number from four DALs: record, prepayment, health and detail. All
            // four run on the caller's request, so an exception in any of them leads the caller to
            // cancel the whole group.
            QUADARIO.PHM.Client.IDAL.IFoster_Record fosterDal = DataAccess.CreateDAL<QUADARIO.PHM.Client.IDAL.IFoster_Record>(request);
            fosterDal.Delete(fosterNo);
            QUADARIO.PHM.Client.IDAL.IFoster_Prepayment fosterPaymentDal = DataAccess.CreateDAL<QUADARIO.PHM.Client.IDAL.IFoster_Prepayment>(request);
            fosterPaymentDal.Delete(fosterNo);
            QUADARIO.PHM.Client.IDAL.IFoster_Health fosterHealthDal = DataAccess.CreateDAL<QUADARIO.PHM.Client.IDAL.IFoster_Health>(request);
            fosterHealthDal.Delete(fosterNo);
            QUADARIO.PHM.Client.IDAL.IFoster_RecordDetail fosterRecordDetailDal = DataAccess.CreateDAL<QUADARIO.PHM.Client.IDAL.IFoster_RecordDetail>(request);
            fosterRecordDetailDal.Delete(fosterNo);
        }

        /// <summary>
        /// 批量删除寄养
        /// </summary>
        /// <param name="fosterNos"></param>
        /// <returns></returns>
        public string Delete(List<string> fosterNos)
        {
            QUADARIO.PHM.Client.IDAL.IDBRequest request = DataAccess.DBRequest(true);
            try
            {
                request.Start();
                // One request covers the whole list, so a single failing number cancels the entire
                // batch. An empty list just starts and ends the request and returns an empty
                // string.
                foreach (String id in fosterNos)
                {
                    Delete(id, request);
                }
                request.End();
                return string.Empty;
            }
            catch (Exception e)
            {
                request.Cancel();
                return e.Message;
            }
        }

        /// <summary>
        /// 获得笼舍费用
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public ICollection<QUADARIO.PHM.Model.Foster_RecordDetail> GetRecordDetail(QUADARIO.PHM.Model.Foster_Record item)
        {
            // A request is started even though this is a read, because GetItems writes
            // recalculated day counts back for any record not in status SM00050.
            ICollection<QUADARIO.PHM.Model.Foster_RecordDetail> result = null;
            QUADARIO.PHM.Client.IDAL.IDBRequest request = DataAccess.DBRequest(true);
            try
            {
                request.Start();
                result = new Foster_RecordDetail().GetItems(request, item);
                request.End();
            }
            catch (Exception e)
            {
                request.Cancel();
                throw e;
            }
            return result;
        }

        /// <summary>
        /// 修改寄养信息
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public Boolean UpdateFoster(QUADARIO.PHM.Model.Foster_Record item)
        {
            // Status SM00050 returns false at once, before any request is created or anything is
            // written.
            if (item.Status == "SM00050")
            {
                return false;
            }
            Boolean success = false;
            QUADARIO.PHM.Client.IDAL.IDBRequest request = DataAccess.DBRequest(true);
            // Created before Start, but bound to the same request as every call below.
            QUADARIO.PHM.Client.IDAL.IFoster_Record dalFoster = DataAccess.CreateDAL<QUADARIO.PHM.Client.IDAL.IFoster_Record>(request);
            try
            {
                request.Start();
                // Recalculates the day-based fees on the detail rows and sums them. It throws for
                // status SM00039, which lands in the catch and cancels the request.
                decimal totalCost = new Foster_RecordDetail().ReCalculationExpenses(request, item);
                item.TotalMoney = totalCost;
                item.TotalMoney = totalCost;
                dalFoster.Update(item);
                // The prepayment sum is read after the record update, on the same request. Both
                // totals are then pushed to the pending prompts.
                decimal paymentTotal = new Foster_Prepayment().SumFoster(request, item.FosterNo);
                // Prompts are keyed by the record's numeric ID as a string, e.g. ID 17 becomes
                // relation ID "17".
                UpdatePrompts(request, item.ID.ToString(), totalCost, paymentTotal);
                request.End();
                success = true;
            }
            catch (Exception e)
            {
                request.Cancel();
                throw e;
            }
            return success;
        }

        /// <summary>
        /// 更新尚未处理的提醒
        /// </summary>
        /// <param name="request"></param>
        /// <param name="relationID"></param>
        /// <param name="sumTotalCost"></param>
        /// <param name="sumPayment"></param>
        private void UpdatePrompts(QUADARIO.PHM.Client.IDAL.IDBRequest request, String relationID, decimal sumTotalCost, decimal sumPayment)
        {
            QUADARIO.PHM.Client.IDAL.IPrompt promptDal = DataAccess.CreateDAL<QUADARIO.PHM.Client.IDAL.IPrompt>(request);
            // Only prompts of this one type for this record are touched. If there are none,
            // nothing is written.
            ICollection<QUADARIO.PHM.Model.Prompt> prompts = promptDal.GetPrompts(relationID, "寄养预付不足提醒");
            foreach (QUADARIO.PHM.Model.Prompt item in prompts)
            {
                // Both amounts are overwritten, not accumulated, e.g. cost 300 and paid 200 set
                // exactly 300 and 200 on each prompt.
                item.InputMoney = sumPayment;
                item.TotalMoney = sumTotalCost;
                promptDal.Update(item);
            }
        }
        /// <summary>
        /// 结束寄养
        /// </summary>
        public Boolean EndFoster(QUADARIO.PHM.Model.Foster_Record model)
        {
            Boolean success = false;
            QUADARIO.PHM.Client.IDAL.IDBRequest request = DataAccess.DBRequest(true);
            QUADARIO.PHM.Client.IDAL.IPrompt promptDal = DataAccess.CreateDAL<QUADARIO.PHM.Client.IDAL.IPrompt>(request);
            QUADARIO.PHM.Client.IDAL.IFoster_Record recordDal = DataAccess.CreateDAL<QUADARIO.PHM.Client.IDAL.IFoster_Record>(request);
            try
            {
                request.Start();

                // The context takes its identity from model.ModifiedBy and its time from service
                // time. SettleAccountsStock stamps both on every detail row.
                ServiceContext content = new ServiceContext();
                content.Identity = model.ModifiedBy;
                content.ServiceDateTime = new BusinessParametersManager().ServiceDateTime();
                // Stock, prompt and record changes all run on this request, so any exception
                // cancels the entire checkout.
                SettleAccounts(request, model, content);

                request.End();
                success = true;
            }
            catch (Exception e)
            {
                request.Cancel();
                throw e;
            }

            return success;
        }

        /// <summary>
        /// 处理患者结账的所有事情
        /// </summary>
        /// <param name="request"></param>
        /// <param name="model"></param>
        /// <param name="content"></param>
        private void SettleAccounts(QUADARIO.PHM.Client.IDAL.IDBRequest request, QUADARIO.PHM.Model.Foster_Record model, ServiceContext content)
        {
            // The order is fixed: detail rows and stock first, prompts next, and the record update
            // last. The model is saved with whatever fields the caller set on it.
            SettleAccountsStock(request, model, content);
            SettlePrompt(request, model, content);
            QUADARIO.PHM.Client.IDAL.IFoster_Record fosterRecordDal = DataAccess.CreateDAL<QUADARIO.PHM.Client.IDAL.IFoster_Record>(request);
            fosterRecordDal.Update(model);
        }

        /// <summary>
        /// 结束寄养时，需要处理的提醒
        /// </summary>
        /// <param name="request"></param>
        /// <param name="model"></param>
        /// <param name="content"></param>
        private void SettlePrompt(QUADARIO.PHM.Client.IDAL.IDBRequest request, QUADARIO.PHM.Model.Foster_Record model, ServiceContext content)
        {
            QUADARIO.PHM.Client.IDAL.IPrompt dal = DataAccess.CreateDAL<QUADARIO.PHM.Client.IDAL.IPrompt>(request);
            // Removes both prompt types tied to this record ID, keyed by the ID as a string, as in
            // UpdateFoster.
            dal.DeleteByPromptTypeAndRelationID("寄养预付不足提醒", model.ID.ToString());
            dal.DeleteByPromptTypeAndRelationID("寄养过期提醒", model.ID.ToString());
        }

        /// <summary>
        /// 处理寄养单的库存信息
        /// </summary>
        /// <param name="request"></param>
        /// <param name="model"></param>
        private void SettleAccountsStock(QUADARIO.PHM.Client.IDAL.IDBRequest request, QUADARIO.PHM.Model.Foster_Record model, ServiceContext content)
        {
            // For each detail line with a warehouse, its ItemNum is taken from the matching stock
            // rows (ItemCount.LowerStock). Lines without a warehouse change no stock but are
            // still marked SM00040.
            Foster_RecordDetail fosterRecordDetailBll = new Foster_RecordDetail();
            // For records not in status SM00050, GetItems first refreshes the day-based ItemNum.
            // Stock is therefore lowered by the day count as of this checkout.
            ICollection<QUADARIO.PHM.Model.Foster_RecordDetail> items = fosterRecordDetailBll.GetItems(request, model);
            foreach (QUADARIO.PHM.Model.Foster_RecordDetail item in items)
            {
                ItemCount itemCountBll = new ItemCount();
                Warehouse warehouseBll = new Warehouse();

                if (item.WarehouseID.HasValue)
                {
                    // ItemBulk must be non-zero and ItemCountNum and ItemNum set, or this throws
                    // and the checkout is cancelled.
                    itemCountBll.LowerStock(request, item.ItemCode, item.WarehouseID.ToString(), item.ItemNum, content);

                }
                // Each line is stamped with the context's identity and service time, then saved on
                // the same request.
                item.PaidStatus = "SM00040";
                item.ModifiedBy = content.Identity;
                item.ModifiedOn = content.ServiceDateTime;
                fosterRecordDetailBll.Update(request, item);
            }
        }

        /// <summary>
        /// 获得寄养的收费项目
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        private List<QUADARIO.PHM.Model.ItemType> GetItemFosterTypes(QUADARIO.PHM.Client.IDAL.IDBRequest request)
        {
            QUADARIO.PHM.Client.IDAL.IItemType dal = DataAccess.CreateDAL<QUADARIO.PHM.Client.IDAL.IItemType>(request);
            // Uses the same active BusiTypeID=11 filter that Foster_RecordDetail.GetItems applies
            // to choose day-priced items. Unlike DataTableToList, rows are added without checking
            // for null.
            DataSet dataSet = dal.GetList(" BusiTypeID=11  and IsDeleted = '0'");
            List<QUADARIO.PHM.Model.ItemType> result = new List<QUADARIO.PHM.Model.ItemType>();
            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                result.Add(dal.DataRowToModel(row));
            }
            return result;
        }

        /// <summary>
        /// 获得本周寄养记录数量
        /// </summary>
        /// <returns></returns>
        public int GetWeekRecordCount()
        {
            // Delegates to the DAL on the instance's default request.
            return dal.GetWeekRecordCount();
        }
        #endregion  BasicMethod
    }
}
