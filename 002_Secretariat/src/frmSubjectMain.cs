/*
 * Shows the letter subjects as a tree under one root node, lets the user add, edit or delete them
 * through frmSubject, and in select mode hands back the chosen subject. FillTree rebuilds the
 * whole tree from SubjectDAL after every dialog that returns OK. Each node's Tag holds its
 * SubjectModel, and Selected reads the subject from that Tag. The root node has no subject in its
 * Tag, so while the root is selected Selected is null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DORSANEX.CommonLibrary;
using SecretariatDAL;
using SecretariatModel;

namespace Secretariat
{
    /// <summary>
    /// درخت موضوعات نامه؛ ايجاد، ويرايش و حذف با فرم frmSubject
    /// <para>در حالت انتخاب، موضوع انتخاب شده در currentSubject برگردانده ميشود</para>
    /// </summary>
    public partial class frmSubjectMain : frmBase
    {
        private bool m_SelectMode;

        /// <summary>The chosen subject in select mode.</summary>
        public SubjectModel currentSubject { get; set; }

        public frmSubjectMain(bool selectMode)
        {
            InitializeComponent();
            m_SelectMode = selectMode;
            btnOk.Visible = selectMode;
            // The tree is filled in the constructor, so it is ready before the form is shown.
            FillTree();
        }

        /// <summary>Builds the tree under the root node "موضوعات" (a subject whose parent is not listed is a top-level one).</summary>
        private void FillTree()
        {
            List<SubjectModel> list = SubjectDAL.SelectAll();
            Dictionary<Guid, TreeNode> nodes = new Dictionary<Guid, TreeNode>();
            // Every node is made before any is attached, so a child that comes before its parent
            // in the list still finds the parent's node.
            foreach (SubjectModel s in list)
                nodes[s.GsID] = new TreeNode(s.sCode + " - " + s.sName) { Tag = s };
            trvSubject.BeginUpdate();
            trvSubject.Nodes.Clear();
            TreeNode root = trvSubject.Nodes.Add("موضوعات");
            foreach (SubjectModel s in list)
                (nodes.ContainsKey(s.GsParentID) ? nodes[s.GsParentID].Nodes : root.Nodes).Add(nodes[s.GsID]);
            root.ExpandAll();
            trvSubject.EndUpdate();
            // After a rebuild the earlier selection is lost and the root is selected, which makes
            // Selected null.
            trvSubject.SelectedNode = root;
        }

        private SubjectModel Selected
        {
            get { return trvSubject.SelectedNode == null ? null : trvSubject.SelectedNode.Tag as SubjectModel; }
        }

        private SubjectModel ParentOfSelected
        {
            // Read only after Selected is non-null, so SelectedNode exists; a top-level subject's
            // parent is the root, whose Tag is null, so this gives null.
            get { return trvSubject.SelectedNode.Parent == null ? null : trvSubject.SelectedNode.Parent.Tag as SubjectModel; }
        }

        /// <summary>A new subject goes under the selected one (under the root node: a top-level subject).</summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (new frmSubject(FormMode.Insert, Selected).ShowDialog() == DialogResult.OK)
                FillTree();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (Selected != null && new frmSubject(FormMode.Update, Selected, ParentOfSelected).ShowDialog() == DialogResult.OK)
                FillTree();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (Selected != null && new frmSubject(FormMode.Delete, Selected, ParentOfSelected).ShowDialog() == DialogResult.OK)
                FillTree();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The root node, or no selection at all, gives null here and the warning is shown.
            if (Selected == null)
            {
                FMessageBox.Show("موضوع را انتخاب نماييد", "توجه", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            currentSubject = Selected;
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void trvSubject_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Outside select mode a double-click does nothing.
            if (m_SelectMode) btnOk_Click(sender, e);
        }
    }
}
