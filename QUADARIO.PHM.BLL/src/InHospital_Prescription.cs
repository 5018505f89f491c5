/*
 * Business-layer access to prescription records. Nearly every method is a direct pass-through to
 * an IInHospital_Prescription data-access object created once per instance; GetModelByCache adds a
 * read-through cache, and the list methods turn the first result table into models. Condition
 * strings reach the data layer exactly as given. InHospital_Record does not use this class for its
 * transactional deletes: it builds its own data-access objects on its request.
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

    public class InHospital_Prescription
    {
        /// <summary>
        /// Created per instance on DataAccess.DBRequest() without arguments. Calls made here
        /// therefore do not take part in transactions that InHospital_Record opens with
        /// DBRequest(true).
        /// </summary>
        private readonly IInHospital_Prescription dal = DataAccess.CreateDAL<IInHospital_Prescription>(DataAccess.DBRequest());

        public InHospital_Prescription()
        { }


        public int Add(Model.InHospital_Prescription model)
        {
            return dal.Add(model);
        }


        public bool Update(Model.InHospital_Prescription model)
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


        public Model.InHospital_Prescription GetModel(int ID)
        {
            return dal.GetModel(ID);
        }

        /// <summary>
        /// Cache key is the type prefix plus the ID, for example "InHospital_PrescriptionModel-7".
        /// A loaded model stays cached for ModelCache minutes from now. Null results are not
        /// cached. An exception during the load leaves the result null instead of propagating.
        /// </summary>
        public Model.InHospital_Prescription GetModelByCache(int ID)
        {

            string CacheKey = "InHospital_PrescriptionModel-" + ID;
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
            return (Model.InHospital_Prescription)objModel;
        }

        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }
        /// <summary>
        /// Reads only the first table of the returned DataSet.
        /// </summary>
        public List<Model.InHospital_Prescription> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            return DataTableToList(ds.Tables[0]);
        }
        public List<Model.InHospital_Prescription> DataTableToList(DataTable dt)
        {
            List<Model.InHospital_Prescription> modelList = new List<Model.InHospital_Prescription>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Model.InHospital_Prescription model;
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
        /// Forwards the ID list to the data layer's UpdateIsDeleted, a separate call from the one
        /// DeleteList makes. The result is whatever that call reports.
        /// </summary>
        public bool UpdateIsDelete(string IDlist)
        {
            return dal.UpdateIsDeleted(IDlist);
        }
    }
}
