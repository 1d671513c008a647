-- MelraRia database: schema, SP_SMSConfig and the seed rows the start needs.
-- Run on a new database; batches are separated by GO. The 18 Gst* tables come from
-- GstReturnSchemaMigration, ProductDtls' stock-baseline columns from StockReconciliationHelper,
-- Estimation.TNC / EstimationConfig.TNC from EstimationTncCompatibilityHelper.
-- First user: admin / admin (UserMaster.Userid 1, all menus granted in UserAccess).
-- Amounts and quantities are float (the code reads them as double); flags the code reads as
-- "True"/"False" are bit; PurchaseProductDtls.NonGststock/WholesaleStock, the discount-percent
-- columns (slabs like 10+5) and the Field*Value columns hold numbers as text. Flag columns default
-- to 'A' (most inserts leave them out); CompanyDtls has Id 0 (the SMS counter updates "where id = 0").

CREATE TABLE CompanyDtls (Id int PRIMARY KEY, CName nvarchar(250), Caddress nvarchar(500), Contactno nvarchar(100),
  Email nvarchar(250), GSTIN nvarchar(50), TNC nvarchar(max), SmsLimit int DEFAULT 0, image varbinary(max));
GO
CREATE TABLE FinancialYear (FYearID int IDENTITY(1,1) PRIMARY KEY, StartDate datetime, EndDate datetime, IsActive bit DEFAULT 1);
GO
CREATE TABLE UserMaster (Userid int IDENTITY(1,1) PRIMARY KEY, Username nvarchar(100), Password nvarchar(100));
GO
CREATE TABLE MenuMaster (Menuid int IDENTITY(1,1) PRIMARY KEY, ParentId int, Manuname nvarchar(250), Formname nvarchar(250),
  MenuCreDate datetime, UserId int, MenuNameEng nvarchar(250), MenuNameMar nvarchar(250));
GO
CREATE TABLE UserAccess (Uaid int IDENTITY(1,1) PRIMARY KEY, Menuid int, Userid int, Access nvarchar(10), CreationId int, AccessDate datetime);
GO
CREATE TABLE ActivationDtls (ACTId int IDENTITY(1,1) PRIMARY KEY, ProductKey nvarchar(250), ActivationKey nvarchar(250),
  ActivationType nvarchar(50), [AT] nvarchar(500), addr nvarchar(500), ActivationDate datetime, Status bit DEFAULT 0);
GO
CREATE TABLE ErrorLog (id int, UID int, Date nvarchar(50), Time nvarchar(50), Message nvarchar(max),
  InnerException nvarchar(max), StackTrace nvarchar(max));
GO
CREATE TABLE Language (LId int PRIMARY KEY, LName nvarchar(50));
GO
CREATE TABLE PrintFormat (Bid int IDENTITY(1,1) PRIMARY KEY, PrintFormatName nvarchar(250), Form nvarchar(100), Description nvarchar(500));
GO
CREATE TABLE SMSConfig (Sid int IDENTITY(1,1) PRIMARY KEY, FormName nvarchar(100), ApiKey nvarchar(500), SenderId nvarchar(100),
  Respect nvarchar(250), BeforeBillNo nvarchar(250), BeforeTotalBill nvarchar(250), BeforeTotalPaid nvarchar(250),
  BeforeTotalPending nvarchar(250), Greeting nvarchar(500), IsActive nvarchar(20), TransDt datetime, Self bit DEFAULT 0,
  SelfContNo nvarchar(100), SendOnCustomer bit DEFAULT 0, SmsInterval nvarchar(50), SmsIntervalTime nvarchar(50));
GO
CREATE TABLE CustomerMaster (Custid int IDENTITY(1,1) PRIMARY KEY, Custname nvarchar(250), Contno nvarchar(100), Email nvarchar(250),
  Custadd nvarchar(500), Refdtls nvarchar(250), Gstinnumber nvarchar(50), Transdate datetime, PendingAmtlimit nvarchar(50),
  CustDOB datetime, UserId int, Field1Value nvarchar(250), Field2Value nvarchar(250), Field3Value nvarchar(250),
  Field4Value nvarchar(250), Field5Value nvarchar(250), Field6Value nvarchar(250), CustImg varbinary(max),
  CustType nvarchar(100), CustCode nvarchar(100));
GO
CREATE TABLE CustomerOpening (CoId int IDENTITY(1,1) PRIMARY KEY, CustId int, OpeningBal float DEFAULT 0, Advance float DEFAULT 0,
  OpenBal float DEFAULT 0, FYearId int, UserId int);
GO
CREATE TABLE NonGSTCustomerOpening (CoId int IDENTITY(1,1) PRIMARY KEY, CustId int, OpeningBal float DEFAULT 0, Advance float DEFAULT 0,
  OpenBal float DEFAULT 0, FYearId int, UserId int);
GO
CREATE TABLE CustomerMasterLabel (CustId int IDENTITY(1,1) PRIMARY KEY, lblCustname nvarchar(100), lblContno nvarchar(100),
  lblEmail nvarchar(100), lblCustadd nvarchar(100), lblRefdtls nvarchar(100), lblGstinnumber nvarchar(100), lblTransdate datetime,
  lblPendingAmtlimit nvarchar(100), lblCustDOB nvarchar(100), lblopeningBal nvarchar(100), lblUserId int,
  Field1Label nvarchar(100), Field2Label nvarchar(100), Field3Label nvarchar(100), Field4Label nvarchar(100),
  Field5Label nvarchar(100), Field6Label nvarchar(100), lblEmailShow bit DEFAULT 1, lblRefdtlsShow bit DEFAULT 1,
  lblGstinnumberShow bit DEFAULT 1, lblPendingAmtlimitShow bit DEFAULT 1, lblCustDOBShow bit DEFAULT 1, lblOpeningBalShow bit DEFAULT 1);
GO
CREATE TABLE SupplierMaster (StoreId int IDENTITY(1,1) PRIMARY KEY, StoreName nvarchar(250), Contno nvarchar(100), Email nvarchar(250),
  StoreAdd nvarchar(500), Refdtls nvarchar(250), Gstinnumber nvarchar(50), Transdate datetime, StoreDOB datetime, UserId int,
  Field1Value nvarchar(250), Field2Value nvarchar(250), Field3Value nvarchar(250), Field4Value nvarchar(250),
  Field5Value nvarchar(250), Field6Value nvarchar(250), supplierTypeId int);
GO
CREATE TABLE SupplierOpening (SoId int IDENTITY(1,1) PRIMARY KEY, StoreId int, OpeningBal float DEFAULT 0, Advance float DEFAULT 0,
  OpenBal float DEFAULT 0, FYearId int, UserId int);
GO
CREATE TABLE SupplierLabelMaster (SuppId int, lblSuppname nvarchar(100), lblContno nvarchar(100),
  lblEmail nvarchar(100), lblSuppadd nvarchar(100), lblRefdtls nvarchar(100), lblGstinnumber nvarchar(100), lblTransdate datetime,
  lblSuppDOB nvarchar(100), lblopeningBal nvarchar(100), lblUserId int, Field1Label nvarchar(100), Field2Label nvarchar(100),
  Field3Label nvarchar(100), Field4Label nvarchar(100), Field5Label nvarchar(100), Field6Label nvarchar(100),
  ddlAccType nvarchar(50), lblAccountName nvarchar(100), SlId int IDENTITY(1,1) PRIMARY KEY);
GO
CREATE TABLE SUPPLIERTYPERATE (StrId int IDENTITY(1,1) PRIMARY KEY, SupplierType nvarchar(100), Rate float, Flag nvarchar(10) DEFAULT N'A');
GO
CREATE TABLE ThirdPartyMaster (ThirdPartyId int IDENTITY(1,1) PRIMARY KEY, Tname nvarchar(250), TContno nvarchar(100),
  TEmail nvarchar(250), Tadd nvarchar(500), TRefdtls nvarchar(250), TGstinnumber nvarchar(50), TPendingAmtlimit nvarchar(50),
  Transdate datetime, TDOB datetime, UserId int, Field1Value nvarchar(250), Field2Value nvarchar(250), Field3Value nvarchar(250),
  Field4Value nvarchar(250), Field5Value nvarchar(250), Field6Value nvarchar(250), TImg varbinary(max), lblOpeningBal nvarchar(50));
GO
CREATE TABLE ThirdPartyMasterLabel (ThirdPartyId int, lblPartyname nvarchar(100),
  lblContno nvarchar(100), lblEmail nvarchar(100), lblPartyadd nvarchar(100), lblRefdtls nvarchar(100), lblGstinnumber nvarchar(100),
  lblTransdate datetime, lblPendingAmtlimit nvarchar(100), lblPartyDOB nvarchar(100), lblopeningBal nvarchar(100), lblUserId int,
  Field1Label nvarchar(100), Field2Label nvarchar(100), Field3Label nvarchar(100), Field4Label nvarchar(100),
  Field5Label nvarchar(100), Field6Label nvarchar(100), TlId int IDENTITY(1,1) PRIMARY KEY);
GO
CREATE TABLE PhoneBookMaster (id int PRIMARY KEY, Name nvarchar(250), ContactNo nvarchar(100), Address nvarchar(500), Date datetime, UserId int);
GO
CREATE TABLE PhoneBookLabelMaster (Id int IDENTITY(1,1) PRIMARY KEY, lblFormHeader nvarchar(100), lblName nvarchar(100),
  lblContactNo nvarchar(100), lblAddress nvarchar(100));
GO
CREATE TABLE VehicleDtls (vid int IDENTITY(1,1) PRIMARY KEY, VehcName nvarchar(250), VehcNo nvarchar(50), OwnerContact nvarchar(100),
  OwnerAdd nvarchar(500), OwnerName nvarchar(250), TransDate datetime, FYearId int, UserId int, Flag nvarchar(10) DEFAULT N'A');
GO
CREATE TABLE ProGroupMaster (ProGroupId int IDENTITY(1,1) PRIMARY KEY, ProGroupName nvarchar(250), Flag nvarchar(10) DEFAULT N'A');
GO
CREATE TABLE ProGroupLabelMaster (Id int IDENTITY(1,1) PRIMARY KEY, lblFormHeader nvarchar(100), lblProGroupName nvarchar(100));
GO
CREATE TABLE ProComMaster (ProComId int IDENTITY(1,1) PRIMARY KEY, ProComName nvarchar(250), Flag nvarchar(10) DEFAULT N'A');
GO
CREATE TABLE UnitMaster (Uid int PRIMARY KEY, UOM nvarchar(50), WholesaleUnit nvarchar(50), Size float);
GO
CREATE TABLE RackMasterDtls (RmId int IDENTITY(1,1) PRIMARY KEY, LocationAddress nvarchar(250));
GO
CREATE TABLE ProductDtls (Id int IDENTITY(1,1) PRIMARY KEY, Itemname nvarchar(250), Stock float DEFAULT 0, PricePerUnit float,
  UOM nvarchar(50), HSN nvarchar(50), GST float, FYearId int, Barcode nvarchar(50), Serialno int, ItemDesc nvarchar(500),
  Field1Value nvarchar(250), Field2Value nvarchar(250), Field3Value nvarchar(250), Field4Value nvarchar(250),
  Field5Value nvarchar(250), Field6Value nvarchar(250), SalePrice float, MRP float, BoxSize float, WholesaleStock float DEFAULT 0,
  WholesaleUnit nvarchar(50), WholesalePrice float, PerPcsPrice float, NonGststock float DEFAULT 0, Uid int, ProComId int,
  ProGroupId int, RmId int, RwId int, MinQty float, MinDiscount float, MaxDiscount float, MinPrice float, MaxPrice float,
  UserId int, Flag nvarchar(10) DEFAULT N'A');
GO
CREATE TABLE ProductLabelMaster (PId int, lblProdName nvarchar(100), lblstock nvarchar(100),
  lblHsn nvarchar(100), lblUom nvarchar(100), lblGName nvarchar(100), lblCName nvarchar(100), lblIncludeGstPrice nvarchar(100),
  lblGstRate nvarchar(100), lblWithoutGstPrice nvarchar(100), lblMinQtyLim nvarchar(100), lblFormHeader nvarchar(100),
  lblDisMin nvarchar(100), lblDisMax nvarchar(100), lblPriceMin nvarchar(100), lblPriceMax nvarchar(100),
  lblProductDesc nvarchar(100), lblSearchBy nvarchar(100), lblSearchProduct nvarchar(100), lblBarcode nvarchar(100),
  Field1Label nvarchar(100), Field2Label nvarchar(100), Field3Label nvarchar(100), Field4Label nvarchar(100),
  Field5Label nvarchar(100), Field6Label nvarchar(100), LId int IDENTITY(1,1) PRIMARY KEY, Operator1 nvarchar(20), Operator2 nvarchar(20), CustomRoundOff nvarchar(50),
  lblIncludedGstSalePrice nvarchar(100), lblWithoutGstSalePrice nvarchar(100), lblMRP nvarchar(100), lblLocation nvarchar(100),
  HideGstRate bit DEFAULT 0, CalculationUnit nvarchar(50));
GO
CREATE TABLE RawMaterial (Rawid int IDENTITY(1,1) PRIMARY KEY, ItemName nvarchar(250), stock float DEFAULT 0, NonGststock float DEFAULT 0,
  UOM nvarchar(50), PricePerUnit float, HSN nvarchar(50), GST float, ProComId int, ProGroupId int, RmId int, ItemDesc nvarchar(500),
  Mrp float, Serialno int, barcode nvarchar(50), SalePrice float, WholesalePrice float, WholesaleUnit nvarchar(50), BoxSize float,
  Field1Value nvarchar(250), Field2Value nvarchar(250), Field3Value nvarchar(250), Field4Value nvarchar(250), Field5Value nvarchar(250),
  Field6Value nvarchar(250), flag nvarchar(10) DEFAULT N'A');
GO
CREATE TABLE SetProductDtls (Id int IDENTITY(1,1) PRIMARY KEY, Rwid int, ItemName nvarchar(250), Qty float, Size float, Rate float, Tid int);
GO
CREATE TABLE ProductTemplate (Tid int IDENTITY(1,1) PRIMARY KEY, TemplateName nvarchar(250), CustId int, PidCollection nvarchar(max), TransDate datetime);
GO
CREATE TABLE RateMaster (RateId int, id int, Rate float, CustId int, FyearId int, UserId int, Tid int, flag nvarchar(10) DEFAULT N'A');
GO
CREATE TABLE CustomerTypeRate (CtrId int, CustType nvarchar(100), RateType nvarchar(50), Rate float, TransDt datetime, FyearID int,
  UserId int, Type nvarchar(50), Flag nvarchar(10) DEFAULT N'A');
GO
CREATE TABLE ServiceMaster (ServiceId int, ServiceName nvarchar(250), Amount float, TransDate datetime, UserId int, FyearId int);
GO
CREATE TABLE MechanicMaster (MechId int IDENTITY(1,1) PRIMARY KEY, MechanicName nvarchar(250));
GO
CREATE TABLE SalesmanMaster (Salesmanid int IDENTITY(1,1) PRIMARY KEY, Salesmanname nvarchar(250), Flag nvarchar(10) DEFAULT N'A');
GO
CREATE TABLE ProjectMaster (Id int IDENTITY(1,1) PRIMARY KEY, ProjectName nvarchar(250));
GO
CREATE TABLE MainHead (MainId int PRIMARY KEY, Mainhead nvarchar(250));
GO
CREATE TABLE SubHead (SubId int IDENTITY(1,1) PRIMARY KEY, MainId int, Subhead nvarchar(250), Acchead nvarchar(50), Acctype nvarchar(50),
  Transdt datetime, Action nvarchar(10), OpeningBal float DEFAULT 0, Advance float DEFAULT 0, OpenBal float DEFAULT 0);
GO
CREATE TABLE Bill (Billid int IDENTITY(1,1) PRIMARY KEY, BillNo nvarchar(50), Custid int, Totalbillamt float, Billdiscount float,
  Finalbillamt float, Billpaid float DEFAULT 0, Billdue float DEFAULT 0, NxtServieDt datetime, Billdate datetime, BankName nvarchar(250),
  Chequekdtls nvarchar(250), OtherCharges float, RoundOffValue float, StateType nvarchar(50), StateName nvarchar(100),
  DiscountSlab nvarchar(50), Discountamt float, FYearId int, UserId int, PaymentTerms nvarchar(250), BuyerOrderNo nvarchar(100),
  OrderDate datetime, DispatchedThrough nvarchar(250), Destination nvarchar(250), TotalBillGstSlab float, TotalBillGstAmt float,
  Remark nvarchar(500), BillType nvarchar(50), Field1Label nvarchar(100), Field1Value nvarchar(250), Field2Label nvarchar(100),
  Field2Value nvarchar(250), Field3Label nvarchar(100), Field3Value nvarchar(250), Field4Label nvarchar(100), Field4Value nvarchar(250),
  Field5Label nvarchar(100), Field5Value nvarchar(250), Field6Label nvarchar(100), Field6Value nvarchar(250), PaymentMode nvarchar(50),
  ItemRateGstCalculation nvarchar(50), CalculationFieldValue nvarchar(100), VehicleName nvarchar(250), SubId int, Salesmanid int,
  CessGstAmt float, RemainCrAmt float DEFAULT 0, UpdatationTimes int DEFAULT 0, SendSms int DEFAULT 0, HandOver nvarchar(250),
  Vehicle nvarchar(250), Location nvarchar(250), Flag nvarchar(10) DEFAULT N'A');
GO
CREATE TABLE BillDtls (Id int IDENTITY(1,1) PRIMARY KEY, BillNo nvarchar(50), Itemname nvarchar(250), qty float, UOM nvarchar(50),
  PricePerUnit float, total float, discount float, taxableAmt float, HSN nvarchar(50), GSTrate float, GSTamt float, TotalAmt float,
  DiscountPer nvarchar(50), FYearId int, UserId int, ItemDesc nvarchar(500), Field1Value nvarchar(250), Field2Value nvarchar(250),
  Field3Value nvarchar(250), Field4Value nvarchar(250), Field5Value nvarchar(250), Field6Value nvarchar(250), UnitQty float,
  BoxSize float, GSTCalculator nvarchar(50), Height float, Width float, Pid int, FreeQty float, PcsPrice float, DrFee float, Flag nvarchar(10) DEFAULT N'A');
GO
CREATE TABLE BillDtlsTemp (ITEMNAME nvarchar(250), qty float);
GO
CREATE TABLE BillWithoutGST (Billid int IDENTITY(1,1) PRIMARY KEY, BillNo nvarchar(50), Custid int, Totalbillamt float, Billdiscount float,
  Finalbillamt float, Billpaid float DEFAULT 0, Billdue float DEFAULT 0, NxtServieDt datetime, Billdate datetime, BankName nvarchar(250),
  Chequekdtls nvarchar(250), OtherCharges float, RoundOffValue float, Discountper float, Discountamt float, FYearId int, UserId int,
  VehicalNo nvarchar(50), ChalanNo nvarchar(50), PONo nvarchar(50), ChalanDt datetime, Salesmanid int, Flag nvarchar(10) DEFAULT N'A');
GO
CREATE TABLE BillDtlsWithoutGST (Id int IDENTITY(1,1) PRIMARY KEY, BillNo nvarchar(50), Itemname nvarchar(250), qty float,
  UOM nvarchar(50), PricePerUnit float, total float, discount float, HSN nvarchar(50), TotalAmt float, DiscountSlab nvarchar(50), FYearId int,
  UserId int, Field1Value nvarchar(250), Field2Value nvarchar(250), Field3Value nvarchar(250), Field4Value nvarchar(250),
  Field5Value nvarchar(250), Field6Value nvarchar(250), UnitQty float, Flag nvarchar(10) DEFAULT N'A');
GO
CREATE TABLE SaleReceiptDtls (Rid int IDENTITY(1,1) PRIMARY KEY, SaleRecId int, BillNo nvarchar(50), Custid int, Billpaid float,
  Receptdate datetime, PaymentMode nvarchar(50), BankDtls nvarchar(250), ChequeDtls nvarchar(250), FYearId int, UserId int,
  Remark nvarchar(500), IntRemark nvarchar(500), Flag nvarchar(10) DEFAULT N'A');
GO
CREATE TABLE SaleReceiptDtlsWithoutGST (Rid int IDENTITY(1,1) PRIMARY KEY, SaleRecId int, BillNo nvarchar(50), Custid int, Billpaid float,
  Receptdate datetime, PaymentMode nvarchar(50), BankDtls nvarchar(250), ChequeDtls nvarchar(250), FYearId int, UserId int,
  Remark nvarchar(500), Flag nvarchar(10) DEFAULT N'A');
GO
CREATE TABLE BillCreditDebitNote (Billid int, CreditDebitNoteNo int, Custid int, Totalbillamt float, Billdiscount float, Finalbillamt float,
  Billpaid float, Billdue float, CreditDebitAmount float, NxtServieDt datetime, Billdate datetime, CrDrDate datetime, StateType nvarchar(50),
  CrDrType nvarchar(50), ReasonForIssuingNote nvarchar(250), NatureofDocument nvarchar(250), Remark nvarchar(500), FYearId int,
  UserId int, Flag nvarchar(10) DEFAULT N'A');
GO
CREATE TABLE BillDtlsCreditDebitNote (Id int IDENTITY(1,1) PRIMARY KEY, CreditDebitNoteNo int, Itemname nvarchar(250), qty float,
  UOM nvarchar(50), PricePerUnit float, total float, discount float, taxableAmt float, HSN nvarchar(50), GSTrate float, GSTamt float,
  TotalAmt float, FYearId int, UserId int, Flag nvarchar(10) DEFAULT N'A');
GO
CREATE TABLE ServiceDtls (SdId int, BillNo nvarchar(50), ServiceId int, MechId int, Total float, Userid int, FyearId int);
GO
CREATE TABLE Estimation (QuoId int IDENTITY(1,1) PRIMARY KEY, QuoNo nvarchar(50), Custid int, TotalQuoAmt float, Quodiscount float,
  FinalQuoamt float, Quodate datetime, StateType nvarchar(50), Discountper float, Discountamt float, RoundOffValue float,
  OtherCharges float, PAndF nvarchar(100), TotalBillGstSlab float, TotalBillGstAmt float, Remark nvarchar(500),
  EstimationPrintHeader nvarchar(max), EstimationHeaderPrintFormat nvarchar(50), billid int, BillNo nvarchar(50), BillType nvarchar(50),
  FYearId int, UserId int, Flag nvarchar(10) DEFAULT N'A');
GO
CREATE TABLE EstimationDtls (Id int IDENTITY(1,1) PRIMARY KEY, QuoNo nvarchar(50), Itemname nvarchar(250), qty float, UOM nvarchar(50),
  PricePerUnit float, total float, DiscountPer nvarchar(50), discount float, taxableAmt float, HSN nvarchar(50), GSTrate float, GSTamt float,
  TotalAmt float, FYearId int, UserId int, ItemDesc nvarchar(500), Flag nvarchar(10) DEFAULT N'A');
GO
CREATE TABLE DeliveryNote (DeliveryNo int, Custid int, Totalbillamt float, Billdiscount float, Finalbillamt float, OrderDate datetime,
  DispatchDate datetime, DeliveryMethod nvarchar(100), billid int, BillNo nvarchar(50), FYearID int, UserId int, Flag nvarchar(10) DEFAULT N'A');
GO
CREATE TABLE DeliveryDtls (Id int IDENTITY(1,1) PRIMARY KEY, DeliveryNo int, ItemName nvarchar(250), Qty float, PricePerUnit float,
  FYearID int, UserId int, Flag nvarchar(10) DEFAULT N'A');
GO
CREATE TABLE Voucher (Vrid int IDENTITY(1,1) PRIMARY KEY, VoucherNo int, VoucherType nvarchar(50), Custid int, StoreId int, Vdate datetime,
  VehcNo nvarchar(50), TotalQty float, AllMaterialName nvarchar(max), TotalVocAmt float, VoucherPaid float DEFAULT 0,
  VoucherPending float DEFAULT 0, Remark nvarchar(500), BillType nvarchar(50), BillId int, BillNo nvarchar(50), PpId int,
  PurInvoiceNo nvarchar(50), TransDate datetime, FYearId int, UserId int, Flag nvarchar(10) DEFAULT N'A');
GO
CREATE TABLE VoucherDtls (Id int IDENTITY(1,1) PRIMARY KEY, VoucherNo int, VoucherType nvarchar(50), MaterialName nvarchar(250), Qty float,
  PricePerUnit float, Total float, FYearId int, UserId int, Flag nvarchar(10) DEFAULT N'A');
GO
CREATE TABLE VoucherReceiptDtls (Id int IDENTITY(1,1) PRIMARY KEY, VRecId int, VoucherNo nvarchar(50), VCustid int, VoucherPaid float,
  VReceptdate datetime, VPaymentMode nvarchar(50), VBankDtls nvarchar(250), VChequeDtls nvarchar(250), VRemark nvarchar(500), FYearId int,
  UserId int, VFlag nvarchar(10) DEFAULT N'A');
GO
CREATE TABLE DayBook (Dayid int IDENTITY(1,1) PRIMARY KEY, Custid int, Storeid int, SubId int, AccType nvarchar(50), Amount float,
  Paymode nvarchar(50), Remark nvarchar(500), BankDtls nvarchar(250), ChequeDtls nvarchar(250), EntryType nvarchar(50), TransDt datetime,
  FYearID int, UserID int, SaleRecId int, PurRecId int, Sdid int, eid int, TxnNo int, Flag nvarchar(10) DEFAULT N'A');
GO
CREATE TABLE DayBook_Temp (Dayid int IDENTITY(1,1) PRIMARY KEY, Custid int, Storeid int, SubId int, AccType nvarchar(50), Amount float,
  Paymode nvarchar(50), Remark nvarchar(500), BankDtls nvarchar(250), ChequeDtls nvarchar(250), EntryType nvarchar(50), TransDt datetime,
  FYearID int, UserID int, SaleRecId int, PurRecId int, Sdid int, eid int, TxnNo int, Flag nvarchar(10) DEFAULT N'A');
GO
CREATE TABLE PurchaseProduct (PPId int IDENTITY(1,1) PRIMARY KEY, StoreId int, InvoiceNo nvarchar(50), TotalPurAmt float, PurDiscount float,
  FinalPurAmt float, PurPaid float DEFAULT 0, PurDue float DEFAULT 0, NxtServieDt datetime, PurDate datetime, BankName nvarchar(250),
  Chequekdtls nvarchar(250), OtherCharges float, RoundOffValue float, StateType nvarchar(50), FYearId int, UserId int,
  Field1Label nvarchar(100), Field1Value nvarchar(250), Field2Label nvarchar(100), Field2Value nvarchar(250), Field3Label nvarchar(100),
  Field3Value nvarchar(250), Field4Label nvarchar(100), Field4Value nvarchar(250), Field5Label nvarchar(100), Field5Value nvarchar(250),
  Field6Label nvarchar(100), Field6Value nvarchar(250), PurchaseType nvarchar(50), ItemRateGstCalculation nvarchar(50), Remark nvarchar(max),
  SystemDateTime datetime, PoId int, ApproveType nvarchar(50), PaymentMode nvarchar(50), TotalBillDiscountPer float,
  TotalBillDiscount float, TotalGstPer float, TotalGstAmt float, GstType nvarchar(50), FileImage varbinary(max), CreditAmount float,
  DebitAmount float, RemainDrAmt float DEFAULT 0, UpdatationTimes int DEFAULT 0, Flag nvarchar(10) DEFAULT N'A');
GO
CREATE TABLE PurchaseProduct_Temp (PPId int IDENTITY(1,1) PRIMARY KEY, StoreId int, InvoiceNo nvarchar(50), FinalPurAmt float,
  PurDate datetime, PurchaseType nvarchar(50), ApproveType nvarchar(50), FYearId int, UserId int, Flag nvarchar(10) DEFAULT N'A');
GO
CREATE TABLE PurchaseProductDtls (PPDID int IDENTITY(1,1) PRIMARY KEY, PPId int, Itemname nvarchar(250), qty float, UOM nvarchar(50),
  PricePerUnit float, total float, discount float, taxableAmt float, HSN nvarchar(50), GSTrate float, GSTamt float, TotalAmt float,
  DiscountSlab nvarchar(50), FYearId int, UserId int, Field1Value nvarchar(250), Field2Value nvarchar(250), Field3Value nvarchar(250),
  Field4Value nvarchar(250), Field5Value nvarchar(250), Field6Value nvarchar(250), BoxSize float, WholesaleStock nvarchar(50),
  PerPcsPrice float, GSTCalculator nvarchar(50), ApproveType nvarchar(50), FreeQty float, WholesalePrice float, NonGststock nvarchar(50),
  Flag nvarchar(10) DEFAULT N'A');
GO
CREATE TABLE PPDTemp (ITEMNAME nvarchar(250), qty float);
GO
CREATE TABLE PurReceiptDtls (Rid int IDENTITY(1,1) PRIMARY KEY, PurRecId int, PPId int, StoreId int, PurPaid float, Receptdate datetime,
  PaymentMode nvarchar(50), BankDtls nvarchar(250), ChequeDtls nvarchar(250), FYearId int, UserId int, Remark nvarchar(max),
  InternalRemark nvarchar(500), PaymentBy nvarchar(50), ApproveType nvarchar(50), UpdatationTimes int DEFAULT 0, Flag nvarchar(10) DEFAULT N'A');
GO
CREATE TABLE PurchaseOrder (PPId int, StoreId int, Id int, InvoiceNo nvarchar(50), FinalPurAmt float, PurAmtDue float, StateType nvarchar(50),
  Transdate datetime, FYearId int, UserId int, Flag nvarchar(10) DEFAULT N'A');
GO
CREATE TABLE PurchaseOrderDtls (Id int IDENTITY(1,1) PRIMARY KEY, PPId int, Itemname nvarchar(250), Qty float, UOM nvarchar(50),
  PricePerUnit float, Total float, Discount float, DiscountSlab nvarchar(50), taxableAmt float, HSN nvarchar(50), GSTrate float, GSTamt float,
  TotalAmt float, FYearId int, UserId int, Flag nvarchar(10) DEFAULT N'A');
GO
CREATE TABLE PurchaseProductCreditDebitNote (CreditDebitNoteNo int IDENTITY(1,1) PRIMARY KEY, StoreId int, PPId int, InvoiceNo nvarchar(50),
  TotalPurAmt float, FinalPurAmt float, PurPaid float, PurDue float, NxtServieDt datetime, PurDate datetime, BankName nvarchar(250),
  Chequekdtls nvarchar(250), CreditDebitAmount float, Remark nvarchar(500), ReasonForIssuingNote nvarchar(250), CrDrDate datetime,
  FYearId int, UserId int, CrDrType nvarchar(50), StateType nvarchar(50), Flag nvarchar(10) DEFAULT N'A');
GO
CREATE TABLE PurchaseProductDtlsCreditDebitNote (Id int IDENTITY(1,1) PRIMARY KEY, CreditDebitNoteNo int, Itemname nvarchar(250), qty float,
  UOM nvarchar(50), PricePerUnit float, total float, discount float, taxableAmt float, HSN nvarchar(50), GSTrate float, GSTamt float,
  TotalAmt float, FYearId int, UserId int, Flag nvarchar(10) DEFAULT N'A');
GO
CREATE TABLE ReturnProduct (ReturnId int, FYearId int, ReturnDate datetime, Flag nvarchar(10) DEFAULT N'A');
GO
CREATE TABLE ReturnProductDtls (Id int IDENTITY(1,1) PRIMARY KEY, ReturnId int, ItemName nvarchar(250), Qty float, FYearId int);
GO
CREATE TABLE CratesTransaction (Id int IDENTITY(1,1) PRIMARY KEY, BillNo nvarchar(50), Custid int, Crates float, FYearId int);
GO
CREATE TABLE FollowUp (CustID int IDENTITY(1,1) PRIMARY KEY, CustomerId int, CustomerName nvarchar(250), Contactno1 nvarchar(100),
  EnquiryDate datetime, Finance nvarchar(250), LastDate datetime, NextDate datetime, PreFollowupDate datetime, Category nvarchar(250),
  Specification nvarchar(250), Location nvarchar(250), Root nvarchar(250), Status nvarchar(50), DepoymentDate datetime,
  Designation nvarchar(250), Expirydate datetime, Field1Value nvarchar(250), Field2Value nvarchar(250), Field3Value nvarchar(250),
  Field4Value nvarchar(250), Field5Value nvarchar(250), Field6Value nvarchar(250), Pid int, Interval nvarchar(50),
  TotalWarranty float, Service nvarchar(250), BillNo nvarchar(50), TransDate datetime, FyearId int);
GO
CREATE TABLE FollowUpLabelMaster (FollowUpID int IDENTITY(1,1) PRIMARY KEY, lblCustName nvarchar(100), lblContactNo nvarchar(100),
  lblCustId nvarchar(100), lblLastFollowUpDate nvarchar(100), lblNextFollowdate nvarchar(100), lblDesignation nvarchar(100),
  lblLoaction nvarchar(100), lblOldComment nvarchar(100), lblComment nvarchar(100), lblEnquiryDate nvarchar(100),
  lblCategory nvarchar(100), lblStatus nvarchar(100), lblSpecification nvarchar(100), lblFinanace nvarchar(100), lblRoot nvarchar(100),
  lblDeploymentDate nvarchar(100), Field1Label nvarchar(100), Field2Label nvarchar(100), Field3Label nvarchar(100),
  Field4Label nvarchar(100), Field5Label nvarchar(100), Field6Label nvarchar(100), lblExpiryDate nvarchar(100));
GO
CREATE TABLE FollowupCustTemp (Fid int IDENTITY(1,1) PRIMARY KEY, CustId int, IdCollection nvarchar(max), ItemNameCol nvarchar(max));
GO
CREATE TABLE CustCamments (Id int IDENTITY(1,1) PRIMARY KEY, CustId int, Comments nvarchar(max), CommentDate datetime);
GO
CREATE TABLE CategoryMaster (Id int IDENTITY(1,1) PRIMARY KEY, Category nvarchar(250));
GO
CREATE TABLE SpecificationMaster (Id int IDENTITY(1,1) PRIMARY KEY, SpecificationName nvarchar(250));
GO
CREATE TABLE FinanceMaster (Id int IDENTITY(1,1) PRIMARY KEY, FinanceName nvarchar(250));
GO
CREATE TABLE StatusMaster (Sid int IDENTITY(1,1) PRIMARY KEY, Status nvarchar(100), flag nvarchar(10) DEFAULT N'A');
GO
CREATE TABLE RouteMaster (Id int IDENTITY(1,1) PRIMARY KEY, RouteName nvarchar(250));
GO
CREATE TABLE employee (eid int IDENTITY(1,1) PRIMARY KEY, ename nvarchar(250), Doj datetime, Eaddress nvarchar(500), Econtactno nvarchar(100),
  Etype nvarchar(50), SalaryType nvarchar(50));
GO
CREATE TABLE Attendance (Id int IDENTITY(1,1) PRIMARY KEY, eid int, date datetime, PresentyFlag nvarchar(10), TotalHr nvarchar(10),
  amt float, flag nvarchar(20));
GO
CREATE TABLE salarySet (Id int IDENTITY(1,1) PRIMARY KEY, eid int, Etype nvarchar(50), salary float);
GO
CREATE TABLE SalaryDetails (sdid int IDENTITY(1,1) PRIMARY KEY, eid int, MonthYr nvarchar(50), TotalSalary float, TotalCurrent float,
  Paid float, Unpaid float, Advance float, PreRemain float, TransDate datetime, PerHrsSalary float, TotalHr nvarchar(20),
  FDate nvarchar(50), ToDate nvarchar(50), FYearID int, UserID int);
GO
CREATE TABLE LoanMaster (Lid int IDENTITY(1,1) PRIMARY KEY, Custid int, LoanAmt float, LoanPaid float DEFAULT 0, LoanDue float,
  LoanDate datetime, FYearId int, UserId int);
GO
CREATE TABLE LoanReceiptDtls (Id int IDENTITY(1,1) PRIMARY KEY, Lrecid int, Lid int, Custid int, LoanPaid float, TransDt datetime,
  PaymentMode nvarchar(50), BankDtls nvarchar(250), ChequeDtls nvarchar(250), FYearId int, UserId int);
GO
CREATE TABLE MilkEntryDtls (Mid int IDENTITY(1,1) PRIMARY KEY, Custid int, Qty float, Ltr float, Deposit float, TransDt datetime, FYEARID int);
GO
CREATE TABLE Measurement (Id int IDENTITY(1,1) PRIMARY KEY, MesurementNo int, TotalMeasurment float, FYearId int, UserId int);
GO
CREATE TABLE MeasurementDtls (Id int IDENTITY(1,1) PRIMARY KEY, MesurementNo int, Itemname nvarchar(250), No nvarchar(50), Length float,
  Breadth float, Depth float, Quantity float, FYearId int, UserId int);
GO
CREATE TABLE BillConfig (BillConfigID int IDENTITY(1,1) PRIMARY KEY, BillNoIntial nvarchar(50), BillNo nvarchar(50), Transdate datetime,
  BankDetails bit DEFAULT 0, OpeningBalance bit DEFAULT 0, PendingAmt bit DEFAULT 0, PrePendingAmt bit DEFAULT 0, BillDiscount bit DEFAULT 0, Juridiction bit DEFAULT 0, Logo bit DEFAULT 0, FYearID int,
  UserID int, BillFormat nvarchar(100), PurchaseProductDuplicate bit DEFAULT 0, SaleProductDuplicate bit DEFAULT 0, SystemDateTime datetime,
  IsAllowedStkInNegative bit DEFAULT 0, IsAllowedDirectSales bit DEFAULT 0, IsMaintainStock bit DEFAULT 0, GstProductOrBillWise nvarchar(50),
  BillByProductOrBarcode nvarchar(50), ShowDiscount bit DEFAULT 0, ShowUom bit DEFAULT 0, ShowHsnCode bit DEFAULT 0, ShowStock bit DEFAULT 0, ShowVoucherNoOnBill bit DEFAULT 0,
  ShowItemDesc bit DEFAULT 0, VoucherByPurOrBill nvarchar(50), Field1Label nvarchar(100), Field2Label nvarchar(100), Field3Label nvarchar(100),
  Field4Label nvarchar(100), EnableLTI bit DEFAULT 0, Field5Label nvarchar(100), Field6Label nvarchar(100), AddServiceInBill bit DEFAULT 0,
  AddMechanicInBill bit DEFAULT 0, MainMenuDesign nvarchar(50), QtyCalculation bit DEFAULT 0, ItemRateGstCalculation nvarchar(50), ShowVoucherPrice bit DEFAULT 0,
  ShowVoucherTotal bit DEFAULT 0, ShowVoucherBarcodeOnGrid bit DEFAULT 0, EditableFinalAmount bit DEFAULT 0, CustWiseProductRate bit DEFAULT 0, UnitQtyCalculation bit DEFAULT 0,
  CalculationBySalePrice bit DEFAULT 0, lblPrefixPostfix nvarchar(50), BillGridFont nvarchar(100), ReceiptFormat nvarchar(100),
  ProductTemplateCustWise bit DEFAULT 0, TempletType nvarchar(50), ShowAddrAndGstinOnBill bit DEFAULT 0, QtyZeroDispayOnPrint bit DEFAULT 0, MultilineTextBox bit DEFAULT 0,
  FreeQtyCalculation bit DEFAULT 0, LastPurPrice bit DEFAULT 0, CalculationFieldLabel nvarchar(100), OtherChargesLabel nvarchar(100),
  ProductWiseDiscountCalculationbyPerOrAmt nvarchar(50), CalculationByUnitSize bit DEFAULT 0, BatteryFollowup bit DEFAULT 0,
  CalculationByWholesaleUnit bit DEFAULT 0, CustomerWiseFollowup bit DEFAULT 0, ProductWiseInclusiveandExclusiveGstCalculation bit DEFAULT 0,
  PaymentSearch nvarchar(50), SearchBy nvarchar(50), OnlyDisplayWholesaleUnit nvarchar(50), SetProductName bit DEFAULT 0, SqftCalculation bit DEFAULT 0,
  PartNoSearchCriteria bit DEFAULT 0, BarcodePaperFormat nvarchar(100), EnableLTIValue nvarchar(50), BillType nvarchar(50), OperateMultiform bit DEFAULT 0,
  SetRawProduct nvarchar(50), ShowSalesManDtls bit DEFAULT 0, PrinterForBill nvarchar(250), FollowupReminder bit DEFAULT 0, RawStockMinusOnSale bit DEFAULT 0,
  BillHeader nvarchar(max), BillFooter nvarchar(max));
GO
CREATE TABLE BillConfigWithoutGST (BillConfigId int IDENTITY(1,1) PRIMARY KEY, BillNoIntial nvarchar(50), BillNo nvarchar(50),
  Transdate datetime, BankDetails bit DEFAULT 0, FYearID int, UserID int, ReduceStockValue bit DEFAULT 0, SaleProductDuplicate bit DEFAULT 0, BillFormat nvarchar(100),
  SystemDateTime datetime, OpeningBalance bit DEFAULT 0, PendingAmt bit DEFAULT 0, PrePendingAmt bit DEFAULT 0, BillDiscount bit DEFAULT 0, BillByProductOrBarcode nvarchar(50),
  ShowDiscount bit DEFAULT 0, ShowUom bit DEFAULT 0, ShowHsnCode bit DEFAULT 0, ShowStock bit DEFAULT 0, ShowVoucherNoOnBill bit DEFAULT 0, Juridiction bit DEFAULT 0, Logo bit DEFAULT 0, QtyCalculation bit DEFAULT 0,
  UnitQtyCalculation bit DEFAULT 0, CalculationBySalePrice bit DEFAULT 0, PaymentSearch nvarchar(50), BillType nvarchar(50));
GO
CREATE TABLE PurchaseConfig (PurchaseConfigId int IDENTITY(1,1) PRIMARY KEY, BillNoIntial nvarchar(50), BillNo nvarchar(50),
  Transdate datetime, BankDetails bit DEFAULT 0, OpeningBalance bit DEFAULT 0, PendingAmt bit DEFAULT 0, PrePendingAmt bit DEFAULT 0, BillDiscount bit DEFAULT 0, Juridiction bit DEFAULT 0, Logo bit DEFAULT 0,
  FYearID int, UserID int, BillFormat nvarchar(100), PurchaseProductDuplicate bit DEFAULT 0, SaleProductDuplicate bit DEFAULT 0, SystemDateTime datetime,
  IsAllowedStkInNegative bit DEFAULT 0, IsAllowedDirectSales bit DEFAULT 0, IsMaintainStock bit DEFAULT 0, GstProductOrBillWise nvarchar(50),
  BillByProductOrBarcode nvarchar(50), ShowDiscount bit DEFAULT 0, ShowUom bit DEFAULT 0, ShowHsnCode bit DEFAULT 0, ShowStock bit DEFAULT 0, ShowVoucherNoOnBill bit DEFAULT 0,
  ShowItemDesc bit DEFAULT 0, VoucherByPurOrBill nvarchar(50), Field1Label nvarchar(100), Field2Label nvarchar(100), Field3Label nvarchar(100),
  Field4Label nvarchar(100), EnableLTI bit DEFAULT 0, Field5Label nvarchar(100), Field6Label nvarchar(100), AddServiceInBill bit DEFAULT 0,
  AddMechanicInBill bit DEFAULT 0, MainMenuDesign nvarchar(50), ShowBarcode bit DEFAULT 0, ShowItemLocation bit DEFAULT 0, ShowCompanyName bit DEFAULT 0, ShowGroupName bit DEFAULT 0,
  ItemRateGstCalculation nvarchar(50), ShowPoAndProjectname bit DEFAULT 0, FreeQtyCalculation bit DEFAULT 0, LastPurPrice bit DEFAULT 0, CalculationByUomSize bit DEFAULT 0,
  ProductDiscountCalculationByRateOrAmt nvarchar(50), CalculationByWholesaleUnit bit DEFAULT 0, ProductRateGst bit DEFAULT 0,
  OnlyDisplayWholesaleUnit nvarchar(50), ProductWiseInclusiveandExclusiveGstCalculation bit DEFAULT 0, ShowMrp bit DEFAULT 0, ShowSalePrice bit DEFAULT 0,
  BillType nvarchar(50));
GO
CREATE TABLE EstimationConfig (EstConfigId int IDENTITY(1,1) PRIMARY KEY, BillNoIntial nvarchar(50), BillNo nvarchar(50), Transdate datetime,
  BankDetails bit DEFAULT 0, OpeningBalance bit DEFAULT 0, PendingAmt bit DEFAULT 0, PrePendingAmt bit DEFAULT 0, BillDiscount bit DEFAULT 0, Juridiction bit DEFAULT 0, Logo bit DEFAULT 0, FYearID int,
  UserID int, BillFormat nvarchar(100), PurchaseProductDuplicate bit DEFAULT 0, SaleProductDuplicate bit DEFAULT 0, SystemDateTime datetime,
  IsAllowedStkInNegative bit DEFAULT 0, IsAllowedDirectSales bit DEFAULT 0, IsMaintainStock bit DEFAULT 0, GstProductOrBillWise nvarchar(50),
  BillByProductOrBarcode nvarchar(50), ShowDiscount bit DEFAULT 0, ShowUom bit DEFAULT 0, ShowHsnCode bit DEFAULT 0, ShowStock bit DEFAULT 0, ShowVoucherNoOnBill bit DEFAULT 0,
  EnableLTI bit DEFAULT 0, VoucherByPurOrBill nvarchar(50), ShowItemDesc bit DEFAULT 0, Field1Label nvarchar(100), Field2Label nvarchar(100),
  Field3Label nvarchar(100), Field4Label nvarchar(100), Field5Label nvarchar(100), Field6Label nvarchar(100), AddServiceInBill bit DEFAULT 0,
  AddMechanicInBill bit DEFAULT 0, MainMenuDesign nvarchar(50), QtyCalculation bit DEFAULT 0, ItemRateGstCalculation nvarchar(50), ShowVoucherPrice bit DEFAULT 0,
  ShowVoucherTotal bit DEFAULT 0, ShowVoucherBarcodeOnGrid bit DEFAULT 0, EditableFinalAmount bit DEFAULT 0, CustWiseProductRate bit DEFAULT 0, UnitQtyCalculation bit DEFAULT 0,
  CalculationBySalePrice bit DEFAULT 0, lblPrefixPostfix nvarchar(50), BillGridFont nvarchar(100), ReceiptFormat nvarchar(100),
  ProductTemplateCustWise bit DEFAULT 0, TempletType nvarchar(50), ShowAddrAndGstinOnBill bit DEFAULT 0, QtyZeroDispayOnPrint bit DEFAULT 0, MultilineTextBox bit DEFAULT 0,
  FreeQtyCalculation bit DEFAULT 0, LastPurPrice bit DEFAULT 0, CalculationFieldLabel nvarchar(100), OtherChargesLabel nvarchar(100));
GO
CREATE TABLE SalaryConfig (Scid int IDENTITY(1,1) PRIMARY KEY, SetSalaryBy nvarchar(50), Transdate datetime, FyearId int, Userid int);
GO
CREATE PROCEDURE SP_SMSConfig
  @Action nvarchar(20), @FormName nvarchar(100) = NULL, @ApiKey nvarchar(500) = NULL, @SenderId nvarchar(100) = NULL,
  @Respect nvarchar(250) = NULL, @BeforeBillNo nvarchar(250) = NULL, @BeforeTotalBill nvarchar(250) = NULL,
  @BeforeTotalPaid nvarchar(250) = NULL, @BeforeTotalPending nvarchar(250) = NULL, @Greeting nvarchar(500) = NULL,
  @IsActive nvarchar(20) = NULL, @TransDt nvarchar(30) = NULL, @Sid int = 0, @SelfContNo nvarchar(100) = NULL,
  @Self int = 0, @SendOnCustomer int = 0, @SmsInterval nvarchar(50) = NULL, @SmsIntervalTime nvarchar(50) = NULL
AS
BEGIN
  IF @Action = 'Select'
    SELECT Sid, FormName, ApiKey, SenderId, Respect, BeforeBillNo, BeforeTotalBill, BeforeTotalPaid, BeforeTotalPending, Greeting,
      IsActive, TransDt, Self, SelfContNo, SendOnCustomer, SmsInterval, SmsIntervalTime FROM SMSConfig ORDER BY Sid
  ELSE IF @Action = 'Insert'
    INSERT INTO SMSConfig (FormName, ApiKey, SenderId, Respect, BeforeBillNo, BeforeTotalBill, BeforeTotalPaid, BeforeTotalPending,
      Greeting, IsActive, TransDt, Self, SelfContNo, SendOnCustomer, SmsInterval, SmsIntervalTime)
    VALUES (@FormName, @ApiKey, @SenderId, @Respect, @BeforeBillNo, @BeforeTotalBill, @BeforeTotalPaid, @BeforeTotalPending,
      @Greeting, @IsActive, CONVERT(datetime, @TransDt, 120), @Self, @SelfContNo, @SendOnCustomer, @SmsInterval, @SmsIntervalTime)
  ELSE IF @Action = 'Update'
    UPDATE SMSConfig SET FormName = @FormName, ApiKey = @ApiKey, SenderId = @SenderId, Respect = @Respect,
      BeforeBillNo = @BeforeBillNo, BeforeTotalBill = @BeforeTotalBill, BeforeTotalPaid = @BeforeTotalPaid,
      BeforeTotalPending = @BeforeTotalPending, Greeting = @Greeting, IsActive = @IsActive,
      TransDt = CONVERT(datetime, @TransDt, 120), Self = @Self, SelfContNo = @SelfContNo, SendOnCustomer = @SendOnCustomer,
      SmsInterval = @SmsInterval, SmsIntervalTime = @SmsIntervalTime
    WHERE Sid = @Sid
END
GO

-- Seed rows. The current financial year (FYearID 1) is made at start by
-- StartupDataSeeder.EnsureCurrentFinancialYearForNewDatabase; the config rows below belong to it.
INSERT INTO CompanyDtls (Id, CName, Caddress, Contactno, Email, GSTIN, TNC, SmsLimit)
VALUES (0, N'SAMPLE TRADERS', N'12 Main Road, Pune 411001', N'9800000000', N'info@sampletraders.example', N'27AAACS1234K1ZH',
  N'Goods once sold will not be taken back.', 0);
GO
INSERT INTO UserMaster (Username, Password) VALUES (N'admin', N'admin');
GO
-- Menu groups: ParentId 0, no Formname. Their ids follow this order (REPORTS 9 and MY ACCOUNT 8 as
-- StartupDataSeeder's fall-backs expect).
INSERT INTO MenuMaster (ParentId, Manuname, Formname, MenuCreDate, UserId, MenuNameEng, MenuNameMar) VALUES (0, N'MASTERS', N'', GETDATE(), 1, N'MASTERS', N'MASTERS');
INSERT INTO MenuMaster (ParentId, Manuname, Formname, MenuCreDate, UserId, MenuNameEng, MenuNameMar) VALUES (0, N'SALES', N'', GETDATE(), 1, N'SALES', N'SALES');
INSERT INTO MenuMaster (ParentId, Manuname, Formname, MenuCreDate, UserId, MenuNameEng, MenuNameMar) VALUES (0, N'PURCHASE', N'', GETDATE(), 1, N'PURCHASE', N'PURCHASE');
INSERT INTO MenuMaster (ParentId, Manuname, Formname, MenuCreDate, UserId, MenuNameEng, MenuNameMar) VALUES (0, N'PAYMENTS', N'', GETDATE(), 1, N'PAYMENTS', N'PAYMENTS');
INSERT INTO MenuMaster (ParentId, Manuname, Formname, MenuCreDate, UserId, MenuNameEng, MenuNameMar) VALUES (0, N'ACCOUNTS', N'', GETDATE(), 1, N'ACCOUNTS', N'ACCOUNTS');
INSERT INTO MenuMaster (ParentId, Manuname, Formname, MenuCreDate, UserId, MenuNameEng, MenuNameMar) VALUES (0, N'CONFIGURATION', N'', GETDATE(), 1, N'CONFIGURATION', N'CONFIGURATION');
INSERT INTO MenuMaster (ParentId, Manuname, Formname, MenuCreDate, UserId, MenuNameEng, MenuNameMar) VALUES (0, N'UTILITIES', N'', GETDATE(), 1, N'UTILITIES', N'UTILITIES');
INSERT INTO MenuMaster (ParentId, Manuname, Formname, MenuCreDate, UserId, MenuNameEng, MenuNameMar) VALUES (0, N'MY ACCOUNT', N'', GETDATE(), 1, N'MY ACCOUNT', N'MY ACCOUNT');
INSERT INTO MenuMaster (ParentId, Manuname, Formname, MenuCreDate, UserId, MenuNameEng, MenuNameMar) VALUES (0, N'REPORTS', N'', GETDATE(), 1, N'REPORTS', N'REPORTS');
INSERT INTO MenuMaster (ParentId, Manuname, Formname, MenuCreDate, UserId, MenuNameEng, MenuNameMar) VALUES (0, N'GST REPORT', N'', GETDATE(), 1, N'GST REPORT', N'GST REPORT');
GO
INSERT INTO MenuMaster (ParentId, Manuname, Formname, MenuCreDate, UserId, MenuNameEng, MenuNameMar) VALUES
  (1, N'CUSTOMER MASTER', N'CustomerMaster', GETDATE(), 1, N'CUSTOMER MASTER', N'CUSTOMER MASTER'),
  (1, N'CUSTOMER MASTER (MARATHI)', N'CustomerMasterMarathi', GETDATE(), 1, N'CUSTOMER MASTER (MARATHI)', N'CUSTOMER MASTER (MARATHI)'),
  (1, N'CUSTOMER EXCEL UPLOAD', N'CustomerMasterExcelUpload', GETDATE(), 1, N'CUSTOMER EXCEL UPLOAD', N'CUSTOMER EXCEL UPLOAD'),
  (1, N'SUPPLIER MASTER', N'SupplierMaster', GETDATE(), 1, N'SUPPLIER MASTER', N'SUPPLIER MASTER'),
  (1, N'SUPPLIER TYPE AND RATE', N'SupplierTypeAndRate', GETDATE(), 1, N'SUPPLIER TYPE AND RATE', N'SUPPLIER TYPE AND RATE'),
  (1, N'THIRD PARTY MASTER', N'ThirdPartyMaster', GETDATE(), 1, N'THIRD PARTY MASTER', N'THIRD PARTY MASTER'),
  (1, N'PRODUCT MASTER', N'Product', GETDATE(), 1, N'PRODUCT MASTER', N'PRODUCT MASTER'),
  (1, N'PRODUCT SEARCH', N'SearchProduct', GETDATE(), 1, N'PRODUCT SEARCH', N'PRODUCT SEARCH'),
  (1, N'PRODUCT GROUP MASTER', N'ProductGroupMaster', GETDATE(), 1, N'PRODUCT GROUP MASTER', N'PRODUCT GROUP MASTER'),
  (1, N'PRODUCT COMPANY MASTER', N'ProductCompanyMaster', GETDATE(), 1, N'PRODUCT COMPANY MASTER', N'PRODUCT COMPANY MASTER'),
  (1, N'RACK MASTER', N'RackMasterDtls', GETDATE(), 1, N'RACK MASTER', N'RACK MASTER'),
  (1, N'PHONE BOOK', N'PhoneBookMaster', GETDATE(), 1, N'PHONE BOOK', N'PHONE BOOK'),
  (1, N'VEHICLE DETAILS', N'VehicleDetails', GETDATE(), 1, N'VEHICLE DETAILS', N'VEHICLE DETAILS'),
  (1, N'CUSTOMER WISE PRODUCT RATE', N'ProductRateCustWise', GETDATE(), 1, N'CUSTOMER WISE PRODUCT RATE', N'CUSTOMER WISE PRODUCT RATE'),
  (1, N'UPDATE RATE BY GROUP / COMPANY', N'ProductUpdateRateGroupCompany', GETDATE(), 1, N'UPDATE RATE BY GROUP / COMPANY', N'UPDATE RATE BY GROUP / COMPANY'),
  (1, N'UPDATE PRODUCT GROUP / COMPANY', N'UpdateProductGroupCompany', GETDATE(), 1, N'UPDATE PRODUCT GROUP / COMPANY', N'UPDATE PRODUCT GROUP / COMPANY'),
  (1, N'UPDATE PRODUCT LOCATION', N'UpdateProductLocation', GETDATE(), 1, N'UPDATE PRODUCT LOCATION', N'UPDATE PRODUCT LOCATION'),
  (1, N'PRODUCT EXCEL UPLOAD', N'ExcelUploadProductList', GETDATE(), 1, N'PRODUCT EXCEL UPLOAD', N'PRODUCT EXCEL UPLOAD'),
  (1, N'PRODUCT EXCEL UPLOAD (AUTOMOBILE)', N'ExcelUploadProductListforAutomobile', GETDATE(), 1, N'PRODUCT EXCEL UPLOAD (AUTOMOBILE)', N'PRODUCT EXCEL UPLOAD (AUTOMOBILE)'),
  (2, N'GST BILL', N'Bill', GETDATE(), 1, N'GST BILL', N'GST BILL'),
  (2, N'NON GST BILL', N'BillWithoutGST', GETDATE(), 1, N'NON GST BILL', N'NON GST BILL'),
  (2, N'MARBLE BILL', N'MarbleBill', GETDATE(), 1, N'MARBLE BILL', N'MARBLE BILL'),
  (2, N'BILL EDIT', N'BillEdit', GETDATE(), 1, N'BILL EDIT', N'BILL EDIT'),
  (2, N'MARBLE BILL EDIT', N'BillEditMarble', GETDATE(), 1, N'MARBLE BILL EDIT', N'MARBLE BILL EDIT'),
  (2, N'ESTIMATION', N'Estimation', GETDATE(), 1, N'ESTIMATION', N'ESTIMATION'),
  (2, N'ESTIMATION EDIT', N'EstimationEdit', GETDATE(), 1, N'ESTIMATION EDIT', N'ESTIMATION EDIT'),
  (2, N'DELIVERY NOTE', N'DeliveryNote', GETDATE(), 1, N'DELIVERY NOTE', N'DELIVERY NOTE'),
  (2, N'VOUCHER', N'Voucher', GETDATE(), 1, N'VOUCHER', N'VOUCHER'),
  (2, N'MEASUREMENT SHEET', N'MesurementSheet', GETDATE(), 1, N'MEASUREMENT SHEET', N'MEASUREMENT SHEET'),
  (2, N'FOLLOW UP', N'FollowUp', GETDATE(), 1, N'FOLLOW UP', N'FOLLOW UP'),
  (3, N'PURCHASE', N'Purchase', GETDATE(), 1, N'PURCHASE', N'PURCHASE'),
  (3, N'PURCHASE EDIT', N'PurchaseEdit', GETDATE(), 1, N'PURCHASE EDIT', N'PURCHASE EDIT'),
  (3, N'SUPPLIER WISE CR/DR NOTE', N'SupplierwiseCrDrNote', GETDATE(), 1, N'SUPPLIER WISE CR/DR NOTE', N'SUPPLIER WISE CR/DR NOTE'),
  (3, N'PURCHASE CREDIT / DEBIT NOTE', N'PurchaseCreditDebitNote', GETDATE(), 1, N'PURCHASE CREDIT / DEBIT NOTE', N'PURCHASE CREDIT / DEBIT NOTE'),
  (4, N'BILL PAYMENT', N'BillPayment', GETDATE(), 1, N'BILL PAYMENT', N'BILL PAYMENT'),
  (4, N'NON GST BILL PAYMENT', N'BillPaymentWithoutGST', GETDATE(), 1, N'NON GST BILL PAYMENT', N'NON GST BILL PAYMENT'),
  (4, N'PURCHASE PAYMENT', N'PurchasePayment', GETDATE(), 1, N'PURCHASE PAYMENT', N'PURCHASE PAYMENT'),
  (4, N'PURCHASE PAYMENT (APPROVAL)', N'PurchasePayment2', GETDATE(), 1, N'PURCHASE PAYMENT (APPROVAL)', N'PURCHASE PAYMENT (APPROVAL)'),
  (4, N'PURCHASE PAYMENT EDIT', N'PurchasePaymentEdit', GETDATE(), 1, N'PURCHASE PAYMENT EDIT', N'PURCHASE PAYMENT EDIT'),
  (4, N'LOAN', N'LoanMaster', GETDATE(), 1, N'LOAN', N'LOAN'),
  (5, N'DAY BOOK', N'DayBook', GETDATE(), 1, N'DAY BOOK', N'DAY BOOK'),
  (5, N'DAY BOOK (NORMAL)', N'DaybookNormal', GETDATE(), 1, N'DAY BOOK (NORMAL)', N'DAY BOOK (NORMAL)'),
  (5, N'PAYMENT OF SALARY', N'PaymentOfsalary', GETDATE(), 1, N'PAYMENT OF SALARY', N'PAYMENT OF SALARY'),
  (5, N'P&L / BALANCE SHEET', N'PLBLsheet', GETDATE(), 1, N'P&L / BALANCE SHEET', N'P&L / BALANCE SHEET'),
  (6, N'LABEL SETTINGS', N'Config1', GETDATE(), 1, N'LABEL SETTINGS', N'LABEL SETTINGS'),
  (6, N'PRODUCT LABEL MASTER', N'ProductLabelMaster', GETDATE(), 1, N'PRODUCT LABEL MASTER', N'PRODUCT LABEL MASTER'),
  (6, N'SUPPLIER LABEL MASTER', N'SupplierLabelMaster', GETDATE(), 1, N'SUPPLIER LABEL MASTER', N'SUPPLIER LABEL MASTER'),
  (6, N'GST BILL SETTINGS', N'BillInvoiceConfig', GETDATE(), 1, N'GST BILL SETTINGS', N'GST BILL SETTINGS'),
  (6, N'NON GST BILL SETTINGS', N'BillInvoiceConfigWithoutGST', GETDATE(), 1, N'NON GST BILL SETTINGS', N'NON GST BILL SETTINGS'),
  (6, N'PURCHASE SETTINGS', N'PurchaseConfig', GETDATE(), 1, N'PURCHASE SETTINGS', N'PURCHASE SETTINGS'),
  (6, N'SMS SETTINGS', N'SMSConfig', GETDATE(), 1, N'SMS SETTINGS', N'SMS SETTINGS'),
  (7, N'FINANCIAL YEAR', N'FinancialYearMaster', GETDATE(), 1, N'FINANCIAL YEAR', N'FINANCIAL YEAR'),
  (7, N'CLEAN FINANCIAL YEAR', N'CleanFinancialYear', GETDATE(), 1, N'CLEAN FINANCIAL YEAR', N'CLEAN FINANCIAL YEAR'),
  (7, N'STOCK AUDIT / REPAIR', N'StockAuditRepairForm', GETDATE(), 1, N'STOCK AUDIT / REPAIR', N'STOCK AUDIT / REPAIR'),
  (7, N'SEND SMS', N'SMSFORM', GETDATE(), 1, N'SEND SMS', N'SEND SMS'),
  (9, N'BILL REPORT', N'BillRpt', GETDATE(), 1, N'BILL REPORT', N'BILL REPORT'),
  (9, N'NON GST BILL REPORT', N'BillRptWithoutGST', GETDATE(), 1, N'NON GST BILL REPORT', N'NON GST BILL REPORT'),
  (9, N'NON GST BILL LEDGER', N'BillLedgerRptWithoutGST', GETDATE(), 1, N'NON GST BILL LEDGER', N'NON GST BILL LEDGER'),
  (9, N'PENDING BILL REPORT', N'BillPendingRpt', GETDATE(), 1, N'PENDING BILL REPORT', N'PENDING BILL REPORT'),
  (9, N'VEHICLE WISE BILL REPORT', N'BillRptVehicle', GETDATE(), 1, N'VEHICLE WISE BILL REPORT', N'VEHICLE WISE BILL REPORT'),
  (9, N'BILL WISE LOAD SHEET', N'BillWiseLoadSheet', GETDATE(), 1, N'BILL WISE LOAD SHEET', N'BILL WISE LOAD SHEET'),
  (9, N'DELIVERY NOTE REPORT', N'DeliveryNoteRpt', GETDATE(), 1, N'DELIVERY NOTE REPORT', N'DELIVERY NOTE REPORT'),
  (9, N'VOUCHER REPORT', N'VoucherRpt', GETDATE(), 1, N'VOUCHER REPORT', N'VOUCHER REPORT'),
  (9, N'VOUCHER LEDGER', N'VoucherLedgerRpt', GETDATE(), 1, N'VOUCHER LEDGER', N'VOUCHER LEDGER'),
  (9, N'PRODUCT SALES REPORT', N'ProductSalesRpt', GETDATE(), 1, N'PRODUCT SALES REPORT', N'PRODUCT SALES REPORT'),
  (9, N'PURCHASE REPORT', N'PurchaseRpt', GETDATE(), 1, N'PURCHASE REPORT', N'PURCHASE REPORT'),
  (9, N'PURCHASE REPORT 2', N'PurchaseRpt2', GETDATE(), 1, N'PURCHASE REPORT 2', N'PURCHASE REPORT 2'),
  (9, N'PURCHASE ORDER REPORT', N'PurchaseOrderReport', GETDATE(), 1, N'PURCHASE ORDER REPORT', N'PURCHASE ORDER REPORT'),
  (9, N'PENDING PURCHASE REPORT', N'PurchasePendingRpt', GETDATE(), 1, N'PENDING PURCHASE REPORT', N'PENDING PURCHASE REPORT'),
  (9, N'PURCHASE AND SALES ANALYSIS', N'PurchaseAndSalesAnalysisDtls', GETDATE(), 1, N'PURCHASE AND SALES ANALYSIS', N'PURCHASE AND SALES ANALYSIS'),
  (9, N'SUPPLIER OUTSTANDING', N'SupplierOutstanding', GETDATE(), 1, N'SUPPLIER OUTSTANDING', N'SUPPLIER OUTSTANDING'),
  (9, N'NON GST CUSTOMER OUTSTANDING', N'NonGstCustomerOutstanding', GETDATE(), 1, N'NON GST CUSTOMER OUTSTANDING', N'NON GST CUSTOMER OUTSTANDING'),
  (9, N'SALE CREDIT NOTE REPORT', N'SaleCreditNoteReport', GETDATE(), 1, N'SALE CREDIT NOTE REPORT', N'SALE CREDIT NOTE REPORT'),
  (9, N'DEDUCTION REPORT', N'DeductionRpt', GETDATE(), 1, N'DEDUCTION REPORT', N'DEDUCTION REPORT'),
  (9, N'ATTENDANCE REPORT', N'AttendanceReportDayWise', GETDATE(), 1, N'ATTENDANCE REPORT', N'ATTENDANCE REPORT');
GO
-- Action rights (no Formname, so no menu item): UserFunctionAccess lists the granted names.
INSERT INTO MenuMaster (ParentId, Manuname, Formname, MenuCreDate, UserId, MenuNameEng, MenuNameMar) VALUES
  (4, N'PAY BILL  PAYMENT', N'', GETDATE(), 1, N'PAY BILL  PAYMENT', N'PAY BILL  PAYMENT'),
  (4, N'APPROVE PAYMENT', N'', GETDATE(), 1, N'APPROVE PAYMENT', N'APPROVE PAYMENT'),
  (4, N'REJECT PAYMENT', N'', GETDATE(), 1, N'REJECT PAYMENT', N'REJECT PAYMENT'),
  (3, N'SAVE PURCHASE', N'', GETDATE(), 1, N'SAVE PURCHASE', N'SAVE PURCHASE'),
  (3, N'CANCEL INVOICE PURCHASE EDIT', N'', GETDATE(), 1, N'CANCEL INVOICE PURCHASE EDIT', N'CANCEL INVOICE PURCHASE EDIT'),
  (3, N'UPDATE PURCHASE EDIT', N'', GETDATE(), 1, N'UPDATE PURCHASE EDIT', N'UPDATE PURCHASE EDIT');
GO
-- Access for every menu row (groups too: GST RETURN CENTER copies its parent's rows).
INSERT INTO UserAccess (Menuid, Userid, Access, CreationId, AccessDate) SELECT Menuid, 1, N'Yes', 1, GETDATE() FROM MenuMaster;
GO
-- Common units for the product screens' UOM lists, each its own wholesale unit of size 1.
INSERT INTO UnitMaster (Uid, UOM, WholesaleUnit, Size) VALUES (1, N'NOS', N'NOS', 1), (2, N'PCS', N'PCS', 1), (3, N'KG', N'KG', 1),
  (4, N'BOX', N'BOX', 1), (5, N'LTR', N'LTR', 1), (6, N'MTR', N'MTR', 1);
GO
-- Label rows read when the masters open (English captions; Field labels empty = extra fields hidden).
INSERT INTO ProductLabelMaster (PId, lblProdName, lblstock, lblHsn, lblUom, lblGName, lblCName, lblIncludeGstPrice, lblGstRate,
  lblWithoutGstPrice, lblMinQtyLim, lblFormHeader, lblDisMin, lblDisMax, lblPriceMin, lblPriceMax, lblProductDesc, lblSearchBy,
  lblSearchProduct, lblBarcode, Field1Label, Field2Label, Field3Label, Field4Label, Field5Label, Field6Label, Operator1, Operator2,
  CustomRoundOff, lblIncludedGstSalePrice, lblWithoutGstSalePrice, lblMRP, lblLocation, HideGstRate, CalculationUnit)
VALUES (1, N'PRODUCT NAME', N'STOCK', N'HSN CODE', N'UOM', N'GROUP NAME', N'COMAPANY NAME', N'PRICE (INCLUDE GST)', N'GST RATE %',
  N'PRICE', N'SET MIN QTY LIMIT', N'PRODUCT DETAILS', N'SET DIS LIMIT: MIN', N'MAX', N'SET PRICE LIMIT: MIN', N'MAX', N'PRODUCT DESC',
  N'SEARCH BY', N'SEARCH PRODUCT', N'BARCODE', N'', N'', N'', N'', N'', N'', N'--Select--', N'--Select--', N'--Select--',
  N'SALE PRICE (INCLUDED GST)', N'SALE PRICE', N'PRODUCT MRP', N'LOCATION', 0, N'');
GO
INSERT INTO CustomerMasterLabel (lblCustname, lblContno, lblEmail, lblCustadd, lblRefdtls, lblGstinnumber, lblTransdate,
  lblPendingAmtlimit, lblCustDOB, lblopeningBal, lblUserId, Field1Label, Field2Label, Field3Label, Field4Label, Field5Label, Field6Label)
VALUES (N'CUSTOMER NAME', N'CONTACT NO', N'EMAIL-ID', N'ADDRESS', N'REFERENCE BY', N'GSTIN NO', GETDATE(), N'OUTSTANDING AMOUNT',
  N'DOB', N'OPENING BALANCE', 1, N'', N'', N'', N'', N'', N'');
GO
INSERT INTO SupplierLabelMaster (SuppId, lblSuppname, lblContno, lblEmail, lblSuppadd, lblRefdtls, lblGstinnumber, lblTransdate,
  lblSuppDOB, lblopeningBal, lblUserId, Field1Label, Field2Label, Field3Label, Field4Label, Field5Label, Field6Label, ddlAccType)
VALUES (1, N'SUPPLIER NAME', N'CONTACT NO', N'EMAIL-ID', N'ADDRESS', N'REFERENCE BY', N'GSTIN NO', GETDATE(), N'DOB',
  N'OPENING BALANCE', 1, N'', N'', N'', N'', N'', N'', N'');
GO
INSERT INTO ThirdPartyMasterLabel (ThirdPartyId, lblPartyname, lblContno, lblEmail, lblPartyadd, lblRefdtls, lblGstinnumber, lblTransdate,
  lblPendingAmtlimit, lblPartyDOB, lblopeningBal, lblUserId, Field1Label, Field2Label, Field3Label, Field4Label, Field5Label, Field6Label)
VALUES (1, N'PARTY NAME', N'CONTACT NO', N'EMAIL-ID', N'ADDRESS', N'REFERENCE BY', N'GSTIN NO', GETDATE(), N'OUTSTANDING AMOUNT',
  N'DOB', N'OPENING BALANCE', 1, N'', N'', N'', N'', N'', N'');
GO
INSERT INTO FollowUpLabelMaster (lblCustName, lblContactNo, lblCustId, lblLastFollowUpDate, lblNextFollowdate, lblDesignation,
  lblLoaction, lblOldComment, lblComment, lblEnquiryDate, lblCategory, lblStatus, lblSpecification, lblFinanace, lblRoot,
  lblDeploymentDate, Field1Label, Field2Label, Field3Label, Field4Label, Field5Label, Field6Label, lblExpiryDate)
VALUES (N'CUSTOMER NAME', N'CONTACT NO', N'CUSTOMER ID', N'LAST FOLLOW UP DATE', N'NEXT FOLLOW UP DATE', N'DESIGNATION', N'LOCATION',
  N'OLD COMMENT', N'COMMENT', N'ENQUIRY DATE', N'CATEGORY', N'STATUS', N'SPECIFICATION', N'FINANCE', N'ROOT', N'DEPLOYMENT DATE',
  N'', N'', N'', N'', N'', N'', N'EXPIRY DATE');
GO
INSERT INTO PhoneBookLabelMaster (lblFormHeader, lblName, lblContactNo, lblAddress) VALUES (N'PHONE BOOK', N'NAME', N'CONTACT NO', N'REMARK');
GO
INSERT INTO ProGroupLabelMaster (lblFormHeader, lblProGroupName) VALUES (N'PRODUCT GROUP MASTER', N'GROUP NAME');
GO
-- Settings of financial year 1 (bit columns not listed default to 0).
INSERT INTO BillConfig (BillNoIntial, BillNo, Transdate, BankDetails, OpeningBalance, PendingAmt, PrePendingAmt, BillDiscount, Juridiction,
  Logo, FYearID, UserID, BillFormat, SystemDateTime, IsAllowedStkInNegative, IsAllowedDirectSales, IsMaintainStock, GstProductOrBillWise,
  BillByProductOrBarcode, ShowDiscount, ShowUom, ShowHsnCode, ShowStock, VoucherByPurOrBill, Field1Label, Field2Label, Field3Label,
  Field4Label, Field5Label, Field6Label, MainMenuDesign, ItemRateGstCalculation, lblPrefixPostfix, ReceiptFormat, TempletType,
  CalculationFieldLabel, OtherChargesLabel, ProductWiseDiscountCalculationbyPerOrAmt, PaymentSearch, OnlyDisplayWholesaleUnit,
  EnableLTIValue, BillType)
VALUES (N'', N'1', GETDATE(), 1, 1, 1, 1, 1, 1, 1, 1, 1, N'STANDARD FORMAT', GETDATE(), 1, 1, 1, N'ProductWise', N'ProductName', 1, 1, 1, 1,
  N'Invoice', N'', N'', N'', N'', N'', N'', N'HORIZONTAL ONLY', N'ExcludedGst', N'PREFIX', N'STANDARD FORMAT', N'TEMPLATE WISE', N'',
  N'OTHER CHARGES', N'ProductWiseDisPer', N'BILL NO', N'RetailUnit', N'NoCompulsory', N'CASH');
GO
INSERT INTO BillConfigWithoutGST (BillNoIntial, BillNo, Transdate, BankDetails, FYearID, UserID, ReduceStockValue, BillFormat, SystemDateTime,
  OpeningBalance, PendingAmt, PrePendingAmt, BillDiscount, BillByProductOrBarcode, ShowDiscount, ShowUom, ShowHsnCode, ShowStock,
  Juridiction, Logo, PaymentSearch, BillType)
VALUES (N'', N'1', GETDATE(), 1, 1, 1, 1, N'STANDARD FORMAT', GETDATE(), 1, 1, 1, 1, N'ProductName', 1, 1, 1, 1, 1, 1, N'BILL NO', N'CASH');
GO
INSERT INTO PurchaseConfig (BillNoIntial, BillNo, Transdate, BankDetails, OpeningBalance, PendingAmt, PrePendingAmt, BillDiscount, Juridiction,
  Logo, FYearID, UserID, BillFormat, SystemDateTime, IsAllowedStkInNegative, IsAllowedDirectSales, IsMaintainStock, GstProductOrBillWise,
  BillByProductOrBarcode, ShowDiscount, ShowUom, ShowHsnCode, ShowStock, VoucherByPurOrBill, Field1Label, Field2Label, Field3Label,
  Field4Label, Field5Label, Field6Label, MainMenuDesign, ItemRateGstCalculation, ProductDiscountCalculationByRateOrAmt,
  OnlyDisplayWholesaleUnit, ShowMrp, ShowSalePrice, BillType)
VALUES (N'', N'1', GETDATE(), 1, 1, 1, 1, 1, 1, 1, 1, 1, N'STANDARD FORMAT', GETDATE(), 1, 1, 1, N'ProductWise', N'ProductName', 1, 1, 1, 1,
  N'Purchase', N'', N'', N'', N'', N'', N'', N'HORIZONTAL ONLY', N'ExcludedGst', N'ProductWiseDisRate', N'RetailUnit', 1, 1, N'CASH');
GO
INSERT INTO EstimationConfig (BillNoIntial, BillNo, Transdate, BankDetails, OpeningBalance, PendingAmt, PrePendingAmt, BillDiscount, Juridiction,
  Logo, FYearID, UserID, BillFormat, SystemDateTime, IsAllowedStkInNegative, IsAllowedDirectSales, IsMaintainStock, GstProductOrBillWise,
  BillByProductOrBarcode, ShowDiscount, ShowUom, ShowHsnCode, ShowStock, VoucherByPurOrBill, Field1Label, Field2Label, Field3Label,
  Field4Label, Field5Label, Field6Label, MainMenuDesign, ItemRateGstCalculation, lblPrefixPostfix, ReceiptFormat, TempletType,
  CalculationFieldLabel, OtherChargesLabel)
VALUES (N'', N'1', GETDATE(), 1, 1, 1, 1, 1, 1, 1, 1, 1, N'STANDARD FORMAT', GETDATE(), 1, 1, 1, N'ProductWise', N'ProductName', 1, 1, 1, 1,
  N'Invoice', N'', N'', N'', N'', N'', N'', N'HORIZONTAL ONLY', N'ExcludedGst', N'PREFIX', N'STANDARD FORMAT', N'TEMPLATE WISE', N'',
  N'OTHER CHARGES');
GO
-- Chart of accounts the screens read: MainId 7 holds the bank accounts (bill and payment screens list them), 2 the customers.
-- The screens post to fixed SubIds: 151 sales (bills), 152 purchases, 143 cash, 31 salary, 4 the supplier credit note.
-- P&L reads Acchead 'P&L' (Acctype Credit / Debit), the balance sheet 'Balancesheet' (Acctype Liability / Assests).
INSERT INTO MainHead (MainId, Mainhead) VALUES (1, N'SALES ACCOUNTS'), (2, N'SUNDRY DEBTORS'), (3, N'PURCHASE ACCOUNTS'),
  (4, N'CASH-IN-HAND'), (5, N'INDIRECT EXPENSES'), (7, N'BANK ACCOUNTS');
GO
INSERT INTO SubHead (MainId, Subhead, Acchead, Acctype, Transdt, Action, OpeningBal, Advance, OpenBal)
VALUES (7, N'BANK', N'Balancesheet', N'Assests', GETDATE(), N'ON', 0, 0, 0);
GO
SET IDENTITY_INSERT SubHead ON;
INSERT INTO SubHead (SubId, MainId, Subhead, Acchead, Acctype, Transdt, Action, OpeningBal, Advance, OpenBal)
VALUES (4, 3, N'PURCHASE CREDIT NOTE', N'P&L', N'Credit', GETDATE(), N'ON', 0, 0, 0),
  (31, 5, N'SALARY', N'P&L', N'Debit', GETDATE(), N'ON', 0, 0, 0),
  (143, 4, N'CASH', N'Balancesheet', N'Assests', GETDATE(), N'ON', 0, 0, 0),
  (151, 1, N'SALES', N'P&L', N'Credit', GETDATE(), N'ON', 0, 0, 0),
  (152, 3, N'PURCHASE', N'P&L', N'Debit', GETDATE(), N'ON', 0, 0, 0);
SET IDENTITY_INSERT SubHead OFF;
GO
-- Customer 1 is the cash customer: the bill screens record its bills as paid and the masters keep it.
INSERT INTO CustomerMaster (Custname, Contno, Transdate, UserId, CustType) VALUES (N'CASH', N'', GETDATE(), 1, N'REGULAR');
GO
