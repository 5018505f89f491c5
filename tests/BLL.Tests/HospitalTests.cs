/*
 * Exercises the hospital-stay business layer against a freshly built database. It covers opening a
 * stay with its first charge and deposit, dispensing drugs from stock, settling, updating and
 * deleting stays. Tests open stays through Add, which wraps the BLL call with a fixed service name
 * and caller identity, then check tables directly with SQL through Db. The stock helpers count in
 * packs of ten plus loose units, and Db.Stock(row) reads them back as "packs+loose", so 34 units
 * read "3+4". Row counts are asserted as absolute numbers, which holds because the constructor
 * rebuilds the schema for every test.
 */
using System;
using System.Collections.Generic;
using System.Data;
using QUADARIO.PHM.Client.Factory;
using QUADARIO.PHM.Client.IDAL;
using Xunit;
using BLL = QUADARIO.PHM.BLL;
using M = QUADARIO.PHM.Model;

/// <summary>Hospital stays, through the BLL on a database made from the shipped schema.</summary>
public class HospitalTests
{
    /// <summary>
    /// xUnit builds a new class instance per test, so this BLL object never carries state from one
    /// test to the next.
    /// </summary>
    private readonly BLL.InHospital_Record bll = new BLL.InHospital_Record();

    public HospitalTests()
    {
        // Rebuilding per test is what lets assertions such as a single detail line or a deposit
        // sum of 200 use absolute numbers.
        SchemaDatabase.Recreate();
        // C1 is Stay's default item code, so every stay opened here gets one per-day charge line.
        Db.ItemType("C1", 6); // cage, an in-hospital service charged per day
        // D1 is the drug that DrugStore stocks and the DoDrug tests dispense.
        Db.ItemType("D1", 1);
    }

    /// <summary>
    /// Every stay charges RealPrice 30 per day from start. A null deposit passes no prepayment, and
    /// itemCode lets a test name an item type that does not exist.
    /// </summary>
    private static M.InHospital_Record Stay(string no, DateTime start, decimal? deposit, string itemCode = "C1")
    {
        return new M.InHospital_Record { InHospitalNo = no, ItemCode = itemCode, StartTime = start, RealPrice = 30, InputMoney = deposit, Status = "SM00038", CreatedOn = DateTime.Now.AddMinutes(-1), ModifiedBy = "tester" };
    }

    /// <summary>
    /// Returns the new stay's ID, which the first test matches against B_InHospital_Record.
    /// </summary>
    private int Add(M.InHospital_Record stay)
    {
        return bll.AddHospital(stay, "Cage", new BLL.ServiceContext { Identity = "tester" });
    }

    /// <summary>
    /// Counts rows of one stay number that are not soft-deleted. The table name is concatenated
    /// into the SQL, so only the fixed table names used in these tests are passed.
    /// </summary>
    private static decimal Live(string table, string no)
    {
        return Db.Number("select count(*) from " + table + " where InHospitalNo=@p0 and IsDeleted=0", no);
    }

    /// <summary>A drug store with 3 packs of 10 plus 4 loose D1; returns the stock row.</summary>
    private static int DrugStore()
    {
        // The value returned for the inserted warehouse is passed as the warehouse of the stock
        // row.
        int store = Db.Exec("insert into M_Warehouse(WarehouseName,IsDrugStore,IsDeleted) values('drugs','是',0)");
        return Db.Stock("D1", store, 3, 10, 4);
    }

    /// <summary>
    /// Adds a line of num units of D1 at 2.5 each under prescription 1 and keeps its ID, so later
    /// status checks can find it.
    /// </summary>
    private static M.InHospital_PrescriptionDetail Prescribed(int num)
    {
        M.InHospital_PrescriptionDetail line = new M.InHospital_PrescriptionDetail { PrescriptionID = 1, ItemCode = "D1", ItemName = "drug", ItemNum = num, ItemCost = 2.5m, Status = "SM00031" };
        line.ID = new BLL.InHospital_PrescriptionDetail().Add(line);
        return line;
    }

    [Fact]
    public void AddHospital_WritesStayFirstDayChargeAndDeposit_OrNoneOfThem()
    {
        // A start two days back counts three days inclusive: ItemNum 3 and TotalCost 3 × 30 = 90.
        int id = Add(Stay("H1", DateTime.Now.AddDays(-2), 200));

        Assert.Equal(1, Db.Number("select count(*) from B_InHospital_Record where ID=@p0 and InHospitalNo='H1'", id));
        DataTable lines = Db.Rows("select InHospitalID, ItemNum, TotalCost, ItemStyle from B_InHospital_RecordDetail where InHospitalNo='H1'");
        Assert.Single(lines.Rows);
        // Db.Rows returns integers as long, so the expected ID and count are long.
        Assert.Equal(new object[] { (long)id, 3L, 90m, "笼舍费用" }, new object[] { lines.Rows[0][0], lines.Rows[0][1], Convert.ToDecimal(lines.Rows[0][2]), lines.Rows[0][3] });
        Assert.Equal(200m, Db.Number("select sum(InputMoney) from B_InHospital_Prepayment where InHospitalNo='H1'"));
        Assert.Equal(1, bll.GetWeekRecordCount());

        // An unknown item code makes the call throw. Because none of the three tables keeps a live
        // H2 row, stay, charge and deposit are written together or not at all.
        Assert.ThrowsAny<Exception>(() => Add(Stay("H2", DateTime.Now, 200, "NONE")));
        Assert.Equal(0, Live("B_InHospital_Record", "H2") + Live("B_InHospital_RecordDetail", "H2") + Live("B_InHospital_Prepayment", "H2"));
    }

    [Fact]
    public void DoDrug_ChargesMarksAndLowersStock_RefusesWithoutDrugStore()
    {
        M.InHospital_Record stay = Stay("H1", DateTime.Now, null);
        Add(stay);
        M.InHospital_PrescriptionDetail line = Prescribed(6);

        // With no warehouse marked as a drug store, DoDrug throws and adds no charge; the only
        // line left is the stay's own daily charge.
        Exception e = Assert.ThrowsAny<Exception>(() => bll.DoDrug(stay, line, "nurse"));
        Assert.Contains("药库", e.Message);
        Assert.Equal(1, Live("B_InHospital_RecordDetail", "H1"));

        int stock = DrugStore();
        // A second stock row of 1 pack and 0 loose in the same warehouse shows which row the drug
        // is drawn from.
        int second = Db.Stock("D1", (int)Db.Number("select WarehouseID from B_ItemCount where ID=@p0", stock), 1, 10, 0);
        bll.DoDrug(stay, line, "nurse");
        // The charge is 6 × 2.5 = 15. Both the charge line and the prescription line end with
        // status SM00032.
        DataTable charge = Db.Rows("select ItemNum, TotalCost, Status, ItemStandard from B_InHospital_RecordDetail where ItemCode='D1'");
        Assert.Equal(new object[] { 6L, 15m, "SM00032", "std-D1" }, new object[] { charge.Rows[0][0], Convert.ToDecimal(charge.Rows[0][1]), charge.Rows[0][2], charge.Rows[0][3] });
        Assert.Equal("SM00032", Db.Rows("select Status from B_InHospital_PrescriptionDetail where ID=@p0", line.ID).Rows[0][0]);
        Assert.Equal("2+8", Db.Stock(stock)); // 34 - 6 = 28
        Assert.Equal("1+0", Db.Stock(second)); // the first row covered it all
    }

    [Fact]
    public void EndHospital_LowersStockOnceForDispensedLines_MarksLinesPaid_RemovesReminders()
    {
        // A start one day back gives a two-day charge, with a deposit of 50.
        M.InHospital_Record stay = Stay("H1", DateTime.Now.AddDays(-1), 50);
        int id = Add(stay);
        int stock = DrugStore();
        bll.DoDrug(stay, Prescribed(6), "nurse");
        int warehouse = (int)Db.Number("select WarehouseID from B_ItemCount where ID=@p0", stock);
        // This drug line is inserted directly with a warehouse but was never dispensed, so
        // settlement is what lowers stock for its 5 units.
        Db.Exec("insert into B_InHospital_RecordDetail(InHospitalID,InHospitalNo,ItemCode,ItemNum,SellPrice,TotalCost,WarehouseID,IsDeleted) values(@p0,'H1','D1',5,2,10,@p1,0)", id, warehouse);
        // Two reminders for this stay; settlement must soft-delete both of them.
        Db.Prompt(id, "住院预付不足提醒");
        Db.Prompt(id, "住院过期提醒");

        stay.Status = "SM00039";
        stay.ModifiedBy = "cashier";
        // EndHospital stores the model's status and ModifiedBy on the stay and on its lines.
        Assert.True(bll.EndHospital(stay));

        Assert.Equal("2+3", Db.Stock(stock)); // 34 - 6 at dispensing - 5 at settlement = 23
        // All three lines (the daily charge, the dispensed drug and the inserted drug) are marked
        // SM00040 under the settling user.
        Assert.Equal(3, Db.Number("select count(*) from B_InHospital_RecordDetail where PaidStatus='SM00040' and ModifiedBy='cashier'"));
        Assert.Equal(0, Db.Number("select count(*) from B_Prompt where IsDeleted=0"));
        Assert.Equal("SM00039", Db.Rows("select Status from B_InHospital_Record where ID=@p0", id).Rows[0][0]);
    }

    [Fact]
    public void EndHospitalAction_SettlesOnlyWhenTheCallerRunsItOnItsRequest()
    {
        M.InHospital_Record stay = Stay("H1", DateTime.Now, null);
        Add(stay);
        stay.Status = "SM00039";
        // EndHospitalAction writes nothing itself. It returns a prerequisite, with no callback,
        // whose PrerequisiteAction does the settlement on a request the caller owns.
        BLL.InHospitalPrerequisite prerequisite = (BLL.InHospitalPrerequisite)bll.EndHospitalAction(stay);
        Assert.Null(prerequisite.CallBackAction);
        Func<decimal> paid = () => Db.Number("select count(*) from B_InHospital_RecordDetail where PaidStatus='SM00040'");
        Assert.Equal(0, paid());

        IDBRequest request = DataAccess.DBRequest(true);
        request.Start();
        // PrerequisiteAction reports true, but its writes belong to the request, so Cancel
        // discards them and nothing ends up paid.
        Assert.True(prerequisite.PrerequisiteAction(request));
        request.Cancel();
        Assert.Equal(0, paid());

        request = DataAccess.DBRequest(true);
        request.Start();
        prerequisite.PrerequisiteAction(request);
        // Ending the request commits the writes. Exactly one line is paid, the daily charge,
        // because this stay has no drugs.
        request.End();
        Assert.Equal(1, paid());
    }

    [Fact]
    public void UpdateInhospital_RechargesServiceDaysAndRefreshesReminder_RefusesEndedStay()
    {
        // A deposit of 20 is paid on opening, and the extra prepayment of 5 brings paid-in money
        // to 25.
        M.InHospital_Record stay = Stay("H1", DateTime.Now, 20);
        int id = Add(stay);
        Db.Prompt(id, "住院预付不足提醒");
        new BLL.InHospital_Prepayment().Add(new M.InHospital_Prepayment { InHospitalNo = "H1", InputMoney = 5 });

        // Moving the start three days back makes four days inclusive: ItemNum 4 and TotalMoney 4 ×
        // 30 = 120.
        stay.StartTime = DateTime.Now.AddDays(-3);
        Assert.True(bll.UpdateInhospital(stay));
        Assert.Equal(4m, Db.Number("select ItemNum from B_InHospital_RecordDetail"));
        Assert.Equal(120m, Db.Number("select TotalMoney from B_InHospital_Record where ID=@p0", id));
        // The reminder is refreshed with the new total of 120 and the combined deposits 20 + 5 =
        // 25.
        Assert.Equal("120+25", Db.Number("select TotalMoney from B_Prompt") + "+" + Db.Number("select InputMoney from B_Prompt"));
        Assert.Equal(4, Assert.Single(bll.GetRecordDetail(stay)).ItemNum);

        // Once the model's status is SM00039, UpdateInhospital returns false and writes nothing;
        // neither the remark nor the status reaches the row.
        stay.Status = "SM00039";
        stay.Remark = "changed";
        Assert.False(bll.UpdateInhospital(stay));
        Assert.Equal(0, Db.Number("select count(*) from B_InHospital_Record where Remark='changed' or Status='SM00039'"));
    }

    [Fact]
    public void Delete_RemovesStayAndEverythingKeyedByItsNumber_AndReturnsTheErrorTextOnFailure()
    {
        // Three stays, each with a health note, a prescription and one prescription line, so
        // deleting two can be checked against the untouched third.
        foreach (string no in new[] { "H1", "H2", "H3" })
        {
            Add(Stay(no, DateTime.Now, 10));
            Db.Exec("insert into B_InHospital_Health(InHospitalNo,IsDeleted) values(@p0,0)", no);
            int prescription = new BLL.InHospital_Prescription().Add(new M.InHospital_Prescription { InHospitalNo = no });
            Db.Exec("insert into B_InHospital_PrescriptionDetail(PrescriptionID,IsDeleted) values(@p0,0)", prescription);
        }

        // Success returns an empty string, and the list overload behaves the same way.
        Assert.Equal(string.Empty, bll.Delete("H1"));
        Assert.Equal(string.Empty, bll.Delete(new List<string> { "H2" }));
        foreach (string table in new[] { "B_InHospital_Record", "B_InHospital_Prepayment", "B_InHospital_Health", "B_InHospital_RecordDetail", "B_InHospital_Prescription" })
        {
            Assert.Equal(0, Live(table, "H1") + Live(table, "H2"));
            Assert.Equal(1, Live(table, "H3"));
        }
        // Prescription lines are keyed by prescription rather than by stay number; only H3's line
        // stays live.
        Assert.Equal(1, Db.Number("select count(*) from B_InHospital_PrescriptionDetail where IsDeleted=0"));

        // Dropping a table makes the next delete fail. The returned text names that table, and
        // H3's stay row stays live.
        Db.Exec("drop table B_InHospital_Health");
        Assert.Contains("B_InHospital_Health", bll.Delete("H3"));
        Assert.Equal(1, Live("B_InHospital_Record", "H3"));
    }
}
