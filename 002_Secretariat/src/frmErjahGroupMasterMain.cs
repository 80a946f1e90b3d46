/*
 * Keeps referral groups and their member positions in a master grid over a detail grid, and in
 * select mode gathers the positions of the ticked groups. Each change goes straight to
 * ErjahGroupDAL, then Fill reloads every group, reselects one by id and refreshes the details,
 * title and buttons through the position handler. The one title box serves both new and renamed
 * groups. Callers read btn and lstStructureModelAllSelected after the form closes.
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
    /// The referral groups: named sets of positions. In select mode the user ticks groups and submits: btn is then
    /// "submit" and lstStructureModelAllSelected holds the ticked groups' positions (FormErjah ticks their holders).
    /// </summary>
    public partial class frmErjahGroupMasterMain : frmBase
    {
        /// <summary>
        /// Set to "submit" only by a successful submit and reset to empty on cancel.
        /// </summary>
        public string btn = "";
        /// <summary>
        /// Refilled on each submit with one entry per detail row of every ticked group, holding
        /// only the position id and name.
        /// </summary>
        public List<StructuresModel> lstStructureModelAllSelected = new List<StructuresModel>();

        public frmErjahGroupMasterMain(bool selectMode)
        {
            InitializeComponent();
            btnSubmit.Visible = selectMode;
            erjahGroupMasterBS.PositionChanged += new EventHandler(erjahGroupMasterBS_PositionChanged);
        }

        private void frmErjahGroupMasterMain_Load(object sender, EventArgs e)
        {
            AHelper.FarsiBuilt(grdErjahGroupMaster);
            AHelper.FarsiBuilt(dgErjahGroupDetail);
            grdErjahGroupMaster.RootTable.Columns["Check"].Visible = btnSubmit.Visible;
            Fill(Guid.Empty);
        }

        void Fill(Guid current)
        {
            List<ErjahGroupMasterModel> list = ErjahGroupDAL.SelectAll();
            erjahGroupMasterBS.DataSource = list;
            // FindIndex gives -1 when no group has the id, as with Guid.Empty, and Math.Max turns
            // that into the first row.
            erjahGroupMasterBS.Position = Math.Max(0, list.FindIndex(g => g.GErjahGroupID == current));
            // Setting Position to the value it already holds raises no PositionChanged, so the
            // details, title and buttons are refreshed by hand.
            erjahGroupMasterBS_PositionChanged(null, null);
        }

        void erjahGroupMasterBS_PositionChanged(object sender, EventArgs e)
        {
            ErjahGroupMasterModel group = (ErjahGroupMasterModel)erjahGroupMasterBS.Current;
            // btnAddMember_Click casts this DataSource back to List<ErjahGroupDetailModel>, so
            // both branches must set that type.
            erjahGroupDetailBS.DataSource = group == null ? new List<ErjahGroupDetailModel>() : ErjahGroupDAL.SelectDetails(group.GErjahGroupID);
            txtTitle.Text = group == null ? "" : group.ErjahGroupTitle;
            // With no current group, adding a group is the only action left enabled.
            btnEdit.Enabled = btnDelete.Enabled = btnAddMember.Enabled = group != null;
            btnDeleteMember.Enabled = erjahGroupDetailBS.Count > 0;
        }

        bool HasTitle()
        {
            if (txtTitle.Text.Trim() != "")
                return true;
            FMessageBox.Show("عنوان گروه را مشخص نماييد", "توجه");
            return false;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Insert's returned id makes Fill select the new group.
            if (HasTitle())
                Fill(ErjahGroupDAL.Insert(txtTitle.Text.Trim()));
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // btnEdit is enabled only while a group is current, so this cast has a row to read.
            Guid id = ((ErjahGroupMasterModel)erjahGroupMasterBS.Current).GErjahGroupID;
            if (HasTitle())
            {
                ErjahGroupDAL.Update(id, txtTitle.Text.Trim());
                Fill(id);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (FMessageBox.Show("آيا از حذف اين گروه مطمئن هستيد؟", "حذف", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            ErjahGroupDAL.Delete(((ErjahGroupMasterModel)erjahGroupMasterBS.Current).GErjahGroupID);
            // The deleted group is gone, so Fill falls back to the first row.
            Fill(Guid.Empty);
        }

        /// <summary>Adds the position a chosen person holds, with that person.</summary>
        private void btnAddMember_Click(object sender, EventArgs e)
        {
            FormLookUpStructure frm = new FormLookUpStructure(LetterKind.InnerLetter);
            if (frm.ShowDialog() != DialogResult.OK)
                return;
            Guid group = ((ErjahGroupMasterModel)erjahGroupMasterBS.Current).GErjahGroupID;
            // Adds each position the chosen person holds unless the shown detail list already has
            // its structure id. For example, a person holding A and B in a group that has A adds
            // only B.
            foreach (StructuresModel semat in EmployToUserDAL.SelectStructures(frm.m_CurrentEmploy.GempID))
                if (!((List<ErjahGroupDetailModel>)erjahGroupDetailBS.DataSource).Exists(d => d.GStructureID == semat.GstID))
                    ErjahGroupDAL.InsertDetail(group, semat.GstID, frm.m_CurrentEmploy.GempID);
            Fill(group);
        }

        private void btnDeleteMember_Click(object sender, EventArgs e)
        {
            if (FMessageBox.Show("آيا از انجام این کار مطمئن هستيد؟", "حذف", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // Enabled only when the detail list has rows, so Current is a detail row.
            ErjahGroupDAL.DeleteDetail(((ErjahGroupDetailModel)erjahGroupDetailBS.Current).GErjahGroupDetailID);
            Fill(((ErjahGroupMasterModel)erjahGroupMasterBS.Current).GErjahGroupID);
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // Commits pending tick edits in the grid to the bound groups before Check is read.
            grdErjahGroupMaster.UpdateData();
            lstStructureModelAllSelected.Clear();
            // Details are read afresh per ticked group, since the detail grid shows only the
            // current group's.
            foreach (ErjahGroupMasterModel group in erjahGroupMasterBS)
                if (group.Check)
                    foreach (ErjahGroupDetailModel d in ErjahGroupDAL.SelectDetails(group.GErjahGroupID))
                        lstStructureModelAllSelected.Add(new StructuresModel { GstID = d.GStructureID, stName = d.stName });
            if (lstStructureModelAllSelected.Count == 0)
            {
                FMessageBox.Show("هیچ سمتی برای ارجاع انتخاب نشده است", "توجه");
                return;
            }
            btn = "submit";
            Close();
        }

        private void btnCancle_Click(object sender, EventArgs e)
        {
            btn = "";
            Close();
        }
    }
}
