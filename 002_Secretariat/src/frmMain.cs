/*
 * The main window fills three views when it is built: the person's referrals bound to kartablBS,
 * the user's custom forms bound to formsBS, and a page tree built from the user's MainPageDAL
 * rows. Every menu item and button opens a modal dialog through Open, which disposes the dialog
 * when it closes. After a dialog that can change referrals, forms or branches, the matching Load
 * method runs again so the view matches the database. Some reload every time and others only on
 * DialogResult.OK. Closing the window logs a logout.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DORSANEX.CommonLibrary;
using SecretariatDAL;
using SecretariatModel;
using Secretariat.Messages;

namespace Secretariat
{
    /// <summary>
    /// The main window: a menu to the secretariat's screens, the logged-in person's referrals (kartabl), the user's
    /// custom forms and the user's page tree.
    /// </summary>
    public partial class frmMain : Form
    {
        /// <summary>
        /// The user's pages as one flat list. LoadTree replaces it, and AddBranches scans it again
        /// for each level it builds.
        /// </summary>
        private List<MainPageModel> m_Pages;

        public frmMain()
        {
            InitializeComponent();
            // Adds the user name to the designer caption, joined by " - ".
            Text = Text + " - " + CGlobalValue.User_Name;
            LoadKartabl();
            LoadForms();
            LoadTree();
        }

        private void LoadKartabl()
        {
            // Without a person (Program.Main has warned) the kartabl stays empty.
            kartablBS.DataSource = CGlobalValue.Person == null ? new List<ErjahModel>() : ErjahDAL.SelectKartabl(CGlobalValue.Person.GempID);
        }

        private void LoadForms()
        {
            formsBS.DataSource = SecCustomFormToUserDAL.SelectAll(CGlobalValue.User.GUserID, null, null, "");
        }

        private void LoadTree()
        {
            // The list is refetched before the nodes are cleared, so a reload picks up branches
            // just added, renamed or deleted.
            m_Pages = MainPageDAL.SelectAll(CGlobalValue.User.GUserID);
            tvPages.Nodes.Clear();
            // The root node has no Tag. BranchAction therefore sees a null page when the root is
            // selected.
            TreeNode root = tvPages.Nodes.Add("درختواره كاربر");
            // Top branches are the pages whose GParentID is Guid.Empty. A page whose parent id
            // matches no loaded page never appears.
            AddBranches(root, Guid.Empty);
            tvPages.ExpandAll();
            tvPages.SelectedNode = root;
        }

        /// <summary>
        /// Builds the tree depth first. Each call scans all of m_Pages and adds every page whose
        /// parent is GParentID, in list order. It tags the node with its model and recurses with
        /// that page's GMainPageID.
        /// </summary>
        private void AddBranches(TreeNode node, Guid GParentID)
        {
            foreach (MainPageModel page in m_Pages)
                if (page.GParentID == GParentID)
                {
                    TreeNode child = node.Nodes.Add(page.MainPageTitle);
                    child.Tag = page;
                    AddBranches(child, page.GMainPageID);
                }
        }

        /// <summary>
        /// The using block disposes the dialog once ShowDialog returns, so callers must not touch
        /// it afterwards. They only get the DialogResult, which some of them use to decide whether
        /// to reload.
        /// </summary>
        private static DialogResult Open(Form frm)
        {
            using (frm)
                return frm.ShowDialog();
        }

        private void mnuInnerLetter_Click(object sender, EventArgs e)
        {
            Open(new FormInnerLetterMain());
            // A letter dialog may create or change referrals, so the kartabl is refetched whatever
            // the dialog returned.
            LoadKartabl();
        }

        private void mnuNews_Click(object sender, EventArgs e)
        {
            Open(new FormNews());
        }

        private void mnuSmsReport_Click(object sender, EventArgs e)
        {
            Open(new FormSmsReport());
        }

        private void mnuTools_Click(object sender, EventArgs e)
        {
            Open(new FormToolsMenu());
        }

        private void mnuBasicInfo_Click(object sender, EventArgs e)
        {
            Open(new frmBasicInfoMenu());
        }

        private void mnuUsers_Click(object sender, EventArgs e)
        {
            Open(new frmUsersMain());
        }

        private void mnuMessageGroups_Click(object sender, EventArgs e)
        {
            Open(new FormMessageGroupMasterMain("upkeep"));
        }

        private void mnuPrintReport_Click(object sender, EventArgs e)
        {
            Open(new frmQueryBuilder(ReportKind.PrintReport));
        }

        private void mnuChartReport_Click(object sender, EventArgs e)
        {
            Open(new frmQueryBuilder(ReportKind.ChartReport));
        }

        private void mnuGaugeReport_Click(object sender, EventArgs e)
        {
            Open(new frmQueryBuilder(ReportKind.GaugeReport));
        }

        private void mnuSheetRange_Click(object sender, EventArgs e)
        {
            Open(new FormSheetRange(CGlobalValue.User));
            // The sheet-range dialog gets the current user and may change which forms that user
            // has, so the form list is refetched.
            LoadForms();
        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnErjah_Click(object sender, EventArgs e)
        {
            // Current is null when the kartabl is empty, and casting null succeeds, so the null
            // check below covers the empty list.
            ErjahModel erjah = (ErjahModel)kartablBS.Current;
            if (erjah == null)
                return;
            Open(new FormErjah(erjah.GErjahID));
            LoadKartabl();
        }

        private void btnBaygani_Click(object sender, EventArgs e)
        {
            ErjahModel erjah = (ErjahModel)kartablBS.Current;
            if (erjah == null)
                return;
            // Reloads only on OK, so cancelling keeps the current row and list as they are.
            if (Open(new frmBaygani(erjah.GLetterID, erjah.GErjahID)) == DialogResult.OK)
                LoadKartabl();
        }

        private void btnActivity_Click(object sender, EventArgs e)
        {
            ErjahModel erjah = (ErjahModel)kartablBS.Current;
            if (erjah == null)
                return;
            // A GFormID of Guid.Empty marks a referral with no attached form, so there is nothing
            // to open.
            if (erjah.GFormID == Guid.Empty)
            {
                FMessageBox.Show("اين ارجاع فرم ندارد", "توجه", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Passes the referral so the form opens in Update mode against that referral. A new
            // blank form instead passes Guid.Empty.
            Open(new FormCustomFormMainNew(FormMode.Update, SecCustomFormsDAL.Select(erjah.GFormID), erjah));
            LoadKartabl();
        }

        private void btnNewForm_Click(object sender, EventArgs e)
        {
            SecCustomFormToUserModel form = (SecCustomFormToUserModel)formsBS.Current;
            if (form != null)
                Open(new FormCustomFormMainNew(FormMode.Insert, SecCustomFormsDAL.Select(form.GFormID), Guid.Empty));
        }

        private void btnRecords_Click(object sender, EventArgs e)
        {
            SecCustomFormToUserModel form = (SecCustomFormToUserModel)formsBS.Current;
            if (form != null)
                Open(new FormCustomFormRecords(SecCustomFormsDAL.Select(form.GFormID)));
        }

        private void btnFields_Click(object sender, EventArgs e)
        {
            SecCustomFormToUserModel form = (SecCustomFormToUserModel)formsBS.Current;
            if (form != null)
                Open(new FormSecCustomField(FormMode.Insert, SecCustomFormsDAL.Select(form.GFormID), null));
        }

        /// <summary>Insert under the chosen branch (the root: a top branch); rename or delete the chosen branch.</summary>
        private void BranchAction(FormMode mode)
        {
            // The page is null both when no node is selected and when the untagged root is
            // selected.
            MainPageModel page = tvPages.SelectedNode == null ? null : (MainPageModel)tvPages.SelectedNode.Tag;
            // Rename and delete need a real branch. Insert goes ahead with a null page.
            if (page == null && mode != FormMode.Insert)
                return;
            if (Open(new FormMakeTreeBranch(mode, page)) == DialogResult.OK)
                LoadTree();
        }

        private void btnAddBranch_Click(object sender, EventArgs e)
        {
            BranchAction(FormMode.Insert);
        }

        private void btnRenameBranch_Click(object sender, EventArgs e)
        {
            BranchAction(FormMode.Update);
        }

        private void btnDeleteBranch_Click(object sender, EventArgs e)
        {
            BranchAction(FormMode.Delete);
        }

        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs after the window has closed, however it was closed, including by mnuExit's
            // Close.
            AuditHelper.LogLogout(CGlobalValue.User_Code, CGlobalValue.User_Name);
        }
    }
}
