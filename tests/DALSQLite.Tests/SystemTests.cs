/*
 * Tests the log data objects and the upload of the local database. The log tests round-trip a row
 * and read back the short-typed fields, and the error log test also checks that old entries are
 * purged. The upload test sends the configured database twice into a fresh upload file through
 * callbacks that write zip files and report success. It then checks which rows and which
 * bookkeeping entries arrive.
 */
using System;
using System.IO;
using QUADARIO.PHM.Client.IDAL;
using Xunit;
using M = QUADARIO.PHM.Model;

/// <summary>Logs and the upload of the local database.</summary>
public class SystemTests
{
    [Fact]
    public void ErrorLog()
    {
        var dal = Dal.New<IErrorLog>();
        int id = Dal.RoundTrip(dal, new M.ErrorLog { FunDesc = "Save", ErrorMsg = "boom", AppType = 2, CreatedOn = DateTime.Now }, m => m.ErrorMsg = "bang", m => m.ErrorMsg);
        Assert.Equal((short)2, dal.GetModel(id).AppType);
        // An entry dated two months back is old enough for DeleteDBLog to remove, while the entry
        // made just now stays.
        int old = dal.Add(new M.ErrorLog { ErrorMsg = "old", CreatedOn = DateTime.Now.AddMonths(-2) });
        Assert.Equal(1, dal.DeleteDBLog());
        Assert.Null(dal.GetModel(old));
        Dal.Deleted(dal, id);
    }

    [Fact]
    public void LoginLog()
    {
        var dal = Dal.New<ILoginLog>();
        int id = Dal.RoundTrip(dal, new M.LoginLog { UserAccount = "admin", IsSucceed = true, AppType = 2, LoginTime = DateTime.Now }, m => m.UserAccount = "nurse", m => m.UserAccount);
        Assert.Equal((short)2, dal.GetModel(id).AppType);
        Dal.Deleted(dal, id);
    }

    [Fact]
    public void OperationLog()
    {
        var dal = Dal.New<IOperationLog>();
        int id = Dal.RoundTrip(dal, new M.OperationLog { TalbeName = "M_Gest", Content = "add", OpType = 1, AppType = 2 }, m => m.Content = "edit", m => m.Content);
        Assert.Equal((short)1, dal.GetModel(id).OpType);
        Assert.Equal((short)2, dal.GetModel(id).AppType);
        Dal.Deleted(dal, id);
    }

    [Fact]
    public void UploadTables()
    {
        var dal = Dal.New<IUploadTables>();
        int id = Dal.RoundTrip(dal, new M.UploadTables { TableName = "M_Pet", IsDeleted = 0 }, m => m.TableName = "M_Images", m => m.TableName);
        Dal.Deleted(dal, id);

        // The local database the upload reads is <base>SQLiteDB.s3db; the upload database is UploadDB.db3 in the working directory.
        string baseDir = AppDomain.CurrentDomain.BaseDirectory, source = baseDir + "SQLiteDB.s3db", upload = Path.GetFullPath("UploadDB.db3");
        // This dealer is dated tomorrow, so it counts as modified after any upload time recorded
        // during the test.
        Dal.New<IDealer>().Add(new M.Dealer { DealerName = "Uploaded", ModifiedOn = DateTime.Now.AddDays(1), IsDeleted = 0 });
        SchemaDatabase.Create(upload);
        // Each statement attaches the upload file as U in the same batch, so the statement can
        // reach that file's tables.
        Func<string, object> inUpload = sql => Dal.Sql("ATTACH '" + upload + "' AS U; " + sql);
        // The upload must clear this stale dealer, which leaves only Uploaded in the table.
        inUpload("INSERT INTO U.M_Dealer (DealerName) VALUES ('stale')");
        string finished = null;
        for (int run = 0; run < 2; run++)
        {
            // The second run reads S_UploadTables and sends only rows modified since the first.
            File.Copy(SchemaDatabase.ConfiguredPath, source, true);
            // The callbacks ignore progress, write the path into a zip named after the folder,
            // report the send as 0, and record the enterprise number passed on completion.
            dal.CopyDataToUploadFileEmpty("E1", "M_LoginLog;M_ErrorLog", s => { }, (path, folder, level, size) => File.WriteAllText(baseDir + folder + ".zip", path),
                (dir, zip, target) => 0, entNo => finished = entNo);
            Assert.Equal("Uploaded", inUpload("SELECT group_concat(DealerName) FROM U.M_Dealer"));
        }
        Assert.Equal("E1", finished);
        // Only one M_Dealer row with an upload time exists, so both runs update a single
        // bookkeeping row.
        Assert.Equal(1L, Dal.Sql("SELECT count(*) FROM S_UploadTables WHERE TableName = 'M_Dealer' AND UploadTime IS NOT NULL"));
        Assert.Empty(Directory.GetFiles(baseDir, "E1-*.zip"));

        bool sent = false;
        File.Copy(SchemaDatabase.ConfiguredPath, source, true);
        dal.CopyDataToUploadFile("M_Dealer;S_UploadTables", "", "E1", (path, folder) => File.WriteAllText(baseDir + folder + ".zip", path), (dir, zip) => 0, () => sent = true);
        Assert.True(sent);
        Assert.Equal("Uploaded", inUpload("SELECT group_concat(DealerName) FROM U.M_Dealer"));
        // S_UploadTables is in the table list, so it arrives in the upload file too.
        Assert.NotEqual(0L, inUpload("SELECT count(*) FROM U.S_UploadTables"));
        File.Delete(source);
    }
}
