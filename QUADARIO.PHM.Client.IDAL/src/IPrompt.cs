/*
 * Declares the data-access contract for Prompt records. It has the create, read, update, delete,
 * list, paging and count members shared with the other IDAL interfaces here. It also adds bulk
 * timestamp updates keyed by a prompt type, deletions keyed by id, type or key code, and
 * record-creation calls that take at most a day count. Lookups by relation id or prompt type
 * return model collections rather than DataSets, and implementations also carry IDALBase.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
namespace QUADARIO.PHM.Client.IDAL
{
    /// <summary>
    /// 接口层Prompt
    /// </summary>
    public interface IPrompt : IDALBase
    {
        int Add(Model.Prompt model);
        bool Update(Model.Prompt model);
        bool Delete(int ID);
        bool DeleteList(string IDlist);
        Model.Prompt GetModel(int ID);
        Model.Prompt DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
        DataSet GetList(int Top, string strWhere, string filedOrder);
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        int GetRecordCount(string strWhere);
        void UpdateModifiedOn(string promptType);
        void UpdateModifiedOnByRelationID(string promptType);
        void UpdateModifiedOnByRelationIDInHospital(string promptType);
        void UpdateModifiedOnByNotRelationID(string promptType);
        void UpdateModifiedOnByNotRelationIDInHospital(string promptType);
        void UpdateModifiedOnByRelationIDInItemCount(string promptType);
        void UpdateModifiedOnByRelationIDInMedicVaccine(string promptType);
        void UpdateStatus(string status, string id);
        void DeleteItems(string id, string type);
        void DeleteItemsByGestIds(string ids, string type);
        int DeleteItemsByGestId(string id, string type);
        void DeleteByPromptTypeAndRelationID(string promptType, string relationId);
        ICollection<Model.Prompt> GetPrompts(string relationId, string promptType);
        /// <summary>
        /// Second Update overload: the record is named by a string id and the new values arrive as
        /// string pairs instead of a full model.
        /// </summary>
        void Update(string id, Dictionary<string, string> updateItems);
        void CreateFosterArrearsRecord();
        void CreateHospitalArrearsRecord();
        void CreateHospitalBeOverdue(int dayNum);
        void CreateFosterBeOverdue(int dayNum);
        ICollection<Model.Prompt> GetListByPromptType(string promptType);
        int GetGestBirthdateRecordCount(int gestId, DateTime birthdate);
        int GetPetBirthdateRecordCount(int petID, DateTime _birthdate);
        int DeleteFromKeyCode(string keyCode, string promptType);
    }
}
