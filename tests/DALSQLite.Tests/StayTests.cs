/*
 * Tests the foster and hospital stay data objects, their lines, prescriptions and settlements, and
 * the reminder builder that reads them. The record tests use weekly counts and delete by stay
 * number, which only flags rows. The last test builds one foster stay and one hospital stay for
 * the same guest and runs every reminder builder twice. It checks that there is one reminder per
 * kind, with totals computed from the lines and deposits. It then changes deposits, statuses and
 * stock rows, and checks which reminders are withdrawn and which are kept.
 */
using System;
using System.Linq;
using QUADARIO.PHM.Client.IDAL;
using Xunit;
using M = QUADARIO.PHM.Model;

/// <summary>Foster and hospital stays, their lines and prescriptions, settlements, and the reminders built from stays.</summary>
public class StayTests
{
    [Fact]
    public void Foster_Record()
    {
        var dal = Dal.New<IFoster_Record>();
        // The weekly count is read first, so the check after the add holds whatever rows other
        // tests left behind.
        int week = dal.GetWeekRecordCount();
        // CreatedOn is today, so the new record falls in the current week.
        int id = Dal.RoundTrip(dal, new M.Foster_Record { FosterNo = "F100", CreatedOn = DateTime.Today, IsDeleted = 0 }, m => m.CageNo = "C3", m => m.CageNo);
        Assert.Equal(week + 1, dal.GetWeekRecordCount());
        // Delete takes the foster number rather than the id. The row still exists afterwards with
        // IsDeleted set to 1.
        Assert.Equal(1, dal.Delete("F100"));
        Assert.Equal(1, Dal.Found(dal, "ID=" + id + " and IsDeleted=1"));
        Dal.Deleted(dal, id);
    }

    [Fact]
    public void Foster_RecordDetail()
    {
        var dal = Dal.New<IFoster_RecordDetail>();
        int id = Dal.RoundTrip(dal, new M.Foster_RecordDetail { FosterNo = "F101", ItemCode = "I1", IsDeleted = 0 }, m => m.ItemNum = 2, m => m.ItemNum);
        Dal.SoftDeleted(dal, id);
        int other = dal.Add(new M.Foster_RecordDetail { FosterNo = "F101", IsDeleted = 0 });
        // The delete reports two rows, so it counts the line that was already soft-deleted as well
        // as the live one.
        Assert.Equal(2, dal.Delete("F101"));
        Assert.Equal(1, Dal.Found(dal, "ID=" + other + " and IsDeleted=1"));
        Dal.Deleted(dal, id);
    }

    [Fact]
    public void InHospital_Record()
    {
        var dal = Dal.New<IInHospital_Record>();
        int week = dal.GetWeekRecordCount();
        int id = Dal.RoundTrip(dal, new M.InHospital_Record { InHospitalNo = "H100", CreatedOn = DateTime.Today, IsDeleted = 0 }, m => m.TotalMoney = 120.5m, m => m.TotalMoney);
        Assert.Equal(week + 1, dal.GetWeekRecordCount());
        // The guest hospital view finds the new record by the same ID, so it reads the hospital
        // record rows.
        Assert.Equal(1, Dal.New<IGestInHospitalRecord>().GetRecordCount("ID=" + id));
        Assert.Equal(1, dal.Delete("H100"));
        Assert.Equal(1, Dal.Found(dal, "ID=" + id + " and IsDeleted=1"));
        Dal.Deleted(dal, id);
    }

    [Fact]
    public void GestInHospitalRecord()
    {
        // Only the hospital record is added, so the guest name and planned days come from that
        // row.
        int id = Dal.New<IInHospital_Record>().Add(new M.InHospital_Record { InHospitalNo = "H101", GestName = "Zhou", PreDays = 4, IsDeleted = 0 });
        var dal = Dal.New<IGestInHospitalRecord>();
        Assert.Equal("H101/Zhou/4", dal.GetModel(id).InHospitalNo + "/" + dal.GetModel(id).GestName + "/" + dal.GetModel(id).PreDays);
        Assert.Equal(1, Dal.Found(dal, "InHospitalNo='H101'"));
    }

    [Fact]
    public void InHospital_RecordDetail()
    {
        var dal = Dal.New<IInHospital_RecordDetail>();
        int id = Dal.RoundTrip(dal, new M.InHospital_RecordDetail { InHospitalNo = "H102", ItemCode = "I1", IsDeleted = 0 }, m => m.SellPrice = 9.9m, m => m.SellPrice);
        Dal.SoftDeleted(dal, id);
        int other = dal.Add(new M.InHospital_RecordDetail { InHospitalNo = "H102", IsDeleted = 0 });
        Assert.Equal(2, dal.Delete("H102"));
        Assert.Equal(1, Dal.Found(dal, "ID=" + other + " and IsDeleted=1"));
        Dal.Deleted(dal, id);
    }

    [Fact]
    public void InHospital_Prescription()
    {
        var dal = Dal.New<IInHospital_Prescription>();
        int id = Dal.RoundTrip(dal, new M.InHospital_Prescription { InHospitalNo = "H103", PrescriptionCode = "RX3", IsDeleted = 0 }, m => m.Doctor = "Wu", m => m.Doctor);
        Dal.SoftDeleted(dal, id);
        // Direct SQL makes the soft-deleted prescription live again, so Delete("H103") has an
        // undeleted row to act on.
        Dal.Sql("UPDATE B_InHospital_Prescription SET IsDeleted = 0 WHERE ID = " + id);
        Assert.Equal(1, dal.Delete("H103"));
        Assert.Equal(1, Dal.Found(dal, "ID=" + id + " and IsDeleted=1"));
        Dal.Deleted(dal, id);
    }

    [Fact]
    public void Finance_SettleAccounts()
    {
        var dal = Dal.New<IFinance_SettleAccounts>();
        int id = Dal.RoundTrip(dal, new M.Finance_SettleAccounts { SettleCode = "S1", TotalMoney = 100m, IsDeleted = 0 }, m => m.FactPaidMoney = 90m, m => m.FactPaidMoney);
        Dal.Deleted(dal, id);
    }

    [Fact]
    public void HasPaidTotal()
    {
        int settle = Dal.New<IFinance_SettleAccounts>().Add(new M.Finance_SettleAccounts { SettleCode = "S2", GestName = "Wang", TotalMoney = 30m, IsDeleted = 0 });
        // SettleAccountsDetailID holds the settlement's id, which ties this line to S2.
        Dal.Sql("INSERT INTO B_Finance_SettleAccountsDetail (SettleAccountsDetailID, ItemName, TotalNum, TotalCost, IsDeleted) VALUES (" + settle + ", 'Bath', 1, 30, 0)");
        var dal = Dal.New<IHasPaidTotal>();
        // The line was just inserted, so the largest ID in the detail table is its id.
        int line = Convert.ToInt32(Dal.Sql("SELECT max(ID) FROM B_Finance_SettleAccountsDetail"));
        // The model fetched by line id combines the settlement code and guest name with the line's
        // item name and cost.
        M.HasPaidTotal row = dal.GetModel(line);
        Assert.Equal("S2/Wang/Bath/30", row.SettleCode + "/" + row.GestName + "/" + row.ItemName + "/" + row.TotalCost);
        Assert.Equal(1, Dal.Found(dal, "SettleCode='S2'"));
    }

    [Fact]
    public void Prompt_ArrearsAndOverdueReminders()
    {
        var prompt = Dal.New<IPrompt>();
        int gest = GestTests.NewGest("Arrears");
        var itemType = Dal.New<IItemType>();
        // Only KENNEL and WARD get item type rows. The totals below count these lines once per
        // planned day and count the other lines by ItemNum.
        itemType.Add(new M.ItemType { ItemCode = "KENNEL", BusiTypeID = 11, IsDeleted = 0 });
        itemType.Add(new M.ItemType { ItemCode = "WARD", BusiTypeID = 6, IsDeleted = 0 });
        // A start two days ago with three planned days puts the end at tomorrow, inside the
        // one-day window passed to the overdue builders.
        DateTime start = DateTime.Today.AddDays(-2);

        // Foster stay: 3 days at 20 plus two baths at 5 against a deposit of 30, due to end tomorrow.
        int foster = Dal.New<IFoster_Record>().Add(new M.Foster_Record { FosterNo = "FA1", GestCode = "Arrears", GestID = gest, StartTime = start, PreDays = 3, Status = "SM00049", IsDeleted = 0 });
        var fosterLines = Dal.New<IFoster_RecordDetail>();
        // This line has no ItemNum, and the total counts it per day: 3 × 20 = 60, plus 10 for the
        // baths, gives 70.
        fosterLines.Add(new M.Foster_RecordDetail { FosterNo = "FA1", ItemCode = "KENNEL", SellPrice = 20m, IsDeleted = 0 });
        for (int bath = 0; bath < 2; bath++) fosterLines.Add(new M.Foster_RecordDetail { FosterNo = "FA1", ItemCode = "BATH", ItemNum = 1, SellPrice = 5m, IsDeleted = 0 });
        Dal.Sql("INSERT INTO B_Foster_Prepayment (FosterNo, InputMoney, IsDeleted) VALUES ('FA1', 30, 0)");
        // Hospital stay: 3 days at 50 plus 2 drugs at 5, no deposit.
        int stay = Dal.New<IInHospital_Record>().Add(new M.InHospital_Record { InHospitalNo = "HA1", GestCode = "Arrears", GestID = gest, StartTime = start, PreDays = 3, Status = "SM00038", IsDeleted = 0 });
        var lines = Dal.New<IInHospital_RecordDetail>();
        lines.Add(new M.InHospital_RecordDetail { InHospitalNo = "HA1", ItemCode = "WARD", SellPrice = 50m, IsDeleted = 0 });
        // The ward gives 3 × 50 = 150 and the pills give 2 × 5 = 10, which makes the 160 checked
        // below.
        lines.Add(new M.InHospital_RecordDetail { InHospitalNo = "HA1", ItemCode = "PILL", ItemNum = 2, SellPrice = 5m, IsDeleted = 0 });

        // Each builder runs twice, and the Single calls below prove that a second run adds no
        // duplicate reminder for the same stay.
        for (int run = 0; run < 2; run++)
        {
            prompt.CreateFosterArrearsRecord();
            prompt.CreateHospitalArrearsRecord();
            prompt.CreateFosterBeOverdue(1);
            prompt.CreateHospitalBeOverdue(1);
        }
        M.Prompt fosterArrears = prompt.GetListByPromptType("寄养预付不足提醒").Single(), hospitalArrears = prompt.GetListByPromptType("住院预付不足提醒").Single();
        // The foster reminder carries the stay id, the total of 70 and the deposit of 30.
        Assert.Equal(foster + " 70 30", fosterArrears.RelationID + " " + fosterArrears.TotalMoney + " " + fosterArrears.InputMoney);
        Assert.Equal(stay + " 160 0", hospitalArrears.RelationID + " " + hospitalArrears.TotalMoney + " " + hospitalArrears.InputMoney);
        // The end time is StartTime plus PreDays, that is today − 2 + 3, which is tomorrow.
        Assert.Equal(start.AddDays(3), prompt.GetListByPromptType("寄养过期提醒").Single().EndTime);
        Assert.Equal(stay, prompt.GetListByPromptType("住院过期提醒").Single().RelationID);

        // Paid up and ended: the next runs withdraw the reminders.
        Dal.Sql("INSERT INTO B_Foster_Prepayment (FosterNo, InputMoney, IsDeleted) VALUES ('FA1', 40, 0)");
        // After this status change both hospital reminders are dropped, even though that stay's
        // deposit is still 0.
        Dal.Sql("UPDATE B_InHospital_Record SET Status = 'SM00039' WHERE ID = " + stay);
        prompt.CreateFosterArrearsRecord();
        prompt.CreateHospitalArrearsRecord();
        prompt.CreateHospitalBeOverdue(1);
        Assert.Empty(prompt.GetListByPromptType("寄养预付不足提醒"));
        Assert.Empty(prompt.GetListByPromptType("住院预付不足提醒"));
        Assert.Empty(prompt.GetListByPromptType("住院过期提醒"));

        // Reminders for ended or paid-up stays are withdrawn, not kept.
        Dal.Sql("UPDATE B_Foster_Record SET Status = 'SM00050' WHERE ID = " + foster);
        // These prompt types are made up for the test, and each one is tied to the foster stay or
        // the hospital stay by its first word.
        string[] types = { "FosterPaid", "FosterEnded", "StayPaid", "StayEnded" };
        foreach (string type in types)
            prompt.Add(new M.Prompt { PromptType = type, RelationID = type.StartsWith("Foster") ? foster : stay, IsDeleted = 0 });
        // Each of the four calls takes one prompt type. Afterwards no prompt of that type is
        // listed for the foster stay, now paid in full and given a new status, or for the hospital
        // stay, whose status was changed.
        prompt.UpdateModifiedOnByRelationID("FosterPaid");
        prompt.UpdateModifiedOnByNotRelationID("FosterEnded");
        prompt.UpdateModifiedOnByRelationIDInHospital("StayPaid");
        prompt.UpdateModifiedOnByNotRelationIDInHospital("StayEnded");
        Assert.Empty(types.SelectMany(prompt.GetListByPromptType));

        // Low-stock reminders stay while the stock row is under its limit.
        Dal.Sql("INSERT INTO B_ItemCount (ItemCode, ItemCountNum, WareDownLimit, IsDeleted) VALUES ('PILL', 1, 5, 0)");
        int low = Convert.ToInt32(Dal.Sql("SELECT max(ID) FROM B_ItemCount"));
        prompt.Add(new M.Prompt { PromptType = "Stock", RelationID = low, IsDeleted = 0 });
        // This prompt points past the newest stock row's id, at no stock row, and it is the one
        // that goes.
        prompt.Add(new M.Prompt { PromptType = "Stock", RelationID = low + 1, IsDeleted = 0 });
        prompt.UpdateModifiedOnByRelationIDInItemCount("Stock");
        Assert.Equal(low, prompt.GetListByPromptType("Stock").Single().RelationID);
    }
}
