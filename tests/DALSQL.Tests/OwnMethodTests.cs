/*
 * Tests the SQL Server data-access classes whose methods carry their own T-SQL. Every class is
 * built through DataAccess.CreateDAL, the way client code builds it, and the tests run against the
 * server started by the "StandIn" collection fixture. Each test seeds rows with Add and then
 * checks what week counts, birthday windows, paid-status updates, month grouping, expiry windows
 * and transactional requests return. All tests in the collection share one database, so assertions
 * compare against a count read before seeding or look for unique codes rather than expect empty
 * tables.
 */
using System;
using System.Data;
using System.Linq;
using QUADARIO.PHM.Client.Factory;
using QUADARIO.PHM.Client.IDAL;
using QUADARIO.PHM.Model;
using Xunit;

/// <summary>The QUADARIO.PHM.DAL.SQL methods with their own T-SQL (date functions, grouping, views, batches) on the stand-in.</summary>
[Collection("StandIn")]
public class OwnMethodTests
{
    /// <summary>
    /// Each DAL gets a new plain request from DataAccess.DBRequest(), so reads made through it run
    /// outside any transaction that a test has open.
    /// </summary>
    private static T New<T>() where T : IDALBase
    {
        return DataAccess.CreateDAL<T>(DataAccess.DBRequest());
    }

    /// <summary>
    /// Only code, creation time, birthday and IsVIP vary between seeded members; the other fields
    /// are always the same values.
    /// </summary>
    private static int AddGest(string code, DateTime createdOn, DateTime? birthday = null, string isVip = "SM00054")
    {
        return New<IGest>().Add(new Gest { GestCode = code, GestName = "张三", IsVIP = isVip, Status = "SM00001", GestBirthday = birthday, CreatedOn = createdOn, IsDeleted = 0 });
    }

    [Fact]
    public void Gest_WeekCount_Birthdays_PaidStatus()
    {
        IGest gest = New<IGest>();
        // Finds this week's Monday at midnight. DayOfWeek is 0 for Sunday, so (d + 6) % 7 is the
        // number of days since Monday: Wednesday (3) gives 2 days back, and Sunday (0) gives 6
        // days back.
        DateTime monday = DateTime.Today.AddDays(-(((int)DateTime.Today.DayOfWeek + 6) % 7));
        // The baseline is read first because other tests in the collection may already have added
        // members this week.
        int before = gest.GetWeekRecordCount();
        AddGest("week-in", monday);
        AddGest("week-before", monday.AddSeconds(-1));
        // The assertion below expects only "week-in" to be counted. So Monday midnight is an
        // inclusive lower bound, one second earlier is outside it, and this row with a different
        // IsVIP value is also left out.
        AddGest("week-other", DateTime.Now.AddMinutes(-1), null, "SM00055");
        Assert.Equal(before + 1, gest.GetWeekRecordCount());

        DateTime soon = DateTime.Today.AddDays(1), late = DateTime.Today.AddDays(20);
        // Year 1992 is fixed so that only month and day matter. Because 1992 is a leap year, a 29
        // February today or tomorrow still gives a valid date.
        AddGest("birthday-soon", createdOn: DateTime.Now, birthday: new DateTime(1992, soon.Month, soon.Day));
        AddGest("birthday-late", createdOn: DateTime.Now, birthday: new DateTime(1992, late.Month, late.Day));
        AddGest("birthday-today", createdOn: DateTime.Now, birthday: new DateTime(1992, DateTime.Today.Month, DateTime.Today.Day));
        // With a window of 7 days, today and tomorrow must be returned and a birthday 20 days away
        // must not.
        string[] codes = gest.GetBirthdateData(7).Tables[0].Rows.Cast<DataRow>().Select(r => (string)r["GestCode"]).ToArray();
        Assert.Contains("birthday-soon", codes);
        Assert.Contains("birthday-today", codes);
        Assert.DoesNotContain("birthday-late", codes);

        int paid = AddGest("paid", DateTime.Now), owing = AddGest("owing", DateTime.Now);
        // Only "owing" gets a settle-account row. UpdatePaidStatus is called for "paid" alone, yet
        // the asserts expect "owing" to change status too, so one call touches members beyond the
        // ID passed.
        New<IFinance_SettleAccounts>().Add(new Finance_SettleAccounts { GestID = owing, ShouldPaidMoney = 30m, PaidStatus = "SM00039", IsDeleted = 0 });
        Assert.True(gest.UpdatePaidStatus(paid));
        Assert.Equal("SM00051", gest.GetModel(paid).PaidStatus);
        Assert.Equal(DateTime.Today, gest.GetModel(paid).LastPaidTime);
        Assert.Equal("SM00040", gest.GetModel(owing).PaidStatus);
    }

    [Fact]
    public void MedicTreatRecord_GetData_GroupsByMonth()
    {
        IMedic_MedicTreatRecord dal = New<IMedic_MedicTreatRecord>();
        // Five records are added: two live ones in March, one deleted one in March, one in April
        // and one in May. For the range 1 March to 30 April the expected counts are March 2 and
        // April 1; the deleted row and the May row drop out. "2023-04-01" parses to midnight.
        foreach (var (on, deleted) in new[] { ("2023-03-05 08:00", 0), ("2023-03-20 23:00", 0), ("2023-04-01", 0), ("2023-03-06", 1), ("2023-05-01", 0) })
            dal.Add(new Medic_MedicTreatRecord { CreatedOn = DateTime.Parse(on), IsDeleted = deleted, Status = "SM00037" });
        // The "年月" format gives group labels without zero padding, such as "2023年3月". The rows
        // come back unordered, so the assertion sorts them before comparing.
        DataTable t = dal.GetData("年月", new DateTime(2023, 3, 1), new DateTime(2023, 4, 30)).Tables[0];
        Assert.Equal(new[] { "2023年3月=2", "2023年4月=1" },
            t.Rows.Cast<DataRow>().Select(r => r["fcGroup"] + "=" + r["fnCount"]).OrderBy(s => s).ToArray());
    }

    [Fact]
    public void InRecordDetail_GetProduceDate_ExpiringWithinDays()
    {
        IWarehouse_InRecordDetail dal = New<IWarehouse_InRecordDetail>();
        dal.Add(new Warehouse_InRecordDetail { ItemCode = "expires-10", OutDateTime = DateTime.Now.AddDays(10), IsDeleted = 0 });
        dal.Add(new Warehouse_InRecordDetail { ItemCode = "expires-60", OutDateTime = DateTime.Now.AddDays(60), IsDeleted = 0 });
        // GetProduceDate(30) must keep the item whose OutDateTime is 10 days ahead and drop the
        // one 60 days ahead.
        string[] codes = dal.GetProduceDate(30).Select(d => d.ItemCode).ToArray();
        Assert.Contains("expires-10", codes);
        Assert.DoesNotContain("expires-60", codes);
    }

    [Fact]
    public void TransactionalRequest_CommitsOnEnd_KeepsNothingOnCancel()
    {
        // The same steps run twice, ending with End on the first pass and Cancel on the second.
        // The codes "tx-True" and "tx-False" keep the second pass from counting the first pass's
        // row.
        foreach (bool commit in new[] { true, false })
        {
            string code = "tx-" + commit;
            IDBRequest request = DataAccess.DBRequest(true);
            IGest dal = DataAccess.CreateDAL<IGest>(request);
            request.Start();
            int id = dal.Add(new Gest { GestCode = code, CreatedOn = DateTime.Now, IsDeleted = 0 });
            // The DAL on the transactional request reads back its own uncommitted row.
            Assert.Equal(code, dal.GetModel(id).GestCode);
            // A fresh plain request uses another connection and sees no row while the transaction
            // is open.
            Assert.Equal(0, New<IGest>().GetRecordCount("GestCode = '" + code + "'"));
            if (commit)
                request.End();
            else
                request.Cancel();
            // After End exactly one row is visible; after Cancel none is.
            Assert.Equal(commit ? 1 : 0, New<IGest>().GetRecordCount("GestCode = '" + code + "'"));
        }
    }
}
