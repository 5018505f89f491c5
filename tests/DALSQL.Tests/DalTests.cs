/*
 * Drives each listed SQL Server DAL class by name through the factory, using reflection so one
 * theory covers many tables. Dal resolves the I-prefixed interface and calls the generic
 * CreateDAL. Fill gives each writable property a value derived from a tag. Same compares the model
 * with what GetModel reads back, for every column that GetList returns. The fixture comes from the
 * StandIn collection, so these tests share one configured database.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using QUADARIO.PHM.Client.Factory;
using QUADARIO.PHM.Client.IDAL;
using Xunit;

/// <summary>Every QUADARIO.PHM.DAL.SQL class through the factory on the SQL Server stand-in.</summary>
[Collection("StandIn")]
public class DalTests
{
    private readonly StandIn db;

    public DalTests(ConfiguredStandIn db)
    {
        this.db = db;
    }

    private static object Dal(string name)
    {
        Type contract = typeof(IDALBase).Assembly.GetType("QUADARIO.PHM.Client.IDAL.I" + name);
        // CreateDAL is generic over the interface, so MakeGenericMethod binds it at run time, with
        // a fresh DBRequest on each call.
        return typeof(DataAccess).GetMethod("CreateDAL").MakeGenericMethod(contract).Invoke(null, new object[] { DataAccess.DBRequest() });
    }

    private static object Call(object dal, string method, params object[] args)
    {
        // The overload is picked by the runtime types of the arguments. An int ID picks
        // GetModel(int), a single string picks the where-clause form, and (int, string, string)
        // picks the top-N form.
        return dal.GetType().GetMethod(method, args.Select(a => a.GetType()).ToArray()).Invoke(dal, args);
    }

    /// <summary>Every writable property but ID gets a value derived from tag.</summary>
    private static object Fill(object model, string tag)
    {
        foreach (PropertyInfo p in model.GetType().GetProperties().Where(p => p.CanWrite && p.Name != "ID"))
        {
            Type t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
            // Values scale with the tag's length, so "阿莫西林" (4) gives ints of 4, decimals of 16.5
            // and the fixed date plus four days, while "改过" (2) gives 2, 14.5 and plus two days.
            // IsDeleted stays 0, and properties of other types are left unset.
            object v = t == typeof(string) ? p.Name + "-" + tag : t == typeof(int) ? (p.Name == "IsDeleted" ? 0 : tag.Length)
                : t == typeof(decimal) ? 12.5m + tag.Length : t == typeof(DateTime) ? new DateTime(2024, 5, 3, 10, 11, 12).AddDays(tag.Length) : (object)null;
            if (v != null)
                p.SetValue(model, v);
        }
        return model;
    }

    /// <summary>The stored row, read back through GetModel, equals the model in every column of the table.</summary>
    private static void Same(object dal, object model, int id)
    {
        object read = Call(dal, "GetModel", id);
        DataTable table = ((DataSet)Call(dal, "GetList", "ID=" + id)).Tables[0];
        foreach (DataColumn c in table.Columns)
        {
            PropertyInfo p = model.GetType().GetProperty(c.ColumnName);
            // Pairing each value with its column name makes a failed assertion show which column
            // differs.
            Assert.Equal(new { c.ColumnName, Value = p.GetValue(model) }, new { c.ColumnName, Value = p.GetValue(read) });
        }
    }

    [Theory]
    [InlineData("Evt_Medic_ChemicalExamDetail")]
    [InlineData("Finance_SettleAccounts")]
    [InlineData("Foster_RecordDetail")]
    [InlineData("Gest")]
    [InlineData("InHospital_PrescriptionDetail")]
    [InlineData("InHospital_Record")]
    [InlineData("Medic_ChemicalExamDetail")]
    [InlineData("Medic_MedicTreatRecord")]
    [InlineData("Medic_Prescription")]
    [InlineData("Medic_RegisterRecord")]
    [InlineData("Warehouse_BackRecordDetail")]
    [InlineData("Warehouse_InRecordDetail")]
    [InlineData("Warehouse_MoveRecordDetail")]
    [InlineData("Warehouse_OutRecord")]
    public void Add_Get_Update_List_Page_Count_Delete(string name)
    {
        object dal = Dal(name);
        Type modelType = typeof(QUADARIO.PHM.Model.Gest).Assembly.GetType("QUADARIO.PHM.Model." + name);
        // A Chinese tag checks that non-ASCII text survives the round trip.
        object first = Fill(Activator.CreateInstance(modelType), "阿莫西林");
        int a = (int)Call(dal, "Add", first);
        int b = (int)Call(dal, "Add", Fill(Activator.CreateInstance(modelType), "b"));
        Assert.True(a > 0 && b > a);
        modelType.GetProperty("ID").SetValue(first, a);
        Same(dal, first, a);

        // Refilling with a shorter tag changes every filled value, so Update must have stored
        // every column for Same to pass.
        Fill(first, "改过");
        Assert.True((bool)Call(dal, "Update", first));
        Same(dal, first, a);

        string both = "ID in (" + a + "," + b + ")";
        Assert.Equal(2, (int)Call(dal, "GetRecordCount", both));
        Assert.Equal(2, ((DataSet)Call(dal, "GetList", both)).Tables[0].Rows.Count);
        // The top one row in ID descending order is b.
        DataTable top = ((DataSet)Call(dal, "GetList", 1, both, "ID desc")).Tables[0];
        Assert.Equal(b, Convert.ToInt32(top.Rows.Cast<DataRow>().Single()["ID"]));
        // Arguments 2, 2 select only the second row in ID order, which is b.
        DataTable page = ((DataSet)Call(dal, "GetListByPage", both, "ID", 2, 2)).Tables[0];
        Assert.Equal(b, Convert.ToInt32(page.Rows.Cast<DataRow>().Single()["ID"]));

        Assert.True((bool)Call(dal, "Delete", b));
        // After b is deleted, only a still matches the filter.
        Assert.Equal(1, (int)Call(dal, "GetRecordCount", both));
    }
}
