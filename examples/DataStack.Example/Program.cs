/*
 * Rebuilds the SQLite database named in the ConnectionString app setting from the
 * QUADARIO.PHM.SQLite.sql script beside the exe and seeds one item type through the data access
 * factory. It then drives a foster stay through the business layer. AddFoster writes the stay, and
 * GetRecordDetail supplies the lines whose costs are summed into TotalMoney before EndFoster.
 * GetModel and GetRecordDetail then read back what was saved so it can be printed.
 */
using System;
using System.Configuration;
using System.Data.SQLite;
using System.IO;
using QUADARIO.PHM.Client.Factory;
using QUADARIO.PHM.Client.IDAL;
using BLL = QUADARIO.PHM.BLL;
using M = QUADARIO.PHM.Model;

/// <summary>
/// Plays the client's part: makes a database from the shipped schema, takes a foster stay in, ends it,
/// and prints the stay's lines and total.
/// </summary>
static class Program
{
    static void Main()
    {
        string path = new SQLiteConnectionStringBuilder(ConfigurationManager.AppSettings["ConnectionString"]).DataSource;
        // Deleting first makes every run start from an empty file; File.Delete does nothing when
        // the file is missing.
        File.Delete(path);
        using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + path))
        using (SQLiteCommand command = new SQLiteCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QUADARIO.PHM.SQLite.sql")), connection))
        {
            connection.Open();
            // The whole script goes through a single ExecuteNonQuery, so it may hold many
            // statements.
            command.ExecuteNonQuery();
        }
        Console.WriteLine("Database made from the shipped schema: " + path);

        // The kennel is a foster item charged per day (BusiTypeID 11).
        DataAccess.CreateDAL<IItemType>(DataAccess.DBRequest()).Add(new M.ItemType { ItemCode = "K01", ItemName = "Kennel", BusiTypeID = 11, RecipeUnit = "day", IsDeleted = 0 });

        BLL.Foster_Record fosters = new BLL.Foster_Record();
        // Starting two days back at 09:00 makes today the third calendar day, so AddFoster's first
        // line should come to 3 days x 30 = 90.
        M.Foster_Record stay = new M.Foster_Record
        {
            FosterNo = "JY0001", GestName = "Li", PetName = "Mimi", CageNo = "A3", ItemCode = "K01", ItemName = "Kennel",
            StartTime = DateTime.Today.AddDays(-2).AddHours(9), PreDays = 5, RealPrice = 30, InputMoney = 100,
            Status = "SM00049", CreatedBy = "reception", CreatedOn = DateTime.Now, ModifiedBy = "reception", ModifiedOn = DateTime.Now
        };
        int id = fosters.AddFoster(stay, "Kennel", new BLL.ServiceContext { Identity = "reception", ServiceDateTime = DateTime.Now });
        Console.WriteLine("AddFoster: stay {0} (ID {1}) since {2:yyyy-MM-dd HH:mm}, {3:0.00} a day, deposit {4:0.00}", stay.FosterNo, id, stay.StartTime, stay.RealPrice, stay.InputMoney);

        decimal total = 0;
        foreach (M.Foster_RecordDetail line in fosters.GetRecordDetail(stay))
        {
            // A line with no TotalCost counts as 0 in the total.
            total += line.TotalCost ?? 0;
        }
        stay.TotalMoney = total;
        stay.Status = "SM00050";
        stay.EndTime = DateTime.Now;
        stay.ModifiedBy = "cashier";
        Console.WriteLine("EndFoster: " + fosters.EndFoster(stay));

        M.Foster_Record saved = fosters.GetModel(id);
        Console.WriteLine("Stay {0}: status {1}, {2:yyyy-MM-dd} to {3:yyyy-MM-dd}", saved.FosterNo, saved.Status, saved.StartTime, saved.EndTime);
        foreach (M.Foster_RecordDetail line in fosters.GetRecordDetail(saved))
        {
            Console.WriteLine("  {0,-8} {1,-6} {2} {3} x {4:0.00} = {5:0.00}  paid status {6}", line.ItemStyle, line.ItemCode, line.ItemNum, line.RecipeUnit, line.SellPrice, line.TotalCost, line.PaidStatus);
        }
        Console.WriteLine("Total {0:0.00}, deposit {1:0.00}", saved.TotalMoney, saved.InputMoney);
    }
}
