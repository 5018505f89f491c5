/*
 * Pairs a LevelCode and a CateNo string with a nullable DiscountRate, plus an id and a deletion
 * flag, through plain forwarding properties; [Serializable] lets formatters store the fields by
 * name.
 */
using System;

namespace QUADARIO.PHM.Model
{
    [Serializable]
    public class ItemDiscountRate
    {
        private int _id;
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _levelcode;
        public string LevelCode
        {
            get { return _levelcode; }
            set { _levelcode = value; }
        }

        private string _cateno;
        public string CateNo
        {
            get { return _cateno; }
            set { _cateno = value; }
        }

        /// <summary>
        /// No range check, so any decimal or null is stored; the class does not say whether a value
        /// is a fraction or a percentage.
        /// </summary>
        private decimal? _discountrate;
        public decimal? DiscountRate
        {
            get { return _discountrate; }
            set { _discountrate = value; }
        }
        /// <summary>
        /// Unlike the other models, IsDeleted is int? here, so a new instance reads null and
        /// IsDeleted == 0 is then false under C#'s lifted comparison.
        /// </summary>
        private int? _isdeleted;
        public int? IsDeleted
        {
            get { return _isdeleted; }
            set { _isdeleted = value; }
        }
    }
}
