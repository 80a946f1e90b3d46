/*
 * A master-detail screen. The upper grid lists the active users, and each change of the selected
 * user reloads both detail sources from the DAL for that user's GUserID. The lower grid shows that
 * user's employee links, which the buttons add or remove through EmployToUserDAL.
 */
using System;
using System.Windows.Forms;
using DORSANEX.CommonLibrary;
using SecretariatModel;
using JalnovoPayroll;

namespace Secretariat
{
    public partial class frmUsersMain : frmBase
    {
        public frmUsersMain()
        {
            InitializeComponent();

            // Every row change in the user grid reloads the detail sources through this handler.
            UsersBS.PositionChanged += UsersBS_PositionChanged;

            try
            {
                UsersBS.DataSource = SecretariatDAL.UserDAL.SelectAllUserActive();
                Invalidate();
            }
            finally
            {

            }
        }

        void UsersBS_PositionChanged(object sender, EventArgs e)
        {
            // Clearing first means an empty user list shows no rows left over from the previously
            // selected user.
            bsUserKartabl.Clear();
            bsEmployToUser.Clear();

            if (UsersBS.Count == 0)
                return;

            bsUserKartabl.DataSource = SecretariatDAL.UserKartablDAL.SelectByUserID(((UserModel)UsersBS.Current).GUserID);

            bsEmployToUser.DataSource = SecretariatDAL.EmployToUserDAL.Select(((UserModel)UsersBS.Current).GUserID);

        }

        private void btnAddStructure_Click(object sender, EventArgs e)
        {
            if (UsersBS.Count == 0)
                return;

            FormLovEmployee frm = new FormLovEmployee();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // Two checks run before the insert: one on the chosen employee's id and one on the
                // current user's id. Either returning true shows a warning and inserts nothing.
                if (SecretariatDAL.EmployToUserDAL.UseEmpInEmployToUser(frm.Employee.GempID))
                {
                    MessageBox.Show("این پرسنل قبلا به یک کاربر اختصاص داده شده است", "توجه", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (SecretariatDAL.EmployToUserDAL.UseUserInEmployToUser(((UserModel)UsersBS.Current).GUserID))
                {
                    MessageBox.Show("این کاربر قبلا به یک پرسنل اختصاص داده شده است", "توجه", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                SecretariatDAL.EmployToUserDAL.Insert(frm.Employee.GempID, ((UserModel)UsersBS.Current).GUserID);
                // Calls the handler directly so both detail lists are reloaded and the new link
                // appears.
                UsersBS_PositionChanged(null, null);
            }

        }

        private void btnDeleteStructure_Click(object sender, EventArgs e)
        {
            if (UsersBS.Count == 0 || bsEmployToUser.Count == 0)
                return;

            if (MessageBox.Show("آيا مايل به حذف رابطه بین این پرسنل و کاربر هستيد", "توجه", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                EmployToUserModel link = (EmployToUserModel)bsEmployToUser.Current;

                // The link is deleted by its employee id alone. The row is then dropped from the
                // local list instead of reloading.
                SecretariatDAL.EmployToUserDAL.Delete(link.GEmpId);

                bsEmployToUser.RemoveCurrent();

            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmUsersMain_Load(object sender, EventArgs e)
        {
            AHelper.FarsiBuilt(grdPerson);
            AHelper.FarsiBuilt(GrdPersonal);

            AHelper.Grouping(grdPerson);
            AHelper.Grouping(GrdPersonal);
        }


    }
}
