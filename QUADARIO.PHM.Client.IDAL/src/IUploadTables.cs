/*
 * Declares the data-access contract for UploadTables rows plus two copy-to-upload-file operations.
 * Those operations take delegates for the steps around the copy, such as login, zipping, uploading
 * and finishing, so the caller supplies those steps as code. The Func parameters hand an int
 * result back to the implementation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
namespace QUADARIO.PHM.Client.IDAL
{
    /// <summary>
    /// 接口层UploadTables
    /// </summary>
    public interface IUploadTables : IDALBase
    {
        void CopyDataToUploadFileEmpty(string entNo, string noReadTable, Action<string> loginAction, Action<string, string, int, int> zipFileAction, Func<string, string, string, int> uploadFilesAction, Action<string> finishTaskAction);
        void CopyDataToUploadFile(string uploadTables, string uploadTime, string entNo, Action<string, string> zipHelperAction, Func<string, string, int> uploadFtpAction, Action sucessAction);
        /// <summary>
        /// Converts a whole DataTable into a List of models, next to DataRowToModel for a single
        /// row.
        /// </summary>
        List<Model.UploadTables> DataTableToList(DataTable dt);
        int Add(Model.UploadTables model);
        bool Update(Model.UploadTables model);
        bool Delete(int ID);
        bool DeleteList(string IDlist);
        Model.UploadTables GetModel(int ID);
        Model.UploadTables DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
        DataSet GetList(int Top, string strWhere, string filedOrder);
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        int GetRecordCount(string strWhere);
    }
}
