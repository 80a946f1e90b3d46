using System;
using System.Windows.Forms;
using DORSANEX.CommonLibrary;
using SecretariatDAL;
using SecretariatModel;

namespace Secretariat.Messages
{
    /// <summary>ایجاد، اصلاح، حذف یا مشاهده یک گروه پیام</summary>
    public partial class frmMessageGroupMaster : Secretariat.frmBase
    {
        private readonly FormMode mode;
        public MessageGroupMasterModel messageGroupMaster { get; set; }

        public frmMessageGroupMaster(FormMode fMode, MessageGroupMasterModel model)
        {
            InitializeComponent();
            mode = fMode;
            messageGroupMaster = model;
            txtMessageGroupTitle.Text = model.MessageGroupTitle;
            if (mode == FormMode.Delete)
            {
                txtMessageGroupTitle.ReadOnly = true;
                btnOk.Text = "حذف";
            }
            if (mode == FormMode.View)
            {
                txtMessageGroupTitle.ReadOnly = true;
                btnOk.Visible = false;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (mode == FormMode.Delete)
            {
                if (FMessageBox.Show("آیا از حذف این گروه مطمئن هستید؟", "حذف", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                MessageGroupMasterDAL.Delete(messageGroupMaster.GMessageGroupID);
            }
            else
            {
                if (txtMessageGroupTitle.Text.Trim() == "")
                {
                    FMessageBox.Show("عنوان گروه را وارد نمایید", "توجه", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                messageGroupMaster.MessageGroupTitle = txtMessageGroupTitle.Text.Trim();
                if (mode == FormMode.Insert)
                    MessageGroupMasterDAL.Insert(messageGroupMaster, CGlobalValue.User.GUserID);
                else
                    MessageGroupMasterDAL.Update(messageGroupMaster);
            }
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
