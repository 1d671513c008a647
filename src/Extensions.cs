/*
 * Walks a WinForms control tree depth first, always visiting a control's children before the
 * control itself, and acts on buttons whose type name contains "Button", other than a fixed set of
 * excluded names. One pass turns green-backed buttons into SQL insert text, collected in
 * StrQryMain, and records their name suffixes in dtForMainMenuID. The other passes apply one
 * colour, or a font and width, to the same buttons. The last pass captures the LOGOUT button's
 * colours, font and size as an SQL value list.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace MelraRia
{
    public static class Extensions
    {
        /// <summary>
        /// Insert statements are appended here and nothing in these methods resets it, so text from
        /// earlier calls stays.
        /// </summary>
        public static string StrQryMain = " ";
        /// <summary>
        /// Gets its one column on first use; rows keep building up across calls.
        /// </summary>
        public static DataTable dtForMainMenuID = new DataTable();

        public static void EnumerateChildren(this Control root)
        {
            if (dtForMainMenuID.Columns.Count == 0)
            {
                dtForMainMenuID.Columns.Add("MainMenuID", typeof(string));
            }
            foreach (Control c in root.Controls)
            {

                if (c.Controls != null)
                {
                    EnumerateChildren(c);

                    // The check is on the full type name, so a RadioButton also passes.
                    if ((c.GetType().ToString()).Contains("Button") && (c.Name != "btnSubmit") && (c.Name != "button1") && (c.Name != "btnSetBgColor") && (c.Name != "btnSetForeColor") && (c.Name != "btnFontNameSizeStyle") && (c.Name != "btnSaveControlLayout"))
                    {
                        // Compares colour names, so a green made from other ARGB values with a
                        // different name is not matched.
                        if (c.BackColor.Name == Color.Green.Name)
                        {
                            // Removes the ampersands that mark keyboard mnemonics in button text,
                            // and doubles apostrophes so the name fits inside a quoted SQL
                            // literal.
                            string mnuName = c.Text.Replace("&", "");
                            int MenuID = Convert.ToInt32(CommonUtility.getvalue("Select Menuid  from MenuMaster  where Manuname='" + mnuName.Replace("'", "''") + "'", ""));
                            // The date is written as dd/MM/yyyy, and CONVERT style 103 reads that
                            // day-first layout back as a date.
                            string accessInsertQuery = "  Insert into UserAccess(Menuid,Userid,Access,CreationId,AccessDate)values" +
                                             "('" + MenuID.ToString() + "', '" + FavouriteMenuAccess.UserIdForAccess + "','" + "Yes" + "','" + FavouriteMenuAccess.CreationId + "',CONVERT(DATE, '" + DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "',103) ) ";
                            StrQryMain += accessInsertQuery;

                            // Takes the text after the first underscore: "btn_12" gives "12". With
                            // no underscore, IndexOf returns -1 and the whole name is kept. A name
                            // ending in "_" gives an empty tag, which is skipped.
                            int _PositionOfButtonName = c.Name.IndexOf("_");
                            string _ButtonTag = c.Name.Substring(_PositionOfButtonName + 1);
                            if (_ButtonTag != string.Empty)
                            {
                                dtForMainMenuID.Rows.Add(_ButtonTag);
                            }
                        }
                    }
                }
            }

        }

        public static void EnumerateChildrenBackColor(this Control root, Color BgColorName)
        {
            foreach (Control c in root.Controls)
            {

                if (c.Controls != null)
                {
                    EnumerateChildrenBackColor(c, BgColorName);

                    if ((c.GetType().ToString()).Contains("Button") && (c.Name != "btnSubmit") && (c.Name != "button1") && (c.Name != "btnSetBgColor") && (c.Name != "btnSetForeColor") && (c.Name != "btnFontNameSizeStyle") && (c.Name != "btnSaveControlLayout"))
                    {
                        c.BackColor = BgColorName;
                    }
                }
            }

        }

        public static void EnumerateChildrenForeColor(this Control root, Color ForeColorName)
        {
            foreach (Control c in root.Controls)
            {

                if (c.Controls != null)
                {
                    EnumerateChildrenForeColor(c, ForeColorName);

                    if ((c.GetType().ToString()).Contains("Button") && (c.Name != "btnSubmit") && (c.Name != "button1") && (c.Name != "btnSetBgColor") && (c.Name != "btnSetForeColor") && (c.Name != "btnFontNameSizeStyle") && (c.Name != "btnSaveControlLayout"))
                    {
                        c.ForeColor = ForeColorName;
                    }
                }
            }

        }

        public static void EnumerateChildrenFontNameSizeStyle(this Control root, string fontName, float FontSize, FontStyle fontStyle, int width)
        {
            foreach (Control c in root.Controls)
            {

                if (c.Controls != null)
                {
                    EnumerateChildrenFontNameSizeStyle(c, fontName, FontSize, fontStyle, width);

                    if ((c.GetType().ToString()).Contains("Button") && (c.Name != "btnSubmit") && (c.Name != "button1") && (c.Name != "btnSetBgColor") && (c.Name != "btnSetForeColor") && (c.Name != "btnFontNameSizeStyle") && (c.Name != "btnSaveControlLayout"))
                    {
                        // The width is FavouriteMenuAccess.SubMenuWidth plus the given offset, so
                        // 150 and 20 give 170.
                        c.Width = FavouriteMenuAccess.SubMenuWidth + width;
                        c.Font = new Font(fontName, FontSize, fontStyle);
                    }
                }
            }

        }

        /// <summary>
        /// Builds fifteen comma-separated values: colour name and ARGB parts for the back and fore
        /// colours, then font name, size and style, all quoted, then width and button height
        /// unquoted.
        /// </summary>
        public static string EnumerateChildrenSaveLayout(this Control root)
        {
            string _InsertMenuLayout = "";
            foreach (Control c in root.Controls)
            {
                if (c.Controls != null)
                {
                    // The nested call's return value is dropped, so a LOGOUT button inside a
                    // container is reported only through FavouriteMenuAccess.insertQrValue.
                    EnumerateChildrenSaveLayout(c);
                    
                    if ((c.GetType().ToString()).Contains("Button") && c.Name == "LOGOUT")
                    {
                        _InsertMenuLayout = "'" + c.BackColor.Name + "', '" + c.BackColor.A.ToString() + "', '" + c.BackColor.R.ToString() + "', '" + c.BackColor.G.ToString() + "', '" + c.BackColor.B.ToString() + "','" + c.ForeColor.Name + "','" + c.ForeColor.A.ToString() + "','"
                               + c.ForeColor.R.ToString() + "','" + c.ForeColor.G.ToString() + "','" + c.ForeColor.B.ToString() + "','" + c.Font.Name + "','" + c.Font.Size.ToString() + "','" + c.Font.Style.ToString()
                                + "'," + c.Width.ToString() + "," + FavouriteMenuAccess.btnHeight.ToString();

                        FavouriteMenuAccess.insertQrValue = _InsertMenuLayout;
                        // Stops at the first LOGOUT among this container's children.
                        break;
                    }
                }
            }

            // Gives an empty string when no direct child here is a LOGOUT button.
            return _InsertMenuLayout;

        }
    }
}
