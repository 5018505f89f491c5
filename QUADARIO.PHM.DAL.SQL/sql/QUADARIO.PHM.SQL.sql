-- T-SQL schema of the tables used by QUADARIO.PHM.DAL.SQL and the change executor (SQL Server).
-- One batch; each object is created only where it is missing, so it can be run again.

IF OBJECT_ID('B_Finance_SettleAccounts') IS NULL
CREATE TABLE B_Finance_SettleAccounts (
  ID int IDENTITY(1,1) PRIMARY KEY,
  SettleCode varchar(255) NULL,
  GestID int NULL,
  GestCode varchar(255) NULL,
  GestName varchar(255) NULL,
  PetCode varchar(255) NULL,
  PetName varchar(255) NULL,
  TotalMoney decimal(18,2) NULL,
  DisCountMoney decimal(18,2) NULL,
  ShouldPaidMoney decimal(18,2) NULL,
  FactPaidMoney decimal(18,2) NULL,
  BackMoney decimal(18,2) NULL,
  BackReason text NULL,
  PaidStatus varchar(255) NULL,
  PaidTime datetime NULL,
  CreatedBy varchar(255) NULL,
  CreatedOn datetime NULL,
  ModifiedBy varchar(255) NULL,
  ModifiedOn datetime NULL,
  IsDeleted int NULL
);

IF OBJECT_ID('B_Foster_RecordDetail') IS NULL
CREATE TABLE B_Foster_RecordDetail (
  ID int IDENTITY(1,1) PRIMARY KEY,
  FosterID int NULL,
  FosterNo varchar(255) NULL,
  ItemCode varchar(255) NULL,
  ItemName varchar(255) NULL,
  TotalCost decimal(18,2) NULL,
  ItemNum int NULL,
  SellPrice decimal(18,2) NULL,
  ItemStyle varchar(255) NULL,
  RecipeUnit varchar(255) NULL,
  ItemStandard varchar(255) NULL,
  UseWay varchar(255) NULL,
  ItemCountStatus varchar(255) NULL,
  PaidStatus varchar(255) NULL,
  PaidTime datetime NULL,
  Status varchar(255) NULL,
  RecordTime datetime NULL,
  Remark text NULL,
  CreatedBy varchar(255) NULL,
  CreatedOn datetime NULL,
  ModifiedBy varchar(255) NULL,
  WarehouseID int NULL,
  ModifiedOn datetime NULL,
  IsDeleted int NULL
);

IF OBJECT_ID('B_InHospital_Prescription') IS NULL
CREATE TABLE B_InHospital_Prescription (
  ID int IDENTITY(1,1) PRIMARY KEY,
  InHospitalNo varchar(255) NULL,
  InHospitalID int NULL,
  PrescriptionCode varchar(255) NULL,
  PrescriptionCost decimal(18,2) NULL,
  GestName varchar(255) NULL,
  PetName varchar(255) NULL,
  SickFileCode varchar(255) NULL,
  Doctor varchar(255) NULL,
  PaidStatus varchar(255) NULL,
  PaidTime datetime NULL,
  Status varchar(255) NULL,
  CreatedBy varchar(255) NULL,
  CreatedOn datetime NULL,
  ModifiedBy varchar(255) NULL,
  ModifiedOn datetime NULL,
  IsDeleted int NULL
);

IF OBJECT_ID('B_InHospital_PrescriptionDetail') IS NULL
CREATE TABLE B_InHospital_PrescriptionDetail (
  ID int IDENTITY(1,1) PRIMARY KEY,
  PrescriptionID int NULL,
  ItemCode varchar(255) NULL,
  ItemName varchar(255) NULL,
  ItemCost decimal(18,2) NULL,
  ItemNum int NULL,
  RecipeUnit varchar(255) NULL,
  UseWay varchar(255) NULL,
  GroupName varchar(255) NULL,
  PaidStatus varchar(255) NULL,
  Status varchar(255) NULL,
  ItemCountStatus varchar(255) NULL,
  Remark text NULL,
  CreatedBy varchar(255) NULL,
  CreatedOn datetime NULL,
  ModifiedBy varchar(255) NULL,
  ModifiedOn datetime NULL,
  PaidTime datetime NULL,
  IsDeleted int NULL
);

IF OBJECT_ID('B_InHospital_Record') IS NULL
CREATE TABLE B_InHospital_Record (
  ID int IDENTITY(1,1) PRIMARY KEY,
  InHospitalNo varchar(255) NULL,
  GestID int NULL,
  GestCode varchar(255) NULL,
  GestName varchar(255) NULL,
  VIPNo varchar(255) NULL,
  MobilePhone varchar(255) NULL,
  PetID int NULL,
  PetName varchar(255) NULL,
  StartTime datetime NULL,
  EndTime datetime NULL,
  InputMoney decimal(18,2) NULL,
  PreDays int NULL,
  RealDays int NULL,
  CageNo varchar(255) NULL,
  ItemCode varchar(255) NULL,
  ItemName varchar(255) NULL,
  Price decimal(18,2) NULL,
  RealPrice decimal(18,2) NULL,
  TotalMoney decimal(18,2) NULL,
  Status varchar(255) NULL,
  RecordTime datetime NULL,
  PaidStatus varchar(255) NULL,
  PaidTime datetime NULL,
  ManagerBy varchar(255) NULL,
  Remark text NULL,
  CreatedBy varchar(255) NULL,
  CreatedOn datetime NULL,
  ModifiedBy varchar(255) NULL,
  ModifiedOn datetime NULL,
  UpdateTime datetime NULL,
  IsDeleted int NULL
);

IF OBJECT_ID('B_Medic_ChemicalExamDetail') IS NULL
CREATE TABLE B_Medic_ChemicalExamDetail (
  ID int IDENTITY(1,1) PRIMARY KEY,
  ExamTypeID int NULL,
  ChemicalExamID int NULL,
  ChemicalExamName varchar(255) NULL,
  ExamName varchar(255) NULL,
  ExamValue decimal(18,2) NULL,
  ExamUpLimit decimal(18,2) NULL,
  ExamDownlimit decimal(18,2) NULL,
  CheTestWord varchar(255) NULL,
  ExamPiece varchar(255) NULL,
  ExamAge varchar(255) NULL,
  ExamSign int NULL,
  Status varchar(255) NULL,
  PaidStatus varchar(255) NULL,
  CreatedBy varchar(255) NULL,
  CreatedOn datetime NULL,
  ModifiedBy varchar(255) NULL,
  ModifiedOn datetime NULL,
  IsDeleted int NULL
);

IF OBJECT_ID('B_Medic_MedicTreatRecord') IS NULL
CREATE TABLE B_Medic_MedicTreatRecord (
  ID int IDENTITY(1,1) PRIMARY KEY,
  PetID int NULL,
  MedicTreatmentCode varchar(255) NULL,
  Register_No varchar(255) NULL,
  Temperature varchar(255) NULL,
  Heartbeat varchar(255) NULL,
  Breath varchar(255) NULL,
  BloodPressure varchar(255) NULL,
  Rheme text NULL,
  Examination text NULL,
  Diagnosed text NULL,
  DoctorAdvice text NULL,
  Status varchar(255) NULL,
  PaidStatus varchar(255) NULL,
  GestName varchar(255) NULL,
  Doctor varchar(255) NULL,
  PetName varchar(255) NULL,
  CreatedBy varchar(255) NULL,
  CreatedOn datetime NULL,
  ModifiedBy varchar(255) NULL,
  ModifiedOn datetime NULL,
  IsDeleted int NULL
);

IF OBJECT_ID('B_Medic_Prescription') IS NULL
CREATE TABLE B_Medic_Prescription (
  ID int IDENTITY(1,1) PRIMARY KEY,
  MedicRecordCode varchar(255) NULL,
  MedicRecordID int NULL,
  PrescriptionCode varchar(255) NULL,
  PrescriptionCost decimal(18,2) NULL,
  GestName varchar(255) NULL,
  PetName varchar(255) NULL,
  SickFileCode varchar(255) NULL,
  Doctor varchar(255) NULL,
  PaidStatus varchar(255) NULL,
  PaidTime datetime NULL,
  Status varchar(255) NULL,
  CreatedBy varchar(255) NULL,
  CreatedOn datetime NULL,
  ModifiedBy varchar(255) NULL,
  ModifiedOn datetime NULL,
  IsDeleted int NULL
);

IF OBJECT_ID('B_Medic_RegisterRecord') IS NULL
CREATE TABLE B_Medic_RegisterRecord (
  ID int IDENTITY(1,1) PRIMARY KEY,
  Register_No varchar(255) NULL,
  Register_Style varchar(255) NULL,
  ItemCode varchar(255) NULL,
  ItemName varchar(255) NULL,
  Register_Price decimal(18,2) NULL,
  SickFileCode varchar(255) NULL,
  GestName varchar(255) NULL,
  PetName varchar(255) NULL,
  PetID int NULL,
  Operator_Man varchar(255) NULL,
  Doctor varchar(255) NULL,
  DoctorID int NULL,
  Status varchar(255) NULL,
  PaidStatus varchar(255) NULL,
  PaidTime datetime NULL,
  PauseReason text NULL,
  CreatedBy varchar(255) NULL,
  CreatedOn datetime NULL,
  ModifiedBy varchar(255) NULL,
  ModifiedOn datetime NULL,
  IsDeleted int NULL
);

IF OBJECT_ID('B_Warehouse_BackRecordDetail') IS NULL
CREATE TABLE B_Warehouse_BackRecordDetail (
  ID int IDENTITY(1,1) PRIMARY KEY,
  BackWarehouseCode varchar(255) NULL,
  ItemCode varchar(255) NULL,
  BarCode varchar(255) NULL,
  ItemName varchar(255) NULL,
  PackageUnit varchar(255) NULL,
  ItemStandard varchar(255) NULL,
  ItemBulk int NULL,
  InputPrice decimal(18,2) NULL,
  DrugForm varchar(255) NULL,
  ItemStyle varchar(255) NULL,
  SellPrice decimal(18,2) NULL,
  InputCount int NULL,
  InputCost decimal(18,2) NULL,
  ProduceDate datetime NULL,
  InputDate datetime NULL,
  OutDateTime datetime NULL,
  SafeDay int NULL,
  WareUpLimit int NULL,
  WareDownLimit int NULL,
  Remark varchar(255) NULL,
  CreatedBy varchar(255) NULL,
  CreatedOn datetime NULL,
  ModifiedBy varchar(255) NULL,
  ModifiedOn datetime NULL,
  IsDeleted int NULL
);

IF OBJECT_ID('B_Warehouse_InRecordDetail') IS NULL
CREATE TABLE B_Warehouse_InRecordDetail (
  ID int IDENTITY(1,1) PRIMARY KEY,
  InWarehouseCode varchar(255) NULL,
  ItemCode varchar(255) NULL,
  BarCode varchar(255) NULL,
  ItemName varchar(255) NULL,
  PackageUnit varchar(255) NULL,
  ItemStandard varchar(255) NULL,
  ItemBulk int NULL,
  InputPrice decimal(18,2) NULL,
  DrugForm varchar(255) NULL,
  ItemStyle varchar(255) NULL,
  SellPrice decimal(18,2) NULL,
  InputCount int NULL,
  InputCost decimal(18,2) NULL,
  ProduceDate datetime NULL,
  InputDate datetime NULL,
  OutDateTime datetime NULL,
  SafeDay int NULL,
  WareUpLimit int NULL,
  WareDownLimit int NULL,
  Remark varchar(255) NULL,
  CreatedBy varchar(255) NULL,
  CreatedOn datetime NULL,
  ModifiedBy varchar(255) NULL,
  ModifiedOn datetime NULL,
  IsDeleted int NULL
);

IF OBJECT_ID('B_Warehouse_MoveRecordDetail') IS NULL
CREATE TABLE B_Warehouse_MoveRecordDetail (
  ID int IDENTITY(1,1) PRIMARY KEY,
  MoveWarehouseCode varchar(255) NULL,
  ItemCode varchar(255) NULL,
  BarCode varchar(255) NULL,
  ItemName varchar(255) NULL,
  PackageUnit varchar(255) NULL,
  ItemStandard varchar(255) NULL,
  ItemBulk int NULL,
  InputPrice decimal(18,2) NULL,
  DrugForm varchar(255) NULL,
  ItemStyle varchar(255) NULL,
  SellPrice decimal(18,2) NULL,
  InputCount int NULL,
  InputCost decimal(18,2) NULL,
  ProduceDate datetime NULL,
  InputDate datetime NULL,
  OutDateTime datetime NULL,
  SafeDay int NULL,
  WareUpLimit int NULL,
  WareDownLimit int NULL,
  Remark varchar(255) NULL,
  CreatedBy varchar(255) NULL,
  CreatedOn datetime NULL,
  ModifiedBy varchar(255) NULL,
  ModifiedOn datetime NULL,
  IsDeleted int NULL
);

IF OBJECT_ID('B_Warehouse_OutRecord') IS NULL
CREATE TABLE B_Warehouse_OutRecord (
  ID int IDENTITY(1,1) PRIMARY KEY,
  OutWarehouseCode varchar(255) NULL,
  OutWarehouseMan varchar(255) NULL,
  OutWarehouseTotalCost decimal(18,2) NULL,
  OutWarehouse varchar(255) NULL,
  OutReason varchar(255) NULL,
  OutContent text NULL,
  TotalCount int NULL,
  WarehouseID int NULL,
  CheckDate datetime NULL,
  CheckMan varchar(255) NULL,
  Status varchar(255) NULL,
  OutWarehouseDate datetime NULL,
  Remark text NULL,
  CreatedBy varchar(255) NULL,
  CreatedOn datetime NULL,
  ModifiedBy varchar(255) NULL,
  ModifiedOn datetime NULL,
  IsDeleted int NULL
);

IF OBJECT_ID('B_Warehouse_OutRecordDetail') IS NULL
CREATE TABLE B_Warehouse_OutRecordDetail (
  ID int IDENTITY(1,1) PRIMARY KEY,
  OutWarehouseCode varchar(255) NULL,
  ItemCode varchar(255) NULL,
  BarCode varchar(255) NULL,
  ItemName varchar(255) NULL,
  PackageUnit varchar(255) NULL,
  ItemStandard varchar(255) NULL,
  ItemBulk int NULL,
  InputPrice decimal(18,2) NULL,
  DrugForm varchar(255) NULL,
  ItemStyle varchar(255) NULL,
  SellPrice decimal(18,2) NULL,
  InputCount int NULL,
  InputCost decimal(18,2) NULL,
  ProduceDate datetime NULL,
  InputDate datetime NULL,
  OutDateTime datetime NULL,
  SafeDay int NULL,
  WareUpLimit int NULL,
  WareDownLimit int NULL,
  Remark varchar(255) NULL,
  CreatedBy varchar(255) NULL,
  CreatedOn datetime NULL,
  ModifiedBy varchar(255) NULL,
  ModifiedOn datetime NULL,
  IsDeleted int NULL
);

IF OBJECT_ID('Evt_Medic_ChemicalExamDetail') IS NULL
CREATE TABLE Evt_Medic_ChemicalExamDetail (
  ID int IDENTITY(1,1) PRIMARY KEY,
  EnterpriseNo varchar(255) NULL,
  ExamTypeID int NULL,
  ChemicalExamID int NULL,
  ChemicalExamName varchar(255) NULL,
  ExamName varchar(255) NULL,
  ExamValue decimal(18,2) NULL,
  ExamUpLimit decimal(18,2) NULL,
  ExamDownlimit decimal(18,2) NULL,
  CheTestWord varchar(255) NULL,
  ExamPiece varchar(255) NULL,
  ExamAge varchar(255) NULL,
  ExamSign int NULL,
  Status varchar(255) NULL,
  PaidStatus varchar(255) NULL,
  CreatedBy varchar(255) NULL,
  CreatedOn datetime NULL,
  ModifiedBy varchar(255) NULL,
  ModifiedOn datetime NULL,
  IsDeleted int NULL
);

IF OBJECT_ID('M_Gest') IS NULL
CREATE TABLE M_Gest (
  ID int IDENTITY(1,1) PRIMARY KEY,
  GestCode varchar(255) NULL,
  LoseRightDate datetime NULL,
  GestName varchar(255) NULL,
  GestSex varchar(255) NULL,
  GestBirthday datetime NULL,
  MobilePhone varchar(255) NULL,
  TelPhone varchar(255) NULL,
  EMail varchar(255) NULL,
  GestAddress varchar(255) NULL,
  IsVIP varchar(255) NULL,
  VIPNo varchar(255) NULL,
  VIPAccount decimal(18,2) NULL,
  LastPaidTime datetime NULL,
  GestStyle varchar(255) NULL,
  Status varchar(255) NULL,
  PaidStatus varchar(255) NULL,
  Remark text NULL,
  CreatedBy varchar(255) NULL,
  CreatedOn datetime NULL,
  ModifiedBy varchar(255) NULL,
  ModifiedOn datetime NULL,
  IsDeleted int NULL
);

IF OBJECT_ID('M_ItemType') IS NULL
CREATE TABLE M_ItemType (
  ID int IDENTITY(1,1) PRIMARY KEY,
  ItemCode varchar(255) NULL,
  ItemName varchar(255) NULL,
  InputCode varchar(50) NULL
);

IF OBJECT_ID('M_ItemDiscountRate') IS NULL
CREATE TABLE M_ItemDiscountRate (
  ID int IDENTITY(1,1) PRIMARY KEY,
  LevelCode varchar(255) NULL,
  CateNo varchar(255) NULL,
  DiscountRate decimal(18,2) NULL,
  IsDeleted int NULL
);

-- Guests with unpaid settlements (Gest.UpdatePaidStatus). CREATE VIEW must open its own batch, hence EXEC.
IF OBJECT_ID('V_NoPaidGest') IS NULL
EXEC('CREATE VIEW V_NoPaidGest AS
SELECT g.ID, g.GestCode, g.GestName, g.MobilePhone, g.LastPaidTime, g.PaidStatus, SUM(s.ShouldPaidMoney) AS TotalSum
FROM M_Gest g JOIN B_Finance_SettleAccounts s ON s.GestID = g.ID
WHERE g.IsDeleted = 0 AND s.IsDeleted = 0 AND ISNULL(s.PaidStatus, '''') <> ''SM00040''
GROUP BY g.ID, g.GestCode, g.GestName, g.MobilePhone, g.LastPaidTime, g.PaidStatus');
