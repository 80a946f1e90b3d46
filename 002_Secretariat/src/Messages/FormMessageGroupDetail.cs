using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using SecretariatDAL;
using SecretariatModel;

namespace Secretariat.Messages
{
    /// <summary>اعضای یک گروه پیام: کاربران علامت خورده اعضای گروه می شوند</summary>
    public partial class FormMessageGroupDetail : Secretariat.frmBase
    {
        private readonly MessageGroupMasterModel m_Master;

        public FormMessageGroupDetail(MessageGroupMasterModel master)
        {
            InitializeComponent();
            m_Master = master;
            Text = "اعضای گروه " + master.MessageGroupTitle;
        }

        private void FormMessageGroupDetail_Load(object sender, EventArgs e)
        {
            userBS.DataSource = UserDAL.SelectAllUserActive();
            HashSet<Guid> members = new HashSet<Guid>(UserDAL.SelectMemberOfGroup(m_Master.GMessageGroupID, null, null, "").Select(u => u.GUserID));
            foreach (GridEXRow row in grdUsers.GetRows())
                if (members.Contains(((UserModel)row.DataRow).GUserID))
                    row.CheckState = RowCheckState.Checked;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            MessageGroupMasterDAL.SaveMembers(m_Master.GMessageGroupID, grdUsers.GetCheckedRows().Select(r => ((UserModel)r.DataRow).GUserID));
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
