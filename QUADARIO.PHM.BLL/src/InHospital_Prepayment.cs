/*
 * Business-layer access to prepayment records. Each public method forwards to an
 * IInHospital_Prepayment data-access object created once per instance; this layer adds only a
 * read-through cache for single models and the conversion of result tables into model lists.
 * Filter arguments are condition text, like the ItemCode clauses built in InHospital_Record, and
 * are passed to the data layer unchanged. SumHospital differs by building its data-access object
 * on the caller's request, so the sum runs inside that caller's transaction.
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

    public class InHospital_Prepayment
    {
        /// <summary>
        /// Bound to the request returned by DataAccess.DBRequest() with no arguments. It is not
        /// tied to any transaction opened elsewhere, so work that must join one goes through
        /// SumHospital instead.
        /// </summary>
        private readonly IInHospital_Prepayment dal = DataAccess.CreateDAL<IInHospital_Prepayment>(DataAccess.DBRequest());

        public InHospital_Prepayment()
        { }


        public int Add(Model.InHospital_Prepayment model)
        {
            return dal.Add(model);
        }


        public bool Update(Model.InHospital_Prepayment model)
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


        public Model.InHospital_Prepayment GetModel(int ID)
        {
            return dal.GetModel(ID);
        }

        /// <summary>
        /// Read-through cache keyed by ID, so ID 42 uses "InHospital_PrepaymentModel-42". On a miss
        /// the model is loaded and cached until now plus the configured ModelCache minutes; with
        /// ModelCache 30 it expires 30 minutes later. A null result is not cached, so repeated
        /// misses query again. If the load throws, null is returned; if only caching throws, the
        /// loaded model is still returned.
        /// </summary>
        public Model.InHospital_Prepayment GetModelByCache(int ID)
        {

            string CacheKey = "InHospital_PrepaymentModel-" + ID;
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
            return (Model.InHospital_Prepayment)objModel;
        }

        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }
        public List<Model.InHospital_Prepayment> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// Rows for which DataRowToModel returns null are skipped, so the list can be shorter than
        /// the table. An empty table yields an empty list.
        /// </summary>
        public List<Model.InHospital_Prepayment> DataTableToList(DataTable dt)
        {
            List<Model.InHospital_Prepayment> modelList = new List<Model.InHospital_Prepayment>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Model.InHospital_Prepayment model;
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

        #region ExtensionMethod
        /// <summary>
        /// Builds a fresh data-access object on the caller's request rather than using the field.
        /// UpdateInhospital relies on this to read the prepaid total inside its own open
        /// transaction.
        /// </summary>
        internal decimal SumHospital(IDBRequest request, string inHospitalNo)
        {
            IInHospital_Prepayment dalHospitalPrepayment = DataAccess.CreateDAL<IInHospital_Prepayment>(request);
            return dalHospitalPrepayment.SumByInHospitalNo(inHospitalNo);
        }
        #endregion
    }
}
