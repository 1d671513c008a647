// Stand-in for the RicherTextBox editor control: a WinForms RichTextBox under a tool strip; each *Visible property shows or hides its tool.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace RicherTextBox
{
    public class RicherTextBox : UserControl
    {
        private readonly RichTextBox rtb = new RichTextBox { Dock = DockStyle.Fill };
        private readonly ToolStrip bar = new ToolStrip { Dock = DockStyle.Top };
        private readonly Dictionary<string, ToolStripItem> tools = new Dictionary<string, ToolStripItem>();
        private readonly ToolStripComboBox fontFamily = new ToolStripComboBox { Width = 120 };
        private readonly ToolStripComboBox fontSize = new ToolStripComboBox { Width = 45 };
        private readonly ToolStripLabel zoomText = new ToolStripLabel("100%");

        public RicherTextBox()
        {
            INDENT = 10;
            foreach (FontFamily f in FontFamily.Families)
            {
                fontFamily.Items.Add(f.Name);
            }
            fontSize.Items.AddRange(new object[] { "8", "9", "10", "11", "12", "14", "16", "18", "20", "24", "28", "36", "48", "72" });
            fontFamily.SelectedIndexChanged += (s, e) => SetFont(fontFamily.Text, 0);
            fontSize.SelectedIndexChanged += (s, e) => SetFont(null, float.Parse(fontSize.Text));
            Add("Save", "Save", (s, e) => SaveOrLoad(true));
            Add("Load", "Open", (s, e) => SaveOrLoad(false));
            Add("SepSaveLoad", null, null);
            Add("FontFamily", fontFamily);
            Add("FontSize", fontSize);
            Add("ChooseFont", "Font...", ChooseFont_Click);
            Add("SepFont", null, null);
            Add("FontColor", "Color...", FontColor_Click);
            Add("SepFontColor", null, null);
            Add("Bold", "B", (s, e) => ToggleStyle(FontStyle.Bold));
            Add("Italic", "I", (s, e) => ToggleStyle(FontStyle.Italic));
            Add("Underline", "U", (s, e) => ToggleStyle(FontStyle.Underline));
            Add("SepBUI", null, null);
            Add("AlignLeft", "Left", (s, e) => rtb.SelectionAlignment = HorizontalAlignment.Left);
            Add("AlignCenter", "Center", (s, e) => rtb.SelectionAlignment = HorizontalAlignment.Center);
            Add("AlignRight", "Right", (s, e) => rtb.SelectionAlignment = HorizontalAlignment.Right);
            Add("SepAlign", null, null);
            Add("Bullets", "Bullets", (s, e) => rtb.SelectionBullet = !rtb.SelectionBullet);
            Add("Indent", "Indent", (s, e) => rtb.SelectionIndent += INDENT);
            Add("Outdent", "Outdent", (s, e) => rtb.SelectionIndent = Math.Max(0, rtb.SelectionIndent - INDENT));
            Add("SepIndent", null, null);
            Add("InsertPicture", "Picture...", InsertPicture_Click);
            Add("SepInsert", null, null);
            Add("ZoomIn", "Zoom +", (s, e) => Zoom(0.1f));
            Add("ZoomOut", "Zoom -", (s, e) => Zoom(-0.1f));
            Add("ZoomFactorText", zoomText);
            Add("FindReplace", "Find next", FindNext_Click);
            Add("WordWrap", "Wrap", (s, e) => rtb.WordWrap = !rtb.WordWrap);
            Controls.Add(rtb);
            Controls.Add(bar);
        }

        public int INDENT { get; set; }

        public string Rtf
        {
            get { return rtb.Rtf; }
            set { rtb.Rtf = value; }
        }

        public override string Text
        {
            get { return rtb.Text; }
            set { rtb.Text = value; }
        }

        public bool ToolStripVisible { get { return bar.Visible; } set { bar.Visible = value; } }
        public bool SaveVisible { get { return Is("Save"); } set { SetTools(value, "Save"); } }
        public bool LoadVisible { get { return Is("Load"); } set { SetTools(value, "Load"); } }
        public bool SeparatorSaveLoadVisible { get { return Is("SepSaveLoad"); } set { SetTools(value, "SepSaveLoad"); } }
        public bool FontFamilyVisible { get { return Is("FontFamily"); } set { SetTools(value, "FontFamily"); } }
        public bool FontSizeVisible { get { return Is("FontSize"); } set { SetTools(value, "FontSize"); } }
        public bool ChooseFontVisible { get { return Is("ChooseFont"); } set { SetTools(value, "ChooseFont"); } }
        public bool SeparatorFontVisible { get { return Is("SepFont"); } set { SetTools(value, "SepFont"); } }
        public bool FontColorVisible { get { return Is("FontColor"); } set { SetTools(value, "FontColor"); } }
        public bool SeparatorFontColorVisible { get { return Is("SepFontColor"); } set { SetTools(value, "SepFontColor"); } }
        public bool BoldVisible { get { return Is("Bold"); } set { SetTools(value, "Bold"); } }
        public bool ItalicVisible { get { return Is("Italic"); } set { SetTools(value, "Italic"); } }
        public bool UnderlineVisible { get { return Is("Underline"); } set { SetTools(value, "Underline"); } }
        public bool SeparatorBoldUnderlineItalicVisible { get { return Is("SepBUI"); } set { SetTools(value, "SepBUI"); } }
        public bool AlignLeftVisible { get { return Is("AlignLeft"); } set { SetTools(value, "AlignLeft"); } }
        public bool AlignCenterVisible { get { return Is("AlignCenter"); } set { SetTools(value, "AlignCenter"); } }
        public bool AlignRightVisible { get { return Is("AlignRight"); } set { SetTools(value, "AlignRight"); } }
        public bool SeparatorAlignVisible { get { return Is("SepAlign"); } set { SetTools(value, "SepAlign"); } }
        public bool BulletsVisible { get { return Is("Bullets"); } set { SetTools(value, "Bullets"); } }
        public bool IndentVisible { get { return Is("Indent"); } set { SetTools(value, "Indent"); } }
        public bool OutdentVisible { get { return Is("Outdent"); } set { SetTools(value, "Outdent"); } }
        public bool SeparatorIndentAndBulletsVisible { get { return Is("SepIndent"); } set { SetTools(value, "SepIndent"); } }
        public bool InsertPictureVisible { get { return Is("InsertPicture"); } set { SetTools(value, "InsertPicture"); } }
        public bool SeparatorInsertVisible { get { return Is("SepInsert"); } set { SetTools(value, "SepInsert"); } }
        public bool ZoomInVisible { get { return Is("ZoomIn"); } set { SetTools(value, "ZoomIn"); } }
        public bool ZoomOutVisible { get { return Is("ZoomOut"); } set { SetTools(value, "ZoomOut"); } }
        public bool ZoomFactorTextVisible { get { return Is("ZoomFactorText"); } set { SetTools(value, "ZoomFactorText"); } }
        public bool FindReplaceVisible { get { return Is("FindReplace"); } set { SetTools(value, "FindReplace"); } }
        public bool WordWrapVisible { get { return Is("WordWrap"); } set { SetTools(value, "WordWrap"); } }
        public bool GroupSaveAndLoadVisible { get { return Is("Save"); } set { SetTools(value, "Save", "Load", "SepSaveLoad"); } }
        public bool GroupFontNameAndSizeVisible { get { return Is("FontFamily"); } set { SetTools(value, "FontFamily", "FontSize", "ChooseFont", "SepFont"); } }
        public bool GroupFontColorVisible { get { return Is("FontColor"); } set { SetTools(value, "FontColor", "SepFontColor"); } }
        public bool GroupBoldUnderlineItalicVisible { get { return Is("Bold"); } set { SetTools(value, "Bold", "Italic", "Underline", "SepBUI"); } }
        public bool GroupAlignmentVisible { get { return Is("AlignLeft"); } set { SetTools(value, "AlignLeft", "AlignCenter", "AlignRight", "SepAlign"); } }
        public bool GroupIndentationAndBulletsVisible { get { return Is("Bullets"); } set { SetTools(value, "Bullets", "Indent", "Outdent", "SepIndent"); } }
        public bool GroupInsertVisible { get { return Is("InsertPicture"); } set { SetTools(value, "InsertPicture", "SepInsert"); } }
        public bool GroupZoomVisible { get { return Is("ZoomIn"); } set { SetTools(value, "ZoomIn", "ZoomOut", "ZoomFactorText"); } }

        private void Add(string key, string text, EventHandler click)
        {
            Add(key, text == null ? (ToolStripItem)new ToolStripSeparator() : new ToolStripButton(text, null, click));
        }

        private void Add(string key, ToolStripItem item)
        {
            tools[key] = item;
            bar.Items.Add(item);
        }

        private bool Is(string key)
        {
            return tools[key].Available;
        }

        private void SetTools(bool visible, params string[] keys)
        {
            foreach (string k in keys)
            {
                tools[k].Available = visible;
            }
        }

        private void SetFont(string family, float size)
        {
            Font f = rtb.SelectionFont ?? rtb.Font;
            rtb.SelectionFont = new Font(family ?? f.FontFamily.Name, size > 0 ? size : f.Size, f.Style);
        }

        private void ToggleStyle(FontStyle style)
        {
            Font f = rtb.SelectionFont ?? rtb.Font;
            rtb.SelectionFont = new Font(f, f.Style ^ style);
        }

        private void Zoom(float step)
        {
            rtb.ZoomFactor = Math.Max(0.2f, Math.Min(5f, rtb.ZoomFactor + step));
            zoomText.Text = Math.Round(rtb.ZoomFactor * 100) + "%";
        }

        private void ChooseFont_Click(object sender, EventArgs e)
        {
            using (FontDialog dlg = new FontDialog { Font = rtb.SelectionFont ?? rtb.Font })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    rtb.SelectionFont = dlg.Font;
                }
            }
        }

        private void FontColor_Click(object sender, EventArgs e)
        {
            using (ColorDialog dlg = new ColorDialog { Color = rtb.SelectionColor })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    rtb.SelectionColor = dlg.Color;
                }
            }
        }

        private void InsertPicture_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog { Filter = "Images|*.bmp;*.jpg;*.jpeg;*.png;*.gif" })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    Clipboard.SetImage(Image.FromFile(dlg.FileName));
                    rtb.Paste();
                }
            }
        }

        private void SaveOrLoad(bool save)
        {
            using (FileDialog dlg = save ? (FileDialog)new SaveFileDialog() : new OpenFileDialog())
            {
                dlg.Filter = "Rich text (*.rtf)|*.rtf";
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    if (save)
                    {
                        rtb.SaveFile(dlg.FileName);
                    }
                    else
                    {
                        rtb.LoadFile(dlg.FileName);
                    }
                }
            }
        }

        // Selects the next occurrence of the selected text.
        private void FindNext_Click(object sender, EventArgs e)
        {
            if (rtb.SelectionLength == 0)
            {
                return;
            }
            string text = rtb.SelectedText;
            if (rtb.Find(text, rtb.SelectionStart + 1, RichTextBoxFinds.None) < 0)
            {
                rtb.Find(text, 0, RichTextBoxFinds.None);
            }
            rtb.Focus();
        }
    }
}
