/*
 * Builds the main MDI window's menus from the MenuMaster rows and the user's UserAccess rows, then
 * opens child forms by finding a Form class whose name matches a row's Formname. The constructor
 * loads both tables, and AddMenus turns them into nested strip items. BuildVerticalMenu then reads
 * those finished items to make buttons, so it must run after AddMenus. Strip items and buttons
 * both lead through MenuItem_Click to OpenForm, which uses FormType to find the class.
 * Logout_Click sets the logout flag, and MDIParent_FormClosed reads it to decide between showing
 * the login form again and exiting.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataAccessLayer;

namespace MelraRia
{
    /// <summary>
    /// The main window. Its menus come from MenuMaster, limited to the rows the user's UserAccess
    /// allows; an item's Formname opens the form of that name as a child window.
    /// </summary>
    public class MDIParent : Form
    {
        DataAccessClass objdal = new DataAccessClass();
        Login login;
        /// <summary>
        /// True only while Close() runs from Logout_Click, so MDIParent_FormClosed can tell a
        /// logout from any other close.
        /// </summary>
        bool logout;
        /// <summary>
        /// Every MenuMaster row in Menuid order; AddMenus scans the whole table again at each
        /// level, so sibling order follows Menuid.
        /// </summary>
        DataTable menus;
        /// <summary>
        /// Trimmed Menuid strings the user may open; repeated access rows collapse to one entry.
        /// </summary>
        HashSet<string> allowed = new HashSet<string>();
        MenuStrip menuStrip;
        FlowLayoutPanel pnlMenu;

        public MDIParent(Login login)
        {
            this.login = login;
            IsMdiContainer = true;
            Name = "MDIParent";
            // The title shows the company name and the financial year's start and end, formatted
            // as dd/MM/yyyy.
            Text = "MelraRia - " + DataAccessClass._CName + " (" + DataAccessClass._startdt.ToString("dd/MM/yyyy") + " - " + DataAccessClass._enddt.ToString("dd/MM/yyyy") + ")";
            Bounds = Screen.PrimaryScreen.WorkingArea;
            WindowState = FormWindowState.Maximized;
            menuStrip = new MenuStrip();
            menuStrip.Name = "menuStrip";
            try
            {
                menus = Login.Query("SELECT Menuid, ParentId, Manuname, Formname FROM MenuMaster ORDER BY Menuid");
                // The @p0 placeholder receives the current user's id from objdal.
                foreach (DataRow dr in Login.Query("SELECT Menuid FROM UserAccess WHERE Userid=@p0 AND Access='Yes'", objdal.UserId).Rows)
                {
                    allowed.Add(Convert.ToString(dr["Menuid"]).Trim());
                }
                // "0" is the root parent id; AddMenus also maps a blank ParentId to "0".
                AddMenus(menuStrip.Items, "0");
            }
            catch (Exception ex)
            {
                // After a failure the strip may be partly built; the constructor carries on, so
                // the window still opens with whatever menus were added.
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message, Text);
            }

            // The setting is trimmed and upper-cased. "VERTICAL ONLY" gives buttons only, "BOTH"
            // gives buttons and strip, and any other value gives the strip only.
            string design = Convert.ToString(DataAccessClass.MainMenuDesign).Trim().ToUpper();
            if (design == "VERTICAL ONLY" || design == "BOTH")
            {
                BuildVerticalMenu();
            }
            // With "VERTICAL ONLY" the strip is never added to Controls; it only served as the
            // source for BuildVerticalMenu.
            if (design != "VERTICAL ONLY")
            {
                // This item is added after BuildVerticalMenu has run, so it does not also get a
                // group button; the vertical panel makes its own LOGOUT button.
                ToolStripMenuItem mnuLogout = new ToolStripMenuItem("LOGOUT");
                mnuLogout.Name = "LOGOUT";
                mnuLogout.Alignment = ToolStripItemAlignment.Right;
                mnuLogout.Click += Logout_Click;
                menuStrip.Items.Add(mnuLogout);
                MainMenuStrip = menuStrip;
                Controls.Add(menuStrip);
            }
            FormClosed += MDIParent_FormClosed;
        }

        /// <summary>
        /// Adds the children of parentId; an item opening a form needs an access row and a form
        /// class of that name, a group needs at least one such item below it.
        /// </summary>
        private bool AddMenus(ToolStripItemCollection items, string parentId)
        {
            // Reports whether anything was added, so the caller can drop a group that ended up
            // empty.
            bool any = false;
            foreach (DataRow dr in menus.Rows)
            {
                string id = Convert.ToString(dr["Menuid"]).Trim();
                string parent = Convert.ToString(dr["ParentId"]).Trim();
                // The id == parentId test skips a row named as its own parent, which would
                // otherwise recurse forever. For example, Menuid 5 with ParentId 5 is skipped when
                // the children of 5 are listed.
                if ((parent == "" ? "0" : parent) != parentId || id == parentId)
                {
                    continue;
                }
                string formname = Convert.ToString(dr["Formname"]).Trim();
                ToolStripMenuItem item = new ToolStripMenuItem(Convert.ToString(dr["Manuname"]).Trim());
                // The vertical buttons copy this name.
                item.Name = "mnu_" + id;
                // A non-blank Formname makes the row a leaf that opens a screen; a blank one makes
                // it a group.
                if (formname != "")
                {
                    // A leaf is shown only if the user has an access row for it and FormType finds
                    // a usable form class; otherwise it is dropped silently.
                    if (!allowed.Contains(id) || FormType(formname) == null)
                    {
                        continue;
                    }
                    item.Tag = formname;
                    item.Click += MenuItem_Click;
                }
                else if (!AddMenus(item.DropDownItems, id))
                {
                    // A group needs no access row of its own, but it is dropped when none of its
                    // descendants survived.
                    continue;
                }
                items.Add(item);
                any = true;
            }
            return any;
        }

        /// <summary>
        /// The vertical design: one button per top menu that shows or hides the buttons of its
        /// screens, and a LOGOUT button, named as Extensions.cs expects.
        /// </summary>
        private void BuildVerticalMenu()
        {
            pnlMenu = new FlowLayoutPanel();
            pnlMenu.Name = "pnlMenu";
            pnlMenu.Dock = DockStyle.Left;
            pnlMenu.FlowDirection = FlowDirection.TopDown;
            pnlMenu.WrapContents = false;
            pnlMenu.AutoScroll = true;
            // The panel is 30 pixels wider than each button.
            pnlMenu.Width = FavouriteMenuAccess.SubMenuWidth + 30;
            // Only top-level strip items are read. AddMenus creates nothing but ToolStripMenuItem,
            // so the cast holds.
            foreach (ToolStripMenuItem group in menuStrip.Items)
            {
                // A top-level leaf gets a button that opens its form; its toggle has no
                // sub-buttons to show.
                Button btnGroup = MenuButton(group.Name, group.Text, group.Tag);
                btnGroup.Font = new Font(btnGroup.Font, FontStyle.Bold);
                pnlMenu.Controls.Add(btnGroup);
                List<Button> subs = new List<Button>();
                // Every leaf below the group, at any depth, becomes one flat list; subgroups get
                // no buttons of their own.
                AddButtons(group, subs);
                foreach (Button b in subs)
                {
                    // The sub-buttons start hidden and sit right after their group button, so the
                    // flow panel shows them beneath it when revealed.
                    b.Visible = false;
                    pnlMenu.Controls.Add(b);
                }
                btnGroup.Click += delegate
                {
                    // The first sub-button's visibility stands for the whole list. For example, if
                    // subs[0] is hidden, a click shows them all; the next click hides them all.
                    bool show = subs.Count > 0 && !subs[0].Visible;
                    foreach (Button b in subs)
                    {
                        b.Visible = show;
                    }
                };
            }
            Button btnLogout = MenuButton("LOGOUT", "LOGOUT", null);
            btnLogout.Click += Logout_Click;
            pnlMenu.Controls.Add(btnLogout);
            Controls.Add(pnlMenu);
        }

        /// <summary>
        /// Depth-first walk that keeps menu order; only items with a form name in Tag become
        /// buttons.
        /// </summary>
        private void AddButtons(ToolStripMenuItem group, List<Button> subs)
        {
            foreach (ToolStripMenuItem item in group.DropDownItems)
            {
                if (item.Tag != null)
                {
                    subs.Add(MenuButton(item.Name, item.Text, item.Tag));
                }
                AddButtons(item, subs);
            }
        }

        private Button MenuButton(string name, string text, object formname)
        {
            Button b = new Button();
            b.Name = name;
            b.Text = text;
            b.Tag = formname;
            b.Width = FavouriteMenuAccess.SubMenuWidth;
            b.Height = FavouriteMenuAccess.btnHeight;
            // Group buttons have a null Tag and only toggle; only screen buttons open a form.
            if (formname != null)
            {
                b.Click += MenuItem_Click;
            }
            return b;
        }

        private static Type FormType(string formname)
        {
            // First tries MelraRia.<formname> with case ignored. Failing that, it takes the first
            // type in the assembly whose simple name matches, whatever its namespace.
            Type t = typeof(MDIParent).Assembly.GetType("MelraRia." + formname, false, true)
                ?? typeof(MDIParent).Assembly.GetTypes().FirstOrDefault(x => x.Name.Equals(formname, StringComparison.OrdinalIgnoreCase));
            // The type must be a concrete Form with a public parameterless constructor, because
            // OpenForm creates it through Activator.CreateInstance.
            return t != null && typeof(Form).IsAssignableFrom(t) && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null ? t : null;
        }

        private void MenuItem_Click(object sender, EventArgs e)
        {
            // Strip items and vertical buttons share this handler; both keep the form name in Tag.
            object tag = sender is ToolStripItem ? ((ToolStripItem)sender).Tag : ((Control)sender).Tag;
            OpenForm(Convert.ToString(tag));
        }

        /// <summary>
        /// Brings an open screen of the same kind to the front; otherwise opens a new one, after
        /// closing the others unless OperateMultiform allows several. A screen that hid itself
        /// (its "+" or BACK button) counts as closed.
        /// </summary>
        private void OpenForm(string formname)
        {
            try
            {
                Type t = FormType(formname);
                if (t == null)
                {
                    return;
                }
                // MdiChildren gives an array, so closing children inside this loop does not
                // disturb the iteration.
                foreach (Form f in MdiChildren)
                {
                    // A visible screen of the requested type is brought forward and nothing new
                    // opens. Children earlier in the array may already have been closed by the
                    // step below.
                    if (f.GetType() == t && f.Visible)
                    {
                        f.Activate();
                        return;
                    }
                    // A hidden screen of the same type is always closed before a new one opens.
                    // Other screens close unless OperateMultiform is exactly "True".
                    if (DataAccessClass.OperateMultiform != "True" || f.GetType() == t)
                    {
                        f.Close();
                    }
                }
                Form child = (Form)Activator.CreateInstance(t);
                // A form that disposed itself in its constructor is not shown.
                if (!child.IsDisposed)
                {
                    child.MdiParent = this;
                    child.Show();
                }
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                // Activator.CreateInstance wraps constructor exceptions in
                // TargetInvocationException, so the inner message is the useful one.
                MessageBox.Show((ex.InnerException ?? ex).Message, Text);
            }
        }

        private void Logout_Click(object sender, EventArgs e)
        {
            logout = true;
            Close();
            // If a FormClosing handler cancelled the close, the form is still alive. The flag is
            // cleared so a later ordinary close is not taken for a logout.
            if (!IsDisposed)
            {
                logout = false;
            }
        }

        private void MDIParent_FormClosed(object sender, FormClosedEventArgs e)
        {
            // On logout the Login form passed to the constructor is shown again.
            if (logout && login != null && !login.IsDisposed)
            {
                login.Show();
            }
            else if (!Application.OpenForms.OfType<MDIParent>().Any(f => f != this))
            {
                Application.Exit();
            }
        }
    }
}
