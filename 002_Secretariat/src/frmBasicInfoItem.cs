using System;
using System.Windows.Forms;
using DORSANEX.CommonLibrary;
using SecretariatDAL;
using SecretariatModel;

namespace Secretariat
{
    /// <summary>
    /// ايجاد، ويرايش و حذف يک رديف از فهرست هاي اطلاعات پايه (کلاسه، نتايج پيگيري، اقدام، نوع مدرک، نحوه ارسال و دريافت)
    /// </summary>
    public partial class frmBasicInfoItem : frmBase
    {
        private FormMode m_Mode;
        private BasicInfoTable m_Table;
        private BasicInfoModel m_Item;

        public frmBasicInfoItem(FormMode mode, BasicInfoTable table, BasicInfoModel item, string title)
        {
            InitializeComponent();
            m_Mode = mode;
            m_Table = table;
            m_Item = item;
            Text = title;
            lblCode.Visible = txtCode.Visible = table.Code != null;
            txtCode.Text = item.Code;
            txtName.Text = item.Name;
            if (mode == FormMode.Delete)
            {
                txtCode.Enabled = txtName.Enabled = false;
                btnOk.Text = "حذف";
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (m_Mode == FormMode.Delete)
            {
                BasicListDAL.Delete(m_Table, m_Item.ID);
                DialogResult = DialogResult.OK;
                return;
            }
            BasicInfoModel item = new BasicInfoModel { ID = m_Item.ID, Code = txtCode.Text.Trim(), Name = txtName.Text.Trim() };
            if ((txtCode.Visible && item.Code == string.Empty) || item.Name == string.Empty)
            {
                FMessageBox.Show("کد و عنوان را وارد نماييد", "خطاي ورود اطلاعات", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (BasicListDAL.IsDuplicate(m_Table, item))
            {
                FMessageBox.Show("کد يا عنوان وارد شده تکراري است", "خطاي ورود اطلاعات", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (m_Mode == FormMode.Insert)
                BasicListDAL.Insert(m_Table, item);
            else
                BasicListDAL.Update(m_Table, item);
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
