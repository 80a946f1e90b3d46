/*
 * Shows the current person's inner letters in a grid bound through LettersBS and lets the user
 * add, edit, delete and finalize them, and open their attachments, copies and other recipients.
 * The constructor loads the list once, and each toolbar handler works on LettersBS.Current,
 * usually through a modal dialog. After the dialog, the handler reloads the list, copies fields
 * back, or removes the item, then calls CheckForEnable so the buttons match the row count.
 * Finalizing moves LetterStatus from "1" to "2", and isFinal then blocks edit and delete. The drag
 * handlers draw a ghost image through DragHelper while rows are dragged inside the same grid.
 */
using System;
using System.Collections.Generic;
using DORSANEX.CommonLibrary;
using System.Drawing;
using System.Windows.Forms;
using SecretariatModel;
using UserAccessModel;
using SecretariatDAL;

namespace Secretariat
{
    /// <summary>
    /// UserHasAccess, DataGridApplyingFilter, MakePanelSetting, ReadGridExPropertiesDefualt and
    /// BtnAccess are not declared here, so they are inherited from frmBase.
    /// </summary>
    public class FormInnerLetterMain : frmBase
    {
        private List<LettersModel> m_LettersList;
        /// <summary>
        /// Set from LettersBS.Current just before the edit or delete dialog opens, so it names the
        /// letter that dialog works on.
        /// </summary>
        private LettersModel m_CurrentIncomeLetter;
        #region Windows Form Designer generated code
        private ToolStrip toolStrip1;
        private ToolStripButton btnAdd;
        private ToolStripButton btnEdit;
        private ToolStripButton btnDelete;
        private ToolStripButton btnFinal;
        private ToolStripButton btnOtherRonevesht;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton btnAttachedFile;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton btnOtherReceiver;
        private GroupBox groupBox1;
        private Janus.Windows.GridEX.GridEX grdIncomeLetter;
        private BindingSource LettersBS;
        private ImageList imageListDrag;
        private Timer timer1;
        private ToolStripButton btnGridSetting;
        internal Janus.Windows.GridEX.GridEXRow dragRow = null;
        private Janus.Windows.GridEX.GridEXRow tempDropRow = null;
        private Timer timer = new Timer();
        private System.ComponentModel.IContainer components = null;
        #endregion
        /// <summary>
        /// The data loads here, before Load runs. If there is no person or GempID is empty,
        /// LettersBS keeps its designer DataSource of typeof(LettersModel). Count is then 0 and
        /// CheckForEnable disables every button but Add.
        /// </summary>
        public FormInnerLetterMain()
        {
            InitializeComponent();
            // The Tag string is the key that FormInnerLetterMain_Load passes to
            // CGlobalValue.SetUserAccess, so it must be set before Load fires.
            this.Tag = "0323";
            try
            {
                if (CGlobalValue.Person != null && CGlobalValue.Person.GempID != Guid.Empty)
                    LettersBS.DataSource = LettersDAL.SelectAllInnerLetters(CGlobalValue.Person.GempID);
                this.Invalidate();
                CheckForEnable();

            }
            finally
            {
            }
        }
        /// <summary>
        /// Edit, delete, final, copies, attachment and other-recipient buttons need a current letter,
        /// so they are disabled while the list is empty. Add is always allowed.
        /// </summary>
        private void CheckForEnable()
        {
            btnAdd.Enabled = true;

            btnAttachedFile.Enabled = true;
            btnOtherReceiver.Enabled = true;
            // Example: with 3 letters all six buttons are enabled; with 0 letters only Add stays
            // enabled.
            btnEdit.Enabled = btnDelete.Enabled = btnFinal.Enabled = btnOtherRonevesht.Enabled = LettersBS.Count > 0;
            if (LettersBS.Count == 0)
            {
                btnAttachedFile.Enabled = false;
                btnOtherReceiver.Enabled = false;

            }
        }
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Returns before any dialog opens when the user lacks Add rights.
            if (!UserHasAccess(UserButtonAccess.Add)) return;
            // A new empty LettersModel goes to the dialog, marked as an inner letter.
            frmIncomeLetter frm = new frmIncomeLetter(FormMode.Insert, new LettersModel(),LetterKind.InnerLetter, FormMode.Insert);
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // After OK the whole list is reloaded from the store instead of appending the
                // dialog's model, so the grid shows what was saved.
                LettersBS.DataSource = LettersDAL.SelectAllInnerLetters(CGlobalValue.Person.GempID);
                CheckForEnable();

            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (isFinal())
            {
                FMessageBox.Show("اين نامه قابل ويرايش نيست", "توجه");
                return;
            }


            // The dialog gets the bound object itself, not a copy made here.
            m_CurrentIncomeLetter = (LettersModel)LettersBS.Current;

            frmIncomeLetter frm = new frmIncomeLetter(FormMode.Update, m_CurrentIncomeLetter, FormMode.Insert);
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The dialog's values are copied field by field into the bound item, so LettersBS
                // keeps the same object and its position. LetterStatus is not among the copied
                // fields.
                m_CurrentIncomeLetter = frm.IncomeLetter;
                ((LettersModel)LettersBS.Current).Atf = frm.IncomeLetter.Atf;
                ((LettersModel)LettersBS.Current).Category = frm.IncomeLetter.Category;
                ((LettersModel)LettersBS.Current).Checkideh = frm.IncomeLetter.Checkideh;
                ((LettersModel)LettersBS.Current).DabirDate = frm.IncomeLetter.DabirDate;
                ((LettersModel)LettersBS.Current).DocumentDesc = frm.IncomeLetter.DocumentDesc;
                ((LettersModel)LettersBS.Current).GDocumentID = frm.IncomeLetter.GDocumentID;
                ((LettersModel)LettersBS.Current).Emergence = frm.IncomeLetter.Emergence;
                ((LettersModel)LettersBS.Current).GKelaseID = frm.IncomeLetter.GKelaseID;
                ((LettersModel)LettersBS.Current).LetterDate = frm.IncomeLetter.LetterDate;
                ((LettersModel)LettersBS.Current).GLetterID = frm.IncomeLetter.GLetterID;
                ((LettersModel)LettersBS.Current).LetterKind = frm.IncomeLetter.LetterKind;
                ((LettersModel)LettersBS.Current).LetterNo = frm.IncomeLetter.LetterNo;
                ((LettersModel)LettersBS.Current).LetterYear = frm.IncomeLetter.LetterYear;
                ((LettersModel)LettersBS.Current).Peyro = frm.IncomeLetter.Peyro;
                ((LettersModel)LettersBS.Current).GReceiverID = frm.IncomeLetter.GReceiverID;
                ((LettersModel)LettersBS.Current).ReceiverName = frm.IncomeLetter.ReceiverName;
                ((LettersModel)LettersBS.Current).ResponseExpire = frm.IncomeLetter.ResponseExpire;
                ((LettersModel)LettersBS.Current).GSenderID = frm.IncomeLetter.GSenderID;
                ((LettersModel)LettersBS.Current).SenderName = frm.IncomeLetter.SenderName;
                ((LettersModel)LettersBS.Current).SenderNo = frm.IncomeLetter.SenderNo;
                ((LettersModel)LettersBS.Current).GSendRecID = frm.IncomeLetter.GSendRecID;
                ((LettersModel)LettersBS.Current).sName = frm.IncomeLetter.sName;
                ((LettersModel)LettersBS.Current).GSubjectID = frm.IncomeLetter.GSubjectID;
                ((LettersModel)LettersBS.Current).GUnitInfoID = frm.IncomeLetter.GUnitInfoID;
                ((LettersModel)LettersBS.Current).MemberId = frm.IncomeLetter.MemberId;
                ((LettersModel)LettersBS.Current).kName = frm.IncomeLetter.kName;
                // Refetch makes the grid redraw the changed item, because no list-changed
                // notification is raised for these property sets.
                grdIncomeLetter.Refetch();

            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (isFinal())
            {
                FMessageBox.Show("اين نامه قابل حذف نيست", "توجه");
                return;
            }

            m_CurrentIncomeLetter = (LettersModel)LettersBS.Current;
            frmIncomeLetter frm = new frmIncomeLetter(FormMode.Delete, m_CurrentIncomeLetter, FormMode.Insert);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // Only the in-memory item is removed; the list is not reloaded.
                LettersBS.Remove(m_CurrentIncomeLetter);

                grdIncomeLetter.Refetch();
                // Deleting the last letter brings Count to 0, which disables the per-letter
                // buttons.
                CheckForEnable();
            }
        }

        private void grdIncomeLetter_ApplyingFilter(object sender, System.ComponentModel.CancelEventArgs e)
        {
            DataGridApplyingFilter(grdIncomeLetter, e);
        }



        private void btnAttachedFile_Click(object sender, EventArgs e)
        {
            LettersModel LeModel = (LettersModel)LettersBS.Current;
            // Opens attachments in Visit mode, keyed by GLetterID. LetterNo and MemberNo are
            // passed as strings.
            DORSANEX.General.Attachments.frmAttachedFiles frm = new DORSANEX.General.Attachments.frmAttachedFiles(LeModel.GLetterID, LeModel.LetterNo.ToString(), Convert.ToString(LeModel.MemberNo), LeModel.DocumentDesc, CGlobalValue.CompName, FormMode.Visit);
            frm.ShowDialog();
        }
        private void btnOtherReceiver_Click(object sender, EventArgs e)
        {
            frmOtherRoneveshtLetter frm = new frmOtherRoneveshtLetter((LettersModel)LettersBS.Current);
            frm.ShowDialog();
        }

        private void btnOtherRonevesht_Click(object sender, EventArgs e)
        {
            frmOtherRonevesht frm = new frmOtherRonevesht((LettersModel)LettersBS.Current);
            frm.ShowDialog();
        }

        private void btnFinal_Click(object sender, EventArgs e)
        {
            // Cancel leaves the letter unchanged.
            if (FMessageBox.Show("آيا مايل به ثبت نهايي نامه هستيد\r\nبعد از ثبت نهايي امكان تغيير وجود ندارد", "توجه", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                return;
            LettersModel mObj = (LettersModel)LettersBS.Current;
            if (mObj.LetterStatus == "1")
            {
                // Emergence is parsed as a byte, so a non-numeric value or one above 255 throws
                // here, before anything is written.
                ErjahDAL.Insert(1, 182, mObj.GLetterID, mObj.LetterNo,
                    mObj.DocumentDesc, 0, 1, byte.Parse( mObj.Emergence), mObj.ResponseExpire, mObj.GReceiverID,
                    mObj.GSenderID, Guid.Empty, Guid.Empty, Guid.Empty, Guid.Empty, Guid.Empty);
                // The status is changed only after the referral insert returns; if the insert
                // throws, the letter stays at "1".
                SecretariatDAL.LettersDAL.UpdateStatus(mObj.GLetterID, "2");
                // The bound item is updated too, so isFinal sees "2" without reloading the list.
                mObj.LetterStatus = "2";
                grdIncomeLetter.Refetch();
                FMessageBox.Show("نامه ثبت شد", "توجه");
            }
            else
                FMessageBox.Show("اين نامه قبلا ثبت شده است", "توجه");
        }
        /// <summary>
        /// LetterStatus "1" is the only editable state; any other value counts as final.
        /// btnFinal_Click changes it to "2". Its callers are disabled while the list is empty.
        /// </summary>
        private bool isFinal()
        {
            // Reads the same current item that edit and delete then pass to their dialogs.
            LettersModel mObj = (LettersModel)LettersBS.Current;
            if (mObj.LetterStatus == "1")
                return false;
            else
                return true;

        }

        private void frmIncomeLettersMain_Load(object sender, EventArgs e)
        {

        }

        private void grdIncomeLetter_DragEnter(object sender, DragEventArgs e)
        {
            // DragEventArgs coordinates are in screen space and are converted to grid-client space
            // before the ghost image is shown.
            System.Drawing.Point p = grdIncomeLetter.PointToClient(new System.Drawing.Point(e.X, e.Y));
            DragHelper.ImageList_DragEnter(grdIncomeLetter.Handle, p.X, p.Y);
        }

        private void grdIncomeLetter_DragLeave(object sender, EventArgs e)
        {

            // Hides the ghost image when the pointer leaves the grid during a drag.
            DragHelper.ImageList_DragLeave(grdIncomeLetter.Handle);
            timer.Enabled = false;
        }

        /// <summary>
        /// DragOver coordinates are in screen space; converting them to grid-client space gives
        /// grid-relative positions, wherever the grid sits. The +10 and +20 shift the ghost image
        /// away from the pointer. Hovering over no row refuses the drop.
        /// </summary>
        private void grdIncomeLetter_DragOver(object sender, DragEventArgs e)
        {
            System.Drawing.Point p = grdIncomeLetter.PointToClient(new System.Drawing.Point(e.X, e.Y));
            DragHelper.ImageList_DragMove(p.X + 10, p.Y + 20);

            // The row under the pointer is found from Control.MousePosition, not from e.X and e.Y.
            System.Drawing.Point pM = grdIncomeLetter.PointToClient(Control.MousePosition);

            Janus.Windows.GridEX.GridEXRow r = grdIncomeLetter.GetRow(grdIncomeLetter.RowPositionFromPoint(pM.X, pM.Y));
            if (r == null)
            {
                e.Effect = System.Windows.Forms.DragDropEffects.None;
            }
            else
            {
                e.Effect = System.Windows.Forms.DragDropEffects.Move;
                DragHelper.ImageList_DragShowNolock(false);

                DragHelper.ImageList_DragShowNolock(true);
            }
        }

        private void grdIncomeLetter_RowDrag(object sender, Janus.Windows.GridEX.RowDragEventArgs e)
        {

            Janus.Windows.GridEX.GridEXRow[] rows = grdIncomeLetter.RootTable.GridEX.GetRows();

            List<LettersModel> dragList = new List<LettersModel>();

            Janus.Windows.GridEX.GridEXSelectedItemCollection coll = grdIncomeLetter.SelectedItems;

            for (int i = 0; i < coll.Count; i++)
            {
                // Each selected item's Position indexes LettersBS directly, which assumes grid
                // positions match the binding list's order.
                LettersModel dragModel = (LettersModel)this.LettersBS[coll[i].Position];

                dragList.Add(dragModel);
            }

            // The ghost image is 32x32 pixels. The first icon of imageListDrag is drawn first,
            // then the text at (0, 1) in the form's ForeColor and Font.
            Bitmap bitmap = new Bitmap(32, 32);

            Graphics g = Graphics.FromImage(bitmap);

            g.DrawImage(imageListDrag.Images[0], 0, 0); // Create the "merged" image

            //Draw the text over the picture

            SolidBrush brush = new SolidBrush(this.ForeColor);
            g.DrawString("سطر انتخاب شده", this.Font, brush, 0.0f, 1.0f);
            brush.Dispose();
            g.Dispose();

            // Each drag adds the merged image to imageListDrag for its length; BeginDrag below
            // still uses index 0. The image and the bitmap are let go once the drag is over.
            imageListDrag.Images.Add(bitmap);
            System.Drawing.Point p = grdIncomeLetter.PointToClient(Control.MousePosition);

            int dx = 0;

            // dx and dy are the hotspot offsets given to ImageList_BeginDrag: 0 across and 50
            // down.
            int dy = 50;

            // If BeginDrag fails, no drag starts, but the added image is still removed below.
            if (DragHelper.ImageList_BeginDrag(imageListDrag.Handle, 0, dx, dy))
            {
                // DoDragDrop blocks until the drop or cancel, so EndDrag runs only once the drag
                // has finished.
                grdIncomeLetter.DoDragDrop(bitmap, DragDropEffects.Move);

                DragHelper.ImageList_EndDrag();


            }
            // Removes the last image, which is the one added for this drag. This returns the list
            // to its designer contents.
            imageListDrag.Images.RemoveAt(imageListDrag.Images.Count - 1);
            bitmap.Dispose();

        }

        private void timer1_Tick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Uses the mouse position at drop time, not the drop event's coordinates, converted to
        /// grid-client space. The row under the pointer is read from the bound source by its
        /// position; a drop on no row does nothing.
        /// </summary>
        private void grdIncomeLetter_DragDrop(object sender, DragEventArgs e)
        {
            // The drag image is hidden first so it does not stay on screen while the message box
            // is open.
            DragHelper.ImageList_DragLeave(grdIncomeLetter.Handle);

            Point myPoint = grdIncomeLetter.PointToClient(Control.MousePosition);
            Janus.Windows.GridEX.GridEXRow r = grdIncomeLetter.GetRow(grdIncomeLetter.RowPositionFromPoint(myPoint.X, myPoint.Y));
            if (r == null)
                return;
            // A drop on a row shows that letter's Checkideh and LetterNo.
            LettersModel mo = (LettersModel)LettersBS[r.Position];
            FMessageBox.Show(mo.Checkideh + "\r\n" + mo.LetterNo.ToString());

            timer1.Enabled = false;
            grdIncomeLetter.Refetch();
        }

        private void btnGridSetting_Click(object sender, EventArgs e)
        {
            // Opens the inherited grid-settings panel.
            MakePanelSetting();
        }

        /// <summary>
        /// Access rights are set on Load, after the constructor has already loaded the data. Button
        /// handlers check them through UserHasAccess. The user's default grid layout, saved with
        /// «تنظیم جدول», is applied here.
        /// </summary>
        private void FormInnerLetterMain_Load(object sender, EventArgs e)
        {
            // The grid setup calls run before the saved layout is read, so that layout is applied
            // last.
            AHelper.FarsiBuilt(grdIncomeLetter);
            AHelper.Grouping(grdIncomeLetter);
            ReadGridExPropertiesDefualt(NameSpace, Name, CGlobalValue.GuCode);
            // BtnAccess is filled from the Tag set in the constructor.
            BtnAccess = CGlobalValue.SetUserAccess(this.Tag.ToString());
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// components owns imageListDrag, timer1 and LettersBS, because each was created with
        /// this.components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// AllowDrop on the grid lets the drag handlers fire. LettersBS starts with
        /// typeof(LettersModel) as its DataSource, an empty list of that item type, until the
        /// constructor replaces it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout grdIncomeLetter_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Secretariat.FormInnerLetterMain));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.btnFinal = new System.Windows.Forms.ToolStripButton();
            this.btnOtherRonevesht = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAttachedFile = new System.Windows.Forms.ToolStripButton();
            this.btnOtherReceiver = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.btnGridSetting = new System.Windows.Forms.ToolStripButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.grdIncomeLetter = new Janus.Windows.GridEX.GridEX();
            this.imageListDrag = new System.Windows.Forms.ImageList(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.LettersBS = new System.Windows.Forms.BindingSource(this.components);
            this.toolStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdIncomeLetter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LettersBS)).BeginInit();
            this.SuspendLayout();
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAdd,
            this.btnEdit,
            this.btnDelete,
            this.btnFinal,
            this.toolStripSeparator3,
            this.btnAttachedFile,
            this.btnOtherReceiver,
            this.btnOtherRonevesht,
            this.toolStripSeparator4,
            this.btnGridSetting});
            this.toolStrip1.Location = new System.Drawing.Point(5, 5);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(904, 39);
            this.toolStrip1.TabIndex = 23;
            this.toolStrip1.Text = "toolStrip1";
            this.btnAdd.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnAdd.Image = global::Secretariat.Properties.Resources.add;
            this.btnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(71, 36);
            this.btnAdd.Text = "جديد";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnEdit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnEdit.Image = global::Secretariat.Properties.Resources.edit;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Text = "اصلاح";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            this.btnDelete.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnDelete.Image = global::Secretariat.Properties.Resources.delete;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Text = "حذف";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnFinal.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnFinal.Image = global::Secretariat.Properties.Resources.Referal;
            this.btnFinal.Name = "btnFinal";
            this.btnFinal.Text = "ثبت نهايي";
            this.btnFinal.Click += new System.EventHandler(this.btnFinal_Click);
            this.btnOtherRonevesht.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnOtherRonevesht.Image = global::Secretariat.Properties.Resources.Tarikhche;
            this.btnOtherRonevesht.Name = "btnOtherRonevesht";
            this.btnOtherRonevesht.Text = "رونوشت ها";
            this.btnOtherRonevesht.Click += new System.EventHandler(this.btnOtherRonevesht_Click);
            this.toolStripSeparator3.AutoSize = false;
            this.toolStripSeparator3.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(20, 39);
            this.btnAttachedFile.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnAttachedFile.Image = global::Secretariat.Properties.Resources.attach_f2;
            this.btnAttachedFile.Name = "btnAttachedFile";
            this.btnAttachedFile.Size = new System.Drawing.Size(161, 36);
            this.btnAttachedFile.Text = "تصوير / مدارك پيوست";
            this.btnAttachedFile.Click += new System.EventHandler(this.btnAttachedFile_Click);
            this.btnOtherReceiver.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnOtherReceiver.Image = global::Secretariat.Properties.Resources.Tarikhche;
            this.btnOtherReceiver.ImageTransparentColor = System.Drawing.Color.Black;
            this.btnOtherReceiver.Name = "btnOtherReceiver";
            this.btnOtherReceiver.Size = new System.Drawing.Size(120, 36);
            this.btnOtherReceiver.Text = "ساير گيرندگان";
            this.btnOtherReceiver.Click += new System.EventHandler(this.btnOtherReceiver_Click);
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 39);
            this.btnGridSetting.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnGridSetting.Image = global::Secretariat.Properties.Resources.edit;
            this.btnGridSetting.ImageTransparentColor = System.Drawing.Color.Black;
            this.btnGridSetting.Name = "btnGridSetting";
            this.btnGridSetting.Size = new System.Drawing.Size(109, 36);
            this.btnGridSetting.Text = "تنظیم جدول";
            this.btnGridSetting.Click += new System.EventHandler(this.btnGridSetting_Click);
            this.groupBox1.Controls.Add(this.grdIncomeLetter);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(5, 44);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(904, 543);
            this.groupBox1.TabIndex = 24;
            this.groupBox1.TabStop = false;
            this.grdIncomeLetter.AllowDrop = true;
            this.grdIncomeLetter.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdIncomeLetter.DataSource = this.LettersBS;
            grdIncomeLetter_DesignTimeLayout.LayoutString = resources.GetString("grdIncomeLetter_DesignTimeLayout.LayoutString");
            this.grdIncomeLetter.DesignTimeLayout = grdIncomeLetter_DesignTimeLayout;
            this.grdIncomeLetter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdIncomeLetter.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
            this.grdIncomeLetter.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.grdIncomeLetter.GroupByBoxVisible = false;
            this.grdIncomeLetter.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.grdIncomeLetter.Location = new System.Drawing.Point(3, 19);
            this.grdIncomeLetter.Name = "grdIncomeLetter";
            this.grdIncomeLetter.RecordNavigator = true;
            this.grdIncomeLetter.RowFormatStyle.BackColor = System.Drawing.SystemColors.Menu;
            this.grdIncomeLetter.RowFormatStyle.BackColorGradient = System.Drawing.Color.White;
            this.grdIncomeLetter.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdIncomeLetter.Size = new System.Drawing.Size(898, 521);
            this.grdIncomeLetter.TabIndex = 24;
            this.grdIncomeLetter.TableHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.grdIncomeLetter.TableHeaderFormatStyle.BackColorGradient = System.Drawing.Color.White;
            this.grdIncomeLetter.TableHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grdIncomeLetter.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdIncomeLetter.VisualStyleAreas.HeadersStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdIncomeLetter.VisualStyleAreas.ScrollBarsStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdIncomeLetter.ApplyingFilter += new System.ComponentModel.CancelEventHandler(this.grdIncomeLetter_ApplyingFilter);
            this.grdIncomeLetter.RowDrag += new Janus.Windows.GridEX.RowDragEventHandler(this.grdIncomeLetter_RowDrag);
            this.grdIncomeLetter.DragDrop += new System.Windows.Forms.DragEventHandler(this.grdIncomeLetter_DragDrop);
            this.grdIncomeLetter.DragEnter += new System.Windows.Forms.DragEventHandler(this.grdIncomeLetter_DragEnter);
            this.grdIncomeLetter.DragOver += new System.Windows.Forms.DragEventHandler(this.grdIncomeLetter_DragOver);
            this.grdIncomeLetter.DragLeave += new System.EventHandler(this.grdIncomeLetter_DragLeave);
            this.imageListDrag.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListDrag.ImageStream")));
            this.imageListDrag.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListDrag.Images.SetKeyName(0, "256peachyfile.ico");
            this.timer1.Enabled = true;
            this.LettersBS.DataSource = typeof(SecretariatModel.LettersModel);
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(914, 592);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FormInnerLetterMain";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Text = "نامه ها و ارجاعات داخلی";
            this.Load += new System.EventHandler(this.FormInnerLetterMain_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdIncomeLetter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LettersBS)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


    }
}
