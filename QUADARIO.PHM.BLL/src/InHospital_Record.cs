/*
 * Runs the hospital-stay workflow: admission, dispensing against a stay, recalculating and
 * settling charges, and deleting a stay with its dependent rows. Multi-step operations open a
 * DataAccess.DBRequest(true) request, Start it, and build every data-access object on it. They
 * then End it on success or Cancel it on an exception, so their writes commit or roll back
 * together. Private helpers receive that request and never open one themselves, which lets several
 * public entry points share them. Status SM00032, set by DoDrug, is what settlement checks so it
 * does not lower stock twice.
 */
namespace QUADARIO.PHM.BLL
{

    using System;

    using System.Data;

    using System.Collections.Generic;

    using QUADARIO.PHM.Client.Factory;

    using QUADARIO.PHM.Client.IDAL;

    using QUADARIO.PHM.Common;

    using QUADARIO.PHM.Model;

    public class InHospital_Record
    {
        /// <summary>
        /// Default-request data-access object used only by the simple pass-through methods;
        /// transactional methods create their own on their request instead.
        /// </summary>
        private readonly IInHospital_Record dal = DataAccess.CreateDAL<IInHospital_Record>(DataAccess.DBRequest());

        public InHospital_Record()
        { }


        public int Add(Model.InHospital_Record model)
        {
            return dal.Add(model);
        }


        public bool Update(Model.InHospital_Record model)
        {
            return dal.Update(model);
        }

        public bool Delete(int ID)
        {
            return dal.Delete(ID);
        }

        public bool DeleteList(string IDlist)
        {
            return dal.DeleteList(IDlist);
        }


        public Model.InHospital_Record GetModel(int ID)
        {
            return dal.GetModel(ID);
        }

        public Model.InHospital_Record GetModelByCache(int ID)
        {

            string CacheKey = "InHospital_RecordModel-" + ID;
            object objModel = DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                try
                {
                    objModel = dal.GetModel(ID);
                    if (objModel != null)
                    {
                        int ModelCache = ConfigHelper.GetConfigInt("ModelCache");
                        DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch { }
            }
            return (Model.InHospital_Record)objModel;
        }

        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }
        public List<Model.InHospital_Record> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            return DataTableToList(ds.Tables[0]);
        }
        public List<Model.InHospital_Record> DataTableToList(DataTable dt)
        {
            List<Model.InHospital_Record> modelList = new List<Model.InHospital_Record>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Model.InHospital_Record model;
                for (int i = 0; i < rowsCount; i++)
                {
                    model = dal.DataRowToModel(dt.Rows[i]);
                    if (model != null)
                    {
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }

        public DataSet GetAllList()
        {
            return GetList("");
        }

        public int GetRecordCount(string strWhere)
        {
            return dal.GetRecordCount(strWhere);
        }
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            return dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
        }

        /// <summary>
        /// 住院新增方法
        /// </summary>
        /// <param name="itemName">笼舍费用itemName</param>
        public int AddHospital(Model.InHospital_Record item, string itemName,ServiceContext content)
        {
            // The record insert, the stay-charge detail and the optional prepayment share this
            // request, so a failure in any step (for example a missing ItemType row) undoes the
            // inserted record as well.
            IDBRequest tran = DataAccess.DBRequest(true);
            try
            {
                tran.Start();
                IInHospital_Record dalInHospital = DataAccess.CreateDAL<IInHospital_Record>(tran);
                // The new ID must be written back before the detail is built, because
                // AddOneDayInHospitalMoney copies item.ID into the detail's InHospitalID.
                item.ID = dalInHospital.Add(item);
                AddOneDayInHospitalMoney(item, itemName, tran,content);
                // A lifted comparison with null is false, so a null InputMoney skips the
                // prepayment just like zero or a negative amount; only a positive amount creates
                // one.
                if (item.InputMoney > 0 && item.InputMoney.HasValue)
                {
                    AddPrepayment(item, tran,content);
                }

                tran.End();
            }
            catch (Exception ex)
            {
                // Cancel undoes everything written since Start, then the exception reaches the
                // caller, so a failed admission returns no ID.
                tran.Cancel();
                throw ex;
            }
            return item.ID;
        }

        /// <summary>
        /// Builds one charge line for the stay's cage item covering the days since StartTime and
        /// inserts it on the caller's request. StartTime must have a value, or .Value throws and
        /// the whole admission is cancelled.
        /// </summary>
        private void AddOneDayInHospitalMoney(Model.InHospital_Record item, string itemName, IDBRequest request,ServiceContext content)
        {
            DateTime currentTime = new BusinessParametersManager().ServiceDateTime();
            int days = new BusinessParametersManager().CountDays(currentTime, item.StartTime.Value);
            Model.InHospital_RecordDetail noteItem = new Model.InHospital_RecordDetail();
            noteItem.InHospitalID = item.ID;
            noteItem.InHospitalNo = item.InHospitalNo;
            noteItem.ItemCode = item.ItemCode;
            noteItem.ItemName = itemName;
            noteItem.ItemNum = days;
            noteItem.SellPrice = item.RealPrice;
            // Charge is price times day count; for example RealPrice 50 and a CountDays result of
            // 3 give TotalCost 150.
            noteItem.TotalCost = noteItem.SellPrice * noteItem.ItemNum;
            noteItem.ItemStyle = "笼舍费用";
            // Single quotes in ItemCode are doubled and a null code becomes empty before being
            // placed in the condition text. Indexing [0] throws when no undeleted ItemType
            // matches, which aborts AddHospital. This lookup is not given the request, so it runs
            // through ItemType's own data access.
            Model.ItemType cageItemType = new ItemType().GetModelList(" ItemCode = '" + (item.ItemCode ?? string.Empty).Replace("'", "''") + "' and IsDeleted = '0' ")[0];
            noteItem.RecipeUnit = cageItemType.RecipeUnit;
            noteItem.UseWay = cageItemType.UseWay;
            noteItem.ItemStandard = cageItemType.ItemStandard;
            noteItem.RecordTime = currentTime;
            noteItem.Remark = item.Remark;
            noteItem.CreatedBy = content.Identity;
            noteItem.CreatedOn = currentTime;
            noteItem.ModifiedBy = content.Identity;
            noteItem.ModifiedOn = currentTime;
            IInHospital_RecordDetail dalRecordDetail = DataAccess.CreateDAL<IInHospital_RecordDetail>(request);
            dalRecordDetail.Add(noteItem);
        }
        /// <summary>
        /// Records the admission deposit as a prepayment row on the caller's request. The caller
        /// has already checked that InputMoney is positive, so .Value cannot throw here.
        /// </summary>
        private void AddPrepayment(Model.InHospital_Record item, IDBRequest request,ServiceContext content)
        {
            DateTime currentTime = new BusinessParametersManager().ServiceDateTime();
            Model.InHospital_Prepayment itemPrepayment = new Model.InHospital_Prepayment();
            itemPrepayment.InHospitalNo = item.InHospitalNo;
            itemPrepayment.InputMoney = item.InputMoney.Value;
            itemPrepayment.Status = "";
            itemPrepayment.RecordTime = currentTime;
            itemPrepayment.Remark = "预交金";
            itemPrepayment.CreatedBy = content.Identity;
            itemPrepayment.CreatedOn = currentTime;
            itemPrepayment.ModifiedBy = content.Identity;
            itemPrepayment.ModifiedOn = currentTime;
            IInHospital_Prepayment dalPrepayment = DataAccess.CreateDAL<IInHospital_Prepayment>(request);
            dalPrepayment.Add(itemPrepayment);
        }
        /// <summary>
        /// Dispenses one prescription detail line: it adds a matching charge line to the stay,
        /// marks both with status SM00032, and lowers stock in the first drug-store warehouse, all
        /// in one transaction. Because the charge line carries SM00032, SettleAccountsStock later
        /// skips it instead of lowering stock again.
        /// </summary>
        public void DoDrug(Model.InHospital_Record Item, Model.InHospital_PrescriptionDetail oitem, string identity)
        {
            // The warehouse check comes before the null check on oitem, so a missing drug store
            // throws even when there is nothing to dispense. When several warehouses match, only
            // the first is used.
            List<Model.Warehouse> whList = new Warehouse().GetModelList(" IsDrugStore = '是' and IsDeleted = '0'");
            if (whList.Count <= 0)
            {
                throw new Exception("您还没设置药库，请在仓库管理添加仓库并设置为药库。");
            }

            Model.Warehouse wh = whList[0];
            DateTime currentTime = new BusinessParametersManager().ServiceDateTime();
            // A null line returns quietly after the warehouse check, with nothing written.
            if (oitem == null)
            {
                return;
            }
            oitem.Status = "SM00032";//扣库存停医嘱状态
            oitem.ModifiedOn = currentTime;
            oitem.ModifiedBy = identity;


            Model.InHospital_RecordDetail noterItem = new Model.InHospital_RecordDetail();
            noterItem.InHospitalID = Item.ID;
            noterItem.InHospitalNo = Item.InHospitalNo;
            noterItem.ItemName = oitem.ItemName;
            noterItem.ItemCode = oitem.ItemCode;
            noterItem.ItemNum = oitem.ItemNum;
            noterItem.WarehouseID = wh.ID;
            
            noterItem.ItemStyle = "商品&服务";
            noterItem.SellPrice = oitem.ItemCost;
            // For example ItemNum 2 and ItemCost 15 give TotalCost 30.
            noterItem.TotalCost = oitem.ItemNum * oitem.ItemCost;
            noterItem.RecipeUnit = oitem.RecipeUnit;
            noterItem.UseWay = oitem.UseWay;
            // This ItemType lookup happens before the transaction starts; if no undeleted row
            // matches, [0] throws before anything is written.
            noterItem.ItemStandard = new ItemType().GetModelList(" ItemCode = '" + (oitem.ItemCode ?? string.Empty).Replace("'", "''") + "' and IsDeleted = '0' ")[0].ItemStandard;
            noterItem.CreatedBy = identity;
            noterItem.CreatedOn = currentTime;
            noterItem.ModifiedBy = identity;
            noterItem.ModifiedOn = currentTime;
            noterItem.Status = "SM00032";
            IDBRequest request = DataAccess.DBRequest(true);
            try
            {
                request.Start();
                IInHospital_RecordDetail dalRecord = DataAccess.CreateDAL<IInHospital_RecordDetail>(request);
                IInHospital_PrescriptionDetail dalPrescriptionDetail = DataAccess.CreateDAL<IInHospital_PrescriptionDetail>(request);
                dalRecord.Add(noterItem);
              
                dalPrescriptionDetail.Update(oitem);
                // WarehouseID was set above, so this always reaches LowerStock by ItemNum. The
                // context carries the same timestamp as the detail's audit fields.
                SettleAccountsStock(request, noterItem,new ServiceContext(){Identity = identity,ServiceDateTime = currentTime});
                
                request.End();
            }
            catch (Exception ex)
            {
                request.Cancel();
                throw ex;
            }

        }
        /// <summary>
        /// Deletes every listed stay in a single transaction, so one failure rolls back all of
        /// them. Instead of throwing, it returns the exception message on failure and an empty
        /// string on success. An empty list commits an empty transaction and returns an empty
        /// string.
        /// </summary>
        public string Delete(List<string> inHospitalNos)
        {
            IDBRequest tran = DataAccess.DBRequest(true);
            string message;
            
            try
            {
                tran.Start();

                foreach (var item in inHospitalNos)
                {
                    this.Delete(item,tran);
                }
                tran.End();
                message = string.Empty;
            }
            catch (Exception ex)
            {
                tran.Cancel();
                message = ex.Message;
            }
            return message;
        }
        /// <summary>
        /// Single-stay form of the list delete. Failures are reported as the returned exception
        /// message, not thrown.
        /// </summary>
        public string Delete(string inHospitalNo)
        {
             IDBRequest tran = DataAccess.DBRequest(true);
            try
            {
                tran.Start();
                this.Delete(inHospitalNo,tran);
                tran.End();
                return string.Empty;
            }
            catch (Exception ex)
            {
                tran.Cancel();
                return ex.Message;
            }
        }
        /// <summary>
        /// Removes the stay and every row keyed by its InHospitalNo from six stores on the caller's
        /// request. Prescription detail lines go through DeleteByInHospitalNo rather than a
        /// prescription ID.
        /// </summary>
        private void Delete(string inHospitalNo,IDBRequest reques)
        {
            DataAccess.CreateDAL<IInHospital_Record>(reques).Delete(inHospitalNo);
            DataAccess.CreateDAL<IInHospital_Prepayment>(reques).Delete(inHospitalNo);
            DataAccess.CreateDAL<IInHospital_Health>(reques).Delete(inHospitalNo);

            DataAccess.CreateDAL<IInHospital_RecordDetail>(reques).Delete(inHospitalNo);
            DataAccess.CreateDAL<IInHospital_PrescriptionDetail>(reques).DeleteByInHospitalNo(inHospitalNo);
            DataAccess.CreateDAL<IInHospital_Prescription>(reques).Delete(inHospitalNo);
        }
        /// <summary>
        /// 结束住院
        /// </summary>
        public bool EndHospital(Model.InHospital_Record model)
        {
            bool success = false; 
            IDBRequest tran = DataAccess.DBRequest(true);
            try
            {
                tran.Start();
                // The acting identity is taken from model.ModifiedBy, so the caller must fill it
                // before ending the stay. Because failures are rethrown, a normal return always
                // yields true.
                this.SettleAccounts(tran, model, new ServiceContext() { Identity = model.ModifiedBy, ServiceDateTime = new BusinessParametersManager().ServiceDateTime() });
                tran.End();
                success = true;
            }
            catch (Exception ex)
            {
                tran.Cancel();
                throw ex;
            }
            return success;
        }


        /// <summary>
        /// Wraps settlement as a deferred action instead of running it. Whoever invokes
        /// PrerequisiteAction supplies the request and owns its Start, End or Cancel. The service
        /// time is read when the action runs, not when this object is created.
        /// </summary>
        public ICheckoutPrerequisite EndHospitalAction(Model.InHospital_Record model)
        {
            ICheckoutPrerequisite checkItem = new InHospitalPrerequisite()
            {
                PrerequisiteAction = request =>
                {
                    this.SettleAccounts(request, model, new ServiceContext() {Identity = model.ModifiedBy, ServiceDateTime = new BusinessParametersManager().ServiceDateTime()});
                    return true;
                },
                CallBackAction = null
            };

            return checkItem;
        }
        /// <summary>
        /// 结算
        /// </summary>
        private void SettleAccounts(IDBRequest request, Model.InHospital_Record model, ServiceContext content)
        {
            // Stock is settled first, then both stay prompt types are cleared, then the caller's
            // model is written as it stands. All three steps run on the one request, so they
            // succeed or roll back together.
            SettleAccountsStock(request, model,content);
            //delete exist prompts
            SettlePrompt(request, model, content);
            //settle account
            IInHospital_Record dalInHospital = DataAccess.CreateDAL<IInHospital_Record>(request);
            dalInHospital.Update(model);

        }
        private void SettlePrompt(IDBRequest request, Model.InHospital_Record model, ServiceContext content)
        {
            IPrompt dalPrompt = DataAccess.CreateDAL<IPrompt>(request);
            // Prompts are linked to the stay by its numeric ID as text. The
            // insufficient-prepayment type deleted here is the same one UpdatePrompts refreshes.
            dalPrompt.DeleteByPromptTypeAndRelationID("住院预付不足提醒",model.ID.ToString());
            dalPrompt.DeleteByPromptTypeAndRelationID("住院过期提醒", model.ID.ToString());
        }
        /// <summary>
        /// 结算库存
        /// </summary>
        private void SettleAccountsStock(IDBRequest request, Model.InHospital_Record model, ServiceContext content)
        {
            // Every detail line of the stay is marked paid with SM00040 and saved, whether or not
            // its stock was lowered.
            InHospital_RecordDetail itemRecordDetail = new InHospital_RecordDetail();
            ICollection<Model.InHospital_RecordDetail> itemRecords = itemRecordDetail.GetItems(request, model);
            foreach (var item in itemRecords)
            {
                // Lines already dispensed by DoDrug carry SM00032 and are skipped here; null,
                // empty or any other status lowers stock now.
                if (string.IsNullOrEmpty(item.Status) || item.Status != "SM00032")
                {
                    this.SettleAccountsStock(request, item, content);
                }
                item.PaidStatus = "SM00040";
                item.ModifiedBy = content.Identity;
                item.ModifiedOn = content.ServiceDateTime;
                itemRecordDetail.Update(request,item);
            }
        }
        /// <summary>
        /// Lowers stock only for lines that carry a warehouse, deducting ItemNum of ItemCode from
        /// that warehouse ID passed as text.
        /// </summary>
        private void SettleAccountsStock(IDBRequest request, Model.InHospital_RecordDetail obj, ServiceContext content)
        {
            InHospital_RecordDetail itemRecordDetail = new InHospital_RecordDetail();
            if ( obj.WarehouseID != null)
            {
                new ItemCount().LowerStock(request, obj.ItemCode, obj.WarehouseID.ToString(), obj.ItemNum, content);
            }
            
        }
        /// <summary>
        /// Refreshes the running totals on every insufficient-prepayment prompt linked to the stay,
        /// without creating or deleting any. No matching prompts means nothing is written.
        /// </summary>
        private void UpdatePrompts(IDBRequest request, string relationID, decimal sumTotalCost, decimal sumPayment)
        {
            IPrompt dalPrompts = DataAccess.CreateDAL<IPrompt>(request);
            ICollection<Model.Prompt> prompts = dalPrompts.GetPrompts(relationID, "住院预付不足提醒");
            foreach (var item in prompts)
            {
                item.InputMoney = sumPayment;
                item.TotalMoney = sumTotalCost;
                dalPrompts.Update(item);
            }
        }
        /// <summary>
        /// Wraps the detail read in its own transaction; the request is ended on success and
        /// cancelled before any exception is rethrown.
        /// </summary>
        public ICollection<Model.InHospital_RecordDetail> GetRecordDetail(Model.InHospital_Record hostpiatlItem)
        {
            ICollection<Model.InHospital_RecordDetail> recordDetails = null;
            IDBRequest tran = DataAccess.DBRequest(true);
            try
            {
                tran.Start();
                recordDetails = new InHospital_RecordDetail().GetItems(tran,hostpiatlItem);
                tran.End();
            }
            catch (Exception ex)
            {
                tran.Cancel();
                throw ex;
            }
            return recordDetails;
        }
        public bool UpdateInhospital(Model.InHospital_Record hostpiatlItem)
        {
            // A stay in status SM00039 is left untouched and false is returned without opening a
            // transaction.
            if (hostpiatlItem.Status == "SM00039")
            {
                return false;
            }
            bool success = false;
            IDBRequest tran = DataAccess.DBRequest(true);
            IInHospital_Record dalInHospital = DataAccess.CreateDAL<IInHospital_Record>(tran);
            try
            {
                tran.Start();

                // The recalculated total comes from the stay's detail lines on this request and is
                // written to the record before the prompts are refreshed.
                decimal sumTotalCost = new InHospital_RecordDetail().ReCalculationExpenses(tran,hostpiatlItem);

                hostpiatlItem.TotalMoney = sumTotalCost;

                hostpiatlItem.TotalMoney = sumTotalCost;
                dalInHospital.Update(hostpiatlItem);

                //Update prompts
                
                decimal sumPayment = new InHospital_Prepayment().SumHospital(tran, hostpiatlItem.InHospitalNo);
                // For example, lines totalling 800 with 500 prepaid set each prompt's TotalMoney
                // to 800 and InputMoney to 500. The prepaid sum is read on the same transaction.
                this.UpdatePrompts(tran, hostpiatlItem.ID.ToString(), sumTotalCost, sumPayment);
                tran.End();
                success = true;
            }
            catch (Exception ex)
            {
                tran.Cancel();
                throw ex;
            }
            return success;
        }
        /// <summary>
        /// Pass-through to the data layer's weekly count; no filtering is done here.
        /// </summary>
        public int GetWeekRecordCount()
        {
            return dal.GetWeekRecordCount();
        }
    }
}
