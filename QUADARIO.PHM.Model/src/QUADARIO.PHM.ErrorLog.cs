/*
 * Holds one ErrorLog entry: function description and code, error object, target site, message,
 * stack trace, host IP, app type, dealer organisation ID, operator, operation time and creation
 * time. The class captures nothing from an exception by itself. A caller copies each piece in
 * through the plain setters, and the entry carries exactly what was copied.
 */
using System;

namespace QUADARIO.PHM.Model
{
    ///<summary>
    ///实体类ErrorLog
    ///</summary>
    [Serializable]
    public class ErrorLog
    {
        /// <summary>
        /// The constructor sets nothing, so every optional field is null and ID and IsDeleted are
        /// 0.
        /// </summary>
        public ErrorLog()
        { }
        #region Model
        private int _id;
        private string _fundesc;
        private string _mfmcode;
        private string _objerror;
        private string _targetsite;
        private string _errormsg;
        /// <summary>
        /// This property belongs to ErrorLog and holds whatever string a caller stores. It is not
        /// tied to any exception object, and no length limit is applied.
        /// </summary>
        private string _stacktrace;
        private string _hostip;
        /// <summary>
        /// A nullable short holds -32768 to 32767. An int value must be cast explicitly before
        /// assignment, and a cast of a larger number wraps in an unchecked context.
        /// </summary>
        private short? _apptype;
        /// <summary>
        /// Null means no organisation recorded. Any int is accepted otherwise.
        /// </summary>
        private int? _dealerorgid;
        private string _operationby;
        /// <summary>
        /// OperationOn and CreatedOn are independent. Neither is stamped automatically.
        /// </summary>
        private DateTime? _operationon;
        private DateTime? _createdon;
        /// <summary>
        /// Starts at 0, and no range check is applied on assignment.
        /// </summary>
        private int _isdeleted;
        /// <summary>
        /// ID
        /// </summary>
        public int ID
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 功能描述
        /// </summary>
        public string FunDesc
        {
            set { _fundesc = value; }
            get { return _fundesc; }
        }
        /// <summary>
        /// 功能编码
        /// </summary>
        public string MFMCode
        {
            set { _mfmcode = value; }
            get { return _mfmcode; }
        }
        /// <summary>
        /// 错误对象
        /// </summary>
        public string ObjError
        {
            set { _objerror = value; }
            get { return _objerror; }
        }
        /// <summary>
        /// 站点
        /// </summary>
        public string TargetSite
        {
            set { _targetsite = value; }
            get { return _targetsite; }
        }
        /// <summary>
        /// 错误信息
        /// </summary>
        public string ErrorMsg
        {
            set { _errormsg = value; }
            get { return _errormsg; }
        }
        /// <summary>
        /// 堆栈提示
        /// </summary>
        public string StackTrace
        {
            set { _stacktrace = value; }
            get { return _stacktrace; }
        }
        /// <summary>
        /// 操作IP
        /// </summary>
        public string HostIP
        {
            set { _hostip = value; }
            get { return _hostip; }
        }
        /// <summary>
        /// 应用类型
        /// </summary>
        public short? AppType
        {
            set { _apptype = value; }
            get { return _apptype; }
        }
        /// <summary>
        /// 机构ID
        /// </summary>
        public int? DealerOrgID
        {
            set { _dealerorgid = value; }
            get { return _dealerorgid; }
        }
        /// <summary>
        /// 操作人
        /// </summary>
        public string OperationBy
        {
            set { _operationby = value; }
            get { return _operationby; }
        }
        /// <summary>
        /// 操作日期
        /// </summary>
        public DateTime? OperationOn
        {
            set { _operationon = value; }
            get { return _operationon; }
        }
        /// <summary>
        /// 创建日期
        /// </summary>
        public DateTime? CreatedOn
        {
            set { _createdon = value; }
            get { return _createdon; }
        }
        /// <summary>
        /// 是否已删除
        /// </summary>
        public int IsDeleted
        {
            set { _isdeleted = value; }
            get { return _isdeleted; }
        }
        #endregion Model
    }
}
