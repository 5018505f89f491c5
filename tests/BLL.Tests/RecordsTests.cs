/*
 * Checks that the simple record BLL classes pass straight through to storage. One shared routine
 * drives Add, Update, GetModel, lists, counts, paging and both deletes on any of them through
 * dynamic calls. The extra tests cover soft deletion and deleting prescription lines by
 * prescription and status. The schema is rebuilt for each test, so the two rows added are the only
 * ones the filter can match.
 */
using System;
using System.Data;
using Xunit;
using BLL = QUADARIO.PHM.BLL;
using M = QUADARIO.PHM.Model;

/// <summary>Hospital deposits, health notes, prescriptions and their lines, payment records, through their BLL classes.</summary>
public class RecordsTests
{
    public RecordsTests()
    {
        SchemaDatabase.Recreate();
    }

    /// <summary>
    /// Adds two rows, reads one back, updates it, finds it by list, model list, count and page,
    /// deletes one by ID and the other by list. where selects both rows.
    /// </summary>
    private static void PassThrough(dynamic bll, dynamic first, dynamic second, Action<dynamic> change, Func<dynamic, object> value, string where)
    {
        // IDs must come back positive and increasing, because the paging check below relies on
        // second having the larger ID.
        first.ID = bll.Add(first);
        second.ID = bll.Add(second);
        Assert.True(first.ID > 0 && second.ID > first.ID);
        change(first);
        Assert.True(bll.Update(first));
        // value reads back the property that change set, so a round trip through GetModel proves
        // that Update stored it.
        Assert.Equal(value(first), value(bll.GetModel(first.ID)));
        Assert.Equal(2, bll.GetRecordCount(where));
        Assert.Equal(2, ((DataSet)bll.GetList(where)).Tables[0].Rows.Count);
        Assert.Equal(value(first), value(bll.GetModelList(where + " and ID=" + first.ID)[0]));
        // Page 1 with a page size of 1, in ID descending order, holds only the newer row.
        DataTable page = ((DataSet)bll.GetListByPage(where, "ID desc", 1, 1)).Tables[0];
        Assert.Equal((long)second.ID, page.Rows[0]["ID"]);
        Assert.True(bll.Delete((int)first.ID));
        // DeleteList takes a comma-separated ID text, and a trailing comma is accepted.
        Assert.True(bll.DeleteList(second.ID + ","));
        Assert.Equal(0, bll.GetRecordCount(where));
    }

    [Fact]
    public void GestPaidRecord_PassThroughs()
    {
        PassThrough(new BLL.GestPaidRecord(), new M.GestPaidRecord { GestID = 7, OperateAction = "pay" }, new M.GestPaidRecord { GestID = 7 },
            m => m.OperateContent = "40.00", m => m.OperateContent, "GestID=7");
    }

    [Fact]
    public void InHospitalPrepayment_PassThroughs()
    {
        // The filter includes IsDeleted=0, so the final zero count holds whether Delete removes
        // prepayment rows or only marks them.
        PassThrough(new BLL.InHospital_Prepayment(), new M.InHospital_Prepayment { InHospitalNo = "H1", InputMoney = 10 }, new M.InHospital_Prepayment { InHospitalNo = "H1", InputMoney = 1 },
            m => m.InputMoney = 12.5m, m => m.InputMoney, "InHospitalNo='H1' and IsDeleted=0");
    }

    [Fact]
    public void InHospitalHealth_PassThroughs_AndUpdateIsDelete()
    {
        BLL.InHospital_Health bll = new BLL.InHospital_Health();
        PassThrough(bll, new M.InHospital_Health { InHospitalNo = "H1" }, new M.InHospital_Health { InHospitalNo = "H1" },
            m => m.Remark = "eats well", m => m.Remark, "InHospitalNo='H1'");
        int id = bll.Add(new M.InHospital_Health { InHospitalNo = "H2" });
        // UpdateIsDelete takes the ID as text and sets IsDeleted to 1, and GetModel still finds
        // the row afterwards.
        Assert.True(bll.UpdateIsDelete(id.ToString()));
        Assert.Equal(1, bll.GetModel(id).IsDeleted);
    }

    [Fact]
    public void InHospitalPrescription_PassThroughs_AndUpdateIsDelete()
    {
        BLL.InHospital_Prescription bll = new BLL.InHospital_Prescription();
        PassThrough(bll, new M.InHospital_Prescription { InHospitalNo = "H1" }, new M.InHospital_Prescription { InHospitalNo = "H1" },
            m => m.Doctor = "Dr. A", m => m.Doctor, "InHospitalNo='H1'");
        int id = bll.Add(new M.InHospital_Prescription { InHospitalNo = "H2" });
        Assert.True(bll.UpdateIsDelete(id.ToString()));
        Assert.Equal(1, bll.GetModel(id).IsDeleted);
    }

    [Fact]
    public void InHospitalPrescriptionDetail_PassThroughs_AndCancelByPrescription()
    {
        BLL.InHospital_PrescriptionDetail bll = new BLL.InHospital_PrescriptionDetail();
        PassThrough(bll, new M.InHospital_PrescriptionDetail { PrescriptionID = 1, ItemNum = 1 }, new M.InHospital_PrescriptionDetail { PrescriptionID = 1 },
            m => m.ItemNum = 3, m => m.ItemNum, "PrescriptionID=1");
        foreach (string status in new[] { "SM00031", "SM00031", "SM00032" })
        {
            bll.Add(new M.InHospital_PrescriptionDetail { PrescriptionID = 2, Status = status });
        }
        bll.Add(new M.InHospital_PrescriptionDetail { PrescriptionID = 3, Status = "SM00031" });

        // Deleting by prescription and status reports 2 rows: only the two SM00031 lines of
        // prescription 2, which leaves its SM00032 line live.
        Assert.Equal(2, bll.Delete("2", "SM00031"));
        Assert.Equal(1, bll.GetRecordCount("PrescriptionID=2 and IsDeleted=0"));
        // Without a status it reports 3, which includes the two lines already marked. Afterwards
        // only prescription 3's line is live.
        Assert.Equal(3, bll.Delete("2"));
        Assert.Equal(1, bll.GetRecordCount("IsDeleted=0"));
    }
}
