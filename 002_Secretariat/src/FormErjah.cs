/*
 * Lets the user pass an existing referral of a letter on to other employees. The form is built
 * from one source referral, either fetched by ID or handed in, and keeps its letter ID and
 * IndicatorNo for the new referrals. On load, the grid gets one unticked row per employee returned
 * for the current person. In each row the user ticks, writes a description and may add a Shamsi
 * expiry date, or ticks rows through the group dialog. Saving checks the ticked rows, inserts one
 * referral for each, sets the source referral's status to 1 and closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using DORSANEX.CommonLibrary;
using JalnovoPayrollModel;
using SecretariatDAL;
using SecretariatModel;
using Commponet.MRM;

namespace Secretariat
{
    public partial class FormErjah : frmBase
    {
        #region Variables Declaration

        /// <summary>
        /// Letter that every new referral is attached to; taken from the source referral.
        /// </summary>
        private Guid m_LetterID;
        /// <summary>
        /// Source referral; its status is set to 1 only after all new referrals were inserted.
        /// </summary>
        private Guid m_ErjahID;
        /// <summary>
        /// Only item 0 is read, to give the new referrals their IndicatorNo.
        /// </summary>
        private List<ErjahModel> lstErjahModel;

        #endregion Variables Declaration

        #region Startup Operations
        /// <summary>
        /// فرم ارجاع وضعیت نامه در حالت شروع
        /// </summary>
        /// <param name="erjahID"> کلید ارجاع در جدول ارجاع نامه ها</param>
        public FormErjah(Guid erjahID)
        {
            InitializeComponent();

            m_ErjahID = erjahID;

            lstErjahModel = new List<ErjahModel>();

            // Fetches the referral being passed on; both m_LetterID and the list's single item
            // come from it.
            ErjahModel erModel = ErjahDAL.Select(erjahID);
            m_LetterID = erModel.GLetterID;
            lstErjahModel.Add(erModel);
        }


        /// <summary>
        /// Takes ready-made referral models. Only the first item is read: it is the referral
        /// being passed on, whose letter and IndicatorNo the new referrals take when saving.
        /// </summary>
        public FormErjah(List<ErjahModel> lst)
        {
            InitializeComponent();
            lstErjahModel = lst;
            // Item 0 is read without a check, so an empty list throws here.
            m_ErjahID = lst[0].GErjahID;
            m_LetterID = lst[0].GLetterID;
        }
        #endregion Startup Operations

        #region Control Events

        #region General Events
        private void btnSave_Click(object sender, EventArgs e)
        {
            ///
            /// Variables
            /// 
            chkAddToPeygiry.Focus();

            List<ErjahModel> newErjahes = new List<ErjahModel>();

            // Reads every grid row; only ticked rows become new referrals, and each ticked row's
            // model is filled in place rather than copied.
            GridEXRow[] grdrows = grdErjeh.GetRows();
            foreach (GridEXRow row in grdrows)
            {
                if (row.CheckState == RowCheckState.Checked)
                {
                    // An empty or null Shamsi date is left as an empty string and ExpireDate is
                    // not touched. A text that ToMiladi cannot convert stops the save with a warning.
                    if (((ErjahModel)row.DataRow).ShamsiExpireDate == null
                        || ((ErjahModel)row.DataRow).ShamsiExpireDate == "")
                        ((ErjahModel)row.DataRow).ShamsiExpireDate = "";
                    else
                    {
                        try
                        {
                            ((ErjahModel)row.DataRow).ExpireDate = AHelper.ToMiladi(((ErjahModel)row.DataRow).ShamsiExpireDate);
                        }
                        catch
                        {
                            // Nothing is inserted on this path; the user can correct the date and
                            // save again.
                            FMessageBox.Show("تاریخ واد شده نامعتبر است", "توجه", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }

                    ((ErjahModel)row.DataRow).ErjahDate = DateTime.Now;
                    ((ErjahModel)row.DataRow).ErjahNo = ErjahDAL.Count(m_LetterID);
                    ((ErjahModel)row.DataRow).GLetterID = m_LetterID;
                    ((ErjahModel)row.DataRow).IndicatorNo = lstErjahModel[0].IndicatorNo;

                    ((ErjahModel)row.DataRow).GSenderID = CGlobalValue.Person.GempID;
                    ((ErjahModel)row.DataRow).Emergence = 0;
                    ((ErjahModel)row.DataRow).ErjahStatus = 0;

                    ((ErjahModel)row.DataRow).ErjahKind = ((ErjahModel)row.DataRow).Runevesht ? (byte)2 : (byte)1;

                    // Before being collected, each row gets the current time, ErjahDAL.Count for
                    // the letter as ErjahNo, the source letter and IndicatorNo, and the current
                    // person as sender. Emergence and ErjahStatus are set to 0, and ErjahKind is 2
                    // when Runevesht is ticked, else 1.
                    newErjahes.Add((ErjahModel)row.DataRow);
                }
            }

            // No ticked row means no receiver, so the save stops with a warning.
            if (newErjahes.Count == 0)
            {
                FMessageBox.Show("هیچ شخصی برای دریافت ارجاع مشخص نشده است", "توجه", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // hasOriginal records whether a kind-1 row has been seen; for ticked rows with
            // Runevesht false, true, false, the third row is refused because a second original is
            // not allowed.
            bool hasOriginal = false;
            foreach (ErjahModel erjah in newErjahes)
            {
                // A null or empty description on any ticked row blocks the whole save.
                if (erjah.ErjahDesc == null || erjah.ErjahDesc == string.Empty)
                {
                    FMessageBox.Show("برخی از اشخاص انتخاب شده دارای شرح ارجاع نمی باشند", "توجه", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (hasOriginal && erjah.ErjahKind == 1)
                {
                    FMessageBox.Show("اصل نامه را فقط به یک نفر میتوان ارجاع داد بقیه سطر ها باید رونوشت باشند", "توجه", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (erjah.ErjahKind == 1) hasOriginal = true;
            }

            
            // Inserts start only after every check passed. If an insert or the status update
            // throws, the message is shown and the form stays open; inserts already made are not
            // undone by this code.
            try
            {
                foreach (ErjahModel erjahNew in newErjahes)
                {
                    // One referral per collected row; the second argument is the same fixed value
                    // for every row.
                    ErjahDAL.Insert(erjahNew.ErjahNo
                                       , 181
                                       , erjahNew.GLetterID
                                       , erjahNew.IndicatorNo
                                       , erjahNew.ErjahDesc
                                       , erjahNew.ErjahStatus
                                       , erjahNew.ErjahKind
                                       , erjahNew.Emergence
                                       , erjahNew.ExpireDate
                                       , erjahNew.GReceiverID
                                       , erjahNew.GSenderID
                    );
                }
                // Status 1 is written to the source referral only once the insert loop has
                // finished without an exception.
                ErjahDAL.UpdateStatus(m_ErjahID, 1);

                FMessageBox.Show("نامه ارجاع شد", "توجه", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // OK tells the caller that the referral was made.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                FMessageBox.Show(ex.Message, "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion General Events

        #region Form Event
        private void FormErjah_Load(object sender, EventArgs e)
        {
            AHelper.FarsiBuilt(grdErjeh);
            AHelper.Grouping(grdErjeh);
            // Candidate receivers are the employees returned for the current person's GempID.
            List<EmployModel> lst = SecCanReciveDAL.SelectByGStructIDAndGEmpID(CGlobalValue.Person.GempID);
            List<ErjahModel> lstErjeh = new List<ErjahModel>();
            foreach (EmployModel em in lst)
            {
                ErjahModel era = new ErjahModel();
                era.GReceiverID = em.GempID;
                era.ReceiverCode = em.empCode;
                era.ReceiverName = em.empName + " " + em.empFamily;
                // With Runevesht false a row counts as an original (ErjahKind 1) unless the user
                // ticks Runevesht before saving.
                era.Runevesht = false;
                lstErjeh.Add(era);
            }
            // Replaces the binding source's data, so the grid shows only these rows; lstErjahModel
            // is not touched.
            ErjahBS.DataSource = lstErjeh;

        }
        #endregion Form Event

        #region Textbox Events
        private void txtExpireDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            //سرفصل خواندن تاریخ شمسی از تکست
            CFormTools.ChekDate(ref sender, ref e);
            
            
        }
        #endregion Textbox Events

        #region GridEx Events
        private void grdErjeh_ColumnButtonClick(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
        {
            
        }

        #region تاریخ انقضا
        /// <summary>
        /// Copies the text box into the grid cell. A text shorter than ten characters, or one that
        /// ToMiladi cannot convert, is refused with a warning and the cell keeps its value.
        /// </summary>
        private void grdErjeh_EndCustomEdit(object sender, EndCustomEditEventArgs e)
        {
            if (e.Column.DataMember == "ShamsiExpireDate")
            {
                // DataChanged is set first and cleared on each refusal path, so the cell only
                // takes the text when it passes.
                e.DataChanged = true;
                e.Value = txtExpireDate.Text;
                // Example: an 8-character text is refused here; an empty text passes both checks
                // and clears the Shamsi cell, while ExpireDate keeps its old value.
                if (txtExpireDate.Text.Length > 0 && txtExpireDate.Text.Length < 10)
                {
                    FMessageBox.Show("تاریخ واد شده نامعتبر است");
                    e.DataChanged = false;
                    return;
                }
                if (txtExpireDate.Text.Trim() != string.Empty)
                {
                    DateTime dt;
                    try
                    {
                        dt = AHelper.ToMiladi(txtExpireDate.Text);
                    }
                    catch
                    {
                        FMessageBox.Show("تاریخ واد شده نامعتبر است");
                        e.DataChanged = false;
                        return;
                    }
                    // The converted Miladi value goes into the same row's ExpireDate cell, keeping
                    // both date columns in step.
                    e.Row.Cells["ExpireDate"].Value = dt;
                }
            }
        }

        private void grdErjeh_InitCustomEdit(object sender, InitCustomEditEventArgs e)
        {
            if (e.Column.DataMember == "ShamsiExpireDate")
            {
                // A nonzero EditChar means editing began by typing, so the box starts with that
                // character and the caret after it, instead of selecting it.
                if (e.EditChar != '\0')
                {
                    txtExpireDate.Text = e.EditChar.ToString();
                    // Set the SelectionStart to prevent 
                    // the initial selection
                    txtExpireDate.SelectionStart = txtExpireDate.Text.Length;
                }
                else
                {
                    // Set the TextBox appropriately .
                    if (e.Value == null) txtExpireDate.Text = string.Empty;
                    else txtExpireDate.Text = e.Value.ToString();
                    // Select text in the TextBox.
                    txtExpireDate.SelectionLength = txtExpireDate.Text.Length;
                }
                // The text box becomes the cell editor; grdErjeh_EndCustomEdit reads its text
                // back.
                e.EditControl = txtExpireDate;
            }
        }
        #endregion تاریخ انقضا

        private void grdErjeh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F3)
            {
                grdErjeh_ColumnButtonClick(null, null);
            }
            
            //کلید تکراری سازی با اضافه کردن شرط اینکه 
            if (e.KeyCode == Keys.F2)
            {
                // F2 copies the current column's value from another row; only ShamsiExpireDate and
                // ErjahDesc are handled, and nothing happens while the binding source is empty.
                string _colName = grdErjeh.CurrentColumn.Key;
                if (ErjahBS.Count > 0)
                {
                    if (_colName == "ShamsiExpireDate")
                    {
                        string _dueDate;

                        #region هنگام اضافه کردن
                        // Position -1 is the grid's new row; it takes its values from the binding
                        // source item at RowCount - 1.
                        if (grdErjeh.CurrentRow.Position == -1)
                        {
                            _dueDate = ((ErjahModel)ErjahBS[grdErjeh.RowCount - 1]).ExpireDate.ToString();
                            grdErjeh.SetValue("ExpireDate", _dueDate);

                            _dueDate = ((ErjahModel)ErjahBS[grdErjeh.RowCount - 1]).ShamsiExpireDate;
                            grdErjeh.SetValue("ShamsiExpireDate", _dueDate);

                            grdErjeh.Refresh();
                            return;
                        }
                        #endregion هنگام اضافه کردن

                        // An existing row copies from the row below it; the last row has none and
                        // stays as it is. Example: with 5 items at position 2, item 3 supplies
                        // both dates.
                        if (ErjahBS.Position == ErjahBS.Count - 1)
                            return;

                        #region هنگام ویرایش
                        txtExpireDate.Text = ((ErjahModel)ErjahBS[ErjahBS.Position + 1]).ExpireDate.ToString();
                        ((ErjahModel)ErjahBS.Current).ExpireDate = ((ErjahModel)ErjahBS[ErjahBS.Position + 1]).ExpireDate;

                         // Text box and model both receive the next row's Shamsi text, replacing
                         // the text set from ExpireDate just above.
                         _dueDate = ((ErjahModel)ErjahBS[ErjahBS.Position + 1]).ShamsiExpireDate;
                        txtExpireDate.Text = _dueDate;
                        ((ErjahModel)ErjahBS.Current).ShamsiExpireDate = _dueDate;
                        #endregion هنگام ویرایش
                    }
                    if (_colName == "ErjahDesc")
                    {
                        string _Desc;
                        #region هنگام اضافه کردن
                        if (grdErjeh.CurrentRow.Position == -1)
                        {
                            _Desc = ((ErjahModel)ErjahBS[grdErjeh.RowCount - 1]).ErjahDesc;
                            grdErjeh.SetValue("ErjahDesc", _Desc);

                            grdErjeh.Refresh();
                            return;
                        }
                        #endregion هنگام اضافه کردن

                        if (ErjahBS.Position == ErjahBS.Count - 1)
                            return;
                        #region هنگام ویرایش
                        string _nextDesc = ((ErjahModel)ErjahBS[ErjahBS.Position + 1]).ErjahDesc;
                        ((ErjahModel)ErjahBS.Current).ErjahDesc = _nextDesc;
                        // Refetch reloads the grid from the models so the copied description
                        // appears.
                        grdErjeh.Refetch();
                        #endregion هنگام ویرایش
                    }


                }

            }
            
        }

        #endregion GridEx Events
        /// <summary>
        /// Ticks every grid row whose receiver holds a position chosen in the group dialog.
        /// Rows already ticked stay ticked, and nothing is unticked. The inner break stops at the
        /// first matching row.
        /// </summary>
        private void btnSelectFromGroup_Click(object sender, EventArgs e)
        {
            frmErjahGroupMasterMain frm = new frmErjahGroupMasterMain(true);
            frm.ShowDialog();
            // Rows are ticked only when the dialog's btn equals "submit"; any other close leaves
            // the grid as it was.
            if (frm.btn == "submit")
            {
                GridEXRow[] rows = grdErjeh.GetRows();
                foreach (SecretariatModel.StructuresModel stm in frm.lstStructureModelAllSelected)
                {
                    foreach (GridEXRow gr in rows)
                    {
                        // One EmployToUserDAL.SelectStructures call is made per row and chosen
                        // position until a match, so the calls grow with rows times positions.
                        if (EmployToUserDAL.SelectStructures(((ErjahModel)gr.DataRow).GReceiverID).Exists(s => s.GstID == stm.GstID))
                        {
                            gr.CheckState = RowCheckState.Checked;
                            break;
                        }
                    }
                }
                // Redraws the grid so the new ticks show.
                grdErjeh.Refresh();

            }
            
        }
        private void FormErjah_KeyDown(object sender, KeyEventArgs e)
        {
            // Runs the same handlers as the toolbar buttons; their null arguments are not read by
            // them.
            if (e.KeyCode == Keys.F5) btnSave_Click(null, null);
            if (e.KeyCode == Keys.Escape) btnUndo_Click(null, null);
        }

        private void btnUndo_Click(object sender, EventArgs e)
        {
            // Closes without setting DialogResult here; only a successful save sets OK.
            Close();
        }

        #endregion Control Events
    }
}
