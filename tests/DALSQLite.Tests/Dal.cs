using System;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using QUADARIO.PHM.Client.Factory;
using QUADARIO.PHM.Client.IDAL;
using Xunit;

/// <summary>Shared steps of the SQLite DAL tests: every call goes through the factory and the entity interface.</summary>
static class Dal
{
    static Dal()
    {
        SchemaDatabase.Recreate();
    }

    /// <summary>A DAL object as the client gets it.</summary>
    public static T New<T>() where T : IDALBase
    {
        return DataAccess.CreateDAL<T>(DataAccess.DBRequest());
    }

    static object Call<T>(T dal, string name, params object[] args)
    {
        return typeof(T).GetMethod(name, args.Select(a => a.GetType()).ToArray()).Invoke(dal, args);
    }

    /// <summary>Add, read back, update and read again, then find the row by list, page and count. Returns the new ID.</summary>
    public static int RoundTrip<T, M>(T dal, M model, Action<M> change, Func<M, object> value)
    {
        int id = (int)Call(dal, "Add", model);
        Assert.True(id > 0);
        typeof(M).GetProperty("ID").SetValue(model, id);
        Assert.Equal(value(model), value(Get<M>(dal, id)));
        change(model);
        Assert.True((bool)Call(dal, "Update", model));
        Assert.Equal(value(model), value(Get<M>(dal, id)));
        Assert.Equal(1, Found(dal, "ID=" + id));
        return id;
    }

    public static M Get<M>(object dal, int id)
    {
        return (M)dal.GetType().GetMethod("GetModel", new[] { typeof(int) }).Invoke(dal, new object[] { id });
    }

    /// <summary>Rows matching where: list, first page and count must agree.</summary>
    public static int Found<T>(T dal, string where)
    {
        int count = (int)Call(dal, "GetRecordCount", where);
        Assert.Equal(count, ((DataSet)Call(dal, "GetList", where)).Tables[0].Rows.Count);
        Assert.Equal(count, ((DataSet)Call(dal, "GetListByPage", where, "ID", 1, 50)).Tables[0].Rows.Count);
        return count;
    }

    /// <summary>Delete(ID) removes the row.</summary>
    public static void Deleted<T>(T dal, int id)
    {
        Assert.True((bool)Call(dal, "Delete", id));
        Assert.Equal(0, Found(dal, "ID=" + id));
    }

    /// <summary>The soft delete (by default UpdateIsDeleted(ID list)) marks the row deleted.</summary>
    public static void SoftDeleted<T>(T dal, int id, string method = "UpdateIsDeleted", object key = null)
    {
        Call(dal, method, key ?? id.ToString());
        Assert.Equal(1, Found(dal, "ID=" + id + " and IsDeleted=1"));
    }

    /// <summary>Runs SQL on the test database: rows of tables no QUADARIO.PHM.DAL.SQLite class writes, and checks.</summary>
    public static object Sql(string sql)
    {
        using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + SchemaDatabase.ConfiguredPath))
        using (SQLiteCommand command = new SQLiteCommand(sql, connection))
        {
            connection.Open();
            return command.ExecuteScalar();
        }
    }
}
