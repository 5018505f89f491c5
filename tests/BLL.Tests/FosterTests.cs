/*
 * Each test starts from a recreated schema database holding two item types, K1 and G1, then drives
 * BLL.Foster_Record and checks the tables directly through Db. Stay builds a stay on K1 at 30 a
 * day with a chosen deposit, and Add saves it through AddFoster. Live counts the rows a stay still
 * has in a table that are not soft-deleted.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Xunit;
using BLL = QUADARIO.PHM.BLL;
using M = QUADARIO.PHM.Model;

/// <summary>Foster stays and their lines, through the BLL on a database made from the shipped schema.</summary>
public class FosterTests
{
    private readonly BLL.Foster_Record bll = new BLL.Foster_Record();

    public FosterTests()
    {
        // xUnit makes a new instance for every test, so recreating the database here gives each
        // test an empty one.
        SchemaDatabase.Recreate();
        Db.ItemType("K1", 11); // kennel, charged per day
        Db.ItemType("G1", 1);
    }

    private static M.Foster_Record Stay(string no, DateTime start, decimal? deposit, string itemCode = "K1")
    {
        return new M.Foster_Record { FosterNo = no, ItemCode = itemCode, StartTime = start, RealPrice = 30, InputMoney = deposit, Status = "SM00049", CreatedOn = DateTime.Now.AddMinutes(-1), ModifiedBy = "tester" };
    }

    private int Add(M.Foster_Record stay)
    {
        return bll.AddFoster(stay, "Kennel", new BLL.ServiceContext { Identity = "tester" });
    }

    private static decimal Live(string table, string fosterNo)
    {
        return Db.Number("select count(*) from " + table + " where FosterNo=@p0 and IsDeleted=0", fosterNo);
    }

    [Fact]
    public void AddFoster_WritesRecordFirstDayChargeAndDeposit_OrNoneOfThem()
    {
        // Started two days ago: today is the third charged calendar day.
        int id = Add(Stay("F1", DateTime.Now.AddDays(-2), 100));

        Assert.Equal(1, Db.Number("select count(*) from B_Foster_Record where ID=@p0 and FosterNo='F1'", id));
        DataTable lines = Db.Rows("select FosterID, ItemNum, TotalCost, ItemStyle, ItemStandard from B_Foster_RecordDetail where FosterNo='F1'");
        Assert.Single(lines.Rows);
        // Three calendar days at RealPrice 30 give ItemNum 3 and TotalCost 90; ItemStandard is
        // copied from the item type seeded as std-K1.
        Assert.Equal(new object[] { (long)id, 3L, 90m, "笼舍费用", "std-K1" }, new object[] { lines.Rows[0][0], lines.Rows[0][1], Convert.ToDecimal(lines.Rows[0][2]), lines.Rows[0][3], lines.Rows[0][4] });
        Assert.Equal(100m, Db.Number("select sum(InputMoney) from B_Foster_Prepayment where FosterNo='F1'"));
        // F1 is the only stay added so far.
        Assert.Equal(1, bll.GetWeekRecordCount());

        // No item type for the code: the record and the line already written are rolled back.
        Assert.ThrowsAny<Exception>(() => Add(Stay("F2", DateTime.Now, 100, "NONE")));
        // Summing the three Live counts checks all three tables at once; any leftover live row
        // makes the sum non-zero.
        Assert.Equal(0, Live("B_Foster_Record", "F2") + Live("B_Foster_RecordDetail", "F2") + Live("B_Foster_Prepayment", "F2"));
        // No deposit row without a positive amount.
        Add(Stay("F3", DateTime.Now, null));
        Assert.Equal(0, Live("B_Foster_Prepayment", "F3"));
    }

    [Fact]
    public void EndFoster_LowersStockInPacksAndLooseUnits_MarksLinesPaid_RemovesReminders()
    {
        M.Foster_Record stay = Stay("F1", DateTime.Now.AddDays(-2), 50);
        int id = Add(stay);
        // Stock rows are packs, bulk and loose: 3 packs of 10 plus 4 loose is 34 units in
        // warehouse 1.
        int stock = Db.Stock("G1", 1, 3, 10, 4);
        // The same item in warehouse 2, which a line with WarehouseID 1 must leave untouched.
        int otherStore = Db.Stock("G1", 2, 3, 10, 4);
        int second = Db.Stock("G1", 1, 1, 10, 0);
        new BLL.Foster_RecordDetail().Add(new M.Foster_RecordDetail { FosterID = id, FosterNo = "F1", ItemCode = "G1", ItemNum = 5, SellPrice = 2, TotalCost = 10, WarehouseID = 1, ModifiedOn = DateTime.Now });
        Db.Prompt(id, "寄养预付不足提醒");
        Db.Prompt(id, "寄养过期提醒");
        // A reminder tied to a different ID, which must survive; it is the one live prompt counted
        // afterwards.
        Db.Prompt(id + 1, "寄养过期提醒");

        stay.Status = "SM00050";
        stay.ModifiedBy = "cashier";
        Assert.True(bll.EndFoster(stay));

        Assert.Equal("2+9", Db.Stock(stock)); // 3*10+4 = 34, less 5 = 29
        Assert.Equal("3+4", Db.Stock(otherStore));
        Assert.Equal("1+0", Db.Stock(second)); // the first row covered it all
        // Two lines are paid: the kennel line from AddFoster and the G1 line added above.
        Assert.Equal(2, Db.Number("select count(*) from B_Foster_RecordDetail where FosterNo='F1' and PaidStatus='SM00040' and ModifiedBy='cashier'"));
        Assert.Equal(0, Db.Number("select count(*) from B_Prompt where RelationID=@p0 and IsDeleted=0", id));
        Assert.Equal(1, Db.Number("select count(*) from B_Prompt where IsDeleted=0"));
        Assert.Equal("SM00050", Db.Rows("select Status from B_Foster_Record where ID=@p0", id).Rows[0][0]);
    }

    [Fact]
    public void Delete_RemovesStayDepositsHealthAndLines_AndReturnsTheErrorTextOnFailure()
    {
        Add(Stay("F1", DateTime.Now, 10));
        Add(Stay("F2", DateTime.Now, 10));
        Add(Stay("F3", DateTime.Now, 10));
        Db.Exec("insert into B_Foster_Health(FosterNo,IsDeleted) values('F1',0)");

        Assert.Equal(string.Empty, bll.Delete("F1"));
        Assert.Equal(string.Empty, bll.Delete(new List<string> { "F2" }));
        foreach (string table in new[] { "B_Foster_Record", "B_Foster_Prepayment", "B_Foster_Health", "B_Foster_RecordDetail" })
        {
            Assert.Equal(0, Live(table, "F1") + Live(table, "F2"));
        }

        Db.Exec("drop table B_Foster_Health");
        // With the table gone, Delete returns the error text, which names the missing table,
        // instead of throwing.
        Assert.Contains("B_Foster_Health", bll.Delete("F3"));
        Assert.Equal(1, Live("B_Foster_Record", "F3")); // the record's deletion was rolled back
    }

    [Fact]
    public void UpdateFoster_RechargesDaysAndRefreshesReminder_RefusesEndedStay()
    {
        M.Foster_Record stay = Stay("F1", DateTime.Now, 20);
        int id = Add(stay);
        Db.Prompt(id, "寄养预付不足提醒");

        stay.StartTime = DateTime.Now.AddDays(-3);
        Assert.True(bll.UpdateFoster(stay));
        // A StartTime three days back spans four calendar days, so the line and the record total
        // both become 4 x 30 = 120.
        Assert.Equal(4m, Db.Number("select ItemNum from B_Foster_RecordDetail where FosterNo='F1'"));
        Assert.Equal(120m, Db.Number("select TotalCost from B_Foster_RecordDetail where FosterNo='F1'"));
        Assert.Equal(120m, Db.Number("select TotalMoney from B_Foster_Record where ID=@p0", id));
        // The reminder's TotalMoney is refreshed to 120, while its InputMoney stays at the 20
        // deposit.
        Assert.Equal("120+20", Db.Number("select TotalMoney from B_Prompt") + "+" + Db.Number("select InputMoney from B_Prompt"));

        stay.Status = "SM00050";
        stay.Remark = "changed";
        Assert.False(bll.UpdateFoster(stay));
        // Neither the status nor the remark reaches the row, so the refused update wrote nothing.
        Assert.Equal(0, Db.Number("select count(*) from B_Foster_Record where Remark='changed' or Status='SM00050'"));
    }

    [Fact]
    public void FosterLines_GetRecordDetailListsTheStaysLines_UpdateIsDeleteHidesOne()
    {
        M.Foster_Record stay = Stay("F1", DateTime.Now.AddDays(-1), null);
        Add(stay);
        ICollection<M.Foster_RecordDetail> lines = bll.GetRecordDetail(stay);
        M.Foster_RecordDetail line = Assert.Single(lines);
        // Started yesterday, so yesterday and today make 2 charged days.
        Assert.Equal(2, line.ItemNum);

        Assert.True(new BLL.Foster_RecordDetail().UpdateIsDelete(line.ID.ToString()));
        Assert.Empty(bll.GetRecordDetail(stay));
    }

    [Fact]
    public void GetModelByCache_ServesTheCachedModelWithinModelCacheMinutes()
    {
        int id = Add(Stay("F1", DateTime.Now, null));
        Assert.Equal("F1", bll.GetModelByCache(id).FosterNo);
        Db.Exec("update B_Foster_Record set FosterNo='F9' where ID=@p0", id);

        // The row now says F9 but the cached model still says F1; GetModel reads the database
        // instead.
        Assert.Equal("F1", bll.GetModelByCache(id).FosterNo);
        Assert.Equal("F9", bll.GetModel(id).FosterNo);
        // An unknown ID gives null rather than throwing.
        Assert.Null(bll.GetModelByCache(id + 100));
    }
}
