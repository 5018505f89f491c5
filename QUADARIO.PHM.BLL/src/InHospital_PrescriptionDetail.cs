/*
 * Business-layer access to prescription detail lines. It forwards CRUD, paging and counting to an
 * IInHospital_PrescriptionDetail data-access object, and adds a model cache and table-to-list
 * conversion. Beyond the standard set it exposes deletes by prescription ID, optionally narrowed
 * by status. Those return an int from the data layer, whereas the ID-based Delete returns a bool.
 * InHospital_Record.DoDrug updates these lines through its own transactional data-access object
 * and does not go through this class.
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

    public class InHospital_PrescriptionDetail
    {
        /// <summary>
        /// Created on the default DataAccess.DBRequest(), so every call here runs outside any
        /// caller's transaction.
        /// </summary>
        private readonly IInHospital_PrescriptionDetail dal = DataAccess.CreateDAL<IInHospital_PrescriptionDetail>(DataAccess.DBRequest());

        public InHospital_PrescriptionDetail()
        { }


        public int Add(Model.InHospital_PrescriptionDetail model)
        {
            return dal.Add(model);
        }


        public bool Update(Model.InHospital_PrescriptionDetail model)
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


        public Model.InHospital_PrescriptionDetail GetModel(int ID)
        {
            return dal.GetModel(ID);
        }

        /// <summary>
        /// Key is "InHospital_PrescriptionDetailModel-" plus the ID; for ID 15 that gives
        /// "InHospital_PrescriptionDetailModel-15". Found models stay cached for ModelCache
        /// minutes, null results are never cached, and a failing load yields null.
        /// </summary>
        public Model.InHospital_PrescriptionDetail GetModelByCache(int ID)
        {

            string CacheKey = "InHospital_PrescriptionDetailModel-" + ID;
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
            return (Model.InHospital_PrescriptionDetail)objModel;
        }

        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }
        public List<Model.InHospital_PrescriptionDetail> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// Converts row by row through the data layer's DataRowToModel and drops rows it maps to
        /// null. Zero rows give an empty list, never null.
        /// </summary>
        public List<Model.InHospital_PrescriptionDetail> DataTableToList(DataTable dt)
        {
            List<Model.InHospital_PrescriptionDetail> modelList = new List<Model.InHospital_PrescriptionDetail>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Model.InHospital_PrescriptionDetail model;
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
        /// Overload resolution separates this from Delete(int ID) by parameter type, so a numeric
        /// ID passed as a string lands here and is treated as a prescription ID.
        /// </summary>
        public int Delete(string prescriptionID)
        {
            return dal.Delete(prescriptionID);
        }
        /// <summary>
        /// Same as the single-argument delete but also passes the status value, which the data
        /// layer uses together with the prescription ID.
        /// </summary>
        public int Delete(string prescriptionID,string status)
        {
            return dal.Delete(prescriptionID, status);
        }
    }
}
