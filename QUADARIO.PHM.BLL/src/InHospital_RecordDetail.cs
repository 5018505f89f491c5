using System;
using System.Data;
using System.Collections.Generic;
using QUADARIO.PHM.Client.Factory;
using QUADARIO.PHM.Client.IDAL;

namespace QUADARIO.PHM.BLL
{
    /// <summary>
    /// InHospital_RecordDetail：住院小项，方法都在调用方的请求上执行
    /// </summary>
    public class InHospital_RecordDetail
    {
        public InHospital_RecordDetail()
        { }

        /// <summary>
        /// 获得住院单未删除的小项
        /// </summary>
        private ICollection<QUADARIO.PHM.Model.InHospital_RecordDetail> GetRecordDetails(IDBRequest request, string inHospitalNo)
        {
            IInHospital_RecordDetail dal = DataAccess.CreateDAL<IInHospital_RecordDetail>(request);
            DataSet dataSet = dal.GetList(" InHospitalNo= '" + (inHospitalNo ?? string.Empty).Replace("'", "''") + "' and IsDeleted = '0'  order by ModifiedOn desc; ");
            List<QUADARIO.PHM.Model.InHospital_RecordDetail> result = new List<QUADARIO.PHM.Model.InHospital_RecordDetail>();
            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                result.Add(dal.DataRowToModel(row));
            }
            return result;
        }

        /// <summary>
        /// 根据住院信息，重新计算住院小项
        /// </summary>
        /// <param name="request">数据操作事务</param>
        /// <param name="record">要计算的住院记录</param>
        /// <returns>计算后的小项集合</returns>
        internal ICollection<QUADARIO.PHM.Model.InHospital_RecordDetail> GetItems(IDBRequest request, QUADARIO.PHM.Model.InHospital_Record record)
        {
            // Ended stays (SM00039) return their stored lines. Otherwise lines of in-hospital
            // service items (BusiTypeID 6) are charged per day up to the service time, and every
            // line is written back.
            if (record.Status == "SM00039")
            {
                return GetRecordDetails(request, record.InHospitalNo);
            }
            IInHospital_RecordDetail dal = DataAccess.CreateDAL<IInHospital_RecordDetail>(request);
            BusinessParametersManager parametersManager = new BusinessParametersManager();
            List<QUADARIO.PHM.Model.ItemType> dayItemTypes = new ItemType().GetModelList(" BusiTypeID=6  and IsDeleted = '0'");
            ICollection<QUADARIO.PHM.Model.InHospital_RecordDetail> details = GetRecordDetails(request, record.InHospitalNo);
            foreach (var item in details)
            {
                if (dayItemTypes.Exists(x => x.ItemCode == item.ItemCode))
                {
                    item.ItemNum = parametersManager.CountDays(parametersManager.ServiceDateTime(), record.StartTime.Value);
                    item.TotalCost = item.ItemNum * item.SellPrice;
                }
                dal.Update(item);
            }
            return details;
        }

        /// <summary>
        /// 更新一个住院小项
        /// </summary>
        internal bool Update(IDBRequest request, QUADARIO.PHM.Model.InHospital_RecordDetail item)
        {
            IInHospital_RecordDetail dal = DataAccess.CreateDAL<IInHospital_RecordDetail>(request);
            return dal.Update(item);
        }

        /// <summary>
        /// 重新计算住院的金额
        /// </summary>
        /// <returns>计算出的新金额</returns>
        internal decimal ReCalculationExpenses(IDBRequest request, QUADARIO.PHM.Model.InHospital_Record record)
        {
            decimal total = 0;
            foreach (QUADARIO.PHM.Model.InHospital_RecordDetail item in GetItems(request, record))
            {
                total += item.TotalCost ?? 0;
            }
            return total;
        }
    }
}
