-- SQLite schema of the QUADARIO.PHM client database, as the SQLite data layer (QUADARIO.PHM.DAL.SQLite) names it.
-- Runs as one script on an empty or existing database (IF NOT EXISTS everywhere):
--   client database:  sqlite3 SQLiteDB.s3db < QUADARIO.PHM.SQLite.sql
--   upload database:  sqlite3 UploadDB.db3 < QUADARIO.PHM.SQLite.sql   (UploadTables copies positionally into the same tables)
-- Every key is ID INTEGER PRIMARY KEY AUTOINCREMENT (UploadTables resets sqlite_sequence).

CREATE TABLE IF NOT EXISTS B_Enterprise (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  FullName TEXT,
  ShortName TEXT,
  EntNo TEXT,
  ResponseMan TEXT,
  EmailNO TEXT,
  Address TEXT,
  TelPhone TEXT,
  Fax TEXT,
  EMail TEXT,
  AreaCode TEXT,
  SerialNumber TEXT,
  Remark TEXT,
  CreatedBy TEXT,
  CreatedOn DATETIME,
  ModifiedBy TEXT,
  ModifiedOn DATETIME,
  IsDeleted INTEGER
);

CREATE TABLE IF NOT EXISTS B_Finance_SettleAccounts (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  SettleCode TEXT,
  GestID INTEGER,
  GestCode TEXT,
  GestName TEXT,
  PetCode TEXT,
  PetName TEXT,
  TotalMoney NUMERIC,
  DisCountMoney NUMERIC,
  ShouldPaidMoney NUMERIC,
  FactPaidMoney NUMERIC,
  BackMoney NUMERIC,
  BackReason TEXT,
  PaidStatus TEXT,
  PaidTime DATETIME,
  CreatedBy TEXT,
  CreatedOn DATETIME,
  ModifiedBy TEXT,
  ModifiedOn DATETIME,
  IsDeleted INTEGER,
  ChangeMoney NUMERIC
);

CREATE TABLE IF NOT EXISTS B_Finance_SettleAccountsDetail (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  SettleAccountsDetailID INTEGER,
  ItemCode TEXT,
  ItemName TEXT,
  PackageUnit TEXT,
  ItemStandard TEXT,
  ItemBulk INTEGER,
  SellPrice NUMERIC,
  TotalNum INTEGER,
  TotalCost NUMERIC,
  InfactPrice NUMERIC,
  DiscountMoney NUMERIC,
  BusiTypeID INTEGER,
  RelationID INTEGER,
  ItemDescript TEXT,
  PaidStatus TEXT,
  PaidTime DATETIME,
  CreatedBy TEXT,
  CreatedOn DATETIME,
  ModifiedBy TEXT,
  ModifiedOn DATETIME,
  IsDeleted INTEGER
);

CREATE TABLE IF NOT EXISTS B_Foster_Health (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  FosterNo TEXT,
  Remark TEXT,
  CreatedBy TEXT,
  CreatedOn DATETIME,
  ModifiedBy TEXT,
  ModifiedOn DATETIME,
  IsDeleted INTEGER
);

CREATE TABLE IF NOT EXISTS B_Foster_Prepayment (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  FosterNo TEXT,
  InputMoney NUMERIC,
  Status TEXT,
  RecordTime DATETIME,
  Remark TEXT,
  CreatedBy TEXT,
  CreatedOn DATETIME,
  ModifiedBy TEXT,
  ModifiedOn DATETIME,
  IsDeleted INTEGER
);

CREATE TABLE IF NOT EXISTS B_Foster_Record (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  FosterNo TEXT,
  GestID INTEGER,
  GestCode TEXT,
  GestName TEXT,
  VIPNo TEXT,
  MobilePhone TEXT,
  PetID INTEGER,
  PetName TEXT,
  StartTime DATETIME,
  EndTime DATETIME,
  InputMoney NUMERIC,
  PreDays INTEGER,
  RealDays INTEGER,
  CageNo TEXT,
  ItemCode TEXT,
  ItemName TEXT,
  Price NUMERIC,
  RealPrice NUMERIC,
  TotalMoney NUMERIC,
  PaidStatus TEXT,
  PaidTime DATETIME,
  Status TEXT,
  RecordTime DATETIME,
  ManagerBy TEXT,
  Remark TEXT,
  CreatedBy TEXT,
  CreatedOn DATETIME,
  ModifiedBy TEXT,
  ModifiedOn DATETIME,
  UpdateTime DATETIME,
  IsDeleted INTEGER
);

CREATE TABLE IF NOT EXISTS B_Foster_RecordDetail (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  FosterID INTEGER,
  FosterNo TEXT,
  ItemCode TEXT,
  ItemName TEXT,
  TotalCost NUMERIC,
  ItemNum INTEGER,
  SellPrice NUMERIC,
  ItemStyle TEXT,
  RecipeUnit TEXT,
  ItemStandard TEXT,
  UseWay TEXT,
  ItemCountStatus TEXT,
  PaidStatus TEXT,
  PaidTime DATETIME,
  Status TEXT,
  RecordTime DATETIME,
  Remark TEXT,
  CreatedBy TEXT,
  CreatedOn DATETIME,
  ModifiedBy TEXT,
  WarehouseID INTEGER,
  ModifiedOn DATETIME,
  IsDeleted INTEGER
);

CREATE TABLE IF NOT EXISTS B_GestPaidRecord (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  GestID INTEGER,
  GestName TEXT,
  OperateAction TEXT,
  OperateContent TEXT,
  SettleAccountsID INTEGER,
  CreatedBy TEXT,
  CreatedOn DATETIME,
  ModifiedBy TEXT,
  ModifiedOn DATETIME,
  IsDeleted INTEGER
);

CREATE TABLE IF NOT EXISTS B_InHospital_Health (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  InHospitalNo TEXT,
  Remark TEXT,
  CreatedBy TEXT,
  CreatedOn DATETIME,
  ModifiedBy TEXT,
  ModifiedOn DATETIME,
  IsDeleted INTEGER
);

CREATE TABLE IF NOT EXISTS B_InHospital_Prepayment (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  InHospitalNo TEXT,
  InputMoney NUMERIC,
  Status TEXT,
  RecordTime DATETIME,
  Remark TEXT,
  CreatedBy TEXT,
  CreatedOn DATETIME,
  ModifiedBy TEXT,
  ModifiedOn DATETIME,
  IsDeleted INTEGER
);

CREATE TABLE IF NOT EXISTS B_InHospital_Prescription (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  InHospitalNo TEXT,
  InHospitalID INTEGER,
  PrescriptionCode TEXT,
  PrescriptionCost NUMERIC,
  GestName TEXT,
  PetName TEXT,
  SickFileCode TEXT,
  Doctor TEXT,
  PaidStatus TEXT,
  PaidTime DATETIME,
  Status TEXT,
  CreatedBy TEXT,
  CreatedOn DATETIME,
  ModifiedBy TEXT,
  ModifiedOn DATETIME,
  IsDeleted INTEGER
);

CREATE TABLE IF NOT EXISTS B_InHospital_PrescriptionDetail (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  PrescriptionID INTEGER,
  ItemCode TEXT,
  ItemName TEXT,
  ItemCost NUMERIC,
  ItemNum INTEGER,
  RecipeUnit TEXT,
  UseWay TEXT,
  GroupName TEXT,
  PaidStatus TEXT,
  Status TEXT,
  ItemCountStatus TEXT,
  Remark TEXT,
  CreatedBy TEXT,
  CreatedOn DATETIME,
  ModifiedBy TEXT,
  ModifiedOn DATETIME,
  PaidTime DATETIME,
  IsDeleted INTEGER
);

CREATE TABLE IF NOT EXISTS B_InHospital_Record (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  InHospitalNo TEXT,
  GestID INTEGER,
  GestCode TEXT,
  GestName TEXT,
  VIPNo TEXT,
  MobilePhone TEXT,
  PetID INTEGER,
  PetName TEXT,
  StartTime DATETIME,
  EndTime DATETIME,
  InputMoney NUMERIC,
  PreDays INTEGER,
  RealDays INTEGER,
  CageNo TEXT,
  ItemCode TEXT,
  ItemName TEXT,
  Price NUMERIC,
  RealPrice NUMERIC,
  TotalMoney NUMERIC,
  Status TEXT,
  RecordTime DATETIME,
  PaidStatus TEXT,
  PaidTime DATETIME,
  ManagerBy TEXT,
  Remark TEXT,
  CreatedBy TEXT,
  CreatedOn DATETIME,
  ModifiedBy TEXT,
  ModifiedOn DATETIME,
  UpdateTime DATETIME,
  IsDeleted INTEGER
);

CREATE TABLE IF NOT EXISTS B_InHospital_RecordDetail (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  InHospitalID INTEGER,
  InHospitalNo TEXT,
  ItemCode TEXT,
  ItemName TEXT,
  TotalCost NUMERIC,
  ItemNum INTEGER,
  SellPrice NUMERIC,
  ItemStyle TEXT,
  RecipeUnit TEXT,
  ItemStandard TEXT,
  UseWay TEXT,
  ItemCountStatus TEXT,
  PaidStatus TEXT,
  PaidTime DATETIME,
  WarehouseID INTEGER,
  Status TEXT,
  RecordTime DATETIME,
  Remark TEXT,
  CreatedBy TEXT,
  CreatedOn DATETIME,
  ModifiedBy TEXT,
  ModifiedOn DATETIME,
  IsDeleted INTEGER
);

CREATE TABLE IF NOT EXISTS B_InputMoneyRecord (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  InputMoneyDate DATETIME,
  GestName TEXT,
  GestID INTEGER,
  InputMoney NUMERIC,
  VIPAccount NUMERIC,
  CreatedBy TEXT,
  CreatedOn DATETIME,
  ModifiedBy TEXT,
  ModifiedOn DATETIME,
  IsDeleted INTEGER
);

CREATE TABLE IF NOT EXISTS B_ItemCount (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  ItemCode TEXT,
  BarCode TEXT,
  ItemName TEXT,
  PackageUnit TEXT,
  ItemStandard TEXT,
  DrugForm TEXT,
  ItemStyle TEXT,
  ItemBulk INTEGER,
  SellPrice NUMERIC,
  IsVIPDiscount TEXT,
  VIPSellPrice NUMERIC,
  ItemCountNum INTEGER,
  ScatteredCountNum INTEGER,
  InputPrice NUMERIC,
  WareUpLimit INTEGER,
  WareDownLimit INTEGER,
  WarehouseName TEXT,
  WarehouseID INTEGER,
  Status TEXT,
  Remark TEXT,
  CreatedBy TEXT,
  CreatedOn DATETIME,
  ModifiedBy TEXT,
  ModifiedOn DATETIME,
  IsDeleted INTEGER
);

CREATE TABLE IF NOT EXISTS B_ItemSingleDetail (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  ItemCode TEXT,
  BatchCode TEXT,
  BarCode TEXT,
  ItemName TEXT,
  PackageUnit TEXT,
  ItemStandard TEXT,
  DrugForm TEXT,
  ItemStyle TEXT,
  IsVIPDiscount INTEGER,
  VIPSellPrice NUMERIC,
  InputPrice NUMERIC,
  SellPrice NUMERIC,
  InfactProfit NUMERIC,
  ProduceDate DATETIME,
  InputDate DATETIME,
  KeepDays INTEGER,
  OutDateTime DATETIME,
  ItemSellCount INTEGER,
  ItemBulk INTEGER,
  IsStandardize INTEGER,
  DealerCode TEXT,
  DealerName TEXT,
  SellMan TEXT,
  WarehouseCode TEXT,
  WarehouseID INTEGER,
  Status TEXT,
  CreatedBy TEXT,
  CreatedOn DATETIME,
  ModifiedBy TEXT,
  ModifiedOn DATETIME,
  IsDeleted INTEGER
);

CREATE TABLE IF NOT EXISTS B_Medic_ChemicalExamDetail (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  ExamTypeID INTEGER,
  ChemicalExamID INTEGER,
  ChemicalExamName TEXT,
  ExamName TEXT,
  ExamValue NUMERIC,
  ExamUpLimit NUMERIC,
  ExamDownlimit NUMERIC,
  CheTestWord TEXT,
  ExamPiece TEXT,
  ExamAge TEXT,
  ExamSign INTEGER,
  Status TEXT,
  PaidStatus TEXT,
  CreatedBy TEXT,
  CreatedOn DATETIME,
  ModifiedBy TEXT,
  ModifiedOn DATETIME,
  IsDeleted INTEGER
);

CREATE TABLE IF NOT EXISTS B_Medic_ChemicalExamType (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  ItemCode TEXT,
  ItemName TEXT,
  CheTestName TEXT,
  CheTestUnit TEXT,
  CreatedBy TEXT,
  CreatedOn DATETIME,
  ModifiedBy TEXT,
  ModifiedOn DATETIME,
  IsDeleted INTEGER
);

CREATE TABLE IF NOT EXISTS B_Medic_ChemicalExamTypeDetail (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  CheTestTypdID INTEGER,
  PetRaceName TEXT,
  PetAgeMothFrom INTEGER,
  PetAgeMothTo INTEGER,
  ReferenceValueUp REAL,
  ReferenceValueDonw REAL,
  PetAgeWord TEXT,
  CreatedBy TEXT,
  CreatedOn DATETIME,
  ModifiedBy TEXT,
  ModifiedOn DATETIME,
  IsDeleted INTEGER
);

CREATE TABLE IF NOT EXISTS B_Medic_MedicTreatRecord (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  PetID INTEGER,
  MedicTreatmentCode TEXT,
  Register_No TEXT,
  Temperature TEXT,
  Heartbeat TEXT,
  Breath TEXT,
  BloodPressure TEXT,
  Rheme TEXT,
  Examination TEXT,
  Diagnosed TEXT,
  DoctorAdvice TEXT,
  Status TEXT,
  PaidStatus TEXT,
  GestName TEXT,
  Doctor TEXT,
  PetName TEXT,
  CreatedBy TEXT,
  CreatedOn DATETIME,
  ModifiedBy TEXT,
  ModifiedOn DATETIME,
  IsDeleted INTEGER
);

CREATE TABLE IF NOT EXISTS B_Medic_Prescription (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  MedicRecordCode TEXT,
  MedicRecordID INTEGER,
  PrescriptionCode TEXT,
  PrescriptionCost NUMERIC,
  GestName TEXT,
  PetName TEXT,
  SickFileCode TEXT,
  Doctor TEXT,
  PaidStatus TEXT,
  PaidTime DATETIME,
  Status TEXT,
  CreatedBy TEXT,
  CreatedOn DATETIME,
  ModifiedBy TEXT,
  ModifiedOn DATETIME,
  IsDeleted INTEGER
);

CREATE TABLE IF NOT EXISTS B_Medic_PrescriptionDetail (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  PrescriptionID INTEGER,
  ItemCode TEXT,
  ItemName TEXT,
  ItemCost NUMERIC,
  ItemNum INTEGER,
  RecipeUnit TEXT,
  UseWay TEXT,
  GroupName TEXT,
  PaidStatus TEXT,
  Status TEXT,
  ItemCountStatus TEXT,
  CreatedBy TEXT,
  CreatedOn DATETIME,
  ModifiedBy TEXT,
  ModifiedOn DATETIME,
  PaidTime DATETIME,
  IsDeleted INTEGER
);

CREATE TABLE IF NOT EXISTS B_Medic_RegisterRecord (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  Register_No TEXT,
  Register_Style TEXT,
  ItemCode TEXT,
  ItemName TEXT,
  Register_Price NUMERIC,
  SickFileCode TEXT,
  GestName TEXT,
  PetName TEXT,
  PetID INTEGER,
  Operator_Man TEXT,
  Doctor TEXT,
  DoctorID INTEGER,
  Status TEXT,
  PaidStatus TEXT,
  PaidTime DATETIME,
  PauseReason TEXT,
  CreatedBy TEXT,
  CreatedOn DATETIME,
  ModifiedBy TEXT,
  ModifiedOn DATETIME,
  IsDeleted INTEGER
);

CREATE TABLE IF NOT EXISTS B_Medic_Vaccine (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  VaccineGroupCode TEXT,
  PetName TEXT,
  GestID INTEGER,
  GestName TEXT,
  GestCode TEXT,
  PetID INTEGER,
  MobilePhone TEXT,
  ItemName TEXT,
  ItemCode TEXT,
  ItemCost NUMERIC,
  ItemStandard TEXT,
  EstimateTime DATETIME,
  FactShootTime DATETIME,
  ShootLevelNum TEXT,
  ShootProcess TEXT,
  IntervalDay INTEGER,
  AddType TEXT,
  Remark TEXT,
  PaidStatus TEXT,
  WarnStatus TEXT,
  ShootStatus TEXT,
  PaidTime DATETIME,
  CreatedBy TEXT,
  CreatedOn DATETIME,
  ModifiedBy TEXT,
  ModifiedOn DATETIME,
  IsDeleted INTEGER
);

CREATE TABLE IF NOT EXISTS B_PhoneMessage (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  GestID INTEGER,
  GestName TEXT,
  MobilePhone TEXT,
  Content TEXT,
  PromptType TEXT,
  RelationID INTEGER,
  SendStatus TEXT,
  Birthday DATETIME,
  SendTime DATETIME,
  ModifiedOn DATETIME,
  IsDeleted INTEGER
);

CREATE TABLE IF NOT EXISTS B_Prompt (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  ConfigID INTEGER,
  KeyCode TEXT,
  RelationID INTEGER,
  GestID INTEGER,
  GestName TEXT,
  Sex TEXT,
  PetID TEXT,
  PetName TEXT,
  Birthday DATETIME,
  Birthdate DATETIME,
  Days INTEGER,
  CageNo TEXT,
  PackageUnit TEXT,
  ItemName TEXT,
  TotalMoney NUMERIC,
  InputMoney NUMERIC,
  StartTime DATETIME,
  EndTime DATETIME,
  ShootProcess TEXT,
  MobilePhone TEXT,
  SendStatus TEXT,
  PromptType TEXT,
  Status TEXT,
  ItemCount TEXT,
  WareHouse TEXT,
  UpLimit INTEGER,
  DownLimit INTEGER,
  ShootStatus TEXT,
  CreatedBy TEXT,
  CreatedOn DATETIME,
  ModifiedBy TEXT,
  ModifiedOn DATETIME,
  IsDeleted INTEGER
);

CREATE TABLE IF NOT EXISTS B_Store_DirectSell (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  DirectSellCode TEXT,
  TotalNum INTEGER,
  TotalCost NUMERIC,
  GestID INTEGER,
  GestName TEXT,
  PetID INTEGER,
  PetName TEXT,
  GestCode TEXT,
  MobilePhone TEXT,
  Discount NUMERIC,
  PaidStatus TEXT,
  PaidTime DATETIME,
  remark TEXT,
  CreatedBy TEXT,
  CreatedOn DATETIME,
  ModifiedBy TEXT,
  ModifiedOn DATETIME,
  IsDeleted INTEGER
);

CREATE TABLE IF NOT EXISTS B_Store_DirectSellDetail (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  DirectSellID INTEGER,
  DirectSellCode TEXT,
  BarCode TEXT,
  ItemCode TEXT,
  ItemName TEXT,
  BusiTypeID INTEGER,
  SellPrice NUMERIC,
  SellUnit TEXT,
  ItemNum INTEGER,
  ItemStandard TEXT,
  TotalCost NUMERIC,
  SellContent TEXT,
  IsBulk TEXT,
  PaidStatus TEXT,
  PaidTime DATETIME,
  CreatedBy TEXT,
  CreatedOn DATETIME,
  ModifiedBy TEXT,
  ModifiedOn DATETIME,
  IsDeleted INTEGER
);

CREATE TABLE IF NOT EXISTS B_Warehouse_InRecordDetail (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  InWarehouseCode TEXT,
  ItemCode TEXT,
  BarCode TEXT,
  ItemName TEXT,
  PackageUnit TEXT,
  ItemStandard TEXT,
  ItemBulk INTEGER,
  InputPrice NUMERIC,
  DrugForm TEXT,
  ItemStyle TEXT,
  SellPrice NUMERIC,
  InputCount INTEGER,
  InputCost NUMERIC,
  ProduceDate DATETIME,
  InputDate DATETIME,
  OutDateTime DATETIME,
  SafeDay INTEGER,
  WareUpLimit INTEGER,
  WareDownLimit INTEGER,
  Remark TEXT,
  CreatedBy TEXT,
  CreatedOn DATETIME,
  ModifiedBy TEXT,
  ModifiedOn DATETIME,
  IsDeleted INTEGER
);

CREATE TABLE IF NOT EXISTS B_Warehouse_Inventory (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  InventoryCode TEXT,
  InventoryMan TEXT,
  InventoryDate DATETIME,
  InventoryWare TEXT,
  WarehouseID INTEGER,
  InventoryContent TEXT,
  Status TEXT,
  Remark TEXT,
  CreatedBy TEXT,
  CreatedOn DATETIME,
  ModifiedBy TEXT,
  ModifiedOn DATETIME,
  IsDeleted INTEGER
);

CREATE TABLE IF NOT EXISTS B_Warehouse_MoveRecord (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  MoveWarehouseCode TEXT,
  MoveWarehouseMan TEXT,
  MoveWarehouseDate DATETIME,
  FromWarehouse TEXT,
  ToWarehouse TEXT,
  FromWarehouseID INTEGER,
  ToWarehouseID INTEGER,
  InWarehouseTotalCost NUMERIC,
  CheckDate DATETIME,
  CheckMan TEXT,
  TotalCount INTEGER,
  MoveContent TEXT,
  Status TEXT,
  CreatedBy TEXT,
  CreatedOn DATETIME,
  ModifiedBy TEXT,
  ModifiedOn DATETIME,
  IsDeleted INTEGER
);

CREATE TABLE IF NOT EXISTS B_Warehouse_MoveRecordDetail (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  MoveWarehouseCode TEXT,
  ItemCode TEXT,
  BarCode TEXT,
  ItemName TEXT,
  PackageUnit TEXT,
  ItemStandard TEXT,
  ItemBulk INTEGER,
  InputPrice NUMERIC,
  DrugForm TEXT,
  ItemStyle TEXT,
  SellPrice NUMERIC,
  InputCount INTEGER,
  InputCost NUMERIC,
  ProduceDate DATETIME,
  InputDate DATETIME,
  OutDateTime DATETIME,
  SafeDay INTEGER,
  WareUpLimit INTEGER,
  WareDownLimit INTEGER,
  Remark TEXT,
  CreatedBy TEXT,
  CreatedOn DATETIME,
  ModifiedBy TEXT,
  ModifiedOn DATETIME,
  IsDeleted INTEGER
);

CREATE TABLE IF NOT EXISTS B_Warehouse_OutRecordDetail (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  OutWarehouseCode TEXT,
  ItemCode TEXT,
  BarCode TEXT,
  ItemName TEXT,
  PackageUnit TEXT,
  ItemStandard TEXT,
  ItemBulk INTEGER,
  InputPrice NUMERIC,
  DrugForm TEXT,
  ItemStyle TEXT,
  SellPrice NUMERIC,
  InputCount INTEGER,
  InputCost NUMERIC,
  ProduceDate DATETIME,
  InputDate DATETIME,
  OutDateTime DATETIME,
  SafeDay INTEGER,
  WareUpLimit INTEGER,
  WareDownLimit INTEGER,
  Remark TEXT,
  CreatedBy TEXT,
  CreatedOn DATETIME,
  ModifiedBy TEXT,
  ModifiedOn DATETIME,
  IsDeleted INTEGER
);

CREATE TABLE IF NOT EXISTS Evt_CheckProcessSheet (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  SheetNo TEXT,
  ResourceSheetNo TEXT,
  LibCenterRequestID TEXT,
  HospitalNo TEXT,
  HospitalName TEXT,
  DoctorNo TEXT,
  DoctorName TEXT,
  SamplingDate DATETIME,
  GuestName TEXT,
  GuestPhone TEXT,
  PetMode TEXT,
  PetName TEXT,
  PetPZ TEXT,
  PetAge TEXT,
  PetSex TEXT,
  PetJY TEXT,
  SamplingPart TEXT,
  SampleItem TEXT,
  CheckItem TEXT,
  MedicinalHistory TEXT,
  Status TEXT,
  SendToLibraryAddress TEXT,
  PetID INTEGER,
  SampleStr TEXT,
  SampleValue TEXT,
  NormalCheckStr TEXT,
  NormalCheckValue TEXT,
  AdvCheckStr TEXT,
  AdvCheckValue TEXT,
  MedicTreatmentCode TEXT,
  LastSheetNo TEXT,
  CreatedOn DATETIME,
  CreatedBy TEXT,
  ModifiedOn DATETIME,
  ModifiedBy TEXT,
  QueryStatus TEXT,
  GuestID INTEGER,
  SentToLibrary TEXT,
  GestCode TEXT,
  IsDeleted INTEGER
);

CREATE TABLE IF NOT EXISTS Evt_Images (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  EnterpriseNo TEXT,
  PetCode TEXT,
  PetID INTEGER,
  ImageName TEXT,
  ImageData BLOB,
  ImageIndex TEXT,
  ImageUrl TEXT,
  ImageDescipt TEXT,
  ImageStyle TEXT,
  CreatedBy TEXT,
  CreatedOn DATETIME,
  ModifiedBy TEXT,
  ModifiedOn DATETIME,
  IsDeleted INTEGER
);

CREATE TABLE IF NOT EXISTS Evt_Medic_ChemicalExam (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  EnterpriseNo TEXT,
  MedicRecordCode TEXT,
  MedicRecordID INTEGER,
  ChemicalExamCode TEXT,
  ChemicalExamCost NUMERIC,
  CheTestName TEXT,
  CheTestUnit TEXT,
  ChemicalResult TEXT,
  ItemCode TEXT,
  Status TEXT,
  PaidStatus TEXT,
  GestName TEXT,
  Doctor TEXT,
  ExamTime DATETIME,
  PetName TEXT,
  PaidTime DATETIME,
  CreatedBy TEXT,
  CreatedOn DATETIME,
  ModifiedBy TEXT,
  ModifiedOn DATETIME,
  IsDeleted INTEGER
);

CREATE TABLE IF NOT EXISTS Evt_Medic_Prescription (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  EnterpriseNo TEXT,
  MedicRecordCode TEXT,
  MedicRecordID INTEGER,
  PrescriptionCode TEXT,
  PrescriptionCost NUMERIC,
  GestName TEXT,
  PetName TEXT,
  SickFileCode TEXT,
  Doctor TEXT,
  PaidStatus TEXT,
  PaidTime DATETIME,
  Status TEXT,
  CreatedBy TEXT,
  CreatedOn DATETIME,
  ModifiedBy TEXT,
  ModifiedOn DATETIME,
  IsDeleted INTEGER
);

CREATE TABLE IF NOT EXISTS Evt_Medic_VedioExam (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  EnterpriseNo TEXT,
  MedicRecordCode TEXT,
  MedicRecordID INTEGER,
  ItemCode TEXT,
  VedioExamCost NUMERIC,
  VedioTestName TEXT,
  VedioResult TEXT,
  Doctor TEXT,
  CheckTime DATETIME,
  Status TEXT,
  PaidStatus TEXT,
  PaidTime DATETIME,
  CreatedBy TEXT,
  CreatedOn DATETIME,
  ModifiedBy TEXT,
  ModifiedOn DATETIME,
  IsDeleted INTEGER
);

CREATE TABLE IF NOT EXISTS Evt_PdfFile (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  SheetNo TEXT,
  FileName TEXT,
  FileUrl TEXT,
  IsDeleted INTEGER
);

CREATE TABLE IF NOT EXISTS M_Dealer (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  DealerCode TEXT,
  DealerName TEXT,
  ContractMan TEXT,
  MobilePhone TEXT,
  TelPhone TEXT,
  EMail TEXT,
  DealerAddress TEXT,
  Fax TEXT,
  WebSite TEXT,
  TaxNo TEXT,
  BankName TEXT,
  DealerBankName TEXT,
  AccountNo TEXT,
  Status TEXT,
  Remark TEXT,
  CreatedBy TEXT,
  CreatedOn DATETIME,
  ModifiedBy TEXT,
  ModifiedOn DATETIME,
  IsDeleted INTEGER
);

CREATE TABLE IF NOT EXISTS M_ErrorLog (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  FunDesc TEXT,
  MFMCode TEXT,
  ObjError TEXT,
  TargetSite TEXT,
  ErrorMsg TEXT,
  StackTrace TEXT,
  HostIP TEXT,
  AppType INTEGER,
  DealerOrgID INTEGER,
  OperationBy TEXT,
  OperationOn DATETIME,
  CreatedOn DATETIME,
  IsDeleted INTEGER,
  ModifiedOn DATETIME
);

CREATE TABLE IF NOT EXISTS M_Gest (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  GestCode TEXT,
  LoseRightDate DATETIME,
  GestName TEXT,
  GestSex TEXT,
  GestBirthday DATETIME,
  MobilePhone TEXT,
  TelPhone TEXT,
  EMail TEXT,
  GestAddress TEXT,
  IsVIP TEXT,
  VIPNo TEXT,
  VIPAccount NUMERIC,
  LastPaidTime DATETIME,
  GestStyle TEXT,
  Status TEXT,
  PaidStatus TEXT,
  Remark TEXT,
  CreatedBy TEXT,
  CreatedOn DATETIME,
  ModifiedBy TEXT,
  ModifiedOn DATETIME,
  IsDeleted INTEGER
);

CREATE TABLE IF NOT EXISTS M_GestLevel (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  LevelCode TEXT,
  LevelName TEXT,
  IsCredit TEXT,
  IsDiscount TEXT,
  DiscountRate NUMERIC,
  Remark TEXT,
  CreatedBy TEXT,
  CreatedOn DATETIME,
  ModifiedBy TEXT,
  ModifiedOn DATETIME,
  IsDeleted INTEGER
);

CREATE TABLE IF NOT EXISTS M_Images (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  PetCode TEXT,
  PetID INTEGER,
  ImageName TEXT,
  ImageData BLOB,
  ImageIndex TEXT,
  ImageUrl TEXT,
  ImageDescipt TEXT,
  ImageStyle TEXT,
  CreatedBy TEXT,
  CreatedOn DATETIME,
  ModifiedBy TEXT,
  ModifiedOn DATETIME,
  IsDeleted INTEGER
);

CREATE TABLE IF NOT EXISTS M_ItemCate (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  CateNo TEXT,
  PNo TEXT,
  CateName TEXT,
  BusiTypeID INTEGER,
  SingleProfit NUMERIC,
  CreatedBy TEXT,
  CreatedOn DATETIME,
  ModifiedBy TEXT,
  ModifiedOn DATETIME,
  IsDeleted INTEGER
);

CREATE TABLE IF NOT EXISTS M_ItemDiscountRate (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  LevelCode TEXT,
  CateNo TEXT,
  DiscountRate NUMERIC,
  IsDeleted INTEGER,
  ModifiedOn DATETIME
);

CREATE TABLE IF NOT EXISTS M_ItemType (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  ItemCode TEXT,
  ItemName TEXT,
  CateNo TEXT,
  PackageUnit TEXT,
  RecipeUnit TEXT,
  ItemStandard TEXT,
  ItemStyle TEXT,
  BarCode TEXT,
  BusiTypeID INTEGER,
  ItemBulk INTEGER,
  InputPrice NUMERIC,
  DealerCode TEXT,
  DealerName TEXT,
  SellPrice NUMERIC,
  IsVIPDiscount TEXT,
  IsSell TEXT,
  IsCount TEXT,
  VIPSellPrice NUMERIC,
  RecipePrice NUMERIC,
  DrugForm TEXT,
  WareUpLimit INTEGER,
  WareDownLimit INTEGER,
  SafeDay INTEGER,
  UseWay TEXT,
  GroupName TEXT,
  Remark TEXT,
  CreatedBy TEXT,
  CreatedOn DATETIME,
  ModifiedBy TEXT,
  ModifiedOn DATETIME,
  IsDeleted INTEGER,
  InputCode TEXT
);

CREATE TABLE IF NOT EXISTS M_LoginLog (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  UserAccount TEXT,
  CPUToken TEXT,
  DealerOrgID INTEGER,
  HostIP TEXT,
  IsSucceed BOOLEAN,
  AppType INTEGER,
  Browser TEXT,
  LoginTime DATETIME,
  CreateOn DATETIME,
  IsDeleted INTEGER,
  ModifiedOn DATETIME
);

CREATE TABLE IF NOT EXISTS M_MenuFunModule (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  MFMCode TEXT,
  MFMName TEXT,
  ParentCode TEXT,
  MFMLocation TEXT,
  MFMLevel INTEGER,
  MFMType INTEGER,
  MFMDesc TEXT,
  MFMStatus INTEGER,
  IsModalWindow BOOLEAN,
  Sort INTEGER,
  CreatedBy TEXT,
  CreatedOn DATETIME,
  ModifiedBy TEXT,
  ModifiedOn DATETIME,
  IsDeleted INTEGER
);

CREATE TABLE IF NOT EXISTS M_OperationLog (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  FunDesc TEXT,
  MFMCode TEXT,
  TalbeName TEXT,
  PrimKey TEXT,
  OpType INTEGER,
  Content TEXT,
  DealerOrgID INTEGER,
  OperationBy TEXT,
  AppType INTEGER,
  OperationOn DATETIME,
  CreatedOn DATETIME,
  IsDeleted INTEGER,
  ModifiedOn DATETIME
);

CREATE TABLE IF NOT EXISTS M_Persons (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  PersonCode TEXT,
  PersonName TEXT,
  Password TEXT,
  LoginAppType INTEGER,
  LoginAccountType INTEGER,
  PWDFailedCount INTEGER,
  ChangeStartReason TEXT,
  OrgID INTEGER,
  IDCardType TEXT,
  Sex TEXT,
  IDCardNumber TEXT,
  MobilePhone TEXT,
  EmergencyPhone TEXT,
  OfficeEmail TEXT,
  Address TEXT,
  OfficeAddress TEXT,
  PersonStatus INTEGER,
  IsDoctor TEXT,
  IsNurse TEXT,
  IsSeller TEXT,
  RoleID TEXT,
  CreatedBy TEXT,
  CreatedOn DATETIME,
  ModifiedBy TEXT,
  ModifiedOn DATETIME,
  AuthorizationCode TEXT,
  IsSyncEAS INTEGER,
  Status TEXT,
  Birthday DATETIME,
  PersonRight TEXT,
  IsDeleted INTEGER
);

CREATE TABLE IF NOT EXISTS M_Pet (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  PetCode TEXT,
  GestID INTEGER,
  GestCode TEXT,
  GestName TEXT,
  PetName TEXT,
  PetSex TEXT,
  PetBirthday DATETIME,
  Age TEXT,
  PetSkinColor TEXT,
  PetRace TEXT,
  PetBreed TEXT,
  PetWeight NUMERIC,
  PetHeight NUMERIC,
  PetSWidth NUMERIC,
  PetBodyLong NUMERIC,
  SickFileCode TEXT,
  BirthStatus TEXT,
  Status TEXT,
  PetHead BLOB,
  PetHeadID INTEGER,
  DogBandID TEXT,
  MdicTypeName TEXT,
  Remark TEXT,
  CreatedBy TEXT,
  CreatedOn DATETIME,
  ModifiedBy TEXT,
  ModifiedOn DATETIME,
  IsDeleted INTEGER
);

CREATE TABLE IF NOT EXISTS M_Prescription_TemplateDetail (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  TemplateID INTEGER,
  TemplateNo TEXT,
  ItemCode TEXT,
  ItemName TEXT,
  ItemNum INTEGER,
  SellPrice NUMERIC,
  RecipeUnit TEXT,
  UseWay TEXT,
  GestID INTEGER,
  ItemStyle TEXT,
  CreatedBy TEXT,
  CreatedOn DATETIME,
  ModifiedBy TEXT,
  ModifiedOn DATETIME,
  IsDeleted INTEGER
);

CREATE TABLE IF NOT EXISTS M_TRPrescription_Template (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  TypeID INTEGER,
  TypeNo TEXT,
  TemplateNo TEXT,
  TemplateName TEXT,
  BarCode TEXT,
  GestID INTEGER,
  CreatedBy TEXT,
  CreatedOn DATETIME,
  ModifiedBy TEXT,
  ModifiedOn DATETIME,
  Suggest TEXT,
  IsDeleted INTEGER
);

CREATE TABLE IF NOT EXISTS M_TRPrescription_TemplateDetail (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  TemplateID INTEGER,
  TemplateNo TEXT,
  ItemCode TEXT,
  ItemName TEXT,
  ItemNum INTEGER,
  SellPrice NUMERIC,
  RecipeUnit TEXT,
  UseWay TEXT,
  GestID INTEGER,
  ItemStyle TEXT,
  CreatedBy TEXT,
  CreatedOn DATETIME,
  ModifiedBy TEXT,
  ModifiedOn DATETIME,
  IsDeleted INTEGER
);

CREATE TABLE IF NOT EXISTS M_Warehouse (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  WarehouseCode TEXT,
  WarehouseName TEXT,
  IsDrugStore TEXT,
  IsSellStore TEXT,
  Status TEXT,
  Remark TEXT,
  CreatedBy TEXT,
  CreatedOn DATETIME,
  ModifiedBy TEXT,
  ModifiedOn DATETIME,
  IsDeleted INTEGER
);

CREATE TABLE IF NOT EXISTS S_UploadTables (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  TableName TEXT,
  UploadTime DATETIME,
  IsDeleted INTEGER
);

-- Views: one row per joined record; ID is the key of the row each view lists.
CREATE VIEW IF NOT EXISTS V_GestAndPet AS
SELECT p.ID AS ID, g.GestCode, g.GestName, g.GestBirthday, g.MobilePhone, g.GestStyle, p.PetCode, p.PetName, p.PetSex, p.PetRace, p.PetBreed,
  p.SickFileCode, p.BirthStatus, p.MdicTypeName, g.Status AS GestStatus, p.Status AS PetStatus, p.PetBirthday, p.PetBodyLong, p.PetSkinColor,
  p.PetSWidth, p.PetWeight, p.PetHeight, p.ID AS PetID, g.ID AS GestID,
  (SELECT r.Status FROM B_Medic_RegisterRecord r WHERE r.PetID = p.ID AND r.IsDeleted = 0 ORDER BY r.ID DESC LIMIT 1) AS RegStatus,
  p.CreatedOn, p.DogBandID
FROM M_Pet p JOIN M_Gest g ON g.ID = p.GestID
WHERE p.IsDeleted = 0 AND g.IsDeleted = 0;

CREATE VIEW IF NOT EXISTS V_GestInHospitalRecord AS
SELECT ID, InHospitalNo, GestID, GestCode, GestName, VIPNo, MobilePhone, PetID, PetName, StartTime, EndTime, InputMoney, PreDays, RealDays,
  CageNo, ItemCode, ItemName, Price, RealPrice, TotalMoney, Status, RecordTime, PaidStatus, PaidTime, ManagerBy, Remark, CreatedBy, CreatedOn,
  ModifiedBy, ModifiedOn, UpdateTime
FROM B_InHospital_Record
WHERE IsDeleted = 0;

CREATE VIEW IF NOT EXISTS V_GPAndChemicalTest AS
SELECT c.ID AS ID, g.ID AS GestID, g.GestCode, g.GestName, g.MobilePhone, p.PetName, p.SickFileCode, m.MedicTreatmentCode, m.Status AS MedicStatus,
  c.ChemicalExamCode, c.ItemCode, c.CheTestName, c.PaidStatus AS ChePaidStatus, c.ChemicalExamCost, c.ID AS RelationID, i.IsSell, i.IsCount, i.IsVIPDiscount
FROM Evt_Medic_ChemicalExam c JOIN B_Medic_MedicTreatRecord m ON m.ID = c.MedicRecordID JOIN M_Pet p ON p.ID = m.PetID JOIN M_Gest g ON g.ID = p.GestID
  LEFT JOIN M_ItemType i ON i.ItemCode = c.ItemCode AND i.IsDeleted = 0
WHERE c.IsDeleted = 0 AND m.IsDeleted = 0;

CREATE VIEW IF NOT EXISTS V_GPAndVedioTest AS
SELECT v.ID AS ID, g.ID AS GestID, g.GestCode, g.GestName, g.MobilePhone, m.PaidStatus, p.PetName, p.SickFileCode, m.MedicTreatmentCode, v.ItemCode,
  v.VedioTestName, v.VedioExamCost, v.PaidStatus AS VedioPaidStatus, v.ID AS RelationID, i.BusiTypeID, i.IsSell, i.IsCount, i.IsVIPDiscount
FROM Evt_Medic_VedioExam v JOIN B_Medic_MedicTreatRecord m ON m.ID = v.MedicRecordID JOIN M_Pet p ON p.ID = m.PetID JOIN M_Gest g ON g.ID = p.GestID
  LEFT JOIN M_ItemType i ON i.ItemCode = v.ItemCode AND i.IsDeleted = 0
WHERE v.IsDeleted = 0 AND m.IsDeleted = 0;

CREATE VIEW IF NOT EXISTS V_GPAndPrescript AS
SELECT d.ID AS ID, g.ID AS GestID, g.GestCode, g.GestName, g.MobilePhone, p.PetName, p.SickFileCode, m.MedicTreatmentCode, r.PrescriptionCode,
  d.ID AS RelationID, r.PrescriptionCost, r.Status AS PrescriptStatus, d.ItemCode, d.ItemName, d.ItemCost, d.ItemNum, d.RecipeUnit, i.BusiTypeID,
  i.IsSell, i.IsCount, i.IsVIPDiscount
FROM B_Medic_PrescriptionDetail d JOIN B_Medic_Prescription r ON r.ID = d.PrescriptionID JOIN B_Medic_MedicTreatRecord m ON m.ID = r.MedicRecordID
  JOIN M_Pet p ON p.ID = m.PetID JOIN M_Gest g ON g.ID = p.GestID LEFT JOIN M_ItemType i ON i.ItemCode = d.ItemCode AND i.IsDeleted = 0
WHERE d.IsDeleted = 0 AND r.IsDeleted = 0;

CREATE VIEW IF NOT EXISTS V_GPAndDirectSell AS
SELECT d.ID AS ID, s.GestCode, s.GestName, s.MobilePhone, s.GestID, s.PetName, s.TotalNum, s.TotalCost, d.ID AS RelationID, d.ItemCode, d.ItemName,
  d.BusiTypeID, d.SellPrice, d.SellUnit, d.ItemNum, d.IsBulk, s.PaidStatus, d.PaidStatus AS DirectDetialPaidStatus, i.IsSell, i.IsCount, i.IsVIPDiscount
FROM B_Store_DirectSellDetail d JOIN B_Store_DirectSell s ON s.ID = d.DirectSellID LEFT JOIN M_ItemType i ON i.ItemCode = d.ItemCode AND i.IsDeleted = 0
WHERE d.IsDeleted = 0 AND s.IsDeleted = 0;

CREATE VIEW IF NOT EXISTS V_HasPaidTotal AS
SELECT d.ID AS ID, s.SettleCode, s.GestID, s.GestName, s.TotalMoney, s.DisCountMoney, s.ShouldPaidMoney, s.FactPaidMoney, s.BackMoney, s.PaidTime,
  d.ItemName, d.PackageUnit, d.SellPrice, d.TotalNum, d.TotalCost, d.InfactPrice, d.ItemDescript, i.InputPrice, d.ItemBulk
FROM B_Finance_SettleAccountsDetail d JOIN B_Finance_SettleAccounts s ON s.ID = d.SettleAccountsDetailID
  LEFT JOIN M_ItemType i ON i.ItemCode = d.ItemCode AND i.IsDeleted = 0
WHERE d.IsDeleted = 0 AND s.IsDeleted = 0;

CREATE VIEW IF NOT EXISTS V_ItemTypeAndCheExamTypeAndTypeDetail AS
SELECT t.ItemCode, t.CheTestName, d.ID, d.CheTestTypdID, d.PetRaceName, d.PetAgeMothFrom, d.PetAgeMothTo, d.ReferenceValueUp, d.ReferenceValueDonw,
  d.PetAgeWord, d.CreatedBy, d.CreatedOn, d.ModifiedBy, d.ModifiedOn, d.IsDeleted
FROM B_Medic_ChemicalExamTypeDetail d JOIN B_Medic_ChemicalExamType t ON t.ID = d.CheTestTypdID;

-- Gests with unpaid charges (lines not yet marked paid, SM00040), TotalSum = their sum.
CREATE VIEW IF NOT EXISTS V_NoPaidGest AS
SELECT g.ID, g.GestCode, g.GestName, g.MobilePhone, g.LastPaidTime, g.PaidStatus, SUM(c.Cost) AS TotalSum
FROM M_Gest g JOIN (
  SELECT GestID, ChemicalExamCost AS Cost FROM V_GPAndChemicalTest WHERE ifnull(ChePaidStatus, '') <> 'SM00040'
  UNION ALL SELECT GestID, VedioExamCost FROM V_GPAndVedioTest WHERE ifnull(VedioPaidStatus, '') <> 'SM00040'
  UNION ALL SELECT v.GestID, d.ItemCost * d.ItemNum FROM V_GPAndPrescript v JOIN B_Medic_PrescriptionDetail d ON d.ID = v.RelationID
    WHERE ifnull(d.PaidStatus, '') <> 'SM00040'
  UNION ALL SELECT GestID, SellPrice * ItemNum FROM V_GPAndDirectSell WHERE ifnull(DirectDetialPaidStatus, '') <> 'SM00040'
) c ON c.GestID = g.ID
WHERE g.IsDeleted = 0
GROUP BY g.ID, g.GestCode, g.GestName, g.MobilePhone, g.LastPaidTime, g.PaidStatus;
