/*
 * Tests the SQLite treatment, registration, vaccine, prescription, exam and template classes, plus
 * the GP views that join charges to members. The helper NewTreatment chains member, pet and
 * treatment rows. NewItemType adds the item type whose flags and BusiTypeID the views copy
 * through. Each view test reads one row by the charge's ID and checks fields gathered from every
 * table along that chain. Simple tables follow the shared RoundTrip, SoftDeleted and Deleted
 * pattern.
 */
using System;
using System.Collections;
using System.Linq;
using QUADARIO.PHM.Client.IDAL;
using Xunit;
using M = QUADARIO.PHM.Model;

/// <summary>Treatment, registration, vaccines, prescriptions, exams, templates and the charge views.</summary>
public class MedicTests
{
    /// <summary>A member, a pet and a treatment record; returns the treatment ID.</summary>
    static int NewTreatment(string name, out int gest)
    {
        // The member comes from GestTests.NewGest, and the treatment's code is "T-" followed by
        // the name, which the view tests check later.
        gest = GestTests.NewGest(name);
        return Dal.New<IMedic_MedicTreatRecord>().Add(new M.Medic_MedicTreatRecord { PetID = GestTests.NewPet(gest, name), MedicTreatmentCode = "T-" + name, Status = "SM00037", IsDeleted = 0 });
    }

    static void NewItemType(string code, int busiType)
    {
        // IsSell "Y" and the given BusiTypeID are the values the GP views are expected to report.
        Dal.New<IItemType>().Add(new M.ItemType { ItemCode = code, ItemName = code, BusiTypeID = busiType, IsSell = "Y", IsCount = "N", IsVIPDiscount = "Y", IsDeleted = 0 });
    }

    [Fact]
    public void Medic_MedicTreatRecord()
    {
        var dal = Dal.New<IMedic_MedicTreatRecord>();
        // The baseline is read before adding a treatment created today.
        int week = dal.GetWeekRecordCount();
        // A fixed day in 2001 keeps other tests' rows out of the single-day GetData check.
        DateTime day = new DateTime(2001, 2, 3, 10, 0, 0);
        int id = Dal.RoundTrip(dal, new M.Medic_MedicTreatRecord { MedicTreatmentCode = "MT1", Status = "SM00037", CreatedOn = DateTime.Today, IsDeleted = 0 },
            m => m.Diagnosed = "cold", m => m.Diagnosed);
        Assert.Equal(week + 1, dal.GetWeekRecordCount());
        dal.Add(new M.Medic_MedicTreatRecord { CreatedOn = day, IsDeleted = 0 });
        // From and to are the same instant. The row created at exactly that instant is counted,
        // under a zero-padded label "2001年02月03日".
        var rows = dal.GetData("年月日", day, day).Tables[0].Rows;
        Assert.Equal("2001年02月03日 1", rows.Cast<System.Data.DataRow>().Single()["fcGroup"] + " " + rows[0]["fnCount"]);
        Dal.Deleted(dal, id);
    }

    [Fact]
    public void Medic_RegisterRecord()
    {
        var dal = Dal.New<IMedic_RegisterRecord>();
        int id = Dal.RoundTrip(dal, new M.Medic_RegisterRecord { Register_No = "R1", Register_Price = 10m, IsDeleted = 0 }, m => m.Doctor = "Wu", m => m.Doctor);
        Dal.SoftDeleted(dal, id);
        Dal.Deleted(dal, id);
    }

    [Fact]
    public void Medic_Vaccine()
    {
        var dal = Dal.New<IMedic_Vaccine>();
        int id = Dal.RoundTrip(dal, new M.Medic_Vaccine { VaccineGroupCode = "VG1", ShootStatus = "SM00028", IsDeleted = 0 }, m => m.ItemName = "Rabies", m => m.ItemName);
        // Deleting by group code and shoot status reports one row, and that row is kept with
        // IsDeleted = 1.
        Assert.Equal(1, dal.DeletedByVaccineGroupCodeAndShootStatus("VG1", "SM00028"));
        Assert.Equal(1, Dal.Found(dal, "ID=" + id + " and IsDeleted=1"));
        Dal.SoftDeleted(dal, id);
        Dal.Deleted(dal, id);
    }

    [Fact]
    public void Medic_Prescription()
    {
        var dal = Dal.New<IMedic_Prescription>();
        int id = Dal.RoundTrip(dal, new M.Medic_Prescription { MedicRecordCode = "MR9", PrescriptionCode = "RX1", IsDeleted = 0 }, m => m.Doctor = "Wu", m => m.Doctor);
        // The first argument is the MedicRecordCode, not an ID; every prescription with that code
        // gets the new status.
        dal.UpdateStatus("MR9", "SM00044");
        Assert.Equal("SM00044", dal.GetModel(id).Status);
        Dal.SoftDeleted(dal, id);
        Dal.Deleted(dal, id);
    }

    [Fact]
    public void Medic_PrescriptionDetail()
    {
        var dal = Dal.New<IMedic_PrescriptionDetail>();
        int id = Dal.RoundTrip(dal, new M.Medic_PrescriptionDetail { PrescriptionID = 901, Status = "open", ItemNum = 2, IsDeleted = 0 }, m => m.ItemName = "Pill", m => m.ItemName);
        int other = dal.Add(new M.Medic_PrescriptionDetail { PrescriptionID = 901, Status = "done", IsDeleted = 0 });
        // Only the "open" line is marked deleted, which leaves the "done" line live.
        // DeleteByPrescriptionID then marks both lines.
        dal.DeleteByPrescriptionIDStatus("901", "open");
        Assert.Equal(1, Dal.Found(dal, "PrescriptionID=901 and IsDeleted=0"));
        dal.DeleteByPrescriptionID("901");
        Assert.Equal(2, Dal.Found(dal, "PrescriptionID=901 and IsDeleted=1"));
        Dal.Deleted(dal, id);
        Dal.Deleted(dal, other);
    }

    [Fact]
    public void Medic_ChemicalExamType()
    {
        var dal = Dal.New<IMedic_ChemicalExamType>();
        int id = Dal.RoundTrip(dal, new M.Medic_ChemicalExamType { ItemCode = "CT1", CheTestName = "Blood", IsDeleted = 0 }, m => m.CheTestName = "Blood count", m => m.CheTestName);
        Assert.Equal(1, dal.GetListByItemCode("CT1").Tables[0].Rows.Count);
        Assert.Equal(1, dal.GetRecordCountByTestNameAndItemCode("Blood count", "CT1"));
        // The count excludes the type's own ID, so it finds no duplicate.
        Assert.Equal(0, dal.GetRecordCountByIDTestNameAndItemCode("Blood count", "CT1", id.ToString()));
        // Adds a detail row for the type covering race "Dog" and pet ages from 0 to 12 months.
        Dal.Sql("INSERT INTO B_Medic_ChemicalExamTypeDetail (CheTestTypdID, PetRaceName, PetAgeMothFrom, PetAgeMothTo, IsDeleted) VALUES (" + id + ", 'Dog', 0, 12, 0)");
        Assert.Equal(id, dal.GetModelList("CT1", "Dog", "6").Single().ID);
        // Age "6" matches the 0–12 range but age "12" does not.
        Assert.Empty(dal.GetModelList("CT1", "Dog", "12"));
        Assert.True(dal.UpdateIsDeleted(id.ToString()));
        // UpdateIsDeleted also marks the type's detail rows; SQLite returns the integer as a long,
        // hence 1L.
        Assert.Equal(1L, Dal.Sql("SELECT IsDeleted FROM B_Medic_ChemicalExamTypeDetail WHERE CheTestTypdID = " + id));
        Dal.Deleted(dal, id);
    }

    [Fact]
    public void Medic_ChemicalExamDetail()
    {
        var dal = Dal.New<IMedic_ChemicalExamDetail>();
        int id = Dal.RoundTrip(dal, new M.Medic_ChemicalExamDetail { ChemicalExamID = 77, ExamName = "WBC", ExamValue = 7.5m, IsDeleted = 0 }, m => m.ExamValue = 8.25m, m => m.ExamValue);
        dal.DeletedByChemicalExamID(77);
        Assert.Equal(1, Dal.Found(dal, "ID=" + id + " and IsDeleted=1"));
        int other = dal.Add(new M.Medic_ChemicalExamDetail { ChemicalExamID = 78, IsDeleted = 0 });
        // The string overload takes a comma-separated ID list, so both 77 and 78 are covered and
        // exam 78's row is now marked too.
        dal.DeletedByChemicalExamID("77,78");
        Assert.Equal(1, Dal.Found(dal, "ID=" + other + " and IsDeleted=1"));
        Dal.Deleted(dal, id);
    }

    [Fact]
    public void Evt_Medic_ChemicalExam()
    {
        var dal = Dal.New<IEvt_Medic_ChemicalExam>();
        int id = Dal.RoundTrip(dal, new M.Evt_Medic_ChemicalExam { EnterpriseNo = "E1", ChemicalExamCode = "CE1", ChemicalExamCost = 50m }, m => m.ChemicalResult = "ok", m => m.ChemicalResult);
        Dal.Deleted(dal, id);
    }

    [Fact]
    public void Evt_Medic_Prescription()
    {
        var dal = Dal.New<IEvt_Medic_Prescription>();
        int id = Dal.RoundTrip(dal, new M.Evt_Medic_Prescription { EnterpriseNo = "E1", PrescriptionCode = "RX2" }, m => m.Doctor = "Wu", m => m.Doctor);
        Dal.Deleted(dal, id);
    }

    [Fact]
    public void Evt_Medic_VedioExam()
    {
        var dal = Dal.New<IEvt_Medic_VedioExam>();
        int id = Dal.RoundTrip(dal, new M.Evt_Medic_VedioExam { EnterpriseNo = "E1", VedioTestName = "B-scan" }, m => m.VedioResult = "clear", m => m.VedioResult);
        Dal.Deleted(dal, id);
    }

    [Fact]
    public void Prescription_TemplateDetail()
    {
        var dal = Dal.New<IPrescription_TemplateDetail>();
        int id = Dal.RoundTrip(dal, new M.Prescription_TemplateDetail { TemplateID = 61, ItemCode = "I1", IsDeleted = 0 }, m => m.ItemNum = 3, m => m.ItemNum);
        dal.DeletePrescriptionTemplateDetail("61");
        Assert.Equal(1, Dal.Found(dal, "ID=" + id + " and IsDeleted=1"));
        Dal.Deleted(dal, id);
    }

    [Fact]
    public void TRPrescription_Template()
    {
        var dal = Dal.New<ITRPrescription_Template>();
        // The model's ID 501 is given explicitly, and Add returns that ID rather than a generated
        // one.
        int id = Dal.RoundTrip(dal, new M.TRPrescription_Template { ID = 501, TemplateNo = "TP1", TemplateName = "Cold", IsDeleted = 0 }, m => m.Suggest = "rest", m => m.Suggest);
        Assert.Equal(501, id);
        // UpdateTemplate runs each SQL string in the list, here one rename of template 501.
        dal.UpdateTemplate(new ArrayList { "UPDATE M_TRPrescription_Template SET TemplateName = 'Flu' WHERE ID = 501" });
        Assert.Equal("Flu", dal.GetModel(id).TemplateName);
        Dal.Deleted(dal, id);
    }

    [Fact]
    public void TRPrescription_TemplateDetail()
    {
        var dal = Dal.New<ITRPrescription_TemplateDetail>();
        int id = Dal.RoundTrip(dal, new M.TRPrescription_TemplateDetail { ID = 502, TemplateID = 501, ItemCode = "I2", IsDeleted = 0 }, m => m.UseWay = "oral", m => m.UseWay);
        Assert.Equal(502, id);
        Dal.Deleted(dal, id);
    }

    [Fact]
    public void GPAndChemicalTest()
    {
        int gest, treat = NewTreatment("Zhao", out gest);
        NewItemType("CHEM1", 3);
        // The exam is tied to the treatment through MedicRecordID and to the item type through
        // ItemCode. GPAndChemicalTest is then read by the exam ID, which it also reports as
        // RelationID.
        int exam = Dal.New<IEvt_Medic_ChemicalExam>().Add(new M.Evt_Medic_ChemicalExam { MedicRecordID = treat, ItemCode = "CHEM1", ChemicalExamCost = 40m, PaidStatus = "SM00041", IsDeleted = 0 });
        var dal = Dal.New<IGPAndChemicalTest>();
        M.GPAndChemicalTest row = dal.GetModel(exam);
        Assert.Equal("Zhao/T-Zhao/40/" + exam + "/Y", row.GestName + "/" + row.MedicTreatmentCode + "/" + row.ChemicalExamCost + "/" + row.RelationID + "/" + row.IsSell);
        // The member ID reaches the view through treatment, pet and member, so filtering by GestID
        // finds the one row.
        Assert.Equal(1, Dal.Found(dal, "GestID=" + gest));
    }

    [Fact]
    public void GPAndVedioTest()
    {
        int gest, treat = NewTreatment("Qian", out gest);
        NewItemType("VED1", 4);
        int exam = Dal.New<IEvt_Medic_VedioExam>().Add(new M.Evt_Medic_VedioExam { MedicRecordID = treat, ItemCode = "VED1", VedioExamCost = 60m, IsDeleted = 0 });
        var dal = Dal.New<IGPAndVedioTest>();
        M.GPAndVedioTest row = dal.GetModel(exam);
        // BusiTypeID 4 comes from the item type added for "VED1".
        Assert.Equal("Qian/60/4/" + exam, row.GestName + "/" + row.VedioExamCost + "/" + row.BusiTypeID + "/" + row.RelationID);
        Assert.Equal(1, Dal.Found(dal, "GestID=" + gest));
    }

    [Fact]
    public void GPAndPrescript()
    {
        int gest, treat = NewTreatment("Sun", out gest);
        NewItemType("DRUG1", 5);
        int rx = Dal.New<IMedic_Prescription>().Add(new M.Medic_Prescription { MedicRecordID = treat, PrescriptionCode = "RX-Sun", Status = "open", IsDeleted = 0 });
        // The prescription line links to the prescription, and through it to the treatment; the
        // view is keyed by this line's ID.
        int line = Dal.New<IMedic_PrescriptionDetail>().Add(new M.Medic_PrescriptionDetail { PrescriptionID = rx, ItemCode = "DRUG1", ItemCost = 3m, ItemNum = 4, IsDeleted = 0 });
        var dal = Dal.New<IGPAndPrescript>();
        M.GPAndPrescript row = dal.GetModel(line);
        // PrescriptStatus comes from the prescription's Status and BusiTypeID from the "DRUG1"
        // item type.
        Assert.Equal("Sun/RX-Sun/open/4/5", row.GestName + "/" + row.PrescriptionCode + "/" + row.PrescriptStatus + "/" + row.ItemNum + "/" + row.BusiTypeID);
        Assert.Equal(1, Dal.Found(dal, "GestID=" + gest));
    }
}
