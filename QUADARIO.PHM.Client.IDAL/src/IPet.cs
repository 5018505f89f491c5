/*
 * Declares the data-access contract for Model.Pet, extending IDALBase: create, update, delete and
 * fetch by int ID, deletion by an ID list string, DataRow mapping, filtered, top-N and paged
 * DataSet queries, a count, and a void DeletePets.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
namespace QUADARIO.PHM.Client.IDAL
{
    /// <summary>
    /// 接口层Pet
    /// </summary>
    public interface IPet : IDALBase
    {
        int Add(Model.Pet model);
        bool Update(Model.Pet model);
        bool Delete(int ID);
        bool DeleteList(string IDlist);
        Model.Pet GetModel(int ID);
        Model.Pet DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
        DataSet GetList(int Top, string strWhere, string filedOrder);
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        int GetRecordCount(string strWhere);
        /// <summary>
        /// Takes the id as a string and returns void, unlike Delete(int ID), which returns bool.
        /// </summary>
        void DeletePets(string id);
    }
}
