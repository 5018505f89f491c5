/*
 * Declares the data-access contract for Model.Medic_Vaccine, extending IDALBase: create, update,
 * delete and fetch by int ID, DataRow mapping, filtered, top-N and paged queries, a count,
 * soft-delete by ID list, and deletion by vaccine group code with shoot status.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
namespace QUADARIO.PHM.Client.IDAL
{
    /// <summary>
    /// 接口层Medic_Vaccine
    /// </summary>
    public interface IMedic_Vaccine : IDALBase
    {
        int Add(Model.Medic_Vaccine model);
        bool Update(Model.Medic_Vaccine model);
        bool Delete(int ID);
        bool DeleteList(string IDlist);
        Model.Medic_Vaccine GetModel(int ID);
        Model.Medic_Vaccine DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
        DataSet GetList(int Top, string strWhere, string filedOrder);
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        int GetRecordCount(string strWhere);
        bool UpdateIsDeleted(string IDlist);
        /// <summary>
        /// Takes two strings, vaccineGroupCode then shootStatus, and returns an int rather than
        /// bool.
        /// </summary>
        int DeletedByVaccineGroupCodeAndShootStatus(string vaccineGroupCode, string shootStatus);
    }
}
