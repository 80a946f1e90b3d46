using DORSANEX.CommonLibrary;
using SecretariatBLL;
using SecretariatDAL;
using SecretariatModel;
using System;
using System.Collections.Generic;

namespace Secretariat.Messages
{
    /// <summary>
    /// این فرم لیستی از انواع گروه های مورد استفاده برای ارسال پیام را مشخص می کند
    /// مانند گروه های ارسال، گروه مشاورین و.......
    /// درضمن در صورت بازشدن این فرم به هر طریقی، می تواند ایجاد، ویرایش و حذف گروه های مورد نظر را انجام دهد
    /// </summary>
    public partial class FormMessageGroupMasterMain : Secretariat.frmBase
    {

        /// <summary>
        /// برای انتخاب یک و یا چند فرد برای ارجاع می باشد
        /// </summary>
        public String btn;

        /// <summary>
        /// لیست گروه ها
        /// </summary>
        List<MessageGroupMasterModel> m_MessageGroupMasterList;

        /// <summary>
        /// گروه جاری
        /// </summary>
        MessageGroupMasterModel m_CurrentMessageGroupMaster;

        /// <summary>
        /// لیست کاربران  هر گروه
        /// </summary>
        public List<UserModel> lstUserModelAllSelected = new List<UserModel>();//all group selected

        /// <summary>
        ///   سازنده فرم اصلی انواع گروه های مورد استفاده برای ارسال پیام 
        ///  که به صورت پیش فرض برای انتخاب یک فرد/افراد برای ارجاع و یا افراد در دسترس می باشد
        /// </summary>
        public FormMessageGroupMasterMain()
        {
            InitializeComponent();
            try
            {
                //بارگذاری کلیه انواع گروه های مورد استفاده برای ارسال پیام در گرید مربوطه
                messageGroupMasterBS.DataSource = MessageGroupMasterDAL.SelectAll(CGlobalValue.User.GUserID, null, null, "");

                //فعال یا غیرفعال کردن دکمه های فرم اصلی
                CheckForEnable();
            }
            finally
            {

            }

        }

        /// <summary>
        /// سازنده فرم اصلی انواع گروه های مورد استفاده برای ارسال پیام 
        /// با یک پارامتر که در صورت باز شدن فرم به صورت مجرا از منوی پیام ها
        /// برای نگهداری گروه های مورد استفاده برای ارسال پیام می باشد
        ///  پارامتر ها:
        ///  mode: نوع ورود
        /// </summary>
        /// <param name="mode">: نوع ورود
        ///
        /// بدین معنی که برای نگهداری گروه های مورد استفاده برای ارسال پیام می باشد
        ///</param>
        public FormMessageGroupMasterMain(string mode)
        {
            InitializeComponent();
            // This constructor opens the form for upkeep only. The submit, select-all and clear
            // buttons and the Check column are hidden, so no recipients can be gathered.
            btnSubmit.Visible = false;
            btnSelectAll.Visible = false;
            btnNoSelect.Visible = false;
            grdMessageGroupMaster.RootTable.Columns["Check"].Visible = false;
            try
            {
                //بارگذاری کلیه انواع گروه های مورد استفاده برای ارسال پیام در گرید مربوطه
                messageGroupMasterBS.DataSource = MessageGroupMasterDAL.SelectAll(CGlobalValue.User.GUserID, null, null, "");

                //فعال یا غیرفعال کردن دکمه های مربوطه
                CheckForEnable();
            }
            finally
            {

            }

        }

        /// <summary>
        /// فعال یا غیرفعال کردن دکمه های مربوطه
        /// </summary>

        void CheckForEnable()
        {
            // All buttons are enabled first, and Edit and Delete are then turned off when there is
            // no group to act on.
            btnAdd.Enabled = true;
            btnEdit.Enabled = true;
            btnDelete.Enabled = true;
            //اگر هر گروهی ایجاد نشده باشد، حذف و اصلاح نمی شوند
            if (messageGroupMasterBS.Count == 0)
            {
                btnEdit.Enabled = false;
                btnDelete.Enabled = false;
            }
        }

        /// <summary>
        /// دکمه ایجاد گروه جدید
        /// </summary>

        private void btnAdd_Click(object sender, EventArgs e)
        {
            //نمایش فرم ایجاد گروه جدید و در صورت ثبت نیز یک گروه جدید به گرید اصافه می شود
            frmMessageGroupMaster frm = new frmMessageGroupMaster(FormMode.Insert, new MessageGroupMasterModel());
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The new group is added to the binding source so it appears without reloading.
                // The count is now at least 1, so CheckForEnable turns Edit and Delete back on.
                messageGroupMasterBS.Add(frm.messageGroupMaster);
                grdMessageGroupMaster.Refresh();
                CheckForEnable();
            }
        }

        /// <summary>
        /// دکمه اصلاح گروه
        /// </summary>

        private void btnEdit_Click(object sender, EventArgs e)
        {
            //گروه انتخاب شده
            m_CurrentMessageGroupMaster = (MessageGroupMasterModel)messageGroupMasterBS.Current;

            //نمایش فرم اصلاح گروه و در صورت ثبت، اعمال تغییرات بر روی گروه جاری
            frmMessageGroupMaster frm = new frmMessageGroupMaster(FormMode.Update, m_CurrentMessageGroupMaster);

            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                m_CurrentMessageGroupMaster = frm.messageGroupMaster;

                ((MessageGroupMasterModel)messageGroupMasterBS.Current).MessageGroupTitle = frm.messageGroupMaster.MessageGroupTitle;
                grdMessageGroupMaster.Refetch();
            }
        }

        /// <summary>
        /// دکمه حذف گروه
        /// </summary>

        private void btnDelete_Click(object sender, EventArgs e)
        {
            //در صورت داشتن زیر مجموعه
            //  'ابتدا زیر مجموعه در گروه جاری حذف شود

            //اگر زیرمجموعه نداشت



            if (userBS.Count > 0)
                FMessageBox.Show("شما قادر به حذف این گروه نمی باشید");
            else
            {//گروه انتخاب شده
                m_CurrentMessageGroupMaster = (MessageGroupMasterModel)messageGroupMasterBS.Current;

                //نمایش فرم حذف گروه و در صورت ثبت، حذف گروه جاری از گرید
                frmMessageGroupMaster frm = new frmMessageGroupMaster(FormMode.Delete, m_CurrentMessageGroupMaster);
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The group is only removed from the list after the delete dialog returns OK.
                    // CheckForEnable then disables Edit and Delete if this was the last group.
                    messageGroupMasterBS.Remove(m_CurrentMessageGroupMaster);
                    grdMessageGroupMaster.Refetch();
                    CheckForEnable();
                }
            }

        }

        /// <summary>
        ///  هنگام بارگذاری فرم
        /// </summary>

        private void FormMessageGroupMasterMain_Load(object sender, EventArgs e)
        {
            //فارسی نمودن دو گرید مربوط به انواع گروه ها برای ارسال پیام و اعضای هر گروه
            AHelper.FarsiBuilt(grdMessageGroupMaster);
            // Both grids get the same Farsi layout and grouping setup before the member list is
            // first filled.
            AHelper.Grouping(grdMessageGroupMaster);
            AHelper.FarsiBuilt(dgMessageGroupDetail);
            AHelper.Grouping(dgMessageGroupDetail);

            //هر زمان محیط تغییر کرد، روال مربوطه فراخوانی شود
            messageGroupMasterBS.PositionChanged += new EventHandler(messageGroupMasterBS_PositionChanged);

            //اعضای گروه جاری، بارگذاری شود
            messageGroupMasterBS_PositionChanged(null, null);
        }

        /// <summary>
        /// هر زمان محیط تغییر کرد، روال مربوطه فراخوانی شود
        /// </summary>
        void messageGroupMasterBS_PositionChanged(object sender, EventArgs e)
        {

            //بارگذاری اعضای گروه جاری
            m_CurrentMessageGroupMaster = (MessageGroupMasterModel)messageGroupMasterBS.Current;
            // Current is null when the group list is empty, and no members are loaded in that
            // case.
            if (m_CurrentMessageGroupMaster != null)
            {
                userBS.DataSource = UserDAL.SelectMemberOfGroup(m_CurrentMessageGroupMaster.GMessageGroupID, null, null, "");
            }

        }

        /// <summary>
        /// تغییر یا حذف عضو هر گروه
        /// </summary>

        private void editMemberOfGroup_Click(object sender, EventArgs e)
        {
            m_CurrentMessageGroupMaster = (MessageGroupMasterModel)messageGroupMasterBS.Current;

            FormMessageGroupDetail frm = new FormMessageGroupDetail(m_CurrentMessageGroupMaster);
            frm.ShowDialog();

            // The detail form may have added or removed members, so the members of the current
            // group are reloaded from the database.
            messageGroupMasterBS_PositionChanged(null, null);
            dgMessageGroupDetail.Refresh();

        }

        /// <summary>
        /// مشاهده گروه انتخاب شده
        /// </summary>
        private void btnView_Click(object sender, EventArgs e)
        {
            //گروه انتخاب شده
            m_CurrentMessageGroupMaster = (MessageGroupMasterModel)messageGroupMasterBS.Current;

            //نمایش فرم مشاهده گروه
            frmMessageGroupMaster frm = new frmMessageGroupMaster(FormMode.View, m_CurrentMessageGroupMaster);
            // View mode only shows the group, so the dialog result is not used.
            frm.ShowDialog();
        }

        /// <summary>
        /// حذف یک فرد از یک گروه
        /// </summary>
        private void btnDeleteMember_Click(object sender, EventArgs e)
        {
            // Delete-member does nothing when the current group has no members.
            if (userBS.Count > 0)
            {
                // The member is only deleted when the user answers Yes.
                System.Windows.Forms.DialogResult Dr = FMessageBox.Show("آیا از انجام این کار مطمئن هستید؟", "حذف", System.Windows.Forms.MessageBoxButtons.YesNo);
                if (Dr == System.Windows.Forms.DialogResult.Yes)
                {
                    MessageGroupDetailModel messageGroupDetailModel = new MessageGroupDetailModel();
                    MessageGroupDetailBLL messageGroupDetailBLL = new MessageGroupDetailBLL();
                    messageGroupDetailModel.GUserID = ((UserModel)userBS.Current).GUserID;
                    // A member row is identified by the pair of user id and current group id.
                    messageGroupDetailModel.GMessageGroupID = ((MessageGroupMasterModel)messageGroupMasterBS.Current).GMessageGroupID;
                    messageGroupDetailBLL.deleteOneRecord(messageGroupDetailModel, "");
                    // The row is removed from userBS after the database delete, so the grid
                    // matches without a new query.
                    userBS.Remove(userBS.Current);
                    dgMessageGroupDetail.Refetch();
                }
            }
        }

        /// <summary>
        /// نمایش کاربران گروه های انتخاب شده بهمراه تکراری ها
        /// </summary>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // Moving focus to the member grid ends any pending edit in the group grid, so the
            // Check values read below include the last box the user ticked.
            dgMessageGroupDetail.Focus();

            foreach (MessageGroupMasterModel model in messageGroupMasterBS)
            {
                if (model.Check == true)
                {
                    // Members are fetched per ticked group rather than taken from userBS, because
                    // userBS only holds the current group. No duplicates are removed, so a user in
                    // two ticked groups is added twice.
                    List<UserModel> lstUserModel = UserDAL.SelectMemberOfGroup(model.GMessageGroupID, null, null, "");
                    if (lstUserModel.Count > 0)
                    {
                        foreach (UserModel U in lstUserModel)
                        {
                            lstUserModelAllSelected.Add(U);
                        }
                    }

                }
            }


            // If the ticked groups are all empty, or none are ticked, the form stays open and
            // warns that nobody has been chosen for referral.
            if (lstUserModelAllSelected.Count > 0)
            {
                btn = "submit";
                // The caller reads btn after the form closes: "submit" means
                // lstUserModelAllSelected holds the gathered recipients, and an empty string means
                // the user cancelled.
                this.Close();
            }
            else
                FMessageBox.Show("هیچ فردی برای ارجاع انتخاب نشده است");


        }
        private void btnCancle_Click(object sender, EventArgs e)
        {
            // An empty btn tells the caller that no selection was made.
            btn = "";
            this.Close();
        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            dgMessageGroupDetail.Focus();
            List<MessageGroupMasterModel> list = new List<MessageGroupMasterModel>();
            for (int i = 0; i < messageGroupMasterBS.Count; i++)
            {
                // Every bound group is ticked in place.
                list.Add((MessageGroupMasterModel)messageGroupMasterBS[i]);
                list[i].Check = true;
            }
            // The list is rebound so the grid shows the new Check values. Rebinding can move the
            // current position, which reloads the member grid.
            messageGroupMasterBS.DataSource = list;
            dgMessageGroupDetail.Refresh();
        }
        private void btnNoSelect_Click(object sender, EventArgs e)
        {
            dgMessageGroupDetail.Focus();
            List<MessageGroupMasterModel> list = new List<MessageGroupMasterModel>();
            for (int i = 0; i < messageGroupMasterBS.Count; i++)
            {
                list.Add((MessageGroupMasterModel)messageGroupMasterBS[i]);
                // Every bound group is unticked in place.
                list[i].Check = false;
            }
            // The list is rebound for the same reason as in btnSelectAll_Click.
            messageGroupMasterBS.DataSource = list;
            dgMessageGroupDetail.Refresh();
        }
    }
}
