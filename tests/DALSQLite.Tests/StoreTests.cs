/*
 * Drives the warehouse and store data interfaces: stock-in lines and their date query,
 * inventories, moves with their lines, stock-out lines, direct-sale lines and the GPAndDirectSell
 * view. Each test adds rows, then checks a bulk delete keyed by a document code or sale ID through
 * Dal.Found filters on IsDeleted = 1. The view test seeds the sale header by raw SQL and reads the
 * joined row by its detail ID.
 */
using System;
using System.Linq;
using QUADARIO.PHM.Client.IDAL;
using Xunit;
using M = QUADARIO.PHM.Model;

/// <summary>Stock in, inventory, moves, stock out, direct sales.</summary>
public class StoreTests
{
    [Fact]
    public void Warehouse_InRecordDetail()
    {
        var dal = Dal.New<IWarehouse_InRecordDetail>();
        int id = Dal.RoundTrip(dal, new M.Warehouse_InRecordDetail { InWarehouseCode = "IN1", ItemCode = "I1", OutDateTime = DateTime.Today.AddDays(3), IsDeleted = 0 },
            m => m.InputCount = 12, m => m.InputCount);
        // OutDateTime is three days ahead, so the line is listed for 5 days and left out for 1.
        Assert.Contains(dal.GetProduceDate(5), m => m.ID == id);
        Assert.DoesNotContain(dal.GetProduceDate(1), m => m.ID == id);
        Dal.SoftDeleted(dal, id);
        Dal.Deleted(dal, id);
    }

    [Fact]
    public void Warehouse_Inventory()
    {
        var dal = Dal.New<IWarehouse_Inventory>();
        int id = Dal.RoundTrip(dal, new M.Warehouse_Inventory { InventoryCode = "INV1", InventoryMan = "Wu" }, m => m.Status = "checked", m => m.Status);
        Dal.Deleted(dal, id);
    }

    [Fact]
    public void Warehouse_MoveRecord()
    {
        var dal = Dal.New<IWarehouse_MoveRecord>();
        int id = Dal.RoundTrip(dal, new M.Warehouse_MoveRecord { MoveWarehouseCode = "MV1", FromWarehouse = "A", IsDeleted = 0 }, m => m.ToWarehouse = "B", m => m.ToWarehouse);
        var details = Dal.New<IWarehouse_MoveRecordDetail>();
        int line = details.Add(new M.Warehouse_MoveRecordDetail { MoveWarehouseCode = "MV1", IsDeleted = 0 });
        // The code is passed already wrapped in SQL quotes; the two Found checks show both the
        // header and its line marked deleted.
        Assert.True(dal.UpdateIsDeleted("'MV1'"));
        Assert.Equal(1, Dal.Found(dal, "ID=" + id + " and IsDeleted=1"));
        Assert.Equal(1, Dal.Found(details, "ID=" + line + " and IsDeleted=1"));
        Dal.Deleted(dal, id);
    }

    [Fact]
    public void Warehouse_MoveRecordDetail()
    {
        var dal = Dal.New<IWarehouse_MoveRecordDetail>();
        int id = Dal.RoundTrip(dal, new M.Warehouse_MoveRecordDetail { MoveWarehouseCode = "MV2", ItemCode = "I1", IsDeleted = 0 }, m => m.InputCount = 3, m => m.InputCount);
        Dal.SoftDeleted(dal, id);
        int other = dal.Add(new M.Warehouse_MoveRecordDetail { MoveWarehouseCode = "MV2", IsDeleted = 0 });
        dal.DeleteDetails("MV2");
        Assert.Equal(1, Dal.Found(dal, "ID=" + other + " and IsDeleted=1"));
        Dal.Deleted(dal, id);
    }

    [Fact]
    public void Warehouse_OutRecordDetail()
    {
        var dal = Dal.New<IWarehouse_OutRecordDetail>();
        int id = Dal.RoundTrip(dal, new M.Warehouse_OutRecordDetail { OutWarehouseCode = "OUT1", ItemCode = "I1", IsDeleted = 0 }, m => m.InputCount = 4, m => m.InputCount);
        Dal.SoftDeleted(dal, id);
        int other = dal.Add(new M.Warehouse_OutRecordDetail { OutWarehouseCode = "OUT1", IsDeleted = 0 });
        Assert.True(dal.DeleteOutRecourdDetails("OUT1"));
        Assert.Equal(1, Dal.Found(dal, "ID=" + other + " and IsDeleted=1"));
        Dal.Deleted(dal, id);
    }

    [Fact]
    public void Store_DirectSellDetail()
    {
        var dal = Dal.New<IStore_DirectSellDetail>();
        int id = Dal.RoundTrip(dal, new M.Store_DirectSellDetail { DirectSellID = 71, ItemCode = "I1", IsDeleted = 0 }, m => m.ItemNum = 6, m => m.ItemNum);
        // The sale ID goes in as a string; the one line with DirectSellID 71 is marked deleted and
        // counted.
        Assert.Equal(1, dal.DeleteBySellId("71"));
        Assert.Equal(1, Dal.Found(dal, "ID=" + id + " and IsDeleted=1"));
        Dal.Deleted(dal, id);
    }

    [Fact]
    public void GPAndDirectSell()
    {
        Dal.Sql("INSERT INTO B_Store_DirectSell (DirectSellCode, GestID, GestName, TotalNum, PaidStatus, IsDeleted) VALUES ('DS9', 909, 'Li', 2, 'SM00041', 0)");
        int sell = Convert.ToInt32(Dal.Sql("SELECT max(ID) FROM B_Store_DirectSell"));
        // DirectSellID is the header ID read back by max(ID), which joins the line to GestName Li
        // and GestID 909.
        int line = Dal.New<IStore_DirectSellDetail>().Add(new M.Store_DirectSellDetail { DirectSellID = sell, ItemCode = "FOOD", ItemNum = 2, SellPrice = 8m, PaidStatus = "SM00041", IsDeleted = 0 });
        var dal = Dal.New<IGPAndDirectSell>();
        M.GPAndDirectSell row = dal.GetModel(line);
        // The row read by the line ID reports that ID as RelationID and the line's PaidStatus as
        // DirectDetialPaidStatus.
        Assert.Equal("Li/909/2/8/SM00041/" + line, row.GestName + "/" + row.GestID + "/" + row.ItemNum + "/" + row.SellPrice + "/" + row.DirectDetialPaidStatus + "/" + row.RelationID);
        Assert.Equal(1, Dal.Found(dal, "GestID=909"));
    }
}
