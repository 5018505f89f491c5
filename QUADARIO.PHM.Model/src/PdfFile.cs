/*
 * Holds an id, a SheetNo string, a file name, a file location string and a deletion flag, with
 * plain forwarding properties and [Serializable] field-by-name persistence.
 */
using System;

namespace QUADARIO.PHM.Model
{
    [Serializable]
    public class PdfFile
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

        private string _filename;
        public string FileName
        {
            get { return _filename; }
            set { _filename = value; }
        }

        /// <summary>
        /// Stored as given; the class does not check that it points to an existing file or that it
        /// agrees with FileName.
        /// </summary>
        private string _fileurl;
        public string FileUrl
        {
            get { return _fileurl; }
            set { _fileurl = value; }
        }

        private int _isdeleted;
        public int IsDeleted
        {
            get { return _isdeleted; }
            set { _isdeleted = value; }
        }

    }
}
