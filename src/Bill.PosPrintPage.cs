/*
 * Draws one page of a sales bill from the Bill form's controls, the item grid and the settings
 * held in DataAccessLayer.DataAccessClass. The handler works in phases: it chooses logo, column
 * and font positions for the selected report type, draws the shop heading (only while flagPrint is
 * "true"), draws grid rows until the page is full, then the totals box, tax lines and a footer or
 * terms block. Paging depends on shared fields: _Line keeps the next grid row between calls, and
 * flagPrint is set to "false" before HasMorePages is raised, so the next page skips the heading
 * and starts its rows at the top. BillHeader, BillFooter and _TNC are reloaded from the database
 * and then overwritten line by line as they are drawn.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MelraRia
{
    public partial class Bill : Form
    {
        /// <summary>
        /// The print document calls this once per page. The method returns early with HasMorePages
        /// set when the rows overflow, and finishes with HasMorePages false once every grid row and
        /// the footer have been drawn.
        /// </summary>
        private void DVPrintDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            try
            {
                // HeaderY is a field that the heading code keeps adding to. It is zeroed first so
                // that each page or reprint does not start its heading lower by the previous
                // page's total.
                HeaderY = 0;
                // Called before any shared coordinate field is read below. LogoX, LogoWidth,
                // CFlineX and CSlineX are then adjusted in place by adding to or halving the
                // values they hold after this call.
                PosPrintFormat();
                // Both branches copy lblBillNo.Text, so the printed bill number always comes from
                // the label, whether or not maxid was already set.
                if (string.IsNullOrEmpty(maxid))
                {
                    maxid = lblBillNo.Text;
                }
                else
                {
                    maxid = lblBillNo.Text;
                }
                // Default vertical positions for the bill-info block when nothing above shifts
                // them: bill number 105, date 120, separator 130, column headings 140 and rows
                // from 150. Later branches either offset these or recompute them from HeaderY once
                // the heading height is known.
                int BillNoY = 105;
                int DateY = 120;
                int SecondLineY = 130;
                int ColumnHeaderY = 140;
                int ThirdLineY = 150;
                int RowStartY = 150;
                // PageRows counts only the rows on this page whose names were split over two
                // lines. Each one lowers the page-break limit by 14.3 in the test inside the row
                // loop, and the count starts again at 0 on every call.
                int PageRows = 0;
                int HeaderLineY = 0;
                int LogoTop = 5;
                // CompanyNameY is the top of the company name. It starts at 2 and is pushed down
                // by the custom header line, the logo and the larger name fonts.
                int CompanyNameY = 2;
                // MemoLineY and BillInfoY are read only by the Devanagari layout used for POS 2 to
                // POS 5, where they place the dashed memo rules and the bill-number and date row.
                int MemoLineY = 0;
                int BillInfoY = 0;
                // Convert.ToDateTime parses the picker's display text with the current culture.
                // Text it cannot parse throws, and the catch block then ends this page.
                DateTime BillDate = Convert.ToDateTime(dateTimePickerBilldate.Text);
                // Any header format containing "50%" halves the current LogoX and narrows the logo
                // to 240. Because LogoX is a field, the halving acts on whatever value it holds at
                // this point.
                if (DataAccessLayer.DataAccessClass._HeaderPrintFormat.Contains("50%"))
                {
                    LogoX = (LogoX) / 2;
                    LogoWidth = 240;
                }
                else if (DataAccessLayer.DataAccessClass._HeaderPrintFormat == "IMAGE 100%")
                {
                    // Under "IMAGE 100%" the logo size follows the report type: POS 58 gets x 5
                    // and width 280, and plain POS gets x 5 and width 330. Every other type gets x
                    // 10 and width 390, including POS 2 to POS 5, because they match neither name.
                    if (cbReportType.Text != "POS" && cbReportType.Text != "POS 58")
                    {
                        LogoX = 10;
                        LogoWidth = 390;
                    }
                    else if (cbReportType.Text != "POS" && cbReportType.Text == "POS 58")
                    {
                        LogoX = 5;
                        LogoWidth = 280;
                    }
                    else
                    {
                        LogoX = 5;
                        LogoWidth = 330;
                    }
                }
                // POS 4 moves the logo to the left edge, lowers it to 10 and makes it 110 high. It
                // also pushes the two company-name lines right by 20 and 100 from their current
                // field values.
                if (cbReportType.Text == "POS 4")
                {
                    LogoX = 0;
                    LogoTop = 10;
                    CFlineX = CFlineX + 20;
                    CSlineX = CSlineX + 100;
                    LogoHeight = 110;
                }
                // A non-empty customised header line is printed at the very top, at (5, 2), in
                // small bold type. The company name is then moved down: by 13 when there is no
                // logo, or by 5 when there is one, with the logo also lowered to top 15.
                if (DataAccessLayer.DataAccessClass.CustomisedLineHeader != string.Empty)
                {
                    e.Graphics.DrawString(DataAccessLayer.DataAccessClass.CustomisedLineHeader, font8B, Brushes.Black, new Point(5, 2));
                    // _photo_aray holds the logo bytes. Throughout this method a length over 4
                    // means a logo is present, and anything shorter means no logo.
                    if (DataAccessLayer.DataAccessClass._photo_aray.Length <= 4)
                    {
                        CompanyNameY = CompanyNameY + 13;
                        HeaderY = 5;
                    }
                    else
                    {
                        LogoTop = 15;
                        CompanyNameY = CompanyNameY + 5;
                        HeaderY = 5;
                    }
                }
                // flagPrint is "true" on the first page of a bill and "false" on continuation
                // pages, where the row loop set it before asking for another page. Only the first
                // page gets the logo, company name, address and column headings.
                if (flagPrint == "true")
                {
                    if (DataAccessLayer.DataAccessClass._photo_aray.Length > 4)
                    {
                        // The logo bytes are decoded into a Bitmap and scaled into LogoWidth by
                        // LogoHeight at (LogoX, LogoTop), whatever the image's own size.
                        Bitmap bm = new Bitmap(new System.IO.MemoryStream(DataAccessLayer.DataAccessClass._photo_aray));
                        e.Graphics.DrawImage(bm, LogoX, LogoTop, LogoWidth, LogoHeight);
                        // With a logo, header text starts at x 30 and 70 below its current y. For
                        // POS 4 the name returns to y 2, the header rises by 30 and moves 30
                        // further right. Other types push the name 45 further down, below the
                        // logo.
                        HeaderX = 30;
                        HeaderY = HeaderY + 70;
                        if (cbReportType.Text == "POS 4")
                        {
                            CompanyNameY = 2;
                            HeaderY = HeaderY - 30;
                            HeaderX = HeaderX + 30;
                        }
                        else
                        {
                            CompanyNameY = CompanyNameY + 45;
                        }
                        // With no bill header text, the Devanagari memo rule and the bill-info row
                        // get fixed positions under the logo, at 98 and 107.
                        if (DataAccessLayer.DataAccessClass.BillHeader == string.Empty)
                        {
                            MemoLineY = 98;
                            BillInfoY = 107;
                        }
                    }
                    else
                    {
                        // Without a logo the header starts at x 10 and 30 lower. If there is also
                        // no bill header, every bill-info position moves up by 35; for example the
                        // bill number goes from 105 to 70 and the first row from 150 to 115.
                        HeaderX = 10;
                        HeaderY = HeaderY + 30;
                        if (DataAccessLayer.DataAccessClass.BillHeader == string.Empty)
                        {
                            BillNoY = BillNoY - 35;
                            DateY = DateY - 35;
                            SecondLineY = SecondLineY - 35;
                            ColumnHeaderY = ColumnHeaderY - 35;
                            ThirdLineY = ThirdLineY - 35;
                            RowStartY = RowStartY - 35;
                            MemoLineY = 58;
                            BillInfoY = 72;
                        }
                    }
                }
                // y is the running offset of the item rows below RowStartY. After the rows it
                // becomes an absolute y for the totals, and it is set back to 0 before the footer,
                // which is then placed by NetAmtY alone.
                int y = 0;
                int CustNameX = 0;
                int ContactX = 0;
                int AddressX = 0;
                int MemoTitleX = 0;
                int BillNoX = 0;
                int DateX = 0;
                int TimeX = 0;
                int TotalQtyX = 0;
                int BillTotalX = 0;
                int DisPercentX = 0;
                int IDX = 0;
                int DiscountX = 0;
                int RoundOffX = 0;
                int TermsX = 0;
                // MarginTop tracks how far down the page the rows have reached, for the page-break
                // test. It starts at the printer's top margin, and the layout branches set it to 0
                // on continuation pages.
                double MarginTop = e.MarginBounds.Top;
                int SrNoX = 0;
                int ItemNameX = 0;
                int MrpX = 0;
                int RateX = 0;
                int QtyX = 0;
                int NetAmtX = 0;
                // ItemNameMaxLen is the character count at which an item name is split over two
                // lines. HeaderWrap, FooterWrap and TermnConditionX are likewise character counts
                // for header, footer and terms lines, despite the X in the last name.
                int ItemNameMaxLen = 0;
                int TermnConditionX = 0;
                int NetAmtY = 0;
                int HeaderWrap = 0;
                int FooterWrap = 0;
                // OnlyLine is the spaced dash rule drawn above and below the memo title in the
                // Devanagari layout.
                string OnlyLine = "_ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _";
                string _Dname = "";
                // _Dname prefers the custName field. When that is empty, the customer combo box
                // text is used later, at the point where the name is printed.
                if (!string.IsNullOrEmpty(custName))
                {
                    _Dname = custName;
                }
                // Three mutually exclusive column layouts follow. Any type outside the POS list
                // gets the widest spacing and a 75-character header wrap. POS and POS 2 to POS 5
                // share a 45-character wrap. POS 58 is the narrowest, and its condition reduces to
                // the type being exactly "POS 58".
                if (cbReportType.Text != "POS" && cbReportType.Text != "POS 58" && cbReportType.Text != "POS 2" && cbReportType.Text != "POS 3" && cbReportType.Text != "POS 4" && cbReportType.Text != "POS 5")
                {
                    SrNoX = 2;
                    ItemNameX = 28;
                    MrpX = 170;
                    RateX = 230;
                    QtyX = 290;
                    NetAmtX = 350;
                    // On the first page the rows start 150 below the company name and the serial
                    // column moves to x 6. On later pages MarginTop and RowStartY both drop to 0,
                    // so the rows start at y 0.
                    if (flagPrint == "true")
                    {
                        RowStartY = 150 + CompanyNameY;
                        SrNoX = 6;
                    }
                    else
                    {
                        MarginTop = 0;
                        RowStartY = 0;
                    }
                    // In this layout header lines wrap after 75 characters, footer lines after 78,
                    // and item names longer than 19 characters are split.
                    HeaderWrap = 75;
                    FooterWrap = 78;
                    CustNameX = 32;
                    ContactX = 260;
                    AddressX = 30;
                    MemoTitleX = 30;
                    BillNoX = 260;
                    DateX = 30;
                    TimeX = 260;
                    TotalQtyX = 30;
                    BillTotalX = 190;
                    DisPercentX = 30;
                    DiscountX = 190;
                    RoundOffX = 190;
                    TermsX = 30;
                    ItemNameMaxLen = 19;
                    TermnConditionX = 40;
                    // The four separator strings are fields. They are reassigned on every page so
                    // that their length matches the width of the selected layout.
                    firstLine = @"--------------------------------------------------------------------------------------";
                    secondline = @"--------------------------------------------------------------------------------------";
                    thirdline = @"--------------------------------------------------------------------------------------";
                    fourthline = @"--------------------------------------------------------------------------------------";
                    // FinalAmtFont sets the size of the bold Final Total text. Larger sizes move
                    // its x (IDX) left: 100, 90, 70, 60 and 50 for sizes 10 to 14. Size 14 also
                    // adds 3 to VlineRY, VlineLY, HlineDwnY and HlineUpY. A value outside "10" to
                    // "14" leaves font and these fields unchanged, and IDX stays 0 in this branch.
                    if (DataAccessLayer.DataAccessClass.FinalAmtFont == "10" || DataAccessLayer.DataAccessClass.FinalAmtFont == string.Empty || DataAccessLayer.DataAccessClass.FinalAmtFont == null)
                    {
                        font = new Font("Times New Roman", 10, FontStyle.Bold);
                        IDX = 100;
                        VlineRY = 55;
                        VlineLY = 55;
                        HlineDwnY = 35;
                        HlineUpY = 55;
                        VlineRX = 279;
                        VlineLX = 29;
                        HlineDwnX = 31;
                        HlineUpX = 31;
                    }
                    else if (DataAccessLayer.DataAccessClass.FinalAmtFont == "11")
                    {
                        font = new Font("Times New Roman", 11, FontStyle.Bold);
                        IDX = 90;
                        VlineRY = 55;
                        VlineLY = 55;
                        HlineDwnY = 35;
                        HlineUpY = 55;
                        VlineRX = 279;
                        VlineLX = 29;
                        HlineDwnX = 31;
                        HlineUpX = 31;
                    }
                    else if (DataAccessLayer.DataAccessClass.FinalAmtFont == "12")
                    {
                        font = new Font("Times New Roman", 12, FontStyle.Bold);
                        IDX = 70;
                        VlineRY = 55;
                        VlineLY = 55;
                        HlineDwnY = 35;
                        HlineUpY = 55;
                        VlineRX = 279;
                        VlineLX = 29;
                        HlineDwnX = 31;
                        HlineUpX = 31;
                    }
                    else if (DataAccessLayer.DataAccessClass.FinalAmtFont == "13")
                    {
                        font = new Font("Times New Roman", 13, FontStyle.Bold);
                        IDX = 60;
                        VlineRY = 55;
                        VlineLY = 55;
                        HlineDwnY = 35;
                        HlineUpY = 55;
                        VlineRX = 279;
                        VlineLX = 29;
                        HlineDwnX = 31;
                        HlineUpX = 31;
                    }
                    else if (DataAccessLayer.DataAccessClass.FinalAmtFont == "14")
                    {
                        font = new Font("Times New Roman", 14, FontStyle.Bold);
                        IDX = 50;
                        VlineRY = 58;
                        VlineLY = 58;
                        HlineDwnY = 38;
                        HlineUpY = 58;
                        VlineRX = 279;
                        VlineLX = 29;
                        HlineDwnX = 31;
                        HlineUpX = 31;
                    }
                }
                else if (cbReportType.Text == "POS" || cbReportType.Text == "POS 2" || cbReportType.Text == "POS 3" || cbReportType.Text == "POS 4" || cbReportType.Text == "POS 5")
                {
                    // POS and POS 2 to POS 5 share these narrower columns. When a discount column
                    // is shown (any ShowDiscountInPerOrInAmt other than empty or "Hide"), Qty
                    // moves left to 197 and Amt right to 251 to make room between them.
                    SrNoX = 10;
                    ItemNameX = 23;
                    MrpX = 110;
                    RateX = 150;
                    HeaderWrap = 45;
                    FooterWrap = 43;
                    if (DataAccessLayer.DataAccessClass.ShowDiscountInPerOrInAmt != string.Empty && DataAccessLayer.DataAccessClass.ShowDiscountInPerOrInAmt != "Hide")
                    {
                        QtyX = 197;
                        NetAmtX = 251;
                    }
                    else
                    {
                        QtyX = 203;
                        NetAmtX = 245;
                    }
                    // First-page rows here start at a fixed 165, not relative to the company name
                    // as in the wide layout. Continuation pages again start at 0.
                    if (flagPrint == "true")
                    {
                        RowStartY = 165;
                        SrNoX = 6;
                    }
                    else
                    {
                        MarginTop = 0;
                        RowStartY = 0;
                    }
                    CustNameX = 12;
                    ContactX = 140;
                    AddressX = 10;
                    MemoTitleX = 10;
                    BillNoX = 140;
                    DateX = 10;
                    TimeX = 140;
                    firstLine = @"----------------------------------------------------------------------";
                    secondline = @"----------------------------------------------------------------------";
                    thirdline = @"----------------------------------------------------------------------";
                    fourthline = @"----------------------------------------------------------------------";
                    VlineRY = 55;
                    VlineLY = 55;
                    HlineDwnY = 35;
                    HlineUpY = 55;
                    VlineRX = 256;
                    VlineLX = 5;
                    HlineDwnX = 8;
                    HlineUpX = 8;
                    TotalQtyX = 10;
                    BillTotalX = 130;
                    DisPercentX = 10;
                    IDX = 80;
                    DiscountX = 130;
                    RoundOffX = 130;
                    TermsX = 10;
                    // Showing MRP adds a column, so item names are split at 11 characters instead
                    // of 22.
                    if (DataAccessLayer.DataAccessClass.ShowMrpOnPos == "True")
                    {
                        ItemNameMaxLen = 11;
                    }
                    else
                    {
                        ItemNameMaxLen = 22;
                    }
                    TermnConditionX = 40;
                    // Same font choice as in the wide layout, with its own IDX steps for this
                    // width: 80, 70, 50, 40 and 30 for sizes 10 to 14. An unlisted value keeps the
                    // defaults set just above, including IDX 80.
                    if (DataAccessLayer.DataAccessClass.FinalAmtFont == "10" || DataAccessLayer.DataAccessClass.FinalAmtFont == string.Empty || DataAccessLayer.DataAccessClass.FinalAmtFont == null)
                    {
                        font = new Font("Times New Roman", 10, FontStyle.Bold);
                        IDX = 80;
                        VlineRY = 55;
                        VlineLY = 55;
                        HlineDwnY = 35;
                        HlineUpY = 55;
                        VlineRX = 256;
                        VlineLX = 5;
                        HlineDwnX = 8;
                        HlineUpX = 8;
                    }
                    else if (DataAccessLayer.DataAccessClass.FinalAmtFont == "11")
                    {
                        font = new Font("Times New Roman", 11, FontStyle.Bold);
                        IDX = 70;
                        VlineRY = 55;
                        VlineLY = 55;
                        HlineDwnY = 35;
                        HlineUpY = 55;
                        VlineRX = 256;
                        VlineLX = 5;
                        HlineDwnX = 8;
                        HlineUpX = 8;
                    }
                    else if (DataAccessLayer.DataAccessClass.FinalAmtFont == "12")
                    {
                        font = new Font("Times New Roman", 12, FontStyle.Bold);
                        IDX = 50;
                        VlineRY = 55;
                        VlineLY = 55;
                        HlineDwnY = 35;
                        HlineUpY = 55;
                        VlineRX = 256;
                        VlineLX = 5;
                        HlineDwnX = 8;
                        HlineUpX = 8;
                    }
                    else if (DataAccessLayer.DataAccessClass.FinalAmtFont == "13")
                    {
                        font = new Font("Times New Roman", 13, FontStyle.Bold);
                        IDX = 40;
                        VlineRY = 55;
                        VlineLY = 55;
                        HlineDwnY = 35;
                        HlineUpY = 55;
                        VlineRX = 256;
                        VlineLX = 5;
                        HlineDwnX = 8;
                        HlineUpX = 8;
                    }
                    else if (DataAccessLayer.DataAccessClass.FinalAmtFont == "14")
                    {
                        font = new Font("Times New Roman", 14, FontStyle.Bold);
                        IDX = 30;
                        VlineRY = 58;
                        VlineLY = 58;
                        HlineDwnY = 38;
                        HlineUpY = 58;
                        VlineRX = 256;
                        VlineLX = 5;
                        HlineDwnX = 8;
                        HlineUpX = 8;
                    }
                }
                else if (cbReportType.Text != "POS" && cbReportType.Text == "POS 58" && cbReportType.Text != "POS 2" && cbReportType.Text != "POS 3" && cbReportType.Text != "POS 4" && cbReportType.Text != "POS 5")
                {
                    // POS 58 has no MRP column and splits names at 11 characters. IDX stays 45 for
                    // every final-amount font size, so only the font changes, plus the y offsets
                    // for size 14.
                    SrNoX = 10;
                    ItemNameX = 28;
                    RateX = 110;
                    QtyX = 160;
                    NetAmtX = 183;
                    if (flagPrint == "true")
                    {
                        RowStartY = 165;
                        SrNoX = 6;
                    }
                    else
                    {
                        MarginTop = 0;
                        RowStartY = 0;
                    }
                    HeaderWrap = 45;
                    FooterWrap = 43;
                    CustNameX = 7;
                    ContactX = 135;
                    AddressX = 5;
                    MemoTitleX = 5;
                    BillNoX = 135;
                    DateX = 5;
                    TimeX = 135;
                    TotalQtyX = 5;
                    BillTotalX = 110;
                    DisPercentX = 5;
                    DiscountX = 110;
                    RoundOffX = 110;
                    TermsX = 5;
                    ItemNameMaxLen = 11;
                    TermnConditionX = 40;
                    firstLine = @"--------------------------------------------------------------";
                    secondline = @"--------------------------------------------------------------";
                    thirdline = @"--------------------------------------------------------------";
                    fourthline = @"--------------------------------------------------------------";
                    if (DataAccessLayer.DataAccessClass.FinalAmtFont == "10" || DataAccessLayer.DataAccessClass.FinalAmtFont == string.Empty || DataAccessLayer.DataAccessClass.FinalAmtFont == null)
                    {
                        font = new Font("Times New Roman", 10, FontStyle.Bold);
                        IDX = 45;
                        VlineRY = 55;
                        VlineLY = 55;
                        HlineDwnY = 35;
                        HlineUpY = 55;
                        VlineRX = 253;
                        VlineLX = 2;
                        HlineDwnX = 5;
                        HlineUpX = 5;
                    }
                    else if (DataAccessLayer.DataAccessClass.FinalAmtFont == "11")
                    {
                        font = new Font("Times New Roman", 11, FontStyle.Bold);
                        IDX = 45;
                        VlineRY = 55;
                        VlineLY = 55;
                        HlineDwnY = 35;
                        HlineUpY = 55;
                        VlineRX = 253;
                        VlineLX = 2;
                        HlineDwnX = 5;
                        HlineUpX = 5;
                    }
                    else if (DataAccessLayer.DataAccessClass.FinalAmtFont == "12")
                    {
                        font = new Font("Times New Roman", 12, FontStyle.Bold);
                        IDX = 45;
                        VlineRY = 55;
                        VlineLY = 55;
                        HlineDwnY = 35;
                        HlineUpY = 55;
                        VlineRX = 253;
                        VlineLX = 2;
                        HlineDwnX = 5;
                        HlineUpX = 5;
                    }
                    else if (DataAccessLayer.DataAccessClass.FinalAmtFont == "13")
                    {
                        font = new Font("Times New Roman", 13, FontStyle.Bold);
                        IDX = 45;
                        VlineRY = 55;
                        VlineLY = 55;
                        HlineDwnY = 35;
                        HlineUpY = 55;
                        VlineRX = 253;
                        VlineLX = 2;
                        HlineDwnX = 5;
                        HlineUpX = 5;
                    }
                    else if (DataAccessLayer.DataAccessClass.FinalAmtFont == "14")
                    {
                        font = new Font("Times New Roman", 14, FontStyle.Bold);
                        IDX = 45;
                        VlineRY = 58;
                        VlineLY = 58;
                        HlineDwnY = 38;
                        HlineUpY = 58;
                        VlineRX = 253;
                        VlineLX = 2;
                        HlineDwnX = 5;
                        HlineUpX = 5;
                    }
                }
                // HeaderLineY is the y of the address and contact lines. It starts at the company
                // name's y and is moved by the large-font cases below.
                HeaderLineY = CompanyNameY;
                // An empty CompanyNameFont setting is written back as "10", which changes the
                // shared setting itself and not just this page. A null value is not replaced here;
                // Convert.ToInt32 later turns null into 0.
                if (DataAccessLayer.DataAccessClass.CompanyNameFont == string.Empty)
                {
                    DataAccessLayer.DataAccessClass.CompanyNameFont = "10";
                }
                // Sizes 10 to 15 only change the font. From 16 up, the name and the header start
                // move down. CFlineX shifts relative to its current value for 16 to 19 and 21, and
                // is set outright from 22. From 20 up, the address line sits 15 below the name for
                // 20 to 23, or at fixed rows 40 to 56 for 24 to 30. Any other value leaves CpFont
                // as it was.
                if (DataAccessLayer.DataAccessClass.CompanyNameFont == "10" || DataAccessLayer.DataAccessClass.CompanyNameFont == string.Empty || DataAccessLayer.DataAccessClass.CompanyNameFont == null)
                {
                    CpFont = new Font("Times New Roman", 10, FontStyle.Bold);
                }
                else if (DataAccessLayer.DataAccessClass.CompanyNameFont == "11")
                {
                    CpFont = new Font("Times New Roman", 11, FontStyle.Bold);
                }
                else if (DataAccessLayer.DataAccessClass.CompanyNameFont == "12")
                {
                    CpFont = new Font("Times New Roman", 12, FontStyle.Bold);
                }
                else if (DataAccessLayer.DataAccessClass.CompanyNameFont == "13")
                {
                    CpFont = new Font("Times New Roman", 13, FontStyle.Bold);
                }
                else if (DataAccessLayer.DataAccessClass.CompanyNameFont == "14")
                {
                    CpFont = new Font("Times New Roman", 14, FontStyle.Bold);
                }
                else if (DataAccessLayer.DataAccessClass.CompanyNameFont == "15")
                {
                    CpFont = new Font("Times New Roman", 15, FontStyle.Bold);
                }
                else if (DataAccessLayer.DataAccessClass.CompanyNameFont == "16")
                {
                    CpFont = new Font("Times New Roman", 16, FontStyle.Bold);
                    CompanyNameY = CompanyNameY + 10;
                    CFlineX = CFlineX - 26;
                    HeaderY = HeaderY + 17;
                }
                else if (DataAccessLayer.DataAccessClass.CompanyNameFont == "17")
                {
                    CpFont = new Font("Times New Roman", 17, FontStyle.Bold);
                    CFlineX = CFlineX - 23;
                    CompanyNameY = CompanyNameY + 10;
                    HeaderY = HeaderY + 18;
                }
                else if (DataAccessLayer.DataAccessClass.CompanyNameFont == "18")
                {
                    CpFont = new Font("Times New Roman", 18, FontStyle.Bold);
                    CompanyNameY = CompanyNameY + 10;
                    CFlineX = CFlineX - 20;
                    HeaderY = HeaderY + 19;
                }
                else if (DataAccessLayer.DataAccessClass.CompanyNameFont == "19")
                {
                    CpFont = new Font("Times New Roman", 19, FontStyle.Bold);
                    CompanyNameY = CompanyNameY + 10;
                    CFlineX = CFlineX - 20;
                    HeaderY = HeaderY + 20;
                }
                else if (DataAccessLayer.DataAccessClass.CompanyNameFont == "20")
                {
                    CpFont = new Font("Times New Roman", 20, FontStyle.Bold);
                    HeaderY = HeaderY + 20;
                    CompanyNameY = CompanyNameY + 10;
                    HeaderLineY = CompanyNameY + 15;
                }
                else if (DataAccessLayer.DataAccessClass.CompanyNameFont == "21")
                {
                    CpFont = new Font("Times New Roman", 21, FontStyle.Bold);
                    HeaderY = HeaderY + 22;
                    CompanyNameY = CompanyNameY + 12;
                    CFlineX = CFlineX - 10;
                    HeaderLineY = CompanyNameY + 15;
                }
                else if (DataAccessLayer.DataAccessClass.CompanyNameFont == "22")
                {
                    CpFont = new Font("Times New Roman", 22, FontStyle.Bold);
                    HeaderY = HeaderY + 23;
                    CompanyNameY = CompanyNameY + 13;
                    CFlineX = 20;
                    HeaderLineY = CompanyNameY + 15;
                }
                else if (DataAccessLayer.DataAccessClass.CompanyNameFont == "23")
                {
                    CpFont = new Font("Times New Roman", 23, FontStyle.Bold);
                    HeaderY = HeaderY + 24;
                    CompanyNameY = CompanyNameY + 14;
                    CFlineX = 10;
                    HeaderLineY = CompanyNameY + 15;
                }
                else if (DataAccessLayer.DataAccessClass.CompanyNameFont == "24")
                {
                    CpFont = new Font("Times New Roman", 24, FontStyle.Bold);
                    HeaderY = HeaderY + 25;
                    CompanyNameY = CompanyNameY + 15;
                    CFlineX = 10;
                    HeaderLineY = 40;
                }
                else if (DataAccessLayer.DataAccessClass.CompanyNameFont == "25")
                {
                    CpFont = new Font("Times New Roman", 25, FontStyle.Bold);
                    HeaderY = HeaderY + 32;
                    CompanyNameY = CompanyNameY + 16;
                    CFlineX = 10;
                    HeaderLineY = 49;
                }
                else if (DataAccessLayer.DataAccessClass.CompanyNameFont == "26")
                {
                    CpFont = new Font("Times New Roman", 26, FontStyle.Bold);
                    HeaderY = HeaderY + 35;
                    CompanyNameY = CompanyNameY + 15;
                    CFlineX = 5;
                    HeaderLineY = 51;
                }
                else if (DataAccessLayer.DataAccessClass.CompanyNameFont == "27")
                {
                    CpFont = new Font("Times New Roman", 27, FontStyle.Bold);
                    HeaderY = HeaderY + 37;
                    CompanyNameY = CompanyNameY + 15;
                    CFlineX = 0;
                    HeaderLineY = 53;
                }
                else if (DataAccessLayer.DataAccessClass.CompanyNameFont == "28")
                {
                    CpFont = new Font("Times New Roman", 28, FontStyle.Bold);
                    HeaderY = HeaderY + 37;
                    CompanyNameY = CompanyNameY + 15;
                    CFlineX = 0;
                    HeaderLineY = 54;
                }
                else if (DataAccessLayer.DataAccessClass.CompanyNameFont == "29")
                {
                    CpFont = new Font("Times New Roman", 29, FontStyle.Bold);
                    HeaderY = HeaderY + 37;
                    CompanyNameY = CompanyNameY + 15;
                    CFlineX = 0;
                    HeaderLineY = 55;
                }
                else if (DataAccessLayer.DataAccessClass.CompanyNameFont == "30")
                {
                    CpFont = new Font("Times New Roman", 30, FontStyle.Bold);
                    HeaderY = HeaderY + 37;
                    CompanyNameY = CompanyNameY + 15;
                    CFlineX = 0;
                    HeaderLineY = 56;
                }
                // Product, header and footer fonts default to the regular small fonts and switch
                // to bold per setting. Only the exact string "True" counts.
                ProFont = font8;
                HeaderFont = font10R;
                FooterFont = font10R;
                if (DataAccessLayer.DataAccessClass.HeaderBold == "True")
                {
                    HeaderFont = font10B;
                }
                if (DataAccessLayer.DataAccessClass.ProductNameBold == "True")
                {
                    ProFont = font8B;
                }
                if (DataAccessLayer.DataAccessClass.FooterBold == "True")
                {
                    FooterFont = font10B;
                }
                // The whole heading, from the company name to the column captions, is drawn only
                // on the first page of a bill.
                if (flagPrint == "true")
                {
                    // With a single company-name line, the name is drawn at (CFlineX,
                    // CompanyNameY) and the address moves 15 below it, plus 30 more with a logo.
                    // When CpName is "True" the name is not drawn; only small offsets are applied,
                    // so the address sits just under where the name would be.
                    if (CSecondLine == "")
                    {
                        if (DataAccessLayer.DataAccessClass.CpName != "True")
                        {
                            e.Graphics.DrawString(CFirstLine, CpFont, Brushes.Black, new Point(CFlineX, CompanyNameY));
                            HeaderLineY = 15 + HeaderLineY;
                            if (DataAccessLayer.DataAccessClass._photo_aray.Length > 4)
                            {
                                HeaderLineY = 30 + HeaderLineY;
                            }
                        }
                        else
                        {
                            HeaderLineY = 5 + HeaderLineY;
                            MemoLineY = MemoLineY - 6;
                            BillInfoY = BillInfoY - 4;
                        }
                    }
                    else
                    {
                        // With a second name line, that line goes 15 below the first at CSlineX,
                        // and the address starts 28 below the top of the name.
                        if (DataAccessLayer.DataAccessClass.CpName != "True")
                        {
                            e.Graphics.DrawString(CFirstLine, CpFont, Brushes.Black, new Point(CFlineX, CompanyNameY));
                            e.Graphics.DrawString(CSecondLine, CpFont, Brushes.Black, new Point(CSlineX, CompanyNameY + 15));
                            HeaderLineY = 28 + CompanyNameY;
                            MemoLineY = MemoLineY + 9;
                            BillInfoY = BillInfoY + 8;
                        }
                        else
                        {
                            HeaderLineY = 5 + CompanyNameY;
                            MemoLineY = MemoLineY - 6;
                            BillInfoY = BillInfoY - 4;
                        }
                    }
                    if (cbReportType.Text == "POS 4")
                    {
                        HeaderLineY = HeaderLineY + 20;
                    }

                    // BillHeader is reloaded from BillConfig for the current financial year on
                    // every first page. The drawing loop below overwrites this shared field with
                    // each line it prints.
                    DataAccessLayer.DataAccessClass.BillHeader = objCU.getvalue("Select BillHeader From BillConfig where Fyearid=" + FYearId + "");

                    {
                        // A bill header replaces the address block. When it is non-empty,
                        // caddFline, caddSline, the contact number and the GSTIN are not drawn.
                        if (DataAccessLayer.DataAccessClass.BillHeader != string.Empty)
                        {
                            int count = 0;
                            // count is the number of CRLF-separated lines. StringReader.ReadLine
                            // also breaks at a bare CR or LF, so text with bare LF gets only its
                            // first line read. If the reader runs out first, the ?? guard yields
                            // blank lines.
                            count = DataAccessLayer.DataAccessClass.BillHeader.Split(new[] { Environment.NewLine }, StringSplitOptions.None).Length;
                            string[] records = new string[count];
                            System.IO.StringReader reader = new System.IO.StringReader(DataAccessLayer.DataAccessClass.BillHeader);
                            for (int k = 0; k < count; k++)
                            {
                                records[k] = reader.ReadLine() ?? string.Empty;
                                // BillHeader is overwritten with the line being drawn. After the
                                // loop it holds only the last line's final segment, so the later
                                // empty-string checks on BillHeader test that last line.
                                DataAccessLayer.DataAccessClass.BillHeader = records[k];
                                // A line longer than HeaderWrap is printed in chunks of HeaderWrap
                                // − 1 characters, each 15 lower, until the remainder is no longer
                                // than HeaderWrap. Example with HeaderWrap 45 and a 100-character
                                // line: 44 characters, then 44, then the last 12, on three rows.
                                if (DataAccessLayer.DataAccessClass.BillHeader.Length > HeaderWrap)
                                {
                                    var icount = DataAccessLayer.DataAccessClass.BillHeader.Length;
                                    int l = 1;
                                    while (icount > HeaderWrap)
                                    {
                                        string part = DataAccessLayer.DataAccessClass.BillHeader.Substring(0, HeaderWrap - 1).ToString();
                                        string rest = DataAccessLayer.DataAccessClass.BillHeader.Substring(HeaderWrap - 1).ToString();
                                        e.Graphics.DrawString(part, HeaderFont, Brushes.Black, new Point(HeaderX, HeaderY));
                                        DataAccessLayer.DataAccessClass.BillHeader = rest;
                                        icount = rest.Length;
                                        HeaderY = HeaderY + 15;
                                        l++;
                                    }
                                    e.Graphics.DrawString(DataAccessLayer.DataAccessClass.BillHeader, HeaderFont, Brushes.Black, new Point(HeaderX, HeaderY));
                                }
                                else
                                {
                                    e.Graphics.DrawString(DataAccessLayer.DataAccessClass.BillHeader, HeaderFont, Brushes.Black, new Point(HeaderX, HeaderY));
                                }
                                // Moves to the next header row after every source line, including
                                // after the last chunk of a wrapped one.
                                HeaderY = HeaderY + 15;
                            }
                            // Once the header height is known, the bill-info rows are placed from
                            // HeaderY: bill number 12 below, date 30, separator 40, column
                            // headings 50 and rows from 62.
                            MemoLineY = HeaderY;
                            BillNoY = 12 + HeaderY;
                            DateY = 30 + HeaderY;
                            SecondLineY = 40 + HeaderY;
                            ColumnHeaderY = 50 + HeaderY;
                            ThirdLineY = 60 + HeaderY;
                            RowStartY = 62 + HeaderY;
                            HeaderLineY = HeaderY - 5;
                            // Company-name fonts above 15 on the wide, POS and POS 58 layouts give
                            // the bill-info rows more room, for example rows from 100 below
                            // HeaderY instead of 62. The inner test depends on the last header
                            // line being non-empty.
                            if (Convert.ToInt32(DataAccessLayer.DataAccessClass.CompanyNameFont) > 15 && cbReportType.Text != "POS 2" && cbReportType.Text != "POS 3" && cbReportType.Text != "POS 4" && cbReportType.Text != "POS 5")
                            {
                                MemoLineY = MemoLineY - 3;
                                if (DataAccessLayer.DataAccessClass.BillHeader != string.Empty)
                                {
                                    BillInfoY = 23 + HeaderY;
                                    BillNoY = 60 + HeaderY;
                                    DateY = 57 + HeaderY;
                                    SecondLineY = 70 + HeaderY;
                                    ColumnHeaderY = 85 + HeaderY;
                                    ThirdLineY = 95 + HeaderY;
                                    RowStartY = 100 + HeaderY;
                                }

                            }

                        }
                        else if (caddSline == "")
                        {
                            // Without a second address line, POS 2 to POS 5 with a name font under
                            // 20 drop the address 20 lower.
                            if (cbReportType.Text == "POS 2" || cbReportType.Text == "POS 3" || cbReportType.Text == "POS 4" || cbReportType.Text == "POS 5")
                            {
                                if (Convert.ToInt32(DataAccessLayer.DataAccessClass.CompanyNameFont) < 20)
                                {
                                    HeaderLineY = HeaderLineY + 20;
                                }
                            }
                            // Contact and GSTIN are centred by estimating 8 units per character: x
                            // = (MaxX − length × 8) / 2. For example, if MaxX were 280, a
                            // 10-character number would start at (280 − 80) / 2 = 100. The address
                            // line uses its own shared x field plus 9.
                            e.Graphics.DrawString(caddFline, font10R, Brushes.Black, new Point((caddFlineX + 9), HeaderLineY));
                            HeaderLineY = HeaderLineY + 15;
                            e.Graphics.DrawString(DataAccessLayer.DataAccessClass._Contactno, font10R, Brushes.Black, new Point((MaxX - DataAccessLayer.DataAccessClass._Contactno.Length * 8) / 2, (HeaderLineY)));
                            HeaderLineY = HeaderLineY + 15;
                            // Each printed line moves HeaderLineY down 15. With no GSTIN, the
                            // Devanagari memo rule is pulled up by 8 and the bill-info row by 4.
                            if (DataAccessLayer.DataAccessClass._GSTIN != string.Empty)
                            {
                                e.Graphics.DrawString(DataAccessLayer.DataAccessClass._GSTIN, font10R, Brushes.Black, new Point((MaxX - DataAccessLayer.DataAccessClass._GSTIN.Length * 8) / 2, (HeaderLineY)));
                                MemoLineY = MemoLineY - 2;
                                HeaderLineY = HeaderLineY + 15;
                            }
                            else
                            {
                                MemoLineY = MemoLineY - 8;
                                BillInfoY = BillInfoY - 4;
                            }
                        }
                        else
                        {
                            // Two address lines are set 13 apart, then the contact and GSTIN lines
                            // follow at 15-unit steps. A missing GSTIN raises the memo rule by 12
                            // and the bill-info row by 9 here.
                            e.Graphics.DrawString(caddFline, font10R, Brushes.Black, new Point((caddFlineX + 9), HeaderLineY));
                            HeaderLineY = HeaderLineY + 13;
                            e.Graphics.DrawString(caddSline, font10R, Brushes.Black, new Point((caddSlineX + 9), HeaderLineY));
                            HeaderLineY = HeaderLineY + 15;
                            e.Graphics.DrawString(DataAccessLayer.DataAccessClass._Contactno, font10R, Brushes.Black, new Point((MaxX - DataAccessLayer.DataAccessClass._Contactno.Length * 8) / 2, (HeaderLineY)));
                            HeaderLineY = HeaderLineY + 15;
                            if (DataAccessLayer.DataAccessClass._GSTIN != string.Empty)
                            {
                                e.Graphics.DrawString(DataAccessLayer.DataAccessClass._GSTIN, font10R, Brushes.Black, new Point((MaxX - DataAccessLayer.DataAccessClass._GSTIN.Length * 8) / 2, (HeaderLineY)));
                                HeaderLineY = HeaderLineY + 15;
                                MemoLineY = MemoLineY - 2;
                            }
                            else
                            {
                                MemoLineY = MemoLineY - 12;
                                BillInfoY = BillInfoY - 9;
                            }
                        }
                        // The wide, POS and POS 58 reports get the English bill-info block and
                        // column headings. POS 2 to POS 5 take the else branch, with Devanagari
                        // captions.
                        if (cbReportType.Text != "POS 2" && cbReportType.Text != "POS 3" && cbReportType.Text != "POS 4" && cbReportType.Text != "POS 5")
                        {
                            // The first rule is drawn at HeaderLineY, directly under the address
                            // or header text.
                            e.Graphics.DrawString(firstLine, font10R, Brushes.Black, new Point(0, HeaderLineY));
                            if (DataAccessLayer.DataAccessClass.BillHeader == string.Empty)
                            {
                                HeaderLineY = HeaderLineY + 3;
                            }
                            // Customer details are printed only when ShowCustDtls is "True" and a
                            // customer is selected. Mob and Address share one row, at ContactX and
                            // AddressX, and both are left out when HideContact is "True".
                            if (DataAccessLayer.DataAccessClass.ShowCustDtls == "True")
                            {
                                if (cbCustName.Text != string.Empty)
                                {
                                    if (DataAccessLayer.DataAccessClass.BillHeader != string.Empty)
                                    {
                                        HeaderY = HeaderLineY + 15;
                                        BillInfoY = 15 + HeaderY;
                                        BillNoY = 43 + HeaderY;
                                        DateY = 57 + HeaderY;
                                        SecondLineY = 65 + HeaderY;
                                        ColumnHeaderY = 75 + HeaderY;
                                        ThirdLineY = 85 + HeaderY;
                                        RowStartY = 87 + HeaderY;
                                    }
                                    else
                                    {
                                        HeaderY = HeaderLineY + 15;
                                        if (DataAccessLayer.DataAccessClass._photo_aray.Length > 4)
                                        {
                                            BillNoY = 138;
                                            DateY = 152;
                                            SecondLineY = 160;
                                            ColumnHeaderY = 170;
                                            ThirdLineY = 180;
                                            RowStartY = 183;
                                        }
                                        else
                                        {
                                            BillNoY = 108;
                                            DateY = 122;
                                            SecondLineY = 130;
                                            ColumnHeaderY = 140;
                                            ThirdLineY = 150;
                                            RowStartY = 153;
                                        }
                                    }
                                    // The combo box and contact text box fill in only when _Dname
                                    // and cont are empty. cont is not a local, so once filled it
                                    // keeps its value for later pages and prints.
                                    if (string.IsNullOrEmpty(_Dname))
                                    {
                                        _Dname = cbCustName.Text;
                                    }
                                    if (string.IsNullOrEmpty(cont))
                                    {
                                        cont = txtContactNo.Text;
                                    }
                                    e.Graphics.DrawString("Name : " + _Dname, font10R, Brushes.Black, new Point(CustNameX, HeaderY));
                                    HeaderY = HeaderY + 15;
                                    if (DataAccessLayer.DataAccessClass.HideContact != "True")
                                    {
                                        e.Graphics.DrawString("Mob : " + cont, font10R, Brushes.Black, new Point(ContactX, HeaderY));
                                        e.Graphics.DrawString("Address : " + address, font10R, Brushes.Black, new Point(AddressX, HeaderY));
                                        HeaderY = HeaderY + 15;
                                    }

                                }
                            }
                            else
                            {
                                if (DataAccessLayer.DataAccessClass.BillHeader != string.Empty)
                                {
                                    BillNoY = 10 + HeaderY;
                                    DateY = 30 + HeaderY;
                                    ColumnHeaderY = 52 + HeaderY;
                                }
                                else if (DataAccessLayer.DataAccessClass._photo_aray.Length > 4)
                                {
                                    BillNoY = 15 + HeaderY;
                                    DateY = 25 + HeaderY;
                                    SecondLineY = 35 + HeaderY;
                                    ColumnHeaderY = 45 + HeaderY;
                                    ThirdLineY = 55 + HeaderY;
                                    RowStartY = 65 + HeaderY;
                                }
                                else
                                {
                                    // With neither a header nor a logo, the date block starts
                                    // directly under the first rule.
                                    HeaderY = HeaderLineY;
                                }
                            }

                            // DateY, BillNoY and the rows after them are recomputed here from
                            // HeaderY, whichever branch ran above. Only the HeaderY those branches
                            // left behind decides the layout: date 8 below, memo title and bill
                            // number 25, separator 35, headings 45, rows from 60.
                            DateY = HeaderY + 8;
                            BillNoY = 25 + HeaderY;
                            SecondLineY = 35 + HeaderY;
                            ColumnHeaderY = 45 + HeaderY;
                            ThirdLineY = 55 + HeaderY;
                            RowStartY = 60 + HeaderY;
                            e.Graphics.DrawString("Date : " + BillDate.ToString("dd/MM/yyyy"), font10R, Brushes.Black, new Point(DateX, DateY));
                            // The time is the clock time at printing, not the bill's. It is
                            // written in 12-hour form without an AM/PM marker, with a space before
                            // the seconds.
                            e.Graphics.DrawString("TIME : " + DateTime.Now.ToString("hh:mm ss"), font10R, Brushes.Black, new Point(TimeX, DateY));
                            // Only the exact bill type "CREDIT" prints CREDIT BILL. Any other
                            // value, including empty, prints CASH MEMO.
                            if (cbBillType.Text != "CREDIT")
                            {
                                e.Graphics.DrawString("CASH MEMO", font10R, Brushes.Black, new Point(MemoTitleX, BillNoY));
                            }
                            else
                            {
                                e.Graphics.DrawString("CREDIT BILL", font10R, Brushes.Black, new Point(MemoTitleX, BillNoY));
                            }
                            e.Graphics.DrawString("Bill No : " + maxid, font10R, Brushes.Black, new Point(BillNoX, BillNoY));
                            e.Graphics.DrawString(secondline, font10R, Brushes.Black, new Point(0, SecondLineY));
                            // Hiding the serial column moves the item name to the serial's x. The
                            // row loop applies the same shift, so headings and rows stay aligned.
                            if (DataAccessLayer.DataAccessClass.HideSrNoOnPos == "True")
                            {
                                ItemNameX = SrNoX;
                            }
                            else
                            {
                                e.Graphics.DrawString("Sr", font10B, Brushes.Black, new Point(SrNoX, ColumnHeaderY));
                            }
                            e.Graphics.DrawString(" Item Name    ", font10B, Brushes.Black, new Point(ItemNameX, ColumnHeaderY));
                            // POS 58 shows only Rate, Qty and Amt. POS and the wide layout show
                            // MRP when ShowMrpOnPos is "True", and Rate unless HideRateOnPos is
                            // "True" while ShowMrpOnPos is not "False". They then show Qty, plus a
                            // discount caption in InPer or InAmt mode.
                            if (cbReportType.Text != "POS 58")
                            {
                                if (cbReportType.Text == "POS")
                                {
                                    if (DataAccessLayer.DataAccessClass.ShowMrpOnPos == "True")
                                    {
                                        e.Graphics.DrawString("MRP      ", font10B, Brushes.Black, new Point(MrpX, ColumnHeaderY));
                                    }
                                    // Rate moves 10 left when ShowMrpOnPos is exactly "False". The
                                    // rows use a 5-unit shift in the same case.
                                    if (DataAccessLayer.DataAccessClass.HideRateOnPos != "True" || (DataAccessLayer.DataAccessClass.HideRateOnPos == "True" && DataAccessLayer.DataAccessClass.ShowMrpOnPos == "False"))
                                    {
                                        if (DataAccessLayer.DataAccessClass.ShowMrpOnPos == "False")
                                        {
                                            e.Graphics.DrawString("Rate      ", font10B, Brushes.Black, new Point(RateX - 10, ColumnHeaderY));
                                        }
                                        else
                                        {
                                            e.Graphics.DrawString("Rate      ", font10B, Brushes.Black, new Point(RateX, ColumnHeaderY));
                                        }
                                    }
                                    // When Rate is hidden, Qty moves 30 left and Amt 20 left to
                                    // close the gap. These locals are also read by the row loop on
                                    // this page, so the values stay aligned.
                                    if (DataAccessLayer.DataAccessClass.HideRateOnPos == "True" && DataAccessLayer.DataAccessClass.ShowMrpOnPos != "False")
                                    {
                                        QtyX = QtyX - 30;
                                        NetAmtX = NetAmtX - 20;
                                    }
                                    if (DataAccessLayer.DataAccessClass.ShowDiscountInPerOrInAmt == string.Empty || DataAccessLayer.DataAccessClass.ShowDiscountInPerOrInAmt == "Hide")
                                    {
                                        e.Graphics.DrawString("Qty     ", font10B, Brushes.Black, new Point(QtyX - 5, ColumnHeaderY));
                                    }
                                    if (DataAccessLayer.DataAccessClass.ShowDiscountInPerOrInAmt == "InPer")
                                    {
                                        e.Graphics.DrawString("Qty     ", font10B, Brushes.Black, new Point(QtyX - 5, ColumnHeaderY));
                                        e.Graphics.DrawString("Dis%     ", font10B, Brushes.Black, new Point(QtyX + 20, ColumnHeaderY));
                                    }
                                    else if (DataAccessLayer.DataAccessClass.ShowDiscountInPerOrInAmt == "InAmt")
                                    {
                                        e.Graphics.DrawString("Qty     ", font10B, Brushes.Black, new Point(QtyX - 5, ColumnHeaderY));
                                        e.Graphics.DrawString("Dis.    ", font10B, Brushes.Black, new Point(QtyX + 20, ColumnHeaderY));
                                    }
                                    e.Graphics.DrawString("Amt     ", font10B, Brushes.Black, new Point(NetAmtX, ColumnHeaderY));
                                }
                                else
                                {
                                    if (DataAccessLayer.DataAccessClass.ShowMrpOnPos == "True")
                                    {
                                        e.Graphics.DrawString("MRP      ", font10B, Brushes.Black, new Point(MrpX, ColumnHeaderY));
                                    }
                                    if (DataAccessLayer.DataAccessClass.HideRateOnPos != "True" || (DataAccessLayer.DataAccessClass.HideRateOnPos == "True" && DataAccessLayer.DataAccessClass.ShowMrpOnPos == "False"))
                                    {
                                        if (DataAccessLayer.DataAccessClass.ShowMrpOnPos == "False")
                                        {
                                            e.Graphics.DrawString("Rate      ", font10B, Brushes.Black, new Point(RateX - 10, ColumnHeaderY));
                                        }
                                        else
                                        {
                                            e.Graphics.DrawString("Rate      ", font10B, Brushes.Black, new Point(RateX, ColumnHeaderY));
                                        }
                                    }
                                    if (DataAccessLayer.DataAccessClass.HideRateOnPos == "True" && DataAccessLayer.DataAccessClass.ShowMrpOnPos != "False")
                                    {
                                        QtyX = QtyX - 30;
                                        NetAmtX = NetAmtX - 20;
                                    }
                                    // In the wide layout, Amt sits 11 left of NetAmtX when no
                                    // discount column is printed. In InAmt mode the Qty and DisAmt
                                    // offsets depend on MRP: 25 left and 5 right without it, 15
                                    // left and 10 right with it.
                                    int Range = NetAmtX;
                                    if (DataAccessLayer.DataAccessClass.ShowDiscountInPerOrInAmt == string.Empty || DataAccessLayer.DataAccessClass.ShowDiscountInPerOrInAmt == "Hide")
                                    {
                                        e.Graphics.DrawString("Qty     ", font10B, Brushes.Black, new Point(QtyX - 5, ColumnHeaderY));
                                        Range = NetAmtX - 11;
                                    }
                                    if (DataAccessLayer.DataAccessClass.ShowDiscountInPerOrInAmt == "InPer")
                                    {
                                        e.Graphics.DrawString("Qty     ", font10B, Brushes.Black, new Point(QtyX - 5, ColumnHeaderY));
                                        e.Graphics.DrawString("Dis%     ", font10B, Brushes.Black, new Point(QtyX + 20, ColumnHeaderY));
                                    }
                                    else if (DataAccessLayer.DataAccessClass.ShowDiscountInPerOrInAmt == "InAmt")
                                    {
                                        int MinCmax = 0;
                                        int maxMax = 0;
                                        if (DataAccessLayer.DataAccessClass.ShowMrpOnPos == "False")
                                        {
                                            MinCmax = 25;
                                            maxMax = 5;
                                        }
                                        else
                                        {
                                            MinCmax = 15;
                                            maxMax = 10;
                                        }
                                        e.Graphics.DrawString("Qty     ", font10B, Brushes.Black, new Point(QtyX - MinCmax, ColumnHeaderY));
                                        e.Graphics.DrawString("DisAmt     ", font10B, Brushes.Black, new Point(QtyX + maxMax, ColumnHeaderY));
                                    }
                                    e.Graphics.DrawString("Amt     ", font10B, Brushes.Black, new Point(Range, ColumnHeaderY));
                                }
                            }
                            else
                            {
                                e.Graphics.DrawString("Rate      ", font10B, Brushes.Black, new Point(RateX, ColumnHeaderY));
                                e.Graphics.DrawString("Qty     ", font10B, Brushes.Black, new Point(QtyX - 5, ColumnHeaderY));
                                e.Graphics.DrawString("Amt    ", font10B, Brushes.Black, new Point(NetAmtX, ColumnHeaderY));
                            }
                            // The third rule closes the heading block, 5 above RowStartY in the
                            // layout set from HeaderY.
                            e.Graphics.DrawString(thirdline, font10R, Brushes.Black, new Point(0, ThirdLineY));
                        }
                        else
                        {
                            // Devanagari layout for POS 2 to POS 5. The memo rule starts 3 higher,
                            // and with a bill header the bill-info rows are placed from HeaderY as
                            // in the large-font case above.
                            MemoLineY = MemoLineY - 3;
                            if (DataAccessLayer.DataAccessClass.BillHeader != string.Empty)
                            {
                                BillInfoY = 23 + HeaderY;
                                BillNoY = 60 + HeaderY;
                                DateY = 57 + HeaderY;
                                SecondLineY = 70 + HeaderY;
                                ColumnHeaderY = 85 + HeaderY;
                                ThirdLineY = 95 + HeaderY;
                                RowStartY = 100 + HeaderY;
                            }
                            else
                            {
                                // With no bill header, the memo rule follows the address, 10
                                // higher when there is a logo. The logo case uses fixed row
                                // positions. The no-logo case stacks each row below the previous
                                // one, starting 25 below the rule.
                                MemoLineY = HeaderLineY;
                                if (DataAccessLayer.DataAccessClass.BillHeader == string.Empty)
                                {
                                    if (DataAccessLayer.DataAccessClass._photo_aray.Length > 4)
                                    {
                                        MemoLineY = HeaderLineY - 10;
                                    }
                                }
                                if (DataAccessLayer.DataAccessClass._photo_aray.Length > 4)
                                {
                                    BillNoY = 108;
                                    DateY = 122;
                                    SecondLineY = 120;
                                    ColumnHeaderY = 135;
                                    ThirdLineY = 147;
                                    RowStartY = 149;
                                }
                                else
                                {
                                    BillInfoY = MemoLineY + 25;
                                    BillNoY = BillInfoY + 35;
                                    DateY = 122;
                                    SecondLineY = BillNoY + 15;
                                    ColumnHeaderY = SecondLineY + 15;
                                    ThirdLineY = ColumnHeaderY + 15;
                                    RowStartY = ThirdLineY + 15;
                                }
                            }
                            // The memo title is framed by two dashed rules: a rule, then the title
                            // 20 lower at x 106, then the second rule 5 lower, then 20 more to the
                            // customer row.
                            e.Graphics.DrawString(OnlyLine, font10R, Brushes.Black, new Point(0, MemoLineY));
                            MemoLineY = MemoLineY + 20;
                            if (cbBillType.Text == "CREDIT")
                            {
                                e.Graphics.DrawString("क्रेडीट मेमो", font10B, Brushes.Black, new Point(106, MemoLineY));
                            }
                            else
                            {
                                e.Graphics.DrawString("कॅश मेमो", font10B, Brushes.Black, new Point(106, MemoLineY));
                            }
                            MemoLineY = MemoLineY + 5;
                            e.Graphics.DrawString(OnlyLine, font10R, Brushes.Black, new Point(0, MemoLineY));
                            MemoLineY = MemoLineY + 20;
                            // With a logo and no header, the customer, bill and heading rows are
                            // set again from MemoLineY now that both rules are drawn: date 25
                            // lower, separator 35, headings 48, rows from 65.
                            if (DataAccessLayer.DataAccessClass.BillHeader == string.Empty)
                            {
                                if (DataAccessLayer.DataAccessClass._photo_aray.Length > 4)
                                {
                                    BillNoY = MemoLineY;
                                    BillInfoY = MemoLineY;
                                    DateY = MemoLineY + 25;
                                    SecondLineY = MemoLineY + 35;
                                    ColumnHeaderY = MemoLineY + 48;
                                    ThirdLineY = MemoLineY + 55;
                                    RowStartY = MemoLineY + 65;
                                }
                            }
                            if (string.IsNullOrEmpty(_Dname))
                            {
                                _Dname = cbCustName.Text;
                            }
                            if (string.IsNullOrEmpty(cont))
                            {
                                cont = txtContactNo.Text;
                            }
                            // The customer name and, unless HideContact is "True", the contact
                            // number share the BillNoY row. Bill number, date and time share the
                            // row 20 below BillInfoY, and POS 5 leaves out the time.
                            e.Graphics.DrawString("श्री. " + _Dname, font10R, Brushes.Black, new Point(CustNameX, BillNoY));

                            if (DataAccessLayer.DataAccessClass.HideContact != "True")
                            {
                                e.Graphics.DrawString("फो.नं " + cont, font10R, Brushes.Black, new Point(CustNameX + 170, BillNoY));
                            }
                            e.Graphics.DrawString("बिल नं. " + maxid, font10R, Brushes.Black, new Point(CustNameX, BillInfoY + 20));
                            e.Graphics.DrawString("तारीख " + BillDate.ToString("dd/MM/yyyy"), font10R, Brushes.Black, new Point(TimeX - 30, BillInfoY + 20));
                            if (cbReportType.Text != "POS 5")
                            {
                                e.Graphics.DrawString("- " + DateTime.Now.ToString("hh:mm ss"), font10R, Brushes.Black, new Point(TimeX + 80, BillInfoY + 20));
                            }
                            e.Graphics.DrawString(secondline, font10B, Brushes.Black, new Point(0, SecondLineY));
                            // MrpX moves 30 right when ShowMrpOnPos is exactly "False". The
                            // quantity caption is placed at MrpX + 28, so it follows that shift.
                            if (DataAccessLayer.DataAccessClass.ShowMrpOnPos == "False")
                            {
                                MrpX = MrpX + 30;
                            }
                            if (DataAccessLayer.DataAccessClass.HideSrNoOnPos == "True")
                            {
                                ItemNameX = SrNoX;
                            }
                            else
                            {
                                e.Graphics.DrawString("Sr", font10B, Brushes.Black, new Point(SrNoX, ColumnHeaderY));
                            }
                            e.Graphics.DrawString("वस्तूचे नाव    ", font10B, Brushes.Black, new Point(ItemNameX, ColumnHeaderY));
                            e.Graphics.DrawString("नग      ", font10B, Brushes.Black, new Point((MrpX + 28), ColumnHeaderY));
                            // With MRP shown, POS 2 and POS 4 use a longer MRP caption at RateX +
                            // 13 and nudge QtyX right by 2. The rate caption at QtyX + 10 follows
                            // that nudge.
                            if (DataAccessLayer.DataAccessClass.ShowMrpOnPos == "True")
                            {
                                if (cbReportType.Text == "POS 2" || cbReportType.Text == "POS 4")
                                {
                                    e.Graphics.DrawString("मु किंमत      ", font10B, Brushes.Black, new Point((RateX + 13), ColumnHeaderY));
                                    QtyX = QtyX + 2;
                                }
                                else
                                {
                                    e.Graphics.DrawString("कमाल      ", font10B, Brushes.Black, new Point((RateX + 15), ColumnHeaderY));
                                }
                            }
                            e.Graphics.DrawString("दर     ", font10B, Brushes.Black, new Point((QtyX + 10), ColumnHeaderY));
                            // The discount caption sits at QtyX + 33. It appears for any discount
                            // mode other than empty or "Hide".
                            if (DataAccessLayer.DataAccessClass.ShowDiscountInPerOrInAmt != "Hide" && DataAccessLayer.DataAccessClass.ShowDiscountInPerOrInAmt != string.Empty)
                            {
                                e.Graphics.DrawString("सूट    ", font10B, Brushes.Black, new Point((QtyX + 62 - 29), ColumnHeaderY));
                            }

                            e.Graphics.DrawString("रक्कम    ", font10B, Brushes.Black, new Point(NetAmtX, ColumnHeaderY));
                            // The third rule is drawn twice, bold and then regular 3 units lower,
                            // giving a double line under the captions.
                            e.Graphics.DrawString(thirdline, font10B, Brushes.Black, new Point(0, ThirdLineY));
                            e.Graphics.DrawString(thirdline, font10R, Brushes.Black, new Point(0, (ThirdLineY + 3)));
                        }
                    }
                }
                // Item rows and totals are printed only for the wide, POS and POS 58 layouts. For
                // POS 2 to POS 5 the method goes from the captions straight to the footer section.
                if (cbReportType.Text != "POS 2" && cbReportType.Text != "POS 3" && cbReportType.Text != "POS 4" && cbReportType.Text != "POS 5")
                {
                    int rowCount = dataGridViewBillGeneration.Rows.Count;
                    int s = 1;
                    // _Line is a field holding the next grid row to print, so the loop resumes
                    // where the previous page stopped. The grid row at index rowCount − 1 is never
                    // printed, and with an empty grid the loop does not run.
                    while (_Line < rowCount - 1)
                    {
                        // Page-break test: stop when MarginTop has passed the bottom margin minus
                        // 14.3 for each wrapped row on this page. Example with a top margin of
                        // 100, a bottom of 1000 and no wrapped rows: each row adds 14.3, so after
                        // 63 rows MarginTop is 1000.9 and the 64th row goes to the next page.
                        if (MarginTop > e.MarginBounds.Bottom - PageRows * 14.3)
                        {
                            // flagPrint becomes "false" before returning, which makes the next
                            // call skip the heading and start its rows at y 0. _Line is left
                            // pointing at the row that did not fit.
                            flagPrint = "false";
                            e.HasMorePages = true;
                            PageRows = 0;
                            return;
                        }
                        // Set back to "true" for each row printed, so once the last row is done
                        // the flag is ready for the next bill's first page.
                        flagPrint = "true";

                        s = _Line + 1;
                        // Cell values are read by column name and converted with Convert.ToString,
                        // so a null cell prints as an empty string.
                        string ProductName = Convert.ToString(dataGridViewBillGeneration.Rows[_Line].Cells["ItemName"].Value);
                        string MRP = Convert.ToString(0);
                        string SellingPrice = Convert.ToString(dataGridViewBillGeneration.Rows[_Line].Cells["Price"].Value);
                        string Quntity = Convert.ToString(dataGridViewBillGeneration.Rows[_Line].Cells["Qty"].Value);
                        string CellDisPercent = Convert.ToString(dataGridViewBillGeneration.Rows[_Line].Cells["CellDisPercent"].Value);
                        string DisAmt = Convert.ToString(dataGridViewBillGeneration.Rows[_Line].Cells["Discount"].Value);
                        string FinalAmt = Convert.ToString(dataGridViewBillGeneration.Rows[_Line].Cells["FinalAmt"].Value);
                        string name = ProductName;
                        if (DataAccessLayer.DataAccessClass.HideSrNoOnPos != "True")
                        {
                            // Every cell is drawn with a leading newline, so its text appears one
                            // line below RowStartY + y. Serial numbers are grid row numbers
                            // counted from 1, continuing across pages.
                            e.Graphics.DrawString("\n" + s.ToString() + ".", font8, brushBlack, SrNoX, RowStartY + y);
                        }
                        else
                        {
                            ItemNameX = SrNoX;
                        }
                        // Names longer than ItemNameMaxLen are split once: ItemNameMaxLen − 1
                        // characters plus a hyphen, then the rest on the next line, with no
                        // further splitting. Example with ItemNameMaxLen 22 and a 30-character
                        // name: 21 characters and "-", then 9 characters.
                        if (name.Length > ItemNameMaxLen)
                        {
                            string part = name.Substring(0, ItemNameMaxLen - 1).ToString() + "-";
                            string rest = name.Substring(ItemNameMaxLen - 1).ToString();
                            e.Graphics.DrawString(("\n" + part + "\n" + rest), ProFont, brushBlack, ItemNameX, RowStartY + y);

                            if (cbReportType.Text != "POS 58")
                            {
                                if (cbReportType.Text == "POS")
                                {
                                    if (DataAccessLayer.DataAccessClass.ShowMrpOnPos == "True")
                                    {
                                        e.Graphics.DrawString("\n" + Convert.ToDouble(MRP).ToString("#######0.00") + "\n", font8, brushBlack, MrpX, RowStartY + y);
                                    }
                                    if (DataAccessLayer.DataAccessClass.HideRateOnPos != "True" || (DataAccessLayer.DataAccessClass.HideRateOnPos == "True" && DataAccessLayer.DataAccessClass.ShowMrpOnPos == "False"))
                                    {
                                        if (DataAccessLayer.DataAccessClass.ShowMrpOnPos == "False")
                                        {
                                            e.Graphics.DrawString("\n" + SellingPrice + "\n", font8, brushBlack, RateX - 5, RowStartY + y);
                                        }
                                        else
                                        {
                                            e.Graphics.DrawString("\n" + SellingPrice + "\n", font8, brushBlack, RateX, RowStartY + y);
                                        }
                                    }
                                    // Without a discount column, the amount is drawn 8 left of
                                    // NetAmtX. Discount values in either mode go 26 right of QtyX.
                                    int NetAmtX_Cell = NetAmtX;
                                    if (DataAccessLayer.DataAccessClass.ShowDiscountInPerOrInAmt == string.Empty || DataAccessLayer.DataAccessClass.ShowDiscountInPerOrInAmt == "Hide")
                                    {
                                        e.Graphics.DrawString("\n" + Quntity + "\n", font8, brushBlack, QtyX, RowStartY + y);
                                        NetAmtX_Cell = NetAmtX - 8;
                                    }
                                    if (DataAccessLayer.DataAccessClass.ShowDiscountInPerOrInAmt == "InPer")
                                    {
                                        e.Graphics.DrawString("\n" + Quntity + "\n", font8, brushBlack, QtyX, RowStartY + y);
                                        e.Graphics.DrawString("\n" + CellDisPercent + "\n", font8, brushBlack, QtyX + 26, RowStartY + y);
                                    }
                                    else if (DataAccessLayer.DataAccessClass.ShowDiscountInPerOrInAmt == "InAmt")
                                    {
                                        int MinCmax = 0;
                                        e.Graphics.DrawString("\n" + Quntity + "\n", font8, brushBlack, QtyX - MinCmax, RowStartY + y);
                                        e.Graphics.DrawString("\n" + DisAmt + "\n", font8, brushBlack, QtyX + 26, RowStartY + y);
                                    }
                                    e.Graphics.DrawString("\n" + Convert.ToDouble(FinalAmt).ToString("#######0.00") + "\n", font8, brushBlack, NetAmtX_Cell, RowStartY + y);
                                }
                                else
                                {
                                    if (DataAccessLayer.DataAccessClass.ShowMrpOnPos == "True")
                                    {
                                        e.Graphics.DrawString("\n" + MRP + "\n", font8, brushBlack, MrpX, RowStartY + y);
                                    }
                                    if (DataAccessLayer.DataAccessClass.HideRateOnPos != "True" || (DataAccessLayer.DataAccessClass.HideRateOnPos == "True" && DataAccessLayer.DataAccessClass.ShowMrpOnPos == "False"))
                                    {
                                        e.Graphics.DrawString("\n" + SellingPrice + "\n", font8, brushBlack, RateX, RowStartY + y);
                                    }
                                    e.Graphics.DrawString("\n" + Quntity + "\n", font8, brushBlack, QtyX, RowStartY + y);
                                    e.Graphics.DrawString("\n" + CellDisPercent + "\n", font8, brushBlack, QtyX + 26, RowStartY + y);
                                    e.Graphics.DrawString("\n" + FinalAmt + "\n", font8, brushBlack, NetAmtX, RowStartY + y);
                                }
                            }
                            else
                            {
                                e.Graphics.DrawString("\n" + SellingPrice + "\n", font8, brushBlack, RateX, RowStartY + y);
                                e.Graphics.DrawString("\n" + Quntity + "\n", font8, brushBlack, QtyX, RowStartY + y);
                                e.Graphics.DrawString("\n" + FinalAmt + "\n", font8, brushBlack, NetAmtX, RowStartY + y);
                            }
                            // A wrapped row takes 30 units of y, adds 28 to MarginTop and adds 1
                            // to PageRows. A single-line row takes 16 and adds 14.3 to MarginTop.
                            y = y + 30;
                            MarginTop = MarginTop + 28;
                            PageRows++;

                        }
                        else
                        {

                            e.Graphics.DrawString("\n" + ProductName, ProFont, brushBlack, ItemNameX, RowStartY + y);
                            if (cbReportType.Text != "POS 58")
                            {
                                if (cbReportType.Text == "POS")
                                {
                                    if (DataAccessLayer.DataAccessClass.ShowMrpOnPos == "True")
                                    {
                                        e.Graphics.DrawString("\n" + MRP + "\n", font8, brushBlack, MrpX, RowStartY + y);
                                    }
                                    if (DataAccessLayer.DataAccessClass.HideRateOnPos != "True" || (DataAccessLayer.DataAccessClass.HideRateOnPos == "True" && DataAccessLayer.DataAccessClass.ShowMrpOnPos == "False"))
                                    {
                                        if (DataAccessLayer.DataAccessClass.ShowMrpOnPos == "False")
                                        {
                                            e.Graphics.DrawString("\n" + SellingPrice + "\n", font8, brushBlack, RateX - 5, RowStartY + y);
                                        }
                                        else
                                        {
                                            e.Graphics.DrawString("\n" + SellingPrice + "\n", font8, brushBlack, RateX, RowStartY + y);
                                        }
                                    }
                                    int NetAmtX_Cell = NetAmtX;
                                    if (DataAccessLayer.DataAccessClass.ShowDiscountInPerOrInAmt == string.Empty || DataAccessLayer.DataAccessClass.ShowDiscountInPerOrInAmt == "Hide")
                                    {
                                        e.Graphics.DrawString("\n" + Quntity + "\n", font8, brushBlack, QtyX, RowStartY + y);
                                        NetAmtX_Cell = NetAmtX - 8;
                                    }
                                    if (DataAccessLayer.DataAccessClass.ShowDiscountInPerOrInAmt == "InPer")
                                    {
                                        e.Graphics.DrawString("\n" + Quntity + "\n", font8, brushBlack, QtyX, RowStartY + y);
                                        e.Graphics.DrawString("\n" + CellDisPercent + "\n", font8, brushBlack, QtyX + 26, RowStartY + y);
                                    }
                                    else if (DataAccessLayer.DataAccessClass.ShowDiscountInPerOrInAmt == "InAmt")
                                    {
                                        e.Graphics.DrawString("\n" + Quntity + "\n", font8, brushBlack, QtyX, RowStartY + y);
                                        e.Graphics.DrawString("\n" + DisAmt + "\n", font8, brushBlack, QtyX + 26, RowStartY + y);
                                    }
                                    e.Graphics.DrawString("\n" + FinalAmt + "\n", font8, brushBlack, NetAmtX_Cell, RowStartY + y);
                                }
                                else
                                {
                                    if (DataAccessLayer.DataAccessClass.ShowMrpOnPos == "True")
                                    {
                                        e.Graphics.DrawString("\n" + MRP + "\n", font8, brushBlack, MrpX, RowStartY + y);
                                    }
                                    if (DataAccessLayer.DataAccessClass.HideRateOnPos != "True" || (DataAccessLayer.DataAccessClass.HideRateOnPos == "True" && DataAccessLayer.DataAccessClass.ShowMrpOnPos == "False"))
                                    {
                                        e.Graphics.DrawString("\n" + SellingPrice + "\n", font8, brushBlack, RateX, RowStartY + y);
                                    }
                                    e.Graphics.DrawString("\n" + Quntity + "\n", font8, brushBlack, QtyX, RowStartY + y);
                                    e.Graphics.DrawString("\n" + CellDisPercent + "\n", font8, brushBlack, QtyX + 26, RowStartY + y);
                                    e.Graphics.DrawString("\n" + FinalAmt + "\n", font8, brushBlack, NetAmtX, RowStartY + y);
                                }
                            }
                            else
                            {
                                e.Graphics.DrawString("\n" + SellingPrice + "\n", font8, brushBlack, RateX, RowStartY + y);
                                e.Graphics.DrawString("\n" + Quntity + "\n", font8, brushBlack, QtyX, RowStartY + y);
                                e.Graphics.DrawString("\n" + FinalAmt + "\n", font8, brushBlack, NetAmtX, RowStartY + y);
                            }
                            y = y + 16;
                            MarginTop = MarginTop + 14.3;
                        }
                        // _Line advances only after a row is fully drawn, so a page break never
                        // skips a row.
                        _Line++;

                    }
                    // All rows are printed, so no further page is requested. y becomes absolute by
                    // adding RowStartY before the totals block.
                    e.HasMorePages = false;
                    y = y + RowStartY;
                    e.Graphics.DrawString(fourthline, font10R, Brushes.Black, new Point(0, y + 5));
                    y = y + 16;
                    // Total quantity is printed beside the bill total, lifted by 17 when MRP is
                    // shown.
                    if (DataAccessLayer.DataAccessClass.ShowQtyOnBill == "True")
                    {
                        int TotQtyX = 0;
                        if (DataAccessLayer.DataAccessClass.ShowMrpOnPos == "True")
                        {
                            TotQtyX = 17;
                        }
                        e.Graphics.DrawString("Total Qty : " + lblTotQty.Text, font10R, Brushes.Black, new Point(TotalQtyX, y - TotQtyX));
                    }

                    // Total captions are drawn at BillTotalX, and their values at BillTotalX + 150
                    // with the shared format field.
                    e.Graphics.DrawString("Bill Total Amt: ", font10B, Brushes.Black, new Point(BillTotalX, y));
                    e.Graphics.DrawString(lblFinalamt.Text, font10R, Brushes.Black, (BillTotalX + 150), y, format);

                    y = y + 15;
                    // _DisTot adds the bill-level discount box to the summed line discounts and
                    // rounds to a whole number with Math.Round's default to-even rule; for example
                    // 12.5 becomes 12 and 13.5 becomes 14. Both texts must parse as numbers, or
                    // the catch block takes over.
                    double _DisTot = Math.Round(Convert.ToDouble(txtDisAmt.Text) + Convert.ToDouble(lblDisTot.Text));
                    if (_DisTot > 0)
                    {
                        // For company names containing either of two specific names, the
                        // customised line takes the place of the Dis % text. The check further
                        // down skips the customised line for those names, so it is not printed
                        // twice.
                        if (DataAccessLayer.DataAccessClass._CName.Contains("Sample Traders") || DataAccessLayer.DataAccessClass._CName.Contains("सॅम्पल ट्रेडर्स"))
                        {
                            e.Graphics.DrawString(DataAccessLayer.DataAccessClass.CustomisedLine, font8B, Brushes.Black, new Point(DisPercentX, y + 3));
                        }
                        else if (txtDisPercent.Text != "0")
                        {
                            e.Graphics.DrawString("Dis % : " + txtDisPercent.Text.ToString(), font10B, Brushes.Black, new Point(DisPercentX, y));
                        }
                        e.Graphics.DrawString("Discount : ", font10B, Brushes.Black, new Point(DiscountX, y));

                        e.Graphics.DrawString(_DisTot.ToString(), font10R, Brushes.Black, (BillTotalX + 150), y, format);
                        y = y + 15;
                    }
                    if (DataAccessLayer.DataAccessClass.CustomisedLine != string.Empty)
                    {
                        if (!DataAccessLayer.DataAccessClass._CName.Contains("Sample Traders") && !DataAccessLayer.DataAccessClass._CName.Contains("सॅम्पल ट्रेडर्स"))
                            e.Graphics.DrawString(DataAccessLayer.DataAccessClass.CustomisedLine, font8B, Brushes.Black, new Point(DisPercentX, y));
                    }
                    // With ShowTotalDis "True", the same _DisTot value is printed again as Total
                    // Discount, on its own row, even when it is zero.
                    if (DataAccessLayer.DataAccessClass.ShowTotalDis == "True")
                    {
                        e.Graphics.DrawString("Total Discount : ", font10B, Brushes.Black, new Point(RoundOffX, y));

                        e.Graphics.DrawString(_DisTot.ToString(), font10R, Brushes.Black, (BillTotalX + 150), y, format);
                        y = y + 15;
                    }
                    // The round-off caption comes from label6 on the form and its value from
                    // txtRoundOff, both printed as they appear.
                    e.Graphics.DrawString(label6.Text, font10R, Brushes.Black, new Point(RoundOffX, y));

                    e.Graphics.DrawString(txtRoundOff.Text, font10R, Brushes.Black, (BillTotalX + 150), y, format);
                    y = y + 5;

                    // Customer Pending Amt
                    double PreviousPendingAmt = 0;
                    double CurrentPendingAmt = 0;
                    // Pending dues are shown when enabled and the customer name is not "CASH
                    // MEMO". One query sums the positive dues on this customer's other active
                    // bills in the financial year dated before the bill date; the second reads
                    // this bill's own due.
                    if (DataAccessLayer.DataAccessClass.ShowCustomerPendingAmt == "True")
                    {
                        if (cbCustName.Text != "CASH MEMO")
                        {
                            // The date part is the first 11 characters of the picker text;
                            // Remove(11) drops the rest and throws for shorter text. The current
                            // time is appended, SQL style 103 reads the result as day/month/year,
                            // and style 121 turns it into comparison text. Single quotes are
                            // doubled in every value inserted.
                            string pos11 = "SELECT " + NumericCompatibilityHelper.SqlSum("billDue") + " FROM bill WHERE custid='" + CustId.Replace("'", "''") + "' AND BillDate< CONVERT(CHAR(23),CONVERT(DATETIME,'" + dateTimePickerBilldate.Text.Remove(11).Replace("'", "''") + " " + DateTime.Now.ToString("hh:mm:ss tt") + "',103),121) AND " + NumericCompatibilityHelper.SqlNumber("billDue") + ">0 AND flag='A'  and FYearId='" + FYearId.Replace("'", "''") + "' and Billno!='" + lblBillNo.Text.Replace("'", "''") + "' ";

                            PreviousPendingAmt = Convert.ToDouble(objCU.getvalue(pos11));

                            string pos1 = "SELECT ISNULL(billDue,0) FROM bill WHERE custid='" + CustId.Replace("'", "''") + "'  AND flag='A'  and FYearId='" + FYearId.Replace("'", "''") + "' and Billno='" + lblBillNo.Text.Replace("'", "''") + "'";

                            CurrentPendingAmt = Convert.ToDouble(objCU.getvalue(pos1));
                            e.Graphics.DrawString("Previous PendingAmt : " + PreviousPendingAmt.ToString(), font, Brushes.Black, new Point(TotalQtyX, y));

                            y = y + 15;
                            e.Graphics.DrawString("Current PendingAmt  : " + CurrentPendingAmt.ToString(), font, Brushes.Black, new Point(TotalQtyX, y));
                            y = y + 15;
                            // Total pending is the plain sum of the previous and current dues,
                            // printed with double.ToString's default format.
                            double TotalPendingAmt = PreviousPendingAmt + CurrentPendingAmt;
                            e.Graphics.DrawString("Total PendingAmt    : " + TotalPendingAmt.ToString(), font, Brushes.Black, new Point(TotalQtyX, y));
                            y = y + 15;
                        }
                    }

                    // The Final Total box: a top rule in large type at HlineUpX, then the total 18
                    // lower at IDX with two decimals, then bars at VlineLX and VlineRX around a
                    // bottom rule at HlineDwnX. IDX was chosen above per layout and font size.
                    e.Graphics.DrawString("____________________", font18B, Brushes.Black, new Point(HlineUpX, y));
                    y = y + 10;
                    e.Graphics.DrawString("Final Total " + DataAccessLayer.DataAccessClass.RupeesSymbol + ". : " + Convert.ToDouble(lblFinalamt.Text).ToString("#######0.00"), font, Brushes.Black, new Point(IDX, y + 18));
                    y = y + 10;
                    e.Graphics.DrawString("|", font17B, Brushes.Black, new Point(VlineLX, y));
                    e.Graphics.DrawString("____________________", font18B, Brushes.Black, new Point(HlineDwnX, y));
                    e.Graphics.DrawString("|", font17B, Brushes.Black, new Point(VlineRX, y));
                    y = y + 15;
                    // GST lines appear only when total tax is positive. CGST and SGST are each
                    // printed as half the total; for example 36 gives 18 and 18.
                    if (Convert.ToDouble(lblTotalSgst.Text) > 0)
                    {
                        y = y + 15;
                        NetAmtY = 120;
                        e.Graphics.DrawString("Total Gst   : " + lblTotalSgst.Text, font10R, Brushes.Black, new Point(50, y));
                        y = y + 15;
                        e.Graphics.DrawString("CGST Amt       : " + (Convert.ToDouble(lblTotalSgst.Text) / 2).ToString(), font10R, Brushes.Black, new Point(50, y));
                        y = y + 15;
                        e.Graphics.DrawString("SGST Amt       : " + (Convert.ToDouble(lblTotalSgst.Text) / 2).ToString(), font10R, Brushes.Black, new Point(50, y));
                        y = y + 15;
                    }
                    else
                    {
                        NetAmtY = 110;
                    }
                    // Whatever value the branch above gave NetAmtY, it is replaced by y + 20. y is
                    // then zeroed, so the footer lines are placed by NetAmtY alone.
                    NetAmtY = y + 20;
                    y = 0;
                }

                // BillFooter is reloaded for the current financial year, because the loop below
                // overwrites the shared field with each line it prints, as with BillHeader.
                DataAccessLayer.DataAccessClass.BillFooter = objCU.getvalue("Select BillFooter From BillConfig where Fyearid=" + FYearId + "");

                if (DataAccessLayer.DataAccessClass.BillFooter != string.Empty)
                {
                    int count = 0;
                    // Footer lines are split like the header, but at FooterWrap (78 in the wide
                    // layout, 43 otherwise). They are drawn from x 0, held in im, each row 15
                    // lower.
                    count = DataAccessLayer.DataAccessClass.BillFooter.Split(new[] { Environment.NewLine }, StringSplitOptions.None).Length;
                    string[] records = new string[count];
                    System.IO.StringReader reader = new System.IO.StringReader(DataAccessLayer.DataAccessClass.BillFooter);
                    int im = 0;
                    for (int k = 0; k < count; k++)
                    {
                        records[k] = reader.ReadLine() ?? string.Empty;
                        DataAccessLayer.DataAccessClass.BillFooter = records[k];
                        if (DataAccessLayer.DataAccessClass.BillFooter.Length > FooterWrap)
                        {
                            var icount = DataAccessLayer.DataAccessClass.BillFooter.Length;
                            int l = 1;
                            while (icount > FooterWrap)
                            {
                                string part = DataAccessLayer.DataAccessClass.BillFooter.Substring(0, FooterWrap - 1).ToString();
                                string rest = DataAccessLayer.DataAccessClass.BillFooter.Substring(FooterWrap - 1).ToString();
                                e.Graphics.DrawString(part, FooterFont, Brushes.Black, new Point(im, y + NetAmtY));
                                DataAccessLayer.DataAccessClass.BillFooter = rest;
                                icount = rest.Length;
                                NetAmtY = NetAmtY + 15;
                                l++;
                            }
                            e.Graphics.DrawString(DataAccessLayer.DataAccessClass.BillFooter, FooterFont, Brushes.Black, new Point(im, y + NetAmtY));
                        }
                        else
                        {
                            e.Graphics.DrawString(DataAccessLayer.DataAccessClass.BillFooter, FooterFont, Brushes.Black, new Point(im, y + NetAmtY));
                        }
                        NetAmtY = NetAmtY + 15;
                    }
                    // The software credit line follows the footer only when HideSWCompanyName is
                    // exactly "False".
                    if (DataAccessLayer.DataAccessClass.HideSWCompanyName == "False")
                    {
                        e.Graphics.DrawString("      Software by Contoso Soft Pvt.Ltd (http://www.contoso.example)", font7, Brushes.Black, new Point(20, y + NetAmtY));
                        NetAmtY = NetAmtY + 15;
                    }
                }
                else
                {
                    // Without a footer, terms are printed when _TNC already holds text and ShowTNC
                    // is "True". When _TNC is empty, the thank-you line is printed instead.
                    // Non-empty terms with ShowTNC not "True" print nothing.
                    if (DataAccessLayer.DataAccessClass._TNC != string.Empty)
                    {
                        if (DataAccessLayer.DataAccessClass.ShowTNC == "True")
                        {
                            int count = 0;
                            str = "Select TNC from CompanyDtls";
                            DataAccessLayer.DataAccessClass._TNC = objCU.getvalue(str);
                            // _TNC is reloaded from CompanyDtls and split at TermnConditionX
                            // characters at x TermsX. As with the header, the shared field ends up
                            // holding only the last segment drawn, so the emptiness test above
                            // sees that value on the next print.
                            count = DataAccessLayer.DataAccessClass._TNC.Split(new[] { Environment.NewLine }, StringSplitOptions.None).Length;
                            string[] records = new string[count];
                            System.IO.StringReader reader = new System.IO.StringReader(DataAccessLayer.DataAccessClass._TNC);
                            for (int k = 0; k < count; k++)
                            {
                                records[k] = reader.ReadLine() ?? string.Empty;
                                DataAccessLayer.DataAccessClass._TNC = records[k];
                                if (DataAccessLayer.DataAccessClass._TNC.Length > TermnConditionX)
                                {
                                    var icount = DataAccessLayer.DataAccessClass._TNC.Length;
                                    int l = 1;
                                    while (icount > TermnConditionX)
                                    {
                                        string part = DataAccessLayer.DataAccessClass._TNC.Substring(0, TermnConditionX - 1).ToString();
                                        string rest = DataAccessLayer.DataAccessClass._TNC.Substring(TermnConditionX - 1).ToString();
                                        e.Graphics.DrawString(part, font10R, Brushes.Black, new Point(TermsX, y + NetAmtY));
                                        DataAccessLayer.DataAccessClass._TNC = rest;
                                        icount = rest.Length;
                                        NetAmtY = NetAmtY + 15;
                                        l++;
                                    }
                                    e.Graphics.DrawString(DataAccessLayer.DataAccessClass._TNC, font10R, Brushes.Black, new Point(TermsX, y + NetAmtY));
                                }
                                else
                                {
                                    e.Graphics.DrawString(DataAccessLayer.DataAccessClass._TNC, font10R, Brushes.Black, new Point(TermsX, y + NetAmtY));
                                }
                                NetAmtY = NetAmtY + 15;
                            }
                        }
                    }
                    else
                    {
                        // Fallback closing line at x 20, used when there is neither a footer nor
                        // any terms text.
                        e.Graphics.DrawString("      --- Thank You Visit Again ---", font10R, Brushes.Black, new Point(20, y + NetAmtY));
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while drawing is recorded with SendExcepToDB and shown to the user.
                // HasMorePages is set true only just before the early return, so after an
                // exception it stays unset and printing stops with the partial page.
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }
    }
}
