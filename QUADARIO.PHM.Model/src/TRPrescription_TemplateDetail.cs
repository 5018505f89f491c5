/*
 * Holds one item line of a template: which item, how many, at what sell price, the unit and way of
 * use, an optional GestID, an item style, audit stamps and an integer IsDeleted. The class has no
 * methods and stores every value as given.
 */
namespace QUADARIO.PHM.Model
{
    using System;

    [Serializable]
    public class TRPrescription_TemplateDetail
    {
        private int _id;
        /// <summary>
        /// TemplateID and TemplateNo are two separate references, a nullable int and a string.
        /// Setting one does not change the other, so callers must keep them consistent.
        /// </summary>
        private int? _templateid;
        private string _templateno;
        private string _itemcode;
        private string _itemname;
        /// <summary>
        /// No line total is stored. With ItemNum 2 and SellPrice 12.5, a caller multiplying them
        /// gets 25, and if either is null the lifted decimal? product is null.
        /// </summary>
        private int? _itemnum;
        private decimal? _sellprice;
        private string _recipeunit;
        private string _useway;
        private int? _gestid;
        private string _itemstyle;
        private string _createdby;
        private DateTime? _createdon;
        private string _modifiedby;
        private DateTime? _modifiedon;
        private int _isdeleted;

        public int ID { get { return _id; } set { _id = value; } }
        public int? TemplateID { get { return _templateid; } set { _templateid = value; } }
        public string TemplateNo { get { return _templateno; } set { _templateno = value; } }
        public string ItemCode { get { return _itemcode; } set { _itemcode = value; } }
        public string ItemName { get { return _itemname; } set { _itemname = value; } }
        public int? ItemNum { get { return _itemnum; } set { _itemnum = value; } }
        public decimal? SellPrice { get { return _sellprice; } set { _sellprice = value; } }
        public string RecipeUnit { get { return _recipeunit; } set { _recipeunit = value; } }
        public string UseWay { get { return _useway; } set { _useway = value; } }
        public int? GestID { get { return _gestid; } set { _gestid = value; } }
        public string ItemStyle { get { return _itemstyle; } set { _itemstyle = value; } }
        public string CreatedBy { get { return _createdby; } set { _createdby = value; } }
        public DateTime? CreatedOn { get { return _createdon; } set { _createdon = value; } }
        public string ModifiedBy { get { return _modifiedby; } set { _modifiedby = value; } }
        public DateTime? ModifiedOn { get { return _modifiedon; } set { _modifiedon = value; } }
        public int IsDeleted { get { return _isdeleted; } set { _isdeleted = value; } }
    }
}
