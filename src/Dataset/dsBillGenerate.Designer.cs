namespace MelraRia.Dataset {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class dsBillGenerate : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class BillDataTable : global::System.Data.TypedTableBase<BillRow> {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            internal void InitVars() {
                this.columnBillid = base.Columns["Billid"];
                this.columnCustname = base.Columns["Custname"];
                this.columnContno = base.Columns["Contno"];
                this.columnCustadd = base.Columns["Custadd"];
                this.columnEmail = base.Columns["Email"];
                this.columnGstinnumber = base.Columns["Gstinnumber"];
                this.columnTotalbillamt = base.Columns["Totalbillamt"];
                this.columnRefdtls = base.Columns["Refdtls"];
                this.columnBilldiscount = base.Columns["Billdiscount"];
                this.columnFinalbillamt = base.Columns["Finalbillamt"];
                this.columnBillpaid = base.Columns["Billpaid"];
                this.columnBilldue = base.Columns["Billdue"];
                this.columnBankName = base.Columns["BankName"];
                this.columnChequekdtls = base.Columns["Chequekdtls"];
                this.columnOtherCharges = base.Columns["OtherCharges"];
                this.columnRoundOffValue = base.Columns["RoundOffValue"];
                this.columnNxtServieDt = base.Columns["NxtServieDt"];
                this.columnBilldate = base.Columns["Billdate"];
                this.columnPartno = base.Columns["Partno"];
                this.columnVehicleNo = base.Columns["VehicleNo"];
                this.columnDriverName = base.Columns["DriverName"];
                this.columnTransPay = base.Columns["TransPay"];
                this.columnRemark = base.Columns["Remark"];
                this.columnItemname = base.Columns["Itemname"];
                this.columnHSN = base.Columns["HSN"];
                this.columnqty = base.Columns["qty"];
                this.columnUOM = base.Columns["UOM"];
                this.columnPricePerUnit = base.Columns["PricePerUnit"];
                this.columntotal = base.Columns["total"];
                this.columndiscount = base.Columns["discount"];
                this.columntaxableAmt = base.Columns["taxableAmt"];
                this.columnGSTrate = base.Columns["GSTrate"];
                this.columnGSTamt = base.Columns["GSTamt"];
                this.columnBillId = base.Columns["BillId"];
                this.columnTotalAmt = base.Columns["TotalAmt"];
                this.columnDiscountPer = base.Columns["DiscountPer"];
                this.columnIsOriginialCopy = base.Columns["IsOriginialCopy"];
                this.columnOpenBal = base.Columns["OpenBal"];
                this.columnStateName = base.Columns["StateName"];
                this.columnDiscountper = base.Columns["Discountper"];
                this.columnDiscountamt = base.Columns["Discountamt"];
                this.columnTNC = base.Columns["TNC"];
                this.columnBillNo = base.Columns["BillNo"];
                this.columnTotalPending = base.Columns["TotalPending"];
                this.columnOpeningBal = base.Columns["OpeningBal"];
                this.columnPerPendingAmt = base.Columns["PerPendingAmt"];
                this.columnvalpen = base.Columns["valpen"];
                this.columnBillConfigId = base.Columns["BillConfigId"];
                this.columnBillNoIntial = base.Columns["BillNoIntial"];
                this.columnBankDetails = base.Columns["BankDetails"];
                this.columnOpeningBalance = base.Columns["OpeningBalance"];
                this.columnPendingAmt = base.Columns["PendingAmt"];
                this.columnPrePendingAmt = base.Columns["PrePendingAmt"];
                this.columnBillDiscount1 = base.Columns["BillDiscount1"];
                this.columnPaymentTerms = base.Columns["PaymentTerms"];
                this.columnBuyerOrderNo = base.Columns["BuyerOrderNo"];
                this.columnOrderDate = base.Columns["OrderDate"];
                this.columnDispatchedThrough = base.Columns["DispatchedThrough"];
                this.columnDestination = base.Columns["Destination"];
                this.columnItemDesc = base.Columns["ItemDesc"];
                this.columnStateType = base.Columns["StateType"];
                this.columnLogo = base.Columns["Logo"];
                this.columnDiscountSlab = base.Columns["DiscountSlab"];
                this.columnVoucherNo = base.Columns["VoucherNo"];
                this.columnVdate = base.Columns["Vdate"];
                this.columnTotalBillGstSlab = base.Columns["TotalBillGstSlab"];
                this.columnTotalBillGstAmt = base.Columns["TotalBillGstAmt"];
                this.columnField1Label = base.Columns["Field1Label"];
                this.columnField1Value = base.Columns["Field1Value"];
                this.columnField2Label = base.Columns["Field2Label"];
                this.columnField2Value = base.Columns["Field2Value"];
                this.columnField3Label = base.Columns["Field3Label"];
                this.columnField3Value = base.Columns["Field3Value"];
                this.columnField4Label = base.Columns["Field4Label"];
                this.columnField4Value = base.Columns["Field4Value"];
                this.columnField5Label = base.Columns["Field5Label"];
                this.columnField5Value = base.Columns["Field5Value"];
                this.columnField6Label = base.Columns["Field6Label"];
                this.columnField7Value = base.Columns["Field7Value"];
                this.columnField6Value = base.Columns["Field6Value"];
                this.columnAddServiceInBill = base.Columns["AddServiceInBill"];
                this.columnVehcNo = base.Columns["VehcNo"];
                this.columnRelid = base.Columns["Relid"];
                this.columnBillType = base.Columns["BillType"];
                this.columnPField1Value = base.Columns["PField1Value"];
                this.columnPField2Value = base.Columns["PField2Value"];
                this.columnPField3Value = base.Columns["PField3Value"];
                this.columnPField4Value = base.Columns["PField4Value"];
                this.columnPField5Value = base.Columns["PField5Value"];
                this.columnPField6Value = base.Columns["PField6Value"];
                this.columnUnitQty = base.Columns["UnitQty"];
                this.columnCField1Value = base.Columns["CField1Value"];
                this.columnMRP = base.Columns["MRP"];
                this.columnBillFlag = base.Columns["BillFlag"];
                this.columnCalculationFieldValue = base.Columns["CalculationFieldValue"];
                this.columnOtherPlusTot = base.Columns["OtherPlusTot"];
                this.columnsize = base.Columns["size"];
                this.columnHeight = base.Columns["Height"];
                this.columnWidth = base.Columns["Width"];
                this.columnPaymentMode = base.Columns["PaymentMode"];
                this.columnBatchNo = base.Columns["BatchNo"];
                this.columnVehicleName = base.Columns["VehicleName"];
                this.columnVehicalNo = base.Columns["VehicalNo"];
                this.columnChalanNo = base.Columns["ChalanNo"];
                this.columnPONo = base.Columns["PONo"];
                this.columnChalanDt = base.Columns["ChalanDt"];
                this.columnCessGstAmt = base.Columns["CessGstAmt"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            private void InitClass() {
                this.columnBillid = new global::System.Data.DataColumn("Billid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBillid);
                this.columnCustname = new global::System.Data.DataColumn("Custname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustname);
                this.columnContno = new global::System.Data.DataColumn("Contno", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnContno);
                this.columnCustadd = new global::System.Data.DataColumn("Custadd", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustadd);
                this.columnEmail = new global::System.Data.DataColumn("Email", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmail);
                this.columnGstinnumber = new global::System.Data.DataColumn("Gstinnumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGstinnumber);
                this.columnTotalbillamt = new global::System.Data.DataColumn("Totalbillamt", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTotalbillamt);
                this.columnRefdtls = new global::System.Data.DataColumn("Refdtls", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRefdtls);
                this.columnBilldiscount = new global::System.Data.DataColumn("Billdiscount", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBilldiscount);
                this.columnFinalbillamt = new global::System.Data.DataColumn("Finalbillamt", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFinalbillamt);
                this.columnBillpaid = new global::System.Data.DataColumn("Billpaid", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBillpaid);
                this.columnBilldue = new global::System.Data.DataColumn("Billdue", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBilldue);
                this.columnBankName = new global::System.Data.DataColumn("BankName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBankName);
                this.columnChequekdtls = new global::System.Data.DataColumn("Chequekdtls", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChequekdtls);
                this.columnOtherCharges = new global::System.Data.DataColumn("OtherCharges", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOtherCharges);
                this.columnRoundOffValue = new global::System.Data.DataColumn("RoundOffValue", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRoundOffValue);
                this.columnNxtServieDt = new global::System.Data.DataColumn("NxtServieDt", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNxtServieDt);
                this.columnBilldate = new global::System.Data.DataColumn("Billdate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBilldate);
                this.columnPartno = new global::System.Data.DataColumn("Partno", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPartno);
                this.columnVehicleNo = new global::System.Data.DataColumn("VehicleNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVehicleNo);
                this.columnDriverName = new global::System.Data.DataColumn("DriverName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDriverName);
                this.columnTransPay = new global::System.Data.DataColumn("TransPay", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTransPay);
                this.columnRemark = new global::System.Data.DataColumn("Remark", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRemark);
                this.columnItemname = new global::System.Data.DataColumn("Itemname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItemname);
                this.columnHSN = new global::System.Data.DataColumn("HSN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHSN);
                this.columnqty = new global::System.Data.DataColumn("qty", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnqty);
                this.columnUOM = new global::System.Data.DataColumn("UOM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUOM);
                this.columnPricePerUnit = new global::System.Data.DataColumn("PricePerUnit", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPricePerUnit);
                this.columntotal = new global::System.Data.DataColumn("total", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntotal);
                this.columndiscount = new global::System.Data.DataColumn("discount", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndiscount);
                this.columntaxableAmt = new global::System.Data.DataColumn("taxableAmt", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntaxableAmt);
                this.columnGSTrate = new global::System.Data.DataColumn("GSTrate", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGSTrate);
                this.columnGSTamt = new global::System.Data.DataColumn("GSTamt", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGSTamt);
                this.columnBillId = new global::System.Data.DataColumn("BillId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBillId);
                this.columnTotalAmt = new global::System.Data.DataColumn("TotalAmt", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTotalAmt);
                this.columnDiscountPer = new global::System.Data.DataColumn("DiscountPer", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiscountPer);
                this.columnIsOriginialCopy = new global::System.Data.DataColumn("IsOriginialCopy", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsOriginialCopy);
                this.columnOpenBal = new global::System.Data.DataColumn("OpenBal", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOpenBal);
                this.columnStateName = new global::System.Data.DataColumn("StateName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStateName);
                this.columnDiscountper = new global::System.Data.DataColumn("Discountper", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiscountper);
                this.columnDiscountamt = new global::System.Data.DataColumn("Discountamt", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiscountamt);
                this.columnTNC = new global::System.Data.DataColumn("TNC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTNC);
                this.columnBillNo = new global::System.Data.DataColumn("BillNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBillNo);
                this.columnTotalPending = new global::System.Data.DataColumn("TotalPending", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTotalPending);
                this.columnOpeningBal = new global::System.Data.DataColumn("OpeningBal", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOpeningBal);
                this.columnPerPendingAmt = new global::System.Data.DataColumn("PerPendingAmt", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPerPendingAmt);
                this.columnvalpen = new global::System.Data.DataColumn("valpen", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnvalpen);
                this.columnBillConfigId = new global::System.Data.DataColumn("BillConfigId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBillConfigId);
                this.columnBillNoIntial = new global::System.Data.DataColumn("BillNoIntial", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBillNoIntial);
                this.columnBankDetails = new global::System.Data.DataColumn("BankDetails", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBankDetails);
                this.columnOpeningBalance = new global::System.Data.DataColumn("OpeningBalance", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOpeningBalance);
                this.columnPendingAmt = new global::System.Data.DataColumn("PendingAmt", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPendingAmt);
                this.columnPrePendingAmt = new global::System.Data.DataColumn("PrePendingAmt", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrePendingAmt);
                this.columnBillDiscount1 = new global::System.Data.DataColumn("BillDiscount1", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBillDiscount1);
                this.columnPaymentTerms = new global::System.Data.DataColumn("PaymentTerms", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPaymentTerms);
                this.columnBuyerOrderNo = new global::System.Data.DataColumn("BuyerOrderNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBuyerOrderNo);
                this.columnOrderDate = new global::System.Data.DataColumn("OrderDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOrderDate);
                this.columnDispatchedThrough = new global::System.Data.DataColumn("DispatchedThrough", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDispatchedThrough);
                this.columnDestination = new global::System.Data.DataColumn("Destination", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDestination);
                this.columnItemDesc = new global::System.Data.DataColumn("ItemDesc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItemDesc);
                this.columnStateType = new global::System.Data.DataColumn("StateType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStateType);
                this.columnLogo = new global::System.Data.DataColumn("Logo", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLogo);
                this.columnDiscountSlab = new global::System.Data.DataColumn("DiscountSlab", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiscountSlab);
                this.columnVoucherNo = new global::System.Data.DataColumn("VoucherNo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVoucherNo);
                this.columnVdate = new global::System.Data.DataColumn("Vdate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVdate);
                this.columnTotalBillGstSlab = new global::System.Data.DataColumn("TotalBillGstSlab", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTotalBillGstSlab);
                this.columnTotalBillGstAmt = new global::System.Data.DataColumn("TotalBillGstAmt", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTotalBillGstAmt);
                this.columnField1Label = new global::System.Data.DataColumn("Field1Label", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnField1Label);
                this.columnField1Value = new global::System.Data.DataColumn("Field1Value", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnField1Value);
                this.columnField2Label = new global::System.Data.DataColumn("Field2Label", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnField2Label);
                this.columnField2Value = new global::System.Data.DataColumn("Field2Value", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnField2Value);
                this.columnField3Label = new global::System.Data.DataColumn("Field3Label", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnField3Label);
                this.columnField3Value = new global::System.Data.DataColumn("Field3Value", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnField3Value);
                this.columnField4Label = new global::System.Data.DataColumn("Field4Label", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnField4Label);
                this.columnField4Value = new global::System.Data.DataColumn("Field4Value", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnField4Value);
                this.columnField5Label = new global::System.Data.DataColumn("Field5Label", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnField5Label);
                this.columnField5Value = new global::System.Data.DataColumn("Field5Value", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnField5Value);
                this.columnField6Label = new global::System.Data.DataColumn("Field6Label", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnField6Label);
                this.columnField7Value = new global::System.Data.DataColumn("Field7Value", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnField7Value);
                this.columnField6Value = new global::System.Data.DataColumn("Field6Value", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnField6Value);
                this.columnAddServiceInBill = new global::System.Data.DataColumn("AddServiceInBill", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddServiceInBill);
                this.columnVehcNo = new global::System.Data.DataColumn("VehcNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVehcNo);
                this.columnRelid = new global::System.Data.DataColumn("Relid", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRelid);
                this.columnBillType = new global::System.Data.DataColumn("BillType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBillType);
                this.columnPField1Value = new global::System.Data.DataColumn("PField1Value", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPField1Value);
                this.columnPField2Value = new global::System.Data.DataColumn("PField2Value", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPField2Value);
                this.columnPField3Value = new global::System.Data.DataColumn("PField3Value", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPField3Value);
                this.columnPField4Value = new global::System.Data.DataColumn("PField4Value", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPField4Value);
                this.columnPField5Value = new global::System.Data.DataColumn("PField5Value", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPField5Value);
                this.columnPField6Value = new global::System.Data.DataColumn("PField6Value", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPField6Value);
                this.columnUnitQty = new global::System.Data.DataColumn("UnitQty", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUnitQty);
                this.columnCField1Value = new global::System.Data.DataColumn("CField1Value", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCField1Value);
                this.columnMRP = new global::System.Data.DataColumn("MRP", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMRP);
                this.columnBillFlag = new global::System.Data.DataColumn("BillFlag", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBillFlag);
                this.columnCalculationFieldValue = new global::System.Data.DataColumn("CalculationFieldValue", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCalculationFieldValue);
                this.columnOtherPlusTot = new global::System.Data.DataColumn("OtherPlusTot", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOtherPlusTot);
                this.columnsize = new global::System.Data.DataColumn("size", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsize);
                this.columnHeight = new global::System.Data.DataColumn("Height", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHeight);
                this.columnWidth = new global::System.Data.DataColumn("Width", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWidth);
                this.columnPaymentMode = new global::System.Data.DataColumn("PaymentMode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPaymentMode);
                this.columnBatchNo = new global::System.Data.DataColumn("BatchNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBatchNo);
                this.columnVehicleName = new global::System.Data.DataColumn("VehicleName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVehicleName);
                this.columnVehicalNo = new global::System.Data.DataColumn("VehicalNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVehicalNo);
                this.columnChalanNo = new global::System.Data.DataColumn("ChalanNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChalanNo);
                this.columnPONo = new global::System.Data.DataColumn("PONo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPONo);
                this.columnChalanDt = new global::System.Data.DataColumn("ChalanDt", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChalanDt);
                this.columnCessGstAmt = new global::System.Data.DataColumn("CessGstAmt", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCessGstAmt);
                this.columnBillid.AutoIncrement = true;
                this.columnBillid.AutoIncrementSeed = -1;
                this.columnBillid.AutoIncrementStep = -1;
                this.columnBillid.AllowDBNull = false;
                this.columnBillid.ReadOnly = true;
                this.columnCustname.MaxLength = 150;
                this.columnContno.MaxLength = 10;
                this.columnCustadd.MaxLength = 250;
                this.columnEmail.MaxLength = 250;
                this.columnRefdtls.MaxLength = 250;
                this.columnBankName.MaxLength = 150;
                this.columnField5Label.Caption = "Field4Label";
                this.columnField5Value.Caption = "Field4Value";
                this.columnField7Value.Caption = "Field6Value";
                this.columnPField1Value.Caption = "Field1Value";
                this.columnPField2Value.Caption = "Field2Value";
                this.columnPField3Value.Caption = "Field3Value";
                this.columnPField4Value.Caption = "Field4Value";
                this.columnPField5Value.Caption = "Field4Value";
                this.columnPField6Value.Caption = "Field6Value";
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public BillRow NewBillRow() {
                return ((BillRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new BillRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(BillRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.BillRowChanged != null)) {
                    this.BillRowChanged(this, new BillRowChangeEvent(((BillRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.BillRowChanging != null)) {
                    this.BillRowChanging(this, new BillRowChangeEvent(((BillRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.BillRowDeleted != null)) {
                    this.BillRowDeleted(this, new BillRowChangeEvent(((BillRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.BillRowDeleting != null)) {
                    this.BillRowDeleting(this, new BillRowChangeEvent(((BillRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public void RemoveBillRow(BillRow row) {
                this.Rows.Remove(row);
            }
        }
    }
}
#pragma warning restore 1591
