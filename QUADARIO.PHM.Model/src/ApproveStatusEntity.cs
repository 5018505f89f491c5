/*
 * Carries one record of plain values (an id, sheet, activity and status text, an optional time, a
 * description and a deletion flag) through get/set properties with no logic. Because the class is
 * [Serializable], runtime formatters copy its private fields by name.
 */
using System;

namespace QUADARIO.PHM.Model
{
    [Serializable]
    public class ApproveStatusEntity
    {
        private int _id;
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _sheetno;
        public string SheetNo
        {
            get { return _sheetno; }
            set { _sheetno = value; }
        }

        private string _activityname;
        public string ActivityName
        {
            get { return _activityname; }
            set { _activityname = value; }
        }

        private string _approvestatus;
        public string ApproveStatus
        {
            get { return _approvestatus; }
            set { _approvestatus = value; }
        }

        /// <summary>
        /// Nullable, so a record can exist with no approval time; a new instance reads null here.
        /// </summary>
        private DateTime? _approvedat;
        public DateTime? ApprovedAt
        {
            get { return _approvedat; }
            set { _approvedat = value; }
        }

        private string _description;
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        private int _isdeleted;
        public int IsDeleted
        {
            get { return _isdeleted; }
            set { _isdeleted = value; }
        }
    }
}
