/*
 * Base form that other forms inherit to share common behaviour. It checks edit and delete rights
 * against a list of child-user entries, and checks button access against a per-button access
 * string. It maps keyboard shortcuts to clicks on toolbar or dialog buttons, exports a GridEX grid
 * to an Excel file and builds the company header parameters for reports. It also saves and
 * restores grid column layouts: MakePanelSetting places a field-chooser panel beside each visible
 * grid that Grids finds, each panel's save button stores the layout under a chosen template
 * through SaveGridExProperties, and ReadGridExProperties later applies stored rows by matching
 * grid name and column DataMember. The index field is shared state between MakePanelSetting and
 * btnCloseSetting_Click.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ArgessAccBusiness;
using ArgessAccModel;
using DPA.CommonLibrary;
using Janus.Windows.GridEX.Export;
using UserAccessModel;
using System.IO;
using System.Diagnostics;

namespace Secretariat
{
    /// <summary>
    /// Basic form for recurring events for main forms
    /// </summary>
    /// 
    public class frmBase : System.Windows.Forms.Form
    {
        /// <summary>
        /// hold index for make setting panel
        /// </summary>
        protected int index;
        /// <summary>
        /// Permission entries read by CanEdit and CanDelete. It is not assigned in this class, so
        /// it must be set before those checks run; if it is null, Exists throws a
        /// NullReferenceException.
        /// </summary>
        protected List<TUA_ChildUserModel> m_TUA_Children;
        /// <summary>
        /// Each mode is compared with == in SetHotKeyForMainForm, so a caller passes exactly one of
        /// these values.
        /// </summary>
        [Flags]
        protected enum HotkeyMode
        {
            Master = 1, Detail = 2, SubDetail = 3
        }
        /// <summary>
        /// One character per UserButtonAccess value, where the character at position (value - 1)
        /// must be "1" to grant access. For example, BtnAccess "101" with value 2 reads
        /// Substring(1,1) = "0", so access is denied.
        /// </summary>
        protected string BtnAccess;
        /// <summary>
        /// Checks wheter current user of program can Edit a select row
        /// </summary>
        /// <param name="uId"></param>
        /// <returns></returns>
        protected bool CanEdit(string uId)
        {
            // Access needs a single entry that both matches the id and has CanEdit set. A matching
            // entry whose CanEdit is false grants nothing. On denial a warning box is already
            // shown, so callers only need to stop on false.
            if (!m_TUA_Children.Exists(p => p.CanEdit && p.uID == uId))
            {
                FMessageBox.Show("اجازه ویرایش این آیتم را ندارید", "اخطار", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Same rule as the string overload, but the entry is matched on GuCode instead of uID.
        /// </summary>
        protected bool CanEdit(Guid gid)
        {
            if (!m_TUA_Children.Exists(p => p.CanEdit && p.GuCode == gid))
            {
                FMessageBox.Show("اجازه ویرایش این آیتم را ندارید", "اخطار", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Checks wheter current user of program can Delete a select row
        /// </summary>
        /// <param name="uId"></param>
        /// <returns></returns>
        protected bool CanDelete(string uId)
        {
            // Same pattern as CanEdit, using the CanDelete flag of an entry whose uID matches.
            if (!m_TUA_Children.Exists(p => p.CanDelete && p.uID == uId))
            {
                FMessageBox.Show("اجازه حذف این آیتم را ندارید", "اخطار", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Guid form of CanDelete: the entry must have CanDelete set and a GuCode equal to gid.
        /// </summary>
        protected bool CanDelete(Guid gid)
        {
            if (!m_TUA_Children.Exists(p => p.CanDelete && p.GuCode == gid))
            {
                FMessageBox.Show("اجازه حذف این آیتم را ندارید", "اخطار", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Reads one character of BtnAccess. A null BtnAccess, or a value whose position lies
        /// outside the string, throws inside the try, and the catch turns that into the same denial
        /// message and false. For example, BtnAccess "1" with value 3 calls Substring(2,1), which
        /// throws ArgumentOutOfRangeException, so access is denied.
        /// </summary>
        protected bool UserHasAccess(UserButtonAccess userBtnAccess)
        {
            try
            {
                // The enum's numeric value is 1-based against the string, so value 1 reads the
                // first character.
                switch (BtnAccess.Substring((int)userBtnAccess - 1, 1))
                {
                    case "1":
                        return true;
                    // Any character other than "1", including "0", denies access, and the box
                    // caption shows the current user name.
                    default:
                        FMessageBox.Show("دسترسی شما به این قسمت محدود شده است.",
                                    "کاربر گرامی! " + CGlobalValue.User_Name,
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                }
            }
            catch
            {
                FMessageBox.Show("دسترسی شما به این قسمت محدود شده است.",
                                    "کاربر گرامی! " + CGlobalValue.User_Name,
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }
        /// <summary>
        /// Fixed pools of 100 slots that MakePanelSetting fills from slot 1 upward, leaving slot 0
        /// unused. If there are 100 or more visible grids, index reaches 100 and the array write
        /// throws an IndexOutOfRangeException.
        /// </summary>
        protected Janus.Windows.GridEX.GridEXFieldChooserControl[] fldChooser1 = new Janus.Windows.GridEX.GridEXFieldChooserControl[100];
        protected System.Windows.Forms.Panel[] pnlSettingGrid = new System.Windows.Forms.Panel[100];
        /// <summary>
        /// Written into the saved grid rows and passed to the template dialog, so saved layouts are
        /// keyed by this value together with the form's Name.
        /// </summary>
        protected string NameSpace = "Secretariat";
        private System.ComponentModel.IContainer components = null;

        public frmBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Turns Enter (char 13) into a move to the next control. This works while any child
        /// control has focus because KeyPreview is set in InitializeComponent.
        /// </summary>
        private void frmBase_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
                ProcessTabKey(true);
        }
        /// <summary>
        /// The hot key form
        /// </summary>
        #region

        /// <summary>
        /// Sets the HOT_KEYFor Master Form
        /// </summary>
        /// <param name="form">The form.</param>
        /// <param name="hotkeyMode">The hotkey mode.</param>
        /// <param name="addButton">The add button.</param>
        /// <param name="updateButton">The update button.</param>
        /// <param name="deleteButton">The delete button.</param>
        /// <param name="viewButton">The view button.</param>
        /// <param name="e">The e.</param>
        protected static void SetHotKeyForMainForm(
            Form form,
            HotkeyMode hotkeyMode,
            ToolStripButton addButton,
            ToolStripButton updateButton,
            ToolStripButton deleteButton,
            ToolStripButton viewButton,
            ToolStripButton ActiveButton,
            KeyEventArgs e,
            long masterRecordCount,
            long? detailRecordCount)
        {
            // F9 and Escape are tested before the mode, so they act in every mode. Because Escape
            // does not return, the mode checks below still run after form.Close() is called. F9
            // clicks ActiveButton only when the master list has rows and the button exists and is
            // enabled.
            if (e.KeyCode == Keys.F9)
            {
                if (masterRecordCount > 0)
                    if (ActiveButton != null)
                        if (ActiveButton.Enabled)
                            ActiveButton.PerformClick();

            }
            if (e.KeyCode == Keys.Escape)
            {
                form.Close();
            }
            // Master mode: Ctrl+Insert adds even when the list is empty, while Ctrl+Enter and
            // Ctrl+Delete need at least one master row. The F5 branch does not test modifiers, so
            // Shift+F5 or Alt+F5 also reaches the view button here.
            if (hotkeyMode == HotkeyMode.Master)
            {
                if (e.Control && e.KeyCode == Keys.Insert)
                {
                    if (addButton != null)
                        if (addButton.Enabled)
                            addButton.PerformClick();
                }
                else if (e.Control && e.KeyCode == Keys.Enter)
                {
                    if (masterRecordCount > 0)
                        if (updateButton != null)
                            if (updateButton.Enabled)
                                updateButton.PerformClick();
                }
                else if (e.Control && e.KeyCode == Keys.Delete)
                {
                    if (masterRecordCount > 0)
                        if (deleteButton != null)
                            if (deleteButton.Enabled)
                                deleteButton.PerformClick();
                }
                else if (e.KeyCode == Keys.F5)
                {
                    if (masterRecordCount > 0)
                        if (viewButton != null)
                            if (viewButton.Enabled)
                                viewButton.PerformClick();
                }
            }
            else if (hotkeyMode == HotkeyMode.Detail)
            {
                // Detail mode uses Shift. Adding needs master rows, since a detail is added under
                // an existing master. Update, delete and view need detailRecordCount > 0. A null
                // detailRecordCount makes those lifted comparisons false, so those three keys do
                // nothing.
                if (e.Shift && e.KeyCode == Keys.Insert)
                {
                    if (masterRecordCount > 0)
                        if (addButton != null)
                            if (addButton.Enabled)
                                addButton.PerformClick();
                }
                else if (e.Shift && e.KeyCode == Keys.Enter)
                {
                    if (detailRecordCount > 0)
                        if (updateButton != null)
                            if (updateButton.Enabled)
                                updateButton.PerformClick();
                }
                else if (e.Shift && e.KeyCode == Keys.Delete)
                {
                    if (detailRecordCount > 0)
                        if (deleteButton != null)
                            if (deleteButton.Enabled)
                                deleteButton.PerformClick();
                }
                else if (e.Shift && e.KeyCode == Keys.F5)
                {
                    if (detailRecordCount > 0)
                        if (viewButton != null)
                            if (viewButton.Enabled)
                                viewButton.PerformClick();
                }
                else if (e.Alt && e.KeyCode == Keys.F4)
                {
                    // Alt+F4 clicks the view button with no record-count check.
                    if (viewButton != null)
                        if (viewButton.Enabled)
                            viewButton.PerformClick();
                }

            }
            else if (hotkeyMode == HotkeyMode.SubDetail)
            {
                // SubDetail mode mirrors Detail mode with Alt instead of Shift: adding needs
                // master rows, and update, delete and view need detailRecordCount > 0.
                if (e.Alt && e.KeyCode == Keys.Insert)
                {
                    if (masterRecordCount > 0)
                        if (addButton != null)
                            if (addButton.Enabled)
                                addButton.PerformClick();
                }
                else if (e.Alt && e.KeyCode == Keys.Enter)
                {
                    if (detailRecordCount > 0)
                        if (updateButton != null)
                            if (updateButton.Enabled)
                                updateButton.PerformClick();
                }
                else if (e.Alt && e.KeyCode == Keys.Delete)
                {
                    if (detailRecordCount > 0)
                        if (deleteButton != null)
                            if (deleteButton.Enabled)
                                deleteButton.PerformClick();
                }
                else if (e.Alt && e.KeyCode == Keys.F5)
                {
                    if (detailRecordCount > 0)
                        if (viewButton != null)
                            if (viewButton.Enabled)
                                viewButton.PerformClick();
                }
                else if (e.Alt && e.KeyCode == Keys.F4)
                {
                    // As in Detail mode, Alt+F4 clicks the view button regardless of how many rows
                    // exist.
                    if (viewButton != null)
                        if (viewButton.Enabled)
                            viewButton.PerformClick();
                }
            }
        }
        /// <summary>
        /// Sets the hot key for main form.
        /// </summary>
        /// <param name="form">The form.</param>
        /// <param name="hotkeyMode">The hotkey mode.</param>
        /// <param name="addButton">The add button.</param>
        /// <param name="updateButton">The update button.</param>
        /// <param name="deleteButton">The delete button.</param>
        /// <param name="viewButton">The view button.</param>
        /// <param name="e">The e.</param>
        protected static void SetHotKeyForMainForm(
          Form form,
          HotkeyMode hotkeyMode,
          Janus.Windows.EditControls.UIButton addButton,
          Janus.Windows.EditControls.UIButton updateButton,
          Janus.Windows.EditControls.UIButton deleteButton,
          Janus.Windows.EditControls.UIButton viewButton,
          Janus.Windows.EditControls.UIButton ActiveButton,
          KeyEventArgs e,
          long masterRecordCount,
          long? detailRecordCount)
        {
            // This overload maps keys exactly like the ToolStripButton overload, but for UIButton
            // controls. A change to the key map in one overload has to be repeated in the other to
            // keep them alike.
            if (e.KeyCode == Keys.F9)
            {
                if (masterRecordCount > 0)
                    if (ActiveButton != null)
                        if (ActiveButton.Enabled)
                            ActiveButton.PerformClick();

            }
            if (e.KeyCode == Keys.Escape)
            {
                form.Close();
            }
            // Master mode: add is allowed on an empty list, update and delete need master rows,
            // and an unmodified F5 test means any F5 reaches the view button.
            if (hotkeyMode == HotkeyMode.Master)
            {
                if (e.Control && e.KeyCode == Keys.Insert)
                {
                    if (addButton != null)
                        if (addButton.Enabled)
                            addButton.PerformClick();
                }
                else if (e.Control && e.KeyCode == Keys.Enter)
                {
                    if (masterRecordCount > 0)
                        if (updateButton != null)
                            if (updateButton.Enabled)
                                updateButton.PerformClick();
                }
                else if (e.Control && e.KeyCode == Keys.Delete)
                {
                    if (masterRecordCount > 0)
                        if (deleteButton != null)
                            if (deleteButton.Enabled)
                                deleteButton.PerformClick();
                }
                else if (e.KeyCode == Keys.F5)
                {
                    if (masterRecordCount > 0)
                        if (viewButton != null)
                            if (viewButton.Enabled)
                                viewButton.PerformClick();
                }
            }
            else if (hotkeyMode == HotkeyMode.Detail)
            {
                // Detail mode: adding depends on master rows, while update, delete and view depend
                // on detail rows, with null counting as no rows.
                if (e.Shift && e.KeyCode == Keys.Insert)
                {
                    if (masterRecordCount > 0)
                        if (addButton != null)
                            if (addButton.Enabled)
                                addButton.PerformClick();
                }
                else if (e.Shift && e.KeyCode == Keys.Enter)
                {
                    if (detailRecordCount > 0)
                        if (updateButton != null)
                            if (updateButton.Enabled)
                                updateButton.PerformClick();
                }
                else if (e.Shift && e.KeyCode == Keys.Delete)
                {
                    if (detailRecordCount > 0)
                        if (deleteButton != null)
                            if (deleteButton.Enabled)
                                deleteButton.PerformClick();
                }
                else if (e.Shift && e.KeyCode == Keys.F5)
                {
                    if (detailRecordCount > 0)
                        if (viewButton != null)
                            if (viewButton.Enabled)
                                viewButton.PerformClick();
                }
                else if (e.Alt && e.KeyCode == Keys.F4)
                {
                    if (viewButton != null)
                        if (viewButton.Enabled)
                            viewButton.PerformClick();
                }

            }
            else if (hotkeyMode == HotkeyMode.SubDetail)
            {
                // SubDetail mode uses Alt with the same count rules as Detail mode.
                if (e.Alt && e.KeyCode == Keys.Insert)
                {
                    if (masterRecordCount > 0)
                        if (addButton != null)
                            if (addButton.Enabled)
                                addButton.PerformClick();
                }
                else if (e.Alt && e.KeyCode == Keys.Enter)
                {
                    if (detailRecordCount > 0)
                        if (updateButton != null)
                            if (updateButton.Enabled)
                                updateButton.PerformClick();
                }
                else if (e.Alt && e.KeyCode == Keys.Delete)
                {
                    if (detailRecordCount > 0)
                        if (deleteButton != null)
                            if (deleteButton.Enabled)
                                deleteButton.PerformClick();
                }
                else if (e.Alt && e.KeyCode == Keys.F5)
                {
                    if (detailRecordCount > 0)
                        if (viewButton != null)
                            if (viewButton.Enabled)
                                viewButton.PerformClick();
                }
                else if (e.Alt && e.KeyCode == Keys.F4)
                {
                    if (viewButton != null)
                        if (viewButton.Enabled)
                            viewButton.PerformClick();
                }
            }
        }

        /// <summary>
        /// Sets the hot key for detail form.
        /// </summary>
        /// <param name="okButton">The ok button.</param>
        /// <param name="cancelButton">The cancel button.</param>
        /// <param name="e">The e.</param>
        protected static void SetHotKeyForDetailForm(
            Button okButton,
            Button cancelButton,
            KeyEventArgs e)
        {
            // F2 clicks OK and Escape clicks Cancel. The else means Escape is not tested once F2
            // matched. Each click needs the button to be non-null and enabled.
            if (e.KeyCode == Keys.F2)
            {
                if (okButton != null)
                    if (okButton.Enabled)
                        okButton.PerformClick();
            }
            else if (e.KeyCode == Keys.Escape)
                if (cancelButton != null)
                    if (cancelButton.Enabled)
                        cancelButton.PerformClick();
        }
        /// <summary>
        /// Sets the hot key for detail form.
        /// </summary>
        /// <param name="okButton">The ok button.</param>
        /// <param name="cancelButton">The cancel button.</param>
        /// <param name="e">The e.</param>
        protected static void SetHotKeyForDetailForm(
          Janus.Windows.EditControls.UIButton okButton,
          Janus.Windows.EditControls.UIButton cancelButton,
          KeyEventArgs e)
        {
            // UIButton form of the same F2/Escape mapping.
            if (e.KeyCode == Keys.F2)
            {
                if (okButton != null)
                    if (okButton.Enabled)
                        okButton.PerformClick();
            }
            else if (e.KeyCode == Keys.Escape)
                if (cancelButton != null)
                    if (cancelButton.Enabled)
                        cancelButton.PerformClick();
        }
        #endregion
        /// <summary>
        /// The grid Export To Excel functions
        /// </summary>
        #region

        protected void DataGridApplyingFilter(Janus.Windows.GridEX.GridEX grid, System.ComponentModel.CancelEventArgs e)
        {
            // Applies only to string columns that do not use a multiple-value filter. The grid's
            // own filter is cancelled and replaced with a BeginsWith condition on the current
            // row's cell value. For example, a current cell of "Ab" keeps rows whose value starts
            // with "Ab". CurrentColumn and CurrentRow must be set, or a NullReferenceException is
            // thrown.
            if (grid.CurrentColumn.DataTypeCode == TypeCode.String &&
                grid.CurrentColumn.FilterEditType != Janus.Windows.GridEX.FilterEditType.MultipleValue)
            {
                e.Cancel = true;
                grid.RootTable.ApplyFilter(new Janus.Windows.GridEX.GridEXFilterCondition(grid.CurrentColumn, Janus.Windows.GridEX.ConditionOperator.BeginsWith, grid.CurrentRow.Cells[grid.CurrentColumn].Value));
            }
        }
        /// <summary>
        /// Creates the XLS file.
        /// initial directory bin\Excels is hard coded!
        /// </summary>
        /// <param name="XLSFileName">Name of the XLS file.</param>
        /// <param name="gridEX">The grid ex.</param>
        /// <param name="exportMode">The export mode.</param>
        protected void CreateXLSFile(string XLSFileName, Janus.Windows.GridEX.GridEX gridEX, Janus.Windows.GridEX.ExportMode exportMode)
        {
            try
            {
                // The dialog opens in the Excels folder under the application's startup path, with
                // XLSFileName filled in.
                SaveFileDialog saveXLS = new SaveFileDialog();
                saveXLS.Filter = "Excel files (*.xls)|*.xls";
                saveXLS.InitialDirectory = System.Windows.Forms.Application.StartupPath + @"\Excels";
                saveXLS.FileName = XLSFileName;
                saveXLS.FilterIndex = 2;
                saveXLS.RestoreDirectory = true;
                // Cancel returns before anything is deleted or written.
                if (saveXLS.ShowDialog() == DialogResult.Cancel)
                    return;
                // An existing file of that name is removed first, so the export writes into a
                // newly created file.
                if (File.Exists(saveXLS.FileName))
                    File.Delete(saveXLS.FileName);
                GridEXExporter gridExporter = new GridEXExporter();
                gridExporter.GridEX = gridEX;
                gridExporter.ExportMode = exportMode;
                // The using block closes the stream before the file is launched, so the complete
                // file is on disk when it is opened.
                using (Stream xlsStream = saveXLS.OpenFile())
                {
                    gridExporter.Export(xlsStream);
                }
                // Starts a process with the saved file's path as its file name, which opens the
                // exported .xls after writing.
                Process myProcess = new Process();
                myProcess.StartInfo.FileName = saveXLS.FileName;
                myProcess.Start();
            }
            catch (Exception ex)
            {
                // A failure in any step (dialog, delete, export or launch) is reported with the
                // exception text, and nothing is rethrown to the caller.
                FMessageBox.Show(
                    "خطا در ایجاد فایل اکسل" + "\r\n" + ex.Message, "خطا در ایجاد فایل اکسل",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        #endregion

        /// <summary>
        /// Some Helper functions
        /// </summary>
        #region
        /// <summary>
        /// Gets the report parameter.
        /// </summary>
        /// <returns></returns>
        protected List<DPAParameter> GetReportParameter()
        {
            // Builds six name/value pairs in a fixed order: company name, print date, phone,
            // address, fax and manager. The values come from CGlobalValue, and the date is today's
            // converted by AHelper.ToShamsi. A new DPAParameter is created for each entry, because
            // re-adding one instance would make every list element the same object.
            List<DPAParameter> dpaParameters = new List<DPAParameter>();
            DPAParameter dpaParameter = new DPAParameter();
            dpaParameter.ParameterName = "نام شرکت";
            dpaParameter.ParameterValue = CGlobalValue.CompName;
            dpaParameters.Add(dpaParameter);
            dpaParameter = new DPAParameter();
            dpaParameter.ParameterName = "تاریخ چاپ";
            // The date is taken when the method is called, so each report build gets the current
            // day.
            dpaParameter.ParameterValue = AHelper.ToShamsi(DateTime.Now);
            dpaParameters.Add(dpaParameter);
            dpaParameter = new DPAParameter();
            dpaParameter.ParameterName = "تلفن شرکت";
            dpaParameter.ParameterValue = CGlobalValue.CompTel;
            dpaParameters.Add(dpaParameter);
            dpaParameter = new DPAParameter();
            dpaParameter.ParameterName = "آدرس شرکت";
            dpaParameter.ParameterValue = CGlobalValue.CompAddress;
            dpaParameters.Add(dpaParameter);
            dpaParameter = new DPAParameter();
            dpaParameter.ParameterName = "فکس شرکت";
            dpaParameter.ParameterValue = CGlobalValue.CompFax;
            dpaParameters.Add(dpaParameter);
            dpaParameter = new DPAParameter();
            dpaParameter.ParameterName = "نام مدیر";
            dpaParameter.ParameterValue = CGlobalValue.CompStaf;
            dpaParameters.Add(dpaParameter);
            return dpaParameters;
        }
        /// <summary>
        /// Save Properties of grid in Database
        /// </summary>
        protected void SaveGridExProperties(Guid gTmplID)
        {
            // Collects one row per column of every grid that has a RootTable, hidden columns
            // included, from grids nested in containers at any depth. Each row is tagged with the
            // template ID and also records the column position.
            List<FormGridExPropertiesModel> lstGridExModel = new List<FormGridExPropertiesModel>();
            foreach (Control item in Grids(this))
            {
                // The type test repeats the filter in Grids. A grid without a RootTable has no
                // column layout to store.
                if (item is Janus.Windows.GridEX.GridEX && ((Janus.Windows.GridEX.GridEX)item).RootTable != null)
                {

                    for (int i = 0; i < ((Janus.Windows.GridEX.GridEX)item).RootTable.Columns.Count; i++)
                    {
                        FormGridExPropertiesModel gridExModel = new FormGridExPropertiesModel();
                        gridExModel.TemplateID = gTmplID;
                        gridExModel.GridExName = ((Janus.Windows.GridEX.GridEX)item).Name;
                        // DataMember is the key that ReadGridExProperties matches on, so renaming
                        // a column's DataMember leaves its saved row unused.
                        gridExModel.ColumnName = ((Janus.Windows.GridEX.GridEX)item).RootTable.Columns[i].DataMember;
                        gridExModel.ColumnText = ((Janus.Windows.GridEX.GridEX)item).RootTable.Columns[i].Caption;
                        gridExModel.ColumnWidth = ((Janus.Windows.GridEX.GridEX)item).RootTable.Columns[i].Width;
                        gridExModel.ColumnVisible = ((Janus.Windows.GridEX.GridEX)item).RootTable.Columns[i].Visible;
                        gridExModel.ColumnPosition = ((Janus.Windows.GridEX.GridEX)item).RootTable.Columns[i].Position;
                        lstGridExModel.Add(gridExModel);


                    }

                }
            }
            try
            {
                // The whole list goes to the business layer in one call. A failure shows an error
                // box, and the layout is not saved.
                new FormsPropertiesBLL().Insert_UpdateGridEx(lstGridExModel, AHelper.GuCode, "");
            }
            catch (Exception ex)
            {
                FMessageBox.Show("خطا در زمان ثبت اطلاعات" + ex.Message, "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Read Properties of grid from Database
        /// </summary>
        protected void ReadGridExProperties(Guid gTmplID)
        {
            // Loads the stored rows for the template. An empty result leaves every grid unchanged.
            List<FormGridExPropertiesModel> lstGridExModel = new FormsPropertiesBLL().SelectGridExProperties(gTmplID, "");
            if (lstGridExModel.Count == 0)
                return;
            foreach (Control item in Grids(this))
            {
                // Grids with no RootTable are skipped, as in the save.
                if (item is Janus.Windows.GridEX.GridEX && ((Janus.Windows.GridEX.GridEX)item).RootTable != null)
                {
                    // For each column, the saved rows are scanned in order for one with the same
                    // grid name and DataMember. The work grows with columns times rows. A column
                    // with no matching row keeps its current caption, width and visibility.
                    for (int i = 0; i < ((Janus.Windows.GridEX.GridEX)item).RootTable.Columns.Count; i++)
                    {
                        foreach (FormGridExPropertiesModel itm in lstGridExModel)
                        {
                            if (((Janus.Windows.GridEX.GridEX)item).Name == itm.GridExName
                                && ((Janus.Windows.GridEX.GridEX)item).RootTable.Columns[i].DataMember == itm.ColumnName)
                            {
                                ((Janus.Windows.GridEX.GridEX)item).RootTable.Columns[i].Caption = itm.ColumnText;
                                ((Janus.Windows.GridEX.GridEX)item).RootTable.Columns[i].Width = itm.ColumnWidth;
                                ((Janus.Windows.GridEX.GridEX)item).RootTable.Columns[i].Visible = itm.ColumnVisible;
                                // A stored position of -1 or below leaves the column where it is,
                                // and only caption, width and visibility are applied.
                                if (itm.ColumnPosition > -1)
                                ((Janus.Windows.GridEX.GridEX)item).RootTable.Columns[i].Position = itm.ColumnPosition;
                                // The scan stops at the first match, so when duplicate rows exist
                                // for one grid and column, the earliest row in the list wins.
                                break;

                            }
                        }



                    }
                }
            }
        }

        /// <summary>
        /// Looks up the default template for this namespace, form name and GuCode. If none is found
        /// nothing changes; otherwise its ID is passed to ReadGridExProperties.
        /// </summary>
        protected void ReadGridExPropertiesDefualt(string nameSpace, string formName, Guid GuCode)
        {
            FormPropertyTemplatesModel formTemplate = new FormsPropertiesBLL().SelectDefualtTemplate(nameSpace, formName, GuCode, "");
            if (formTemplate == null)
                return;
            this.ReadGridExProperties(formTemplate.TemplateID);
        }
        /// <summary>
        /// Save Properties of grid in Database
        /// </summary>
        protected void SaveGridExProperties()
        {
            // Unlike the template overload, rows here are keyed by NameSpace and the form's Name
            // instead of a template ID, and ColumnPosition is not filled.
            List<FormGridExPropertiesModel> lstGridExModel = new List<FormGridExPropertiesModel>();
            foreach (Control item in Grids(this))
            {
                if (item is Janus.Windows.GridEX.GridEX && ((Janus.Windows.GridEX.GridEX)item).RootTable != null)
                {
                    for (int i = 0; i < ((Janus.Windows.GridEX.GridEX)item).RootTable.Columns.Count; i++)
                    {
                        FormGridExPropertiesModel gridExModel = new FormGridExPropertiesModel();
                        gridExModel.NameSpaceName = NameSpace;
                        gridExModel.FormName = this.Name;
                        gridExModel.GridExName = ((Janus.Windows.GridEX.GridEX)item).Name;
                        gridExModel.ColumnName = ((Janus.Windows.GridEX.GridEX)item).RootTable.Columns[i].DataMember;
                        gridExModel.ColumnText = ((Janus.Windows.GridEX.GridEX)item).RootTable.Columns[i].Caption;
                        gridExModel.ColumnWidth = ((Janus.Windows.GridEX.GridEX)item).RootTable.Columns[i].Width;
                        gridExModel.ColumnVisible = ((Janus.Windows.GridEX.GridEX)item).RootTable.Columns[i].Visible;
                        lstGridExModel.Add(gridExModel);


                    }

                }
            }
            try
            {
                // A failure is shown in an error box, and nothing is rethrown.
                new FormsPropertiesBLL().Insert_UpdateGridEx(lstGridExModel, AHelper.GuCode, "");
            }
            catch (Exception ex)
            {
                FMessageBox.Show("خطا در زمان ثبت اطلاعات" + ex.Message, "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }

        }
        /// <summary>
        /// Make panels for Grid Settings
        /// </summary>
        protected void MakePanelSetting()
        {
            // Panels are numbered from 1, so index is reset before counting. After the loop it
            // holds the number of panels built, which btnCloseSetting_Click relies on.
            index = 0;
            foreach (Control item in Grids(this))
            {
                // Every visible grid gets a panel, inside containers too. Column removal and drag
                // are turned on so the field chooser can hide and reorder columns.
                if (item is Janus.Windows.GridEX.GridEX && item.Visible)
                {
                    ((Janus.Windows.GridEX.GridEX)item).AllowRemoveColumns = Janus.Windows.GridEX.InheritableBoolean.True;
                    ((Janus.Windows.GridEX.GridEX)item).AllowColumnDrag = true;

                    // For example, three visible grids give indexes 1, 2 and 3, panels named
                    // pnlSettingGrid1 to pnlSettingGrid3, and tab indexes 1001 to 1003.
                    index++;
                    pnlSettingGrid[index] = new Panel();
                    pnlSettingGrid[index].Dock = DockStyle.None;
                    // The panel sits at the grid's left edge, 50 pixels below its top, is 200 wide
                    // and is 50 shorter than the grid. For a grid at Top 20 with Height 300, the
                    // panel starts at y 70 and is 250 tall.
                    pnlSettingGrid[index].Location = new System.Drawing.Point(((Janus.Windows.GridEX.GridEX)item).Left, ((Janus.Windows.GridEX.GridEX)item).Top + 50);
                    pnlSettingGrid[index].Name = "pnlSettingGrid" + index.ToString();
                    pnlSettingGrid[index].Size = new System.Drawing.Size(200, ((Janus.Windows.GridEX.GridEX)item).Height - 50);
                    pnlSettingGrid[index].TabIndex = 1000 + index;
                    fldChooser1[index] = new Janus.Windows.GridEX.GridEXFieldChooserControl();
                    pnlSettingGrid[index].Controls.Add(fldChooser1[index]);
                    fldChooser1[index].Dock = DockStyle.None;
                    fldChooser1[index].Location = new System.Drawing.Point(0, 0);
                    fldChooser1[index].Name = "fldChooser1" + index.ToString();
                    // The chooser is 198 wide inside the 200-wide panel and 100 shorter than the
                    // grid. This leaves room below it for the buttons placed at panel height minus
                    // 40: in the example, a chooser 200 tall and buttons at Top 210.
                    fldChooser1[index].Size = new System.Drawing.Size(198, ((Janus.Windows.GridEX.GridEX)item).Height - 100);
                    fldChooser1[index].GridEX = (Janus.Windows.GridEX.GridEX)item;
                    Button btnSave = new Button();
                    btnSave.Text = "ذخیره";
                    btnSave.Left = 100;
                    btnSave.Top = pnlSettingGrid[index].Height - 40;
                    // Every panel's save button runs the same handler, which saves the columns of
                    // all grids on the form, not only this panel's grid.
                    btnSave.Click += new EventHandler(btnSaveSetting_Click);
                    Button btnClose = new Button();
                    btnClose.Text = "بستن";
                    btnClose.Left = 0;
                    btnClose.Top = pnlSettingGrid[index].Height - 40;
                    // Every panel's close button runs the same handler, which removes all panels,
                    // not only its own.
                    btnClose.Click += new EventHandler(btnCloseSetting_Click);
                    pnlSettingGrid[index].Controls.Add(btnSave);
                    pnlSettingGrid[index].Controls.Add(btnClose);
                }

            }
            // Panels are added only after the scan, because adding controls inside the foreach
            // would change the Controls collection while it is being iterated. Each panel goes
            // into its grid's own container, where the grid's Left and Top place it.
            for (int i = 1; i <= index; i++)
            {
                // The grid's Parent is reached through the chooser's GridEX property. BringToFront
                // draws the panel over the grid it overlaps.
                fldChooser1[i].GridEX.Parent.Controls.Add(pnlSettingGrid[i]);
                pnlSettingGrid[i].BringToFront();
            }
        }
        /// <summary>
        /// The grids among the controls of parent and of its containers, at any depth.
        /// </summary>
        private static IEnumerable<Control> Grids(Control parent)
        {
            // Depth-first walk of the control tree, in each Controls collection's order. A grid is
            // returned before any grids inside it. Because of yield, the tree is read while the
            // caller iterates.
            foreach (Control item in parent.Controls)
            {
                if (item is Janus.Windows.GridEX.GridEX)
                    yield return item;
                foreach (Control grid in Grids(item))
                    yield return grid;
            }
        }
        /// <summary>
        /// Close setting panel.
        /// </summary>
        protected void btnCloseSetting_Click(object sender, EventArgs e)
        {
            // Removes and disposes the panels built by the last MakePanelSetting call. Resetting
            // index afterwards makes a second close do nothing.
            for (int i = 1; i <= index; i++)
            {
                // A failure for one slot is swallowed so the remaining panels are still removed.
                try
                {
                    // The panel is taken out of its container before Dispose. Disposing a control
                    // also disposes its children, which here are the chooser and both buttons.
                    fldChooser1[i].GridEX.Parent.Controls.Remove(pnlSettingGrid[i]);
                    pnlSettingGrid[i].Dispose();
                }
                catch
                { }
            }
            index = 0;
        }
        /// <summary>
        /// Save setting panel.
        /// </summary>
        protected void btnSaveSetting_Click(object sender, EventArgs e)
        {
            // Asks the user for a template, with this form's NameSpace and Name. Only OK saves,
            // under the TemplateID the dialog returns. The panels stay open after saving.
            ArgessAccWin.FormGridTmpl formGridTmpl = new ArgessAccWin.FormGridTmpl(NameSpace, Name);
            if (formGridTmpl.ShowDialog() == DialogResult.OK)
            {
                SaveGridExProperties(formGridTmpl.TemplateID);
            }
        }
        #endregion

        /// <summary>
        /// Releases the components container when disposing is true and it was created, then lets
        /// the base form release itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// KeyPreview lets the form see keys before its child controls, which the Enter-to-Tab
        /// handler and the hotkey methods depend on. The form is right-to-left, fixed-size, cannot
        /// be maximized and opens centred on the screen.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(227, 241, 254);
            this.ClientSize = new System.Drawing.Size(617, 443);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "frmBase";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmBase_KeyPress);
            this.ResumeLayout(false);
        }
    }
}
