/*
 * Tests the member, pet, image, deposit, message and reminder DAL classes through their
 * interfaces. Each test does a Dal.RoundTrip, then checks its entity's own queries, then soft- or
 * hard-deletes its row. Dal.Sql seeds rows in tables that no DAL class writes. All tests share one
 * database, so some checks compare counts before and after, not absolute numbers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QUADARIO.PHM.Client.IDAL;
using Xunit;
using M = QUADARIO.PHM.Model;

/// <summary>Members, pets, images, deposits, messages and reminders.</summary>
public class GestTests
{
    /// <summary>
    /// Returns the new ID from Add. The other tests use this to create a parent member row.
    /// </summary>
    internal static int NewGest(string name, string paidStatus = null)
    {
        return Dal.New<IGest>().Add(new M.Gest { GestCode = name, GestName = name, PaidStatus = paidStatus, Status = "SM00001", IsDeleted = 0 });
    }

    internal static int NewPet(int gestId, string name)
    {
        return Dal.New<IPet>().Add(new M.Pet { GestID = gestId, PetCode = name, PetName = name, IsDeleted = 0 });
    }

    [Fact]
    public void Gest()
    {
        var dal = Dal.New<IGest>();
        // The baselines are taken first because rows from other tests may already be in these
        // counts.
        int weeks = dal.GetWeekRecordCount(), births = dal.GetBirthdateData(2).Tables[0].Rows.Count;
        DateTime tomorrow = DateTime.Today.AddDays(1);
        // Setting the birthday to tomorrow minus 28 years puts its anniversary inside the two-day
        // birthday window. CreatedOn of today makes the row count in the week total.
        int id = Dal.RoundTrip(dal, new M.Gest { GestCode = "G1", GestName = "Lee", IsVIP = "SM00054", Status = "SM00001", GestBirthday = tomorrow.AddYears(-28),
            CreatedOn = DateTime.Today, IsDeleted = 0 }, m => m.GestName = "Lee Mei", m => m.GestName);
        Assert.Equal(weeks + 1, dal.GetWeekRecordCount());
        // This member's birthday is today minus 30 years, written as text, so it also falls in the
        // window and the birthday rows go up by two.
        Dal.Sql("INSERT INTO M_Gest (GestCode, Status, GestBirthday, IsDeleted) VALUES ('G2', 'SM00001', '" + DateTime.Today.AddYears(-30).ToString("yyyy-MM-dd HH:mm:ss") + "', 0)");
        Assert.Equal(births + 2, dal.GetBirthdateData(2).Tables[0].Rows.Count);

        // Paying sets the member paid; a member with an unpaid sale (V_NoPaidGest) is set back to unpaid.
        int owing = NewGest("Owing", "SM00051");
        // last_insert_rowid() ties the detail to the sale just inserted. Price 5 times 2 items
        // gives the 10 that V_NoPaidGest reports below.
        Dal.Sql("INSERT INTO B_Store_DirectSell (GestID, IsDeleted) VALUES (" + owing + ", 0); INSERT INTO B_Store_DirectSellDetail (DirectSellID, SellPrice, ItemNum, PaidStatus, IsDeleted) VALUES (last_insert_rowid(), 5, 2, 'SM00041', 0)");
        // The call is made for the first member only, yet the asserts show both members change: id
        // becomes SM00051 and owing becomes SM00040.
        Assert.True(dal.UpdatePaidStatus(id));
        Assert.Equal("SM00051", dal.GetModel(id).PaidStatus);
        Assert.Equal("SM00040", dal.GetModel(owing).PaidStatus);
        Assert.Equal(10m, Convert.ToDecimal(Dal.Sql("SELECT TotalSum FROM V_NoPaidGest WHERE ID = " + owing)));

        // UpdateStates returns the number of rows it changed, here the single ID.
        Assert.Equal(1, dal.UpdateStates("SM00002", id.ToString()));
        Assert.Equal("SM00002", dal.GetModel(id).Status);
        Dal.SoftDeleted(dal, id);
        // DeleteById is called with the ID as a string, because SoftDeleted passes id.ToString()
        // when no key is given.
        Dal.SoftDeleted(dal, owing, "DeleteById");
        Dal.Deleted(dal, id);
    }

    [Fact]
    public void Pet()
    {
        var dal = Dal.New<IPet>();
        int id = Dal.RoundTrip(dal, new M.Pet { PetCode = "P1", PetName = "Rex", PetWeight = 4.5m, IsDeleted = 0 }, m => m.PetName = "Max", m => m.PetName);
        Dal.SoftDeleted(dal, id, "DeletePets");
        Dal.Deleted(dal, id);
    }

    [Fact]
    public void GestAndPet()
    {
        int gest = NewGest("Chen"), pet = NewPet(gest, "Mimi");
        // The registration record gives the pet a status, which GestAndPet exposes as RegStatus.
        Dal.New<IMedic_RegisterRecord>().Add(new M.Medic_RegisterRecord { PetID = pet, Status = "SM00031", IsDeleted = 0 });
        var dal = Dal.New<IGestAndPet>();
        // GestAndPet is keyed by the pet's ID, as the ID filter below also shows.
        M.GestAndPet row = dal.GetModel(pet);
        Assert.Equal("Chen/Mimi/" + gest + "/SM00031", row.GestName + "/" + row.PetName + "/" + row.GestID + "/" + row.RegStatus);
        Assert.Equal(1, Dal.Found(dal, "ID=" + pet + " and GestName='Chen'"));
    }

    [Fact]
    public void Images()
    {
        var dal = Dal.New<IImages>();
        // PetID 808 is an unusual value, so GetByPetId finds only this row.
        int id = Dal.RoundTrip(dal, new M.Images { PetID = 808, PetCode = "P808", ImageStyle = "X-ray", ImageData = new byte[] { 1, 2, 3 }, IsDeleted = 0 },
            m => m.ImageName = "chest", m => m.ImageName);
        Assert.Equal(new byte[] { 1, 2, 3 }, dal.GetByPetId(808).ImageData);
        // DeleteItems takes the pet ID as text and the image style. The next assert shows it only
        // sets IsDeleted.
        Assert.Equal(1, dal.DeleteItems("808", "X-ray"));
        Assert.Equal(1, Dal.Found(dal, "ID=" + id + " and IsDeleted=1"));
        Dal.SoftDeleted(dal, id);
        Dal.Deleted(dal, id);
    }

    [Fact]
    public void Evt_Images()
    {
        var dal = Dal.New<IEvt_Images>();
        // This model has no IsDeleted value, so only the hard delete is tested.
        int id = Dal.RoundTrip(dal, new M.Evt_Images { EnterpriseNo = "E1", PetID = 1, ImageData = new byte[] { 9 } }, m => m.ImageName = "leg", m => m.ImageName);
        Dal.Deleted(dal, id);
    }

    [Fact]
    public void InputMoneyRecord()
    {
        var dal = Dal.New<IInputMoneyRecord>();
        int id = Dal.RoundTrip(dal, new M.InputMoneyRecord { GestName = "Lee", InputMoney = 200m }, m => m.InputMoney = 250.5m, m => m.InputMoney);
        Dal.Deleted(dal, id);
    }

    [Fact]
    public void PhoneMessage()
    {
        var dal = Dal.New<IPhoneMessage>();
        DateTime birthday = new DateTime(2020, 3, 4);
        // The fixed birthday together with the unusual GestID and RelationID lets both birthday
        // counts expect exactly 1.
        int id = Dal.RoundTrip(dal, new M.PhoneMessage { GestID = 4242, RelationID = 4343, Birthday = birthday, Content = "Happy" }, m => m.SendStatus = "sent", m => m.SendStatus);
        Assert.Equal(1, dal.GetRecordBirthdayCount(4242, birthday));
        Assert.Equal(1, dal.GetPetRecordBirthdayCount("4343", birthday));
        Dal.Deleted(dal, id);
    }

    [Fact]
    public void Prompt()
    {
        var dal = Dal.New<IPrompt>();
        // The birthdate is three days ahead and is queried separately by member ID, by pet ID and
        // by relation ID.
        DateTime birthdate = DateTime.Today.AddDays(3);
        int id = Dal.RoundTrip(dal, new M.Prompt { PromptType = "Birthday", KeyCode = "K1", RelationID = 31, GestID = 32, PetID = "33", Birthdate = birthdate, IsDeleted = 0 },
            m => m.GestName = "Lee", m => m.GestName);
        Assert.Equal(1, dal.GetGestBirthdateRecordCount(32, birthdate));
        Assert.Equal(1, dal.GetPetBirthdateRecordCount(33, birthdate));
        Assert.Equal(id, dal.GetPrompts("31", "Birthday").Single().ID);
        dal.UpdateStatus("read", id.ToString());
        // This Update takes the row ID as text and a map of column names to new values.
        dal.Update(id.ToString(), new Dictionary<string, string> { { "MobilePhone", "555" } });
        M.Prompt read = dal.GetListByPromptType("Birthday").Single();
        Assert.Equal("read/555", read.Status + "/" + read.MobilePhone);
        // Only the modified date changes, so the single Birthday row stays listed.
        dal.UpdateModifiedOn("Birthday");
        Assert.Single(dal.GetListByPromptType("Birthday"));
        // Deleting by key code and type removes the row from the type list, and Dal.Deleted
        // afterwards still expects Delete(ID) to return true.
        Assert.Equal(1, dal.DeleteFromKeyCode("K1", "Birthday"));
        Assert.Empty(dal.GetListByPromptType("Birthday"));
        Dal.Deleted(dal, id);
    }
}
