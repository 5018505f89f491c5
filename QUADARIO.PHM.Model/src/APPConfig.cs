/*
 * Holds one configuration entry as a name, a value and a description, plus an integer ID and an
 * integer IsDeleted; every property reads and writes its own private field with no checks.
 */
namespace QUADARIO.PHM.Model
{
    using System;

    [Serializable]
    public class APPConfig
    {
        private int _id;
        private string _configname;
        private string _configvalue;
        private string _description;
        private int _isdeleted;

        public int ID { get { return _id; } set { _id = value; } }
        public string ConfigName { get { return _configname; } set { _configname = value; } }
        public string ConfigValue { get { return _configvalue; } set { _configvalue = value; } }
        public string Description { get { return _description; } set { _description = value; } }
        public int IsDeleted { get { return _isdeleted; } set { _isdeleted = value; } }
    }
}
