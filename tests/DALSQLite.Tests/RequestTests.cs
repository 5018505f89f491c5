/*
 * Checks how the SQLite requests handed out by DataAccess behave. A request from DBRequest(true),
 * once started, sees its own rows while plain requests do not until End, and Cancel discards its
 * work. A plain request leaves its connection closed after each call, including one that throws.
 * xUnit creates a new instance for every test, so the constructor rebuilds the schema before each
 * one and counts start from an empty table.
 */
using System;
using System.Data;
using QUADARIO.PHM.Client.Factory;
using QUADARIO.PHM.Client.IDAL;
using Xunit;

/// <summary>Request rules of the SQLite data layer, through the factory as the client uses it.</summary>
public class RequestTests
{
    public RequestTests()
    {
        SchemaDatabase.Recreate();
    }

    private static QUADARIO.PHM.Model.Enterprise NewEnterprise(string name)
    {
        return new QUADARIO.PHM.Model.Enterprise { FullName = name, CreatedOn = DateTime.Now, IsDeleted = 0 };
    }

    private static int CountOnPlainRequest(string name)
    {
        // Each call takes a new plain request, so the count runs on its own connection.
        return DataAccess.CreateDAL<IEnterprise>(DataAccess.DBRequest()).GetRecordCount("FullName = '" + name + "'");
    }

    [Fact]
    public void Transaction_SeesItsOwnWrites_IsolatedFromPlainRequests_CommitsOnEnd()
    {
        IDBRequest request = DataAccess.DBRequest(true);
        IEnterprise dal = DataAccess.CreateDAL<IEnterprise>(request);
        request.Start();
        int id = dal.Add(NewEnterprise("committed"));

        Assert.True(id > 0);
        Assert.Equal("committed", dal.GetModel(id).FullName);
        // A plain request has its own connection: it does not see the open transaction's row,
        // and ending it leaves the transaction usable.
        Assert.Equal(0, CountOnPlainRequest("committed"));
        // The same count made through the transaction's own DAL does see its row.
        Assert.Equal(1, dal.GetRecordCount("FullName = 'committed'"));

        request.End();
        Assert.Equal(1, CountOnPlainRequest("committed"));
    }

    [Fact]
    public void Transaction_KeepsNothingAfterCancel()
    {
        IDBRequest request = DataAccess.DBRequest(true);
        IEnterprise dal = DataAccess.CreateDAL<IEnterprise>(request);
        request.Start();
        dal.Add(NewEnterprise("cancelled"));
        // Two rows with the same name are added, and neither remains after Cancel.
        dal.Add(NewEnterprise("cancelled"));
        request.Cancel();

        Assert.Equal(0, CountOnPlainRequest("cancelled"));
    }

    [Fact]
    public void PlainRequest_IsReusableAfterAnError()
    {
        IDBRequest request = DataAccess.DBRequest();
        IEnterprise dal = DataAccess.CreateDAL<IEnterprise>(request);

        // The bad column makes the query fail, and the test accepts any exception type.
        Assert.ThrowsAny<Exception>(() => dal.GetList("NoSuchColumn = 1"));
        // The failed call still leaves the connection closed, and the same request then serves an
        // insert and two reads.
        Assert.Equal(ConnectionState.Closed, request.GetConnect().State);
        int id = dal.Add(NewEnterprise("after error"));

        Assert.Equal("after error", dal.GetModel(id).FullName);
        Assert.Equal(1, dal.GetRecordCount("FullName = 'after error'"));
        Assert.Equal(ConnectionState.Closed, request.GetConnect().State);
    }
}
