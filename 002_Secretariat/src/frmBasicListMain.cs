using System;
using System.Collections;
using System.Windows.Forms;
using DORSANEX.CommonLibrary;
using SecretariatDAL;
using SecretariatModel;

namespace Secretariat
{
    /// <summary>
    /// فرم پايه فهرست هاي اطلاعات پايه: گريد رديف ها با دکمه هاي جديد، ويرايش و حذف
    /// <para>در حالت انتخاب، رديف جاري با دکمه تاييد (يا دوبار کليک) برگردانده ميشود</para>
    /// </summary>
    public partial class frmBasicListMain : frmBase
    {
        protected bool m_SelectMode;
        /// <summary>The basic-information table the list shows, when the form names one.</summary>
        private BasicInfoTable m_Table;

        public frmBasicListMain()
        {
            InitializeComponent();
        }

        protected frmBasicListMain(bool selectMode, string title, params string[] columns) : this()
        {
            m_SelectMode = selectMode;
            btnOk.Visible = selectMode;
            Text = title;
            // columns holds pairs of a property name and its caption.
            for (int i = 0; i < columns.Length; i += 2)
                grdList.RootTable.Columns.Add(new Janus.Windows.GridEX.GridEXColumn { Key = columns[i], DataMember = columns[i], Caption = columns[i + 1] });
        }

        /// <summary>A list of the rows of a basic-information table, edited with frmBasicInfoItem.</summary>
        protected frmBasicListMain(bool selectMode, BasicInfoTable table, string title, params string[] columns) : this(selectMode, title, columns)
        {
            m_Table = table;
        }

        protected virtual IList LoadRows() { return BasicListDAL.SelectAll(m_Table); }

        /// <summary>Shows the row's editor in the mode; true when it saved (or deleted) the row.</summary>
        protected virtual bool EditRow(FormMode mode, object row) { return EditBasicRow(m_Table, mode, (BasicInfoModel)row); }

        /// <summary>Keeps the chosen row for the caller.</summary>
        protected virtual void Choose(object row) { }

        protected void Fill()
        {
            // From the first row, so that a shorter new list never leaves the old position past its end.
            bsList.Position = 0;
            bsList.DataSource = LoadRows();
            btnEdit.Enabled = btnDelete.Enabled = btnOk.Enabled = bsList.Count > 0;
        }

        /// <summary>The editor of a basic-information list row: refuses a repeated code or name and the delete of a row in use.</summary>
        protected bool EditBasicRow(BasicInfoTable table, FormMode mode, BasicInfoModel row)
        {
            if (mode == FormMode.Delete && BasicListDAL.InUse(table, row.ID))
            {
                FMessageBox.Show("از این مورد استفاده شده و قابل حذف نمیباشد", "اطلاع", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            frmBasicInfoItem frm = new frmBasicInfoItem(mode, table, row ?? new BasicInfoModel(), Text);
            return frm.ShowDialog() == DialogResult.OK;
        }

        private void frmBasicListMain_Load(object sender, EventArgs e)
        {
            AHelper.FarsiBuilt(grdList);
            Fill();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (EditRow(FormMode.Insert, null)) Fill();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (bsList.Current != null && EditRow(FormMode.Update, bsList.Current)) Fill();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (bsList.Current != null && EditRow(FormMode.Delete, bsList.Current)) Fill();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (bsList.Current == null) return;
            Choose(bsList.Current);
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void grdList_DoubleClick(object sender, EventArgs e)
        {
            if (m_SelectMode) btnOk_Click(sender, e);
            else btnEdit_Click(sender, e);
        }
    }
}
