/*
 * Shows the column names of the lookup table behind a search list and returns the picked one in
 * result. The constructor loads the list's master row, decodes its LovTableName and binds that
 * table's columns. OK, or a double-click on the list, copies the selected text and closes with OK.
 */
using System;
using System.Windows.Forms;
using SecretariatDAL;
using SecretariatModel;

namespace Secretariat
{
    /// <summary>انتخاب ستونی از جدول لیست جستجو که فیلد وابسته مقدار آن را نشان می دهد</summary>
    public partial class FormSelectDependentField : frmBase
    {
        public string result { get; set; }

        public FormSelectDependentField(Guid gSecCustomFormsListMasterID)
        {
            InitializeComponent();
            SecCustomFormsListMasterModel list = SecCustomFormsListMasterDAL.Select(gSecCustomFormsListMasterID, null, null, "");
            // With no master row or no table name the list stays empty, so OK does nothing.
            if (list != null && !string.IsNullOrEmpty(list.LovTableName))
                lstFields.DataSource = RelationDAL.SelectColumns(BaseEntity.DecodeString(list.LovTableName));
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (lstFields.SelectedItem == null)
                return;
            result = lstFields.SelectedItem.ToString();
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
