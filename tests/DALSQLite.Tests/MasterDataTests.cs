/*
 * Tests the data-access objects for master data against the shared SQLite database. Each test gets
 * an object for one interface through Dal.New and passes Dal.RoundTrip a new model, a change and
 * the field to compare. It keeps the returned id for the interface's own lookups, counts and
 * status updates. Every test ends by passing that id to Dal.Deleted.
 */
using System;
using System.Collections.Generic;
using QUADARIO.PHM.Client.IDAL;
using QUADARIO.PHM.Common;
using Xunit;
using M = QUADARIO.PHM.Model;

/// <summary>Dealers, enterprise, levels, item categories, types and rates, persons, menus, sheets.</summary>
public class MasterDataTests
{
    [Fact]
    public void Dealer()
    {
        var dal = Dal.New<IDealer>();
        int id = Dal.RoundTrip(dal, new M.Dealer { DealerCode = "D1", DealerName = "Dealer north" }, m => m.DealerName = "Dealer south", m => m.DealerName);
        Assert.Equal(1, dal.GetRecordCountByDealerName("Dealer south"));
        // Passing the row's own id as the second argument leaves that row out of the count, so a
        // name check while editing this dealer does not clash with itself.
        Assert.Equal(0, dal.GetRecordCountByDealerName("Dealer south", id.ToString()));
        // The QueryItem's DefaultException text is used as a filter condition, and here it matches
        // exactly one row.
        Assert.Equal(1, dal.GetList(new List<QueryItem> { new QueryItem { DefaultException = "DealerName='Dealer south'" } }).Tables[0].Rows.Count);
        Dal.SoftDeleted(dal, id);
        // After the soft delete the name count drops to 0, so counts skip soft-deleted rows.
        Assert.Equal(0, dal.GetRecordCountByDealerName("Dealer south"));
        Dal.Deleted(dal, id);
    }

    [Fact]
    public void Enterprise()
    {
        var dal = Dal.New<IEnterprise>();
        int id = Dal.RoundTrip(dal, new M.Enterprise { EntNo = "E1", FullName = "Clinic" }, m => m.FullName = "Pet clinic", m => m.FullName);
        Dal.Deleted(dal, id);
    }

    [Fact]
    public void GestLevel()
    {
        var dal = Dal.New<IGestLevel>();
        int id = Dal.RoundTrip(dal, new M.GestLevel { LevelCode = "L1", LevelName = "Silver", DiscountRate = 95m }, m => m.LevelName = "Gold level", m => m.LevelName);
        Assert.Equal(1, dal.GetRecordCountByLevelName("Gold level"));
        Assert.Equal(0, dal.GetRecordCountByLevelName("Gold level", id.ToString()));
        // A second level gives the top-1 query below two rows to choose from.
        int second = dal.Add(new M.GestLevel { LevelCode = "L2", LevelName = "Bronze", DiscountRate = 98m });
        // GetList(1, "", "ID desc") takes one row in descending ID order, so the single row
        // returned must be the newer level.
        Assert.Equal(second, Convert.ToInt32(((System.Data.DataRow)Assert.Single(dal.GetList(1, "", "ID desc").Tables[0].Rows))["ID"]));
        Dal.SoftDeleted(dal, id);
        Dal.Deleted(dal, id);
    }

    [Fact]
    public void ItemCate()
    {
        var dal = Dal.New<IItemCate>();
        int id = Dal.RoundTrip(dal, new M.ItemCate { CateNo = "C77", CateName = "Drugs" }, m => m.CateName = "Medicines", m => m.CateName);
        Assert.Equal(1, dal.GetListByCateNo("C77").Tables[0].Rows.Count);
        // The code C7 is only part of C77, yet one removed row is expected, so the match is not a
        // plain equality test.
        Assert.Equal(1, dal.DeleteByCateNo("C7"));
        Assert.Equal(0, dal.GetListByCateNo("C77").Tables[0].Rows.Count);
        Dal.Deleted(dal, id);
    }

    [Fact]
    public void ItemDiscountRate()
    {
        var dal = Dal.New<IItemDiscountRate>();
        // This category row supplies the name Food that appears in the remark checked below.
        Dal.New<IItemCate>().Add(new M.ItemCate { CateNo = "C88", CateName = "Food", IsDeleted = 0 });
        int id = Dal.RoundTrip(dal, new M.ItemDiscountRate { LevelCode = "VIP8", CateNo = "C88", DiscountRate = 90m, IsDeleted = 0 }, m => m.DiscountRate = 85m, m => m.DiscountRate);
        // Lower-case codes still find the 85 rate that RoundTrip set for VIP8 and C88, so the
        // lookup ignores case.
        Assert.Equal(85m, dal.GetItemDiscountRate("vip8", "c88"));
        Assert.Null(dal.GetItemDiscountRate("VIP8", "C00"));
        // The remark joins the category name, the rate in brackets with a percent sign, and a
        // full-width comma after each entry.
        Assert.Equal("Food(85%)，", dal.GetItemDiscountRemark("VIP8"));
        Dal.Deleted(dal, id);
    }

    [Fact]
    public void ItemType()
    {
        var dal = Dal.New<IItemType>();
        int id = Dal.RoundTrip(dal, new M.ItemType { ItemCode = "IT1", ItemName = "Vaccine A", BusiTypeID = 71, SellPrice = 30m },
            m => m.ItemName = "Vaccine B", m => m.ItemName);
        // The business type id is passed as the text "71" and still matches the int 71 on the
        // model.
        Assert.Equal(1, dal.GetListByBusiTypeID("71").Tables[0].Rows.Count);
        Assert.Equal(1, dal.GetListByItemCode("IT1").Tables[0].Rows.Count);
        Assert.Equal(1, dal.GetListByItemName("Vaccine B").Tables[0].Rows.Count);
        Assert.Equal(0, dal.GetListByItemName("Vaccine B", id.ToString()).Tables[0].Rows.Count);
        Dal.SoftDeleted(dal, id);
        Dal.Deleted(dal, id);
    }

    [Fact]
    public void ItemSingleDetail()
    {
        var dal = Dal.New<IItemSingleDetail>();
        int id = Dal.RoundTrip(dal, new M.ItemSingleDetail { ItemCode = "IS1", BatchCode = "B1", ItemSellCount = 2 }, m => m.BatchCode = "B2", m => m.BatchCode);
        Dal.Deleted(dal, id);
    }

    [Fact]
    public void Persons()
    {
        var dal = Dal.New<IPersons>();
        int id = Dal.RoundTrip(dal, new M.Persons { PersonCode = "P1", PersonName = "Ann" }, m => m.PersonName = "Anna", m => m.PersonName);
        // UpdateStatus takes the new status first and the row id as text, and it reports one row
        // changed.
        Assert.Equal(1, dal.UpdateStatus("SM00002", id.ToString()));
        Assert.Equal("SM00002", Dal.Get<M.Persons>(dal, id).Status);
        Dal.SoftDeleted(dal, id);
        Dal.Deleted(dal, id);
    }

    [Fact]
    public void MenuFunModule()
    {
        var dal = Dal.New<IMenuFunModule>();
        var menu = new M.MenuFunModule { MFMCode = "MF1", MFMName = "Stock", MFMStatus = 0, Sort = 1 };
        int id = dal.Add(menu);
        // A second module gives Update and UpdateMenuFunModule a row they must leave alone.
        int other = dal.Add(new M.MenuFunModule { MFMCode = "MF2", MFMName = "Cages", MFMStatus = 0, Sort = 2 });
        Assert.Equal("Stock", dal.GetModel(id).MFMName);
        menu.MFMName = "Stock list";
        Assert.True(dal.Update(menu));
        Assert.Equal("Stock list", dal.GetModel(id).MFMName);
        Assert.Equal("Cages", dal.GetModel(other).MFMName); // another module's row is left as it was
        Assert.Equal(1, Dal.Found(dal, "ID=" + id));
        // The status-1 list then holds one row, so only MF1 changed and MF2 kept its status of 0.
        dal.UpdateMenuFunModule("MF1");
        Assert.Equal(1, dal.GetListByMFMStatus("1").Tables[0].Rows.Count);
        Assert.Equal((short)1, dal.GetModel(id).MFMStatus);
        Dal.Deleted(dal, id);
        Dal.Deleted(dal, other);
    }

    [Fact]
    public void PdfFile()
    {
        var dal = Dal.New<IPdfFile>();
        int id = Dal.RoundTrip(dal, new M.PdfFile { SheetNo = "S1", FileName = "a.pdf" }, m => m.FileName = "b.pdf", m => m.FileName);
        Dal.Deleted(dal, id);
    }

    [Fact]
    public void CheckProcessSheet()
    {
        var dal = Dal.New<ICheckProcessSheet>();
        int id = Dal.RoundTrip(dal, new M.CheckProcessSheet { SheetNo = "CS1", PetName = "Rex" }, m => m.Status = "Sent", m => m.Status);
        Dal.SoftDeleted(dal, id, "Delete");
        Dal.Deleted(dal, id);
    }
}
