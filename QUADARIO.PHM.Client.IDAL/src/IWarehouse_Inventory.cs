/*
 * Declares the data-access contract for warehouse inventory records, extending IDALBase with
 * insert, update, single and batch delete, filtered listing, paging and counting.
 */
using QUADARIO.PHM.Client.IDAL;
using System.Data;
using QUADARIO.PHM.Model;
namespace QUADARIO.PHM.Client.IDAL
{
	/// <summary>
	/// 接口层Warehouse_Inventory
	/// </summary>
	public interface IWarehouse_Inventory:IDALBase
	{
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		int  Add(QUADARIO.PHM.Model.Warehouse_Inventory model);
		/// <summary>
		/// 更新一条数据
		/// </summary>
		bool Update(QUADARIO.PHM.Model.Warehouse_Inventory model);
		/// <summary>
		/// 删除一条数据
		/// </summary>
		bool Delete(int ID);
		/// <summary>
		/// IDs arrive as one comma-separated string; the SQLite implementation also strips single
		/// quotes around each ID.
		/// </summary>
		bool DeleteList(string IDlist );
        DataSet GetList(string strWhere);
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        /// <summary>
        /// 获得总记录条数
        /// </summary>
        int GetRecordCount(string strWhere);
	
		#endregion  BasicMethod

	}
}
