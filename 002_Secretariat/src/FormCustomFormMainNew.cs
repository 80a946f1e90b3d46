/*
 * Builds a data-entry form at run time from the field definitions of SecCustomForms, then saves
 * what the user types and can start a workflow. InitForm loads the fields, puts a label and one
 * control per visible field into groupBoxTop1, and fills them from stored values in View and
 * Update mode. Layout comes from the activity's view rows when an ErjahModel is given, and
 * otherwise from each field definition or fixed defaults. The save, approve and lookup handlers
 * find controls only by the names InitForm gives them, so those names tie the methods together.
 * Saving goes through SecCustomValueBLL and AuditHelper, and then SaveWorkFlow writes the form's
 * stored process file to disk and calls RunWF.RunWf.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using JalnovoPayrollModel;
using DORSANEX.CommonLibrary;
using SecretariatModel;
using Secretariat.CustomForm;

namespace Secretariat
{
    public partial class FormCustomFormMainNew : frmBase
    {
        /// <summary>
        /// Chooses how the form behaves. InitForm uses it to set toolbar and button visibility, to
        /// decide whether stored values are loaded (View and Update), and to disable every input
        /// (View). btnOk_Click takes its update path for Update. The Load handler writes its name
        /// to the audit log.
        /// </summary>
        private FormMode formMode;
        /// <summary>
        /// Key of the stored record. InitForm reads stored values with it, and the update path of
        /// btnOk_Click writes them back under it. The first constructor takes it from valueID and
        /// the second from eModel.GLetterID. It stays Guid.Empty until a constructor sets it.
        /// </summary>
        private Guid GTableID = Guid.Empty;
        private Guid gSematID = Guid.Empty;
        /// <summary>
        /// btnSearchReceiver_Click opens the receiver lookup only while this holds 0 or 3. It
        /// starts at 0, so the lookup is open by default.
        /// </summary>
        private int wfwResult = 0;
        private int _documentStatusCode = 0;
        private Guid _gFormKindID = Guid.Empty;
        /// <summary>
        /// Set only by the second constructor. When it is non-null, InitForm reads per-activity
        /// layouts through its GActivityID, btnOk_Click takes the update path, and SaveWorkFlow
        /// passes it and its WfInstanceId to the workflow. btnApprove_Click and btnReject_Click
        /// read its GActivityID directly.
        /// </summary>
        ErjahModel m_ErjahModel;


        /// <summary>
        /// Opens the form for one stored record, or for a new one in Insert mode. mdl must already
        /// carry GFormID, ProcessName and TableName, because InitForm and the save handlers read
        /// them.
        /// </summary>
        public FormCustomFormMainNew(FormMode fMode, SecCustomFormsModel mdl, Guid valueID)
        {
            // The designer controls have to exist before InitForm runs, because InitForm adds
            // controls to groupBoxTop1, reads its width and sets the visibility of the receiver
            // group and the bottom buttons.
            InitializeComponent();
            SecCustomForms = mdl;
            formMode = fMode;
            GTableID = valueID;
            // Runs last so that SecCustomForms, formMode and GTableID are all set when the layout
            // and stored values are read.
            InitForm();
        }

        /// <summary>
        /// Opens the form from a workflow activity. The activity's view rows drive the layout, and
        /// the record key comes from the letter ID.
        /// </summary>
        public FormCustomFormMainNew(FormMode fMode, SecCustomFormsModel mdl, ErjahModel eModel)
        {
            InitializeComponent();
            SecCustomForms = mdl;
            formMode = fMode;
            // A null eModel throws NullReferenceException here, before any layout work is done.
            GTableID = eModel.GLetterID;
            // Must be assigned before InitForm, which checks it to decide whether to load the
            // activity's view rows.
            m_ErjahModel = eModel;
            InitForm();
        }

        /// <summary>
        /// Turns a field's size into a default control width, clamped to 60..300 pixels. Both the
        /// default control width and the default control X in InitForm use it.
        /// </summary>
        private int GetWidth(int fldSize)
        {
            // A size of 0 is treated as 40, so it gives 400, which clamps to 300.
            if (fldSize == 0) fldSize = 40;
            int length=fldSize * 10;

            // Worked values: size 3 gives 30 and then 60, size 5 gives 50 and then 60, size 12
            // gives 120 unchanged, and size 45 gives 450 and then 300.
            if (length < 60) return 60;
            if (length > 300) return 300;

            return length;
        }

        /// <summary>
        /// Builds the whole dynamic part of the form: it sets the window size, creates one row per
        /// visible field, and in View or Update mode fills the rows from stored values. It must run
        /// only once per instance, because it adds controls without removing any.
        /// </summary>
        private void InitForm()
        {
            // Only Insert and View change visibility here. In Update mode the designer defaults
            // stay, which means a hidden toolbar and visible bottom buttons.
            if (formMode == FormMode.Insert)
            {
                toolStrip1.Visible = false;
                groupBoxBtn.Visible = true;
            }
            if (formMode == FormMode.View)
            {
                groupBoxBtn.Visible = false;
                toolStrip1.Visible = false;
            }

            // The receiver group shows only when ProcessName is exactly the empty string. A null
            // ProcessName is not equal to string.Empty, so it hides the group as well.
            if (SecCustomForms.ProcessName != string.Empty)
                groupBoxReciver.Visible = false;
            else
                groupBoxReciver.Visible = true;


            // Y of the next default row. It starts at 22 and grows by 27 for each field that is
            // built: the first row sits at 22, the second at 49 and the third at 76.
            int CTop = 22;

            // Replaces ListDetail with a fresh query for this form. btnOk_Click and
            // btnApprove_Click walk the same list, so what is loaded here decides both which
            // controls exist and which values are collected.
            SecCustomForms.ListDetail = SecretariatDAL.SecCustomFormsDetailDAL.SelectAll(SecCustomForms.GFormID, Guid.Empty, null, null, "");

            // Stays empty when there is no activity, and then every layout value comes from the
            // field definitions.
            var lstView = new List<SecCustomViewModel>();
            if (m_ErjahModel != null)
            {
                lstView = SecretariatDAL.SecCustomViewDAL.SelectAllByActivity(m_ErjahModel.GActivityID, null, null, "");
            }
            // Holds "width,height" as text. Only the first view row, or failing that the first
            // field row, is read. If neither has a value the size "589,373" is used.
            string[] formSize;
            if (lstView.Count > 0)
            {
                formSize = (lstView.Count > 0 && !string.IsNullOrEmpty(lstView[0].frmSize)) ? lstView[0].frmSize.Split(',') : "589,373".Split(',');
            }
            else
            {

                formSize = (SecCustomForms.ListDetail.Count > 0 && !string.IsNullOrEmpty(SecCustomForms.ListDetail[0].frmSize)) ? SecCustomForms.ListDetail[0].frmSize.Split(',') : "589,373".Split(',');
            }
            // Adds 90 to each side for the surrounding chrome. With the default "589,373" the
            // window becomes 679 by 463. A value that is not numeric makes int.Parse throw
            // FormatException, and a value with no comma gives IndexOutOfRangeException.
            Size = new Size(int.Parse(formSize[0]) + 90, int.Parse(formSize[1]) + 90);
            // CWidth is the default X of the labels, 170 pixels in from the resized panel's right edge.
            int CWidth = groupBoxTop1.Width - 170;

            // One object shared by every loop pass. The branches below either replace it with a
            // matching view row or overwrite its layout fields from the field definition.
            var curView=new SecCustomViewModel();
            curView.IsVisible = true;
            curView.IsEnabled = true;

            // In View mode this disabled state holds only until a field definition or view row
            // overwrites IsEnabled. The final View block disables the controls again after they
            // have been filled.
            if (formMode == FormMode.View)
            {
                curView.IsEnabled = false;
            }
            // Builds one row per field, in the order ListDetail returns them.
            foreach (SecCustomFormsDetailModel item in SecCustomForms.ListDetail)
            {

                if (lstView.Count > 0)
                {
                    // Looks for the view row of this field by GFieldsID. If none matches, curView
                    // keeps the view object it held on the previous pass, which is the starting
                    // object for the first field.
                    foreach (var view in lstView)
                    {
                        if(item.GFieldsID == view.GFieldsID)
                        {
                            curView = view;
                            break;
                        }
                    }
                    // A field hidden by its view row is skipped before CTop advances, so the rows
                    // that follow move up with no gap.
                    if (!curView.IsVisible)
                    {
                        continue;
                    }
                }
                else
                {
                    // Without view rows the field definition supplies visibility, enabled state,
                    // sizes and locations.
                    curView.IsEnabled = item.IsEnabled;
                    curView.IsVisible = item.IsVisible;
                    curView.lblSize = item.lblSize;
                    curView.CtrlSize = item.CtrlSize;
                    curView.lblLocation = item.lblLocation;
                    curView.CtrlLocation = item.CtrlLocation;
                }

                // Hidden fields take no row. With fields A, B (hidden) and C, A lands at Y 22 and
                // C at Y 49.
                if (!curView.IsVisible)
                {
                    continue;
                }

                Label lbl = new Label();
                lbl.Text = item.FieldCaption;
                // Sizes and locations are stored as "x,y" text. Defaults: label 145 by 21, and
                // control GetWidth(FieldSize) by 21.
                var  lblSize = (!string.IsNullOrEmpty(curView.lblSize)) ? curView.lblSize.Split(',') : "145,21".Split(',');
                var  CtrlSize = (!string.IsNullOrEmpty(curView.CtrlSize)) ? curView.CtrlSize.Split(',') : (GetWidth(item.FieldSize) + ",21").Split(',');
                // The default label position is X = CWidth, Y = CTop, so each label sits at the
                // right edge of its row.
                var  lblLocation = (!string.IsNullOrEmpty(curView.lblLocation)) ? curView.lblLocation.Split(',') : (CWidth + "," + CTop).Split(',');


                // The default control X is the label X minus the control width minus 170. With
                // CWidth 500 and a field size of 12 (width 120) the control starts at 500 - 120 -
                // 170 = 210.
                var  CtrlLocation = (!string.IsNullOrEmpty(curView.CtrlLocation)) ? curView.CtrlLocation.Split(',') : (CWidth - GetWidth(item.FieldSize) - 170 + "," + CTop).Split(',');
                
                // Any malformed size or location text throws here and stops the whole form from
                // being built.
                lbl.Size = new Size(int.Parse(lblSize[0]), int.Parse(lblSize[1]));
                lbl.Location = new Point(int.Parse(lblLocation[0]), int.Parse(lblLocation[1]));

                groupBoxTop1.Controls.Add(lbl);
                // Anchoring to Right and Top keeps each label, and each control below, at a fixed
                // distance from the panel's top-right corner when the panel is resized.
                lbl.Anchor = AnchorStyles.Right | AnchorStyles.Top;

                // The control depends on FieldTypeCode. An unknown code still gets its label and
                // still moves CTop down, but no input control is created.
                switch (item.FieldTypeCode)
                {
                    // Code 1 is a plain text box. The name "txt" + FieldName is the only link that
                    // InitForm's loader, btnOk_Click and btnApprove_Click use to find it again.
                    case 1:
                        TextBox txt1 = new TextBox();
                        txt1.Name = "txt" + item.FieldName;
                        // MaxLength comes from the field size. A TextBox treats 0 as no practical
                        // limit, and a negative value throws ArgumentOutOfRangeException.
                        txt1.MaxLength = item.FieldSize;
                        txt1.Location = new Point(int.Parse(CtrlLocation[0]), int.Parse(CtrlLocation[1]));
                        txt1.Size = new Size(int.Parse(CtrlSize[0]), int.Parse(CtrlSize[1]));
                        groupBoxTop1.Controls.Add(txt1);
                        txt1.Anchor = AnchorStyles.Right | AnchorStyles.Top;
                        txt1.Enabled = curView.IsEnabled;
                        break;


                    // Code 2 is like code 1 but routes each key press through ChekInteger.
                    case 2:
                        TextBox txt2 = new TextBox();
                        txt2.Name = "txt" + item.FieldName;
                        txt2.MaxLength = item.FieldSize;
                        txt2.Location = new Point(int.Parse(CtrlLocation[0]), int.Parse(CtrlLocation[1]));
                        txt2.Size = new Size(int.Parse(CtrlSize[0]), int.Parse(CtrlSize[1]));
                        txt2.KeyPress += new KeyPressEventHandler(ChekInteger);
                        txt2.Anchor = AnchorStyles.Right | AnchorStyles.Top;
                        txt2.Enabled = curView.IsEnabled;
                        groupBoxTop1.Controls.Add(txt2);
                        break;

                    // Code 3 is a multi-line text box. Its height is taken from the control size,
                    // so a stored size such as "300,80" gives a tall box.
                    case 3:
                        TextBox txt3 = new TextBox();
                        txt3.Name = "txt" + item.FieldName;
                        txt3.MaxLength = item.FieldSize;
                        txt3.Location = new Point(int.Parse(CtrlLocation[0]), int.Parse(CtrlLocation[1]));
                        txt3.Size = new Size(int.Parse(CtrlSize[0]), int.Parse(CtrlSize[1]));
                        txt3.Multiline = true;
                        txt3.Anchor = AnchorStyles.Right | AnchorStyles.Top;
                        txt3.Enabled = curView.IsEnabled;
                        groupBoxTop1.Controls.Add(txt3);
                        break;

                    // Code 4 routes each key press through ChekFloat.
                    case 4:
                        TextBox txt4 = new TextBox();
                        txt4.Name = "txt" + item.FieldName;
                        txt4.MaxLength = item.FieldSize;
                        txt4.Location = new Point(int.Parse(CtrlLocation[0]), int.Parse(CtrlLocation[1]));
                        txt4.Size = new Size(int.Parse(CtrlSize[0]), int.Parse(CtrlSize[1]));
                        txt4.KeyPress += new KeyPressEventHandler(ChekFloat);
                        txt4.Anchor = AnchorStyles.Right | AnchorStyles.Top;
                        txt4.Enabled = curView.IsEnabled;
                        groupBoxTop1.Controls.Add(txt4);
                        break;


                    // Code 5 starts with the text AHelper.ToShamsi returns for the current time
                    // and routes key presses through ChekDate. In View or Update mode the stored
                    // value replaces this text later in InitForm.
                    case 5:
                        TextBox txt5 = new TextBox();
                        txt5.Name = "txt" + item.FieldName;
                        txt5.Text = AHelper.ToShamsi(DateTime.Now);
                        txt5.MaxLength = item.FieldSize;
                        txt5.Location = new Point(int.Parse(CtrlLocation[0]), int.Parse(CtrlLocation[1]));
                        txt5.Size = new Size(int.Parse(CtrlSize[0]), int.Parse(CtrlSize[1]));
                        txt5.KeyPress += new KeyPressEventHandler(ChekDate);
                        txt5.Anchor = AnchorStyles.Right | AnchorStyles.Top;
                        txt5.Enabled = curView.IsEnabled;
                        groupBoxTop1.Controls.Add(txt5);
                        break;

                    // Code 6 starts with the text CFormTools.GetCurrentTime returns. It has no key
                    // filter.
                    case 6:
                        TextBox txt6 = new TextBox();
                        txt6.Name = "txt" + item.FieldName;
                        txt6.Text = Commponet.MRM.CFormTools.GetCurrentTime();
                        txt6.MaxLength = item.FieldSize;
                        txt6.Location = new Point(int.Parse(CtrlLocation[0]), int.Parse(CtrlLocation[1]));
                        txt6.Size = new Size(int.Parse(CtrlSize[0]), int.Parse(CtrlSize[1]));
                        txt6.Anchor = AnchorStyles.Right | AnchorStyles.Top;
                        txt6.Enabled = curView.IsEnabled;
                        groupBoxTop1.Controls.Add(txt6);
                        break;

                    // Code 7 reads its list master once per field every time the form is built.
                    // ListKind 1 gives a drop-down, 2 gives a look-up box with a button, and any
                    // other kind creates no control.
                    case 7:
                        SecCustomFormsListMasterModel list = SecretariatDAL.SecCustomFormsListMasterDAL.Select(item.GSecCustomFormsListMasterID, null, null, "");
                        if (list.ListKind == 1)
                        {
                            ComboBox cmb = new ComboBox();
                            cmb.Name = "cmb" + item.FieldName;
                            cmb.Location = new Point(int.Parse(CtrlLocation[0]), int.Parse(CtrlLocation[1]));
                            cmb.Size = new Size(int.Parse(CtrlSize[0]), int.Parse(CtrlSize[1]));
                            // Widens the drop-down to at least 150. A stored width of 120 becomes
                            // 150, while a width of 200 is kept.
                            cmb.Width = cmb.Width < 150 ? 150 : cmb.Width;
                            cmb.Left = cmb.Width < 150 ? lbl.Left - cmb.Width - 10 : cmb.Left;                            
                            // DropDownList lets the user pick only list entries, so SelectedValue
                            // is always a GListID from the bound list.
                            cmb.DropDownStyle = ComboBoxStyle.DropDownList;
                            groupBoxTop1.Controls.Add(cmb);
                            cmb.Anchor = AnchorStyles.Right | AnchorStyles.Top;
                            cmb.Enabled = curView.IsEnabled;

                            var lstData = SecretariatDAL.SecCustomFormsListDAL.SelectAll(item.GSecCustomFormsListMasterID, null, null, "");
                            // Binds the list items. btnOk_Click and btnApprove_Click later store
                            // SelectedValue, which is each item's GListID, and InitForm selects an
                            // item by parsing the stored value as a Guid.
                            cmb.DataSource = lstData;
                            cmb.ValueMember = "GListID";
                            cmb.DisplayMember = "ListDisplay";
                        }
                        if (list.ListKind == 2)
                        {
                            // Code 7 with ListKind 2 shows a read-only box. btnSearch_Click writes
                            // the chosen title into Text and the chosen ID into Tag, and the save
                            // handlers store the Tag.
                            TextBox txt7 = new TextBox();
                            txt7.Name = "txt" + item.FieldName;
                            txt7.Location = new Point(int.Parse(CtrlLocation[0]), int.Parse(CtrlLocation[1]));
                            txt7.Size = new Size(int.Parse(CtrlSize[0]), int.Parse(CtrlSize[1]));
                            txt7.ReadOnly = true;
                            groupBoxTop1.Controls.Add(txt7);
                            txt7.Anchor = AnchorStyles.Right | AnchorStyles.Top;

                            Button btn = new Button();
                            btn.Name = "btnSearch" + item.FieldName;
                            btn.Text = "...";
                            btn.Width = 25;
                            // The search button is 25 wide and placed 30 to the left of the box,
                            // which leaves a 5 pixel gap. Its Top follows the label, not the box.
                            btn.Left = txt7.Left - 30;
                            btn.Top = lbl.Top;
                            // The field definition travels in Tag, so btnSearch_Click knows which
                            // list and which dependent fields to use.
                            btn.Tag = item;
                            btn.Click += new EventHandler(btnSearch_Click);
                            btn.Enabled = true;
                            groupBoxTop1.Controls.Add(btn);
                            btn.Anchor = AnchorStyles.Right | AnchorStyles.Top;
                            btn.Enabled = curView.IsEnabled;
                        }
                        break;

                    // Code 8 is a read-only, disabled box whose name ends in "8". btnSearch_Click
                    // fills it from a look-up, and InitForm's loader fills it from stored values.
                    case 8:
                        TextBox txt8 = new TextBox();
                        txt8.Name = "txt" + item.FieldName + "8";
                        txt8.Location = new Point(int.Parse(CtrlLocation[0]), int.Parse(CtrlLocation[1]));
                        txt8.Size = new Size(int.Parse(CtrlSize[0]), int.Parse(CtrlSize[1]));
                        txt8.ReadOnly = true;
                        txt8.Anchor = AnchorStyles.Right | AnchorStyles.Top;
                        txt8.Enabled = false;
                        groupBoxTop1.Controls.Add(txt8);
                        break;
                    case 9:
                        // Code 9 is a check box that starts unchecked. Its stored value is the
                        // text "True" or "False".
                        CheckBox chk = new CheckBox();
                        chk.Name = "chk" + item.FieldName;
                        chk.Checked = false;
                        chk.AutoSize = false;
                        chk.Size = new Size(int.Parse(CtrlSize[0]), int.Parse(CtrlSize[1]));
                        chk.Anchor = AnchorStyles.Right | AnchorStyles.Top;
                        chk.Location = new Point(int.Parse(CtrlLocation[0]), int.Parse(CtrlLocation[1]));
                        chk.Enabled = curView.IsEnabled;
                        groupBoxTop1.Controls.Add(chk);
                        break;
                    // Codes 10, 11 and 12 are always disabled, whatever the view says. Code 10
                    // starts empty, 11 starts with the current date text and 12 with the current
                    // time text.
                    case 10:
                        TextBox txt10 = new TextBox();
                        txt10.Name = "txt" + item.FieldName;
                        txt10.MaxLength = item.FieldSize;
                        txt10.Location = new Point(int.Parse(CtrlLocation[0]), int.Parse(CtrlLocation[1]));
                        txt10.Size = new Size(int.Parse(CtrlSize[0]), int.Parse(CtrlSize[1]));
                        groupBoxTop1.Controls.Add(txt10);
                        txt10.Anchor = AnchorStyles.Right | AnchorStyles.Top;
                        txt10.Enabled = false;
                        break;
                    case 11:
                        TextBox txt11 = new TextBox();
                        txt11.Name = "txt" + item.FieldName;
                        txt11.Text = AHelper.ToShamsi(DateTime.Now);
                        txt11.MaxLength = item.FieldSize;
                        txt11.Location = new Point(int.Parse(CtrlLocation[0]), int.Parse(CtrlLocation[1]));
                        txt11.Size = new Size(int.Parse(CtrlSize[0]), int.Parse(CtrlSize[1]));
                        groupBoxTop1.Controls.Add(txt11);
                        txt11.Anchor = AnchorStyles.Right | AnchorStyles.Top;
                        txt11.Enabled = false;
                        break;

                    case 12:
                        TextBox txt12 = new TextBox();
                        txt12.Name = "txt" + item.FieldName;
                        txt12.Text = Commponet.MRM.CFormTools.GetCurrentTime();
                        txt12.MaxLength = item.FieldSize;
                        txt12.Location = new Point(int.Parse(CtrlLocation[0]), int.Parse(CtrlLocation[1]));
                        txt12.Size = new Size(int.Parse(CtrlSize[0]), int.Parse(CtrlSize[1]));
                        groupBoxTop1.Controls.Add(txt12);
                        txt12.Anchor = AnchorStyles.Right | AnchorStyles.Top;
                        txt12.Enabled = false;
                        break;
                }

                // Runs only for fields that were built, because hidden fields left the loop
                // through continue before this line.
                CTop += 27;
            }
            Label lb = new Label();
            lb.Text = "------------------------------------------------";
            lb.Width = 400;
            lb.Left = 100;
            lb.Top = CTop;
            lb.Anchor = AnchorStyles.Right | AnchorStyles.Top;

            // Insert mode skips this block, so a new record shows only the defaults set above.
            if (formMode == FormMode.View || formMode == FormMode.Update)
            {
                // Loads the stored values of record GTableID for this form. Every value is matched
                // to a control by name.
                List<SecCustomValueModel> lstValues = SecretariatDAL.SecCustomValueDAL.Select(GTableID, SecCustomForms, null, null, "");

                foreach (SecCustomValueModel value in lstValues)
                {
                    // The receiver values fill the fixed receiver boxes. There is no early exit,
                    // so these values also pass through the type-code checks below.
                    if (value.FieldName == "GReceiverSematID") txtReceiver.Tag = value.FieldValue;
                    else if (value.FieldName == "ReceiverSematName") txtReceiver.Text = value.FieldValue;
                    else if (value.FieldName == "GReceiverID") txtReceiverPers.Tag = value.FieldValue;
                    else if (value.FieldName == "ReceiverName") txtReceiverPers.Text = value.FieldValue;
                    // Codes 1 to 6 copy the value into the text box with the matching name. Codes
                    // 10 to 12 have no branch, so those boxes keep the text they were built with.
                    if (value.FieldTypeCode >= 1 && value.FieldTypeCode <= 6)
                    {
                        foreach (Control cnt in groupBoxTop1.Controls)
                        {
                            if (!(cnt is TextBox)) continue;
                            if (cnt.Name == "txt" + value.FieldName)
                                cnt.Text = value.FieldValue;
                        }
                    }
                    else if (value.FieldTypeCode == 7)
                    {
                        // The list master is read again to learn whether the field was built as a
                        // drop-down or a look-up box.
                        SecCustomFormsListMasterModel list = SecretariatDAL.SecCustomFormsListMasterDAL.Select(value.GSecCustomFormsListMasterID, null, null, "");
                        if (list.ListKind == 1)
                        {
                            foreach (Control cnt in groupBoxTop1.Controls)
                            {
                                if (!(cnt is ComboBox)) continue;
                                // A value that is not a Guid makes the Guid constructor throw. The
                                // empty catch then leaves the drop-down on its default item.
                                if (cnt.Name == "cmb" + value.FieldName)
                                    try
                                    {
                                        (cnt as ComboBox).SelectedValue = new Guid(value.FieldValue);
                                    }
                                    catch { }
                            }
                        }
                        if (list.ListKind == 2)
                        {
                            foreach (Control cnt in groupBoxTop1.Controls)
                            {
                                if (!(cnt is TextBox)) continue;
                                if (cnt.Name == "txt" + value.FieldName)
                                {
                                    // Matches what btnSearch_Click writes: the visible title goes
                                    // into Text and the stored ID into Tag, which the save
                                    // handlers read back.
                                    cnt.Text = value.FieldDisplay;
                                    cnt.Tag = value.FieldValue;
                                }
                            }
                        }
                    }
                    else if (value.FieldTypeCode == 8)
                    {
                        foreach (Control cnt in groupBoxTop1.Controls)
                        {
                            if (!(cnt is TextBox)) continue;
                            // The box is matched by the value's DependFieldName plus "8". The
                            // value therefore lands in the code-8 box whose field name equals that
                            // dependent name.
                            if (cnt.Name == "txt" + value.DependFieldName + "8")
                                cnt.Text = value.FieldValue;
                        }
                    }
                    else if (value.FieldTypeCode == 9)
                    {
                        foreach (Control cnt in groupBoxTop1.Controls)
                        {
                            if (!(cnt is CheckBox)) continue;
                            if (cnt.Name == "chk" + value.FieldName)
                            {
                                // bool.Parse accepts "True" or "False" in any letter case, which
                                // round-trips Checked.ToString(). Empty or other text throws and
                                // leaves the box unchecked.
                                bool chk = false;
                                try
                                {
                                    chk = bool.Parse(value.FieldValue);
                                }
                                catch
                                {
                                    chk = false;
                                }
                                (cnt as CheckBox).Checked = chk;
                            }
                        }
                    }
                }
                // View mode locks the form after filling: no save button, no receiver look-ups,
                // and every non-label control in the panel disabled, search buttons included.
                if (formMode == FormMode.View)
                {
                    btnOk.Visible = false;
                    btnSearchReceiver.Enabled = false;
                    btnSearchReceiverPers.Enabled = false;
                    foreach (Control cnt in groupBoxTop1.Controls)
                    {
                        if (cnt is Label ) continue;
                        cnt.Enabled = false;
                    }

                }

            }
        }

        /// <summary>
        /// Each filter passes its arguments by ref to the matching CFormTools method, so that
        /// method can replace the sender or the event arguments.
        /// </summary>
        private void ChekInteger(object sender, KeyPressEventArgs e)
        {
            Commponet.MRM.CFormTools.ChekInteger(ref sender, ref e);
        }
        private void ChekFloat(object sender, KeyPressEventArgs e)
        {
            Commponet.MRM.CFormTools.ChekFloat(ref sender, ref e);
        }
        private void ChekDate(object sender, KeyPressEventArgs e)
        {
            Commponet.MRM.CFormTools.ChekDate(ref sender, ref e);
        }

        /// <summary>
        /// Opens the list picker for a ListKind 2 field, stores the choice, then refreshes the
        /// code-8 boxes that depend on that field.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The field definition comes from the button's Tag, set when InitForm created the
            // button.
            SecCustomFormsDetailModel item = (SecCustomFormsDetailModel)((Button)sender).Tag;
            FormLov frm = new FormLov(item);

            if (frm.ShowDialog() == DialogResult.OK)
            {
                // The match is by name alone. The button's own name starts with "btnSearch", so
                // only the look-up box carries "txt" + FieldName.
                foreach (Control cnt in groupBoxTop1.Controls)
                {
                    if (cnt.Name == "txt" + item.FieldName)
                    {
                        cnt.Text = frm.lovModel.LovTitle;
                        // The chosen ID is kept as text in Tag, and btnOk_Click saves it through
                        // Convert.ToString.
                        cnt.Tag = frm.lovModel.GLovID.ToString();
                    }
                }
                var list = SecretariatDAL.SecCustomFormsListMasterDAL.Select(item.GSecCustomFormsListMasterID, null, null, "");
                if (list.ListKind == 2)
                {
                    // Loads the fields whose values depend on this look-up field. Each one is
                    // shown in the box named with the "8" suffix.
                    List<SecCustomFormsDetailModel> lst = SecretariatDAL.SecCustomFormsDetailDAL.SelectDependField(item.GFormID, item.GFieldsID, null, null, "");
                    foreach (SecCustomFormsDetailModel field in lst)
                    {
                        foreach (Control cnt in groupBoxTop1.Controls)
                            if (cnt.Name == "txt" + field.FieldName + "8")
                            {
                                // DependFieldType decides where the text comes from: 1 reads a
                                // column from the look-up table, 2 runs the field's command, and 3
                                // runs the field's query. Any other type leaves the box unchanged.
                                switch (field.DependFieldType)
                                {
                                    case 1://جدول مرتبط
                                        // Reads DependFieldName from list.LovTableName for the row
                                        // whose list.LovFieldValue column holds the chosen ID.
                                        cnt.Text = SecretariatDAL.LovDAL.SelectValueDepend(list.LovTableName, field.DependFieldName, list.LovFieldValue, frm.lovModel.GLovID, null, null, "");
                                        break;

                                    case 2:
                                        // The command receives one parameter, the chosen ID as
                                        // text.
                                        string[] parameters = new string[] { frm.lovModel.GLovID.ToString() };
                                        cnt.Text = Helper.RunCommand(field.Command, parameters, null, null, "");
                                        break;

                                    case 3://پرس و جو ساده
                                        string query = field.Command;
                                        // Replaces every @word token that is not followed by
                                        // optional spaces and "=" with the quoted ID. "where ID =
                                        // @id" becomes "where ID = '<id>'", while a token written
                                        // as "@x = 1" is left alone.
                                        query = System.Text.RegularExpressions.Regex.Replace(query, @"\B@\w+\b(?!\s*=)", "'" + frm.lovModel.GLovID.ToString() + "'");
                                        cnt.Text = Helper.RunQuery(query, null, null, "");
                                        break;

                                }
                                // Stops after the first box with the matching name, so each
                                // dependent field fills at most one box.
                                break;
                            }
                    }
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modal form. The explicit Close also covers a form that
            // is not shown modally.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Collects every built control's value and saves it, by update or by insert, and then
        /// decides whether the workflow runs. When the form is shown with ShowDialog, btnOk's
        /// designer DialogResult of OK closes it after this handler returns.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // The manager is looked up before anything is saved, because it decides later whether
            // the workflow runs. Without a current person there is no manager to look up.
            EmployModel emp = CGlobalValue.Person == null ? null : SecretariatDAL.SecCanReciveDAL.ManagerOfEmploy(CGlobalValue.Person.GempID, null, null, "");

            // One entry per matched control. The same list is saved, logged and then handed to
            // SaveWorkFlow.
            List<SecCustomValueModel> lstValue = new List<SecCustomValueModel>();

            // new Guid() is Guid.Empty, and it changes only when a save path sets it.
            Guid retVal = new Guid();

            #region کد مربوط به رکورد جهت ویرایش
            // An activity or Update mode means the record already exists, so the values are
            // written under GTableID instead of being inserted.
            if ( m_ErjahModel != null || formMode==FormMode.Update)
            {
                foreach (var item in SecCustomForms.ListDetail)
                {
                    // In this path every entry from codes 1 to 7 and 9 gets Status 1 when its
                    // control is enabled. Entries from codes 8, 10, 11 and 12 never get it.
                    switch (item.FieldTypeCode)
                    {
                        case 1:
                            foreach (Control cnt in groupBoxTop1.Controls)
                            {
                                if (!(cnt is TextBox)) continue;
                                if (cnt.Name == "txt" + item.FieldName)
                                {
                                    SecCustomValueModel value = new SecCustomValueModel();
                                    value.FieldCaption = item.FieldCaption; ;
                                    value.FieldName = item.FieldName;
                                    value.GFieldsID = item.GFieldsID;
                                    value.FieldSize = item.FieldSize;
                                    value.FieldTypeCode = item.FieldTypeCode;
                                    // The raw text is stored. No parsing happens here, so the key
                                    // filters are the only input check.
                                    value.FieldValue = cnt.Text;
                                    value.GFormID = item.GFormID;
                                    if (cnt.Enabled) value.Status = 1;
                                    lstValue.Add(value);
                                }
                            }
                            break;
                        case 2:
                            foreach (Control cnt in groupBoxTop1.Controls)
                            {                                if (!(cnt is TextBox)) continue;
                                if (cnt.Name == "txt" + item.FieldName)
                                {
                                    SecCustomValueModel value = new SecCustomValueModel();
                                    value.FieldCaption = item.FieldCaption; ;
                                    value.FieldName = item.FieldName;
                                    value.GFieldsID = item.GFieldsID;
                                    value.FieldSize = item.FieldSize;
                                    value.FieldTypeCode = item.FieldTypeCode;
                                    value.FieldValue = cnt.Text;
                                    value.GFormID = item.GFormID;
                                    if (cnt.Enabled) value.Status = 1;
                                    lstValue.Add(value);
                                }
                            }
                            break;
                        case 3:
                            foreach (Control cnt in groupBoxTop1.Controls)
                            {
                                if (!(cnt is TextBox)) continue;
                                if (cnt.Name == "txt" + item.FieldName)
                                {
                                    SecCustomValueModel value = new SecCustomValueModel();
                                    value.FieldCaption = item.FieldCaption; ;
                                    value.FieldName = item.FieldName;
                                    value.GFieldsID = item.GFieldsID;
                                    value.FieldSize = item.FieldSize;
                                    value.FieldTypeCode = item.FieldTypeCode;
                                    value.FieldValue = cnt.Text;
                                    value.GFormID = item.GFormID;
                                    if (cnt.Enabled) value.Status = 1;
                                    lstValue.Add(value);
                                }
                            }
                            break;
                        case 4:
                            foreach (Control cnt in groupBoxTop1.Controls)
                            {
                                if (!(cnt is TextBox)) continue;
                                if (cnt.Name == "txt" + item.FieldName)
                                {
                                    SecCustomValueModel value = new SecCustomValueModel();
                                    value.FieldCaption = item.FieldCaption; ;
                                    value.FieldName = item.FieldName;
                                    value.GFieldsID = item.GFieldsID;
                                    value.FieldSize = item.FieldSize;
                                    value.FieldTypeCode = item.FieldTypeCode;
                                    value.FieldValue = cnt.Text;
                                    value.GFormID = item.GFormID;
                                    if (cnt.Enabled) value.Status = 1;
                                    lstValue.Add(value);
                                }
                            }
                            break;
                        case 5:
                            foreach (Control cnt in groupBoxTop1.Controls)
                            {
                                if (!(cnt is TextBox)) continue;
                                if (cnt.Name == "txt" + item.FieldName)
                                {
                                    SecCustomValueModel value = new SecCustomValueModel();
                                    value.FieldCaption = item.FieldCaption; ;
                                    value.FieldName = item.FieldName;
                                    value.GFieldsID = item.GFieldsID;
                                    value.FieldSize = item.FieldSize;
                                    value.FieldTypeCode = item.FieldTypeCode;
                                    value.FieldValue = cnt.Text;
                                    value.GFormID = item.GFormID;
                                    if (cnt.Enabled) value.Status = 1;
                                    lstValue.Add(value);
                                }
                            }
                            break;
                        case 6:
                            foreach (Control cnt in groupBoxTop1.Controls)
                            {
                                if (!(cnt is TextBox)) continue;
                                if (cnt.Name == "txt" + item.FieldName)
                                {
                                    SecCustomValueModel value = new SecCustomValueModel();
                                    value.FieldCaption = item.FieldCaption; ;
                                    value.FieldName = item.FieldName;
                                    value.GFieldsID = item.GFieldsID;
                                    value.FieldSize = item.FieldSize;
                                    value.FieldTypeCode = item.FieldTypeCode;
                                    value.FieldValue = cnt.Text;
                                    value.GFormID = item.GFormID;
                                    if (cnt.Enabled) value.Status = 1;
                                    lstValue.Add(value);
                                }
                            }
                            break;
                        case 7:
                            // The list master is read again for each code-7 field to find which
                            // control InitForm built.
                            SecCustomFormsListMasterModel list = SecretariatDAL.SecCustomFormsListMasterDAL.Select(item.GSecCustomFormsListMasterID, null, null, "");
                            if (list.ListKind == 1)
                            {
                                foreach (Control cnt in groupBoxTop1.Controls)
                                {
                                    if (!(cnt is ComboBox)) continue;
                                    if (cnt.Name == "cmb" + item.FieldName)
                                    {
                                        SecCustomValueModel value = new SecCustomValueModel();
                                        value.FieldCaption = item.FieldCaption; ;
                                        value.FieldName = item.FieldName;
                                        value.GFieldsID = item.GFieldsID;
                                        value.FieldSize = item.FieldSize;
                                        value.FieldTypeCode = item.FieldTypeCode;
                                        // SelectedValue holds the GListID of the chosen item, and
                                        // it is saved as Guid text.
                                        value.FieldValue = ((ComboBox)cnt).SelectedValue.ToString();
                                        value.GSecCustomFormsListMasterID = item.GSecCustomFormsListMasterID;
                                        value.GFormID = item.GFormID;
                                        if (cnt.Enabled) value.Status = 1;
                                        lstValue.Add(value);
                                    }
                                }
                            }
                            if (list.ListKind == 2)
                            {
                                foreach (Control cnt in groupBoxTop1.Controls)
                                {
                                    if (!(cnt is TextBox)) continue;
                                    if (cnt.Name == "txt" + item.FieldName)
                                    {
                                        SecCustomValueModel value = new SecCustomValueModel();
                                        value.FieldCaption = item.FieldCaption; ;
                                        value.FieldName = item.FieldName;
                                        value.GFieldsID = item.GFieldsID;
                                        value.FieldSize = item.FieldSize;
                                        value.FieldTypeCode = item.FieldTypeCode;
                                        // Convert.ToString turns a null Tag into an empty string,
                                        // so a look-up with no choice saves "".
                                        value.FieldValue = Convert.ToString(cnt.Tag);
                                        value.GSecCustomFormsListMasterID = item.GSecCustomFormsListMasterID;
                                        value.GFormID = item.GFormID;
                                        if (cnt.Enabled) value.Status = 1;
                                        lstValue.Add(value);
                                    }
                                }
                            }
                            break;
                        case 8:
                            foreach (Control cnt in groupBoxTop1.Controls)
                            {
                                if (!(cnt is TextBox)) continue;
                                // The code-8 box is found through its "8" suffix. Its text is
                                // saved under the field's own FieldName.
                                if (cnt.Name == "txt" + item.FieldName + "8")
                                {
                                    SecCustomValueModel value = new SecCustomValueModel();
                                    value.FieldCaption = item.FieldCaption; ;
                                    value.FieldName = item.FieldName;
                                    value.GFieldsID = item.GFieldsID;
                                    value.FieldSize = item.FieldSize;
                                    value.FieldTypeCode = item.FieldTypeCode;
                                    value.FieldValue = cnt.Text;
                                    value.GFormID = item.GFormID;

                                    lstValue.Add(value);
                                }
                            }
                            break;
                        case 9:
                            foreach (Control cnt in groupBoxTop1.Controls)
                            {
                                if (!(cnt is CheckBox)) continue;
                                if (cnt.Name == "chk" + item.FieldName)
                                {
                                    SecCustomValueModel value = new SecCustomValueModel();
                                    value.FieldCaption = item.FieldCaption; ;
                                    value.FieldName = item.FieldName;
                                    value.GFieldsID = item.GFieldsID;
                                    value.FieldSize = item.FieldSize;
                                    value.FieldTypeCode = item.FieldTypeCode;
                                    // Saved as "True" or "False", which InitForm reads back with
                                    // bool.Parse.
                                    value.FieldValue = ((CheckBox)cnt).Checked.ToString();
                                    value.GFormID = item.GFormID;
                                    if (cnt.Enabled) value.Status = 1;
                                    lstValue.Add(value);
                                }
                            }
                            break;
                        case 10:
                            // Codes 10 to 12 are saved without Status even though their boxes are
                            // always disabled.
                            foreach (Control cnt in groupBoxTop1.Controls)
                            {

                                if (!(cnt is TextBox)) continue;
                                if (cnt.Name == "txt" + item.FieldName)
                                {
                                    SecCustomValueModel value = new SecCustomValueModel();
                                    value.FieldCaption = item.FieldCaption; ;
                                    value.FieldName = item.FieldName;
                                    value.GFieldsID = item.GFieldsID;
                                    value.FieldSize = item.FieldSize;
                                    value.FieldTypeCode = item.FieldTypeCode;
                                    value.FieldValue = cnt.Text;
                                    value.GFormID = item.GFormID;
                                    lstValue.Add(value);
                                }
                            }
                            break;
                        case 11:
                            foreach (Control cnt in groupBoxTop1.Controls)
                            {
                                if (!(cnt is TextBox)) continue;
                                if (cnt.Name == "txt" + item.FieldName)
                                {
                                    SecCustomValueModel value = new SecCustomValueModel();
                                    value.FieldCaption = item.FieldCaption;
                                    value.FieldName = item.FieldName;
                                    value.GFieldsID = item.GFieldsID;
                                    value.FieldSize = item.FieldSize;
                                    value.FieldTypeCode = item.FieldTypeCode;
                                    value.FieldValue = cnt.Text;
                                    value.GFormID = item.GFormID;
                                    lstValue.Add(value);
                                }
                            }
                            break;
                        case 12:
                            foreach (Control cnt in groupBoxTop1.Controls)
                            {
                                if (!(cnt is TextBox)) continue;
                                if (cnt.Name == "txt" + item.FieldName)
                                {
                                    SecCustomValueModel value = new SecCustomValueModel();
                                    value.FieldCaption = item.FieldCaption; ;
                                    value.FieldName = item.FieldName;
                                    value.GFieldsID = item.GFieldsID;
                                    value.FieldSize = item.FieldSize;
                                    value.FieldTypeCode = item.FieldTypeCode;
                                    value.FieldValue = cnt.Text;
                                    value.GFormID = item.GFormID;
                                    lstValue.Add(value);
                                }
                            }
                            break;
                    }
                }
                // Writes the whole list under GTableID and logs it as an update with the same key.
                new SecretariatBLL.SecCustomValueBLL().Update(GTableID, SecCustomForms, lstValue, "");
                AuditHelper.Log("UPDATE", SecCustomForms.TableName, GTableID.ToString(), null, lstValue);
                retVal = GTableID;
            }
            #endregion
            else
            #region کد مربوط به مقدار دهی
            {


                // The insert path sets Status only for check boxes. All other entries keep Status
                // at its default.
                foreach (var item in SecCustomForms.ListDetail)
                {
                    switch (item.FieldTypeCode)
                    {
                        case 1:
                            foreach (Control cnt in groupBoxTop1.Controls)
                            {
                                if (!(cnt is TextBox)) continue;
                                if (cnt.Name == "txt" + item.FieldName)
                                {
                                    SecCustomValueModel value = new SecCustomValueModel();
                                    value.FieldCaption = item.FieldCaption; ;
                                    value.FieldName = item.FieldName;
                                    value.GFieldsID = item.GFieldsID;
                                    value.FieldSize = item.FieldSize;
                                    value.FieldTypeCode = item.FieldTypeCode;
                                    value.FieldValue = cnt.Text;
                                    value.GFormID = item.GFormID;
                                    lstValue.Add(value);
                                }
                            }
                            break;
                        case 2:
                            foreach (Control cnt in groupBoxTop1.Controls)
                            {
                                if (!(cnt is TextBox)) continue;
                                if (cnt.Name == "txt" + item.FieldName)
                                {
                                    SecCustomValueModel value = new SecCustomValueModel();
                                    value.FieldCaption = item.FieldCaption; ;
                                    value.FieldName = item.FieldName;
                                    value.GFieldsID = item.GFieldsID;
                                    value.FieldSize = item.FieldSize;
                                    value.FieldTypeCode = item.FieldTypeCode;
                                    value.FieldValue = cnt.Text;
                                    value.GFormID = item.GFormID;
                                    lstValue.Add(value);
                                }
                            }
                            break;
                        case 3:
                            foreach (Control cnt in groupBoxTop1.Controls)
                            {
                                if (!(cnt is TextBox)) continue;
                                if (cnt.Name == "txt" + item.FieldName)
                                {
                                    SecCustomValueModel value = new SecCustomValueModel();
                                    value.FieldCaption = item.FieldCaption; ;
                                    value.FieldName = item.FieldName;
                                    value.GFieldsID = item.GFieldsID;
                                    value.FieldSize = item.FieldSize;
                                    value.FieldTypeCode = item.FieldTypeCode;
                                    value.FieldValue = cnt.Text;
                                    value.GFormID = item.GFormID;
                                    lstValue.Add(value);
                                }
                            }
                            break;
                        case 4:
                            foreach (Control cnt in groupBoxTop1.Controls)
                            {
                                if (!(cnt is TextBox)) continue;
                                if (cnt.Name == "txt" + item.FieldName)
                                {
                                    SecCustomValueModel value = new SecCustomValueModel();
                                    value.FieldCaption = item.FieldCaption; ;
                                    value.FieldName = item.FieldName;
                                    value.GFieldsID = item.GFieldsID;
                                    value.FieldSize = item.FieldSize;
                                    value.FieldTypeCode = item.FieldTypeCode;
                                    value.FieldValue = cnt.Text;
                                    value.GFormID = item.GFormID;
                                    lstValue.Add(value);
                                }
                            }
                            break;
                        case 5:
                            foreach (Control cnt in groupBoxTop1.Controls)
                            {
                                if (!(cnt is TextBox)) continue;
                                if (cnt.Name == "txt" + item.FieldName)
                                {
                                    SecCustomValueModel value = new SecCustomValueModel();
                                    value.FieldCaption = item.FieldCaption; ;
                                    value.FieldName = item.FieldName;
                                    value.GFieldsID = item.GFieldsID;
                                    value.FieldSize = item.FieldSize;
                                    value.FieldTypeCode = item.FieldTypeCode;
                                    value.FieldValue = cnt.Text;
                                    value.GFormID = item.GFormID;
                                    lstValue.Add(value);
                                }
                            }
                            break;
                        case 6:
                            foreach (Control cnt in groupBoxTop1.Controls)
                            {
                                if (!(cnt is TextBox)) continue;
                                if (cnt.Name == "txt" + item.FieldName)
                                {
                                    SecCustomValueModel value = new SecCustomValueModel();
                                    value.FieldCaption = item.FieldCaption; ;
                                    value.FieldName = item.FieldName;
                                    value.GFieldsID = item.GFieldsID;
                                    value.FieldSize = item.FieldSize;
                                    value.FieldTypeCode = item.FieldTypeCode;
                                    value.FieldValue = cnt.Text;
                                    value.GFormID = item.GFormID;
                                    lstValue.Add(value);
                                }
                            }
                            break;
                        case 7:
                            SecCustomFormsListMasterModel list = SecretariatDAL.SecCustomFormsListMasterDAL.Select(item.GSecCustomFormsListMasterID, null, null, "");
                            if (list.ListKind == 1)
                            {
                                foreach (Control cnt in groupBoxTop1.Controls)
                                {
                                    if (!(cnt is ComboBox)) continue;
                                    if (cnt.Name == "cmb" + item.FieldName)
                                    {
                                        SecCustomValueModel value = new SecCustomValueModel();
                                        value.FieldCaption = item.FieldCaption; ;
                                        value.FieldName = item.FieldName;
                                        value.GFieldsID = item.GFieldsID;
                                        value.FieldSize = item.FieldSize;
                                        value.FieldTypeCode = item.FieldTypeCode;
                                        value.FieldValue = ((ComboBox)cnt).SelectedValue.ToString();
                                        value.GSecCustomFormsListMasterID = item.GSecCustomFormsListMasterID;
                                        value.GFormID = item.GFormID;
                                        lstValue.Add(value);
                                    }
                                }
                            }
                            if (list.ListKind == 2)
                            {
                                foreach (Control cnt in groupBoxTop1.Controls)
                                {
                                    if (!(cnt is TextBox)) continue;
                                    if (cnt.Name == "txt" + item.FieldName)
                                    {

                                        SecCustomValueModel value = new SecCustomValueModel();
                                        value.FieldCaption = item.FieldCaption; ;
                                        value.FieldName = item.FieldName;
                                        value.GFieldsID = item.GFieldsID;
                                        value.FieldSize = item.FieldSize;
                                        value.FieldTypeCode = item.FieldTypeCode;
                                        value.FieldValue = Convert.ToString(cnt.Tag);
                                        value.GSecCustomFormsListMasterID = item.GSecCustomFormsListMasterID;
                                        value.GFormID = item.GFormID;
                                        lstValue.Add(value);
                                    }
                                }
                            }
                            break;
                        case 8:
                            foreach (Control cnt in groupBoxTop1.Controls)
                            {
                                if (!(cnt is TextBox)) continue;
                                if (cnt.Name == "txt" + item.FieldName + "8")
                                {
                                    SecCustomValueModel value = new SecCustomValueModel();
                                    value.FieldCaption = item.FieldCaption; ;
                                    value.FieldName = item.FieldName;
                                    value.GFieldsID = item.GFieldsID;
                                    value.FieldSize = item.FieldSize;
                                    value.FieldTypeCode = item.FieldTypeCode;
                                    value.FieldValue = cnt.Text;
                                    value.GFormID = item.GFormID;
                                    lstValue.Add(value);
                                }
                            }
                            break;
                        case 9:
                            foreach (Control cnt in groupBoxTop1.Controls)
                            {
                                if (!(cnt is CheckBox)) continue;
                                if (cnt.Name == "chk" + item.FieldName)
                                {
                                    SecCustomValueModel value = new SecCustomValueModel();
                                    value.FieldCaption = item.FieldCaption; ;
                                    value.FieldName = item.FieldName;
                                    value.GFieldsID = item.GFieldsID;
                                    value.FieldSize = item.FieldSize;
                                    value.FieldTypeCode = item.FieldTypeCode;
                                    value.FieldValue = ((CheckBox)cnt).Checked.ToString();
                                    value.GFormID = item.GFormID;
                                    if (cnt.Enabled) value.Status = 1;
                                    lstValue.Add(value);
                                }
                            }
                            break;
                        case 10:
                            foreach (Control cnt in groupBoxTop1.Controls)
                            {
                                if (!(cnt is TextBox)) continue;
                                if (cnt.Name == "txt" + item.FieldName)
                                {
                                    SecCustomValueModel value = new SecCustomValueModel();
                                    value.FieldCaption = item.FieldCaption; ;
                                    value.FieldName = item.FieldName;
                                    value.GFieldsID = item.GFieldsID;
                                    value.FieldSize = item.FieldSize;
                                    value.FieldTypeCode = item.FieldTypeCode;
                                    value.FieldValue = cnt.Text;
                                    value.GFormID = item.GFormID;
                                    lstValue.Add(value);
                                }
                            }
                            break;
                        case 11:
                            foreach (Control cnt in groupBoxTop1.Controls)
                            {
                                if (!(cnt is TextBox)) continue;
                                if (cnt.Name == "txt" + item.FieldName)
                                {
                                    SecCustomValueModel value = new SecCustomValueModel();
                                    value.FieldCaption = item.FieldCaption;
                                    value.FieldName = item.FieldName;
                                    value.GFieldsID = item.GFieldsID;
                                    value.FieldSize = item.FieldSize;
                                    value.FieldTypeCode = item.FieldTypeCode;
                                    value.FieldValue = cnt.Text;
                                    value.GFormID = item.GFormID;
                                    lstValue.Add(value);
                                }
                            }
                            break;

                        case 12:
                            foreach (Control cnt in groupBoxTop1.Controls)
                            {
                                if (!(cnt is TextBox)) continue;
                                if (cnt.Name == "txt" + item.FieldName)
                                {
                                    SecCustomValueModel value = new SecCustomValueModel();
                                    value.FieldCaption = item.FieldCaption; ;
                                    value.FieldName = item.FieldName;
                                    value.GFieldsID = item.GFieldsID;
                                    value.FieldSize = item.FieldSize;
                                    value.FieldTypeCode = item.FieldTypeCode;
                                    value.FieldValue = cnt.Text;
                                    value.GFormID = item.GFormID;
                                    lstValue.Add(value);
                                }
                            }
                            break;
                    }
                }
                // Insert returns the new record's key, which is logged and then passed on to the
                // workflow.
                retVal = new SecretariatBLL.SecCustomValueBLL().Insert(SecCustomForms, lstValue, "");
                AuditHelper.Log("INSERT", SecCustomForms.TableName, retVal.ToString(), null, lstValue);
            }
            #endregion

            // The success message depends only on a non-empty key. The person and manager checks
            // run either way.
            if (retVal != Guid.Empty)
            {
                FMessageBox.Show("اطلاعات با موفقیت ذخیره شد", "توجه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            // Three outcomes: with no current person the form closes with OK, with no manager it
            // closes after a message, and otherwise SaveWorkFlow runs. The values are saved in all
            // three cases.
            if (CGlobalValue.Person==null || CGlobalValue.Person.GempID == Guid.Empty)
            {
                FMessageBox.Show("برای این شخص کارتابل تعریف نشده است و فرآیند اجرا نمی شود", "توجه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Returns OK to a modal caller even though the workflow does not run.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else if (emp == null || emp.GempID == Guid.Empty)
            {
                FMessageBox.Show("این شخص دارای مدیر بالایی نیست", "توجه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Close is called without an explicit DialogResult here. A modal caller still gets
                // OK from btnOk's designer setting.
                this.Close();

            }
            else
                SaveWorkFlow(retVal, lstValue);
        }

        /// <summary>
        /// Writes the form's stored process file to a local temp path and runs the workflow with
        /// the current user, the activity and the field values. It returns early, running nothing,
        /// when the form has no process file.
        /// </summary>
        private void SaveWorkFlow(Guid id, List<SecCustomValueModel> lstValue)
        {
            String fileName = "";
            // Only the first row of the reader is used.
            IDataReader dr = SecretariatDAL.SecCustomFormsDAL.GetProcessFile(SecCustomForms.GFormID, null, null, "");

            // With no row, or a null ProcessFile, nothing is written and nothing runs. For
            // btnOk_Click the values are already saved by then.
            if (dr.Read() && dr["ProcessFile"] != DBNull.Value)
            {
                // The path is built from the startup folder, "tmp", the form GUID with dashes
                // turned into "x", and the result of DecodeString on TableName. A GUID of
                // 3f2a9c10-5b7e-4d21-9a0b-6c8e1f2d3a4b becomes
                // 3f2a9c10x5b7ex4d21x9a0bx6c8e1f2d3a4b.
                fileName = Application.StartupPath + @"\tmp" + SecCustomForms.GFormID.ToString().Replace("-", "x") + SecretariatModel.BaseEntity.DecodeString(dr["TableName"].ToString());

                Byte[] byteArray = (Byte[])dr["ProcessFile"];
                // FileMode.Create overwrites an existing file with the same name, so each run of
                // the same form replaces the earlier copy.
                System.IO.FileStream fs = new System.IO.FileStream(fileName, System.IO.FileMode.Create);
                fs.Write(byteArray, 0, byteArray.Length);
                fs.Flush();
                fs.Close();
            }
            else
            {
                return;
            }
            DPABPMSBase.BaseArgument baseArg = new DPABPMSBase.BaseArgument();
            // CGlobalValue.Person must be set. btnOk_Click checks it before calling, and
            // btnApprove_Click and btnReject_Click do not.
            baseArg.CurrentUserID = CGlobalValue.Person.GempID;
            // An activity passes its own ErjahModel and workflow instance. Otherwise an empty
            // ErjahModel is sent and WfInstanceID keeps its default.
            if (m_ErjahModel != null)
            {
                baseArg.Erjah = m_ErjahModel;
                baseArg.WfInstanceID = m_ErjahModel.WfInstanceId;
            }
            else
            {
                baseArg.Erjah = new ErjahModel();
            }

            // Every null string property of the ErjahModel becomes an empty string before it is
            // handed to the workflow.
            ConvertNullToEmpty(baseArg.Erjah);

            // Keyed by FieldName. Dictionary.Add throws ArgumentException when two entries share a
            // name, for example a form field named GReceiverID together with the receiver entry
            // from btnApprove_Click.
            Dictionary<string, object> keyAndValue = new Dictionary<string, object>();
            foreach (SecCustomValueModel field in lstValue)
            {
                keyAndValue.Add(field.FieldName, field.FieldValue);
            }
            baseArg.lstFormContentKeyValue = keyAndValue;
            // The master ID passed in differs by caller. btnOk_Click passes the saved record ID,
            // while btnApprove_Click and btnReject_Click pass the activity ID of m_ErjahModel.
            baseArg.GMasterID = id;
            // Passes a new SqlConnection built without a connection string, along with the path of
            // the file just written.
            RunWF.RunWf(baseArg, new System.Data.SqlClient.SqlConnection(), fileName);
        }

        /// <summary>
        /// Reflection over the public properties of the object's runtime type. Only string-typed
        /// properties holding null are changed. A read-only string property that is null makes
        /// SetValue throw ArgumentException.
        /// </summary>
        private static void ConvertNullToEmpty(object item)
        {
            foreach (var property in item.GetType().GetProperties())
            {
                if (property.PropertyType == typeof(String))
                {
                    if (property.GetValue(item, null) == null)
                    {
                        property.SetValue(item, string.Empty, null);
                    }
                }
            }
        }

        /// <summary>
        /// Picks the receiver position through FormLookUpStructure. The visible name goes into Text
        /// and the employee ID into Tag.
        /// </summary>
        private void btnSearchReceiver_Click(object sender, EventArgs e)
        {
            if (wfwResult == 0 || wfwResult == 3)
            {
                FormLookUpStructure frm = new FormLookUpStructure(LetterKind.InnerLetter);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // Shows first name and family name joined by one space.
                    txtReceiver.Text = frm.m_CurrentEmploy.empName + " " + frm.m_CurrentEmploy.empFamily;
                    // Tag holds the Guid itself here, but InitForm stores text in it.
                    // btnApprove_Click uses Tag.ToString(), which gives the same Guid text in both
                    // cases.
                    txtReceiver.Tag = frm.m_CurrentEmploy.GempID;
                }
            }
        }

        /// <summary>
        /// Picks the receiving person. Text holds only empName, and Tag holds GempID, which
        /// btnApprove_Click saves as GReceiverID.
        /// </summary>
        private void btnSearchReceiverPers_Click(object sender, EventArgs e)
        {
            JalnovoPayroll.FormLovEmployee frm = new JalnovoPayroll.FormLovEmployee();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                txtReceiverPers.Text = frm.Employee.empName;
                txtReceiverPers.Tag = frm.Employee.GempID;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Assembly fLib = Assembly.LoadFile(@"C:\SecretariatWin.dll");
            Type fType = fLib.GetType("Secretariat.frmLogin");
            Form frm = Activator.CreateInstance(fType) as Form;

            if (frm != null)
            {
                frm.Text = "اين فرم از داخل دي ال ال فراخواني شده است";
                frm.ShowDialog();
            }
        }

        private void btnHistory_Click(object sender, EventArgs e)
        {

        }

        private void btnAttachedFile_Click(object sender, EventArgs e)
        {

        }

        private void btnErjah_Click(object sender, EventArgs e)
        {

        }

        private void btnEghdam_Click(object sender, EventArgs e)
        {

        }

        private void btnBaygani_Click(object sender, EventArgs e)
        {

        }

        private void btnBayganiMovaghat_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// F3, F4, F5 and F7 call the click handlers of the attachment, referral, action and
        /// archive toolbar buttons, with null sender and arguments. Other keys do nothing.
        /// </summary>
        private void FormCustomFormMainNew_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F3)
                btnAttachedFile_Click(null, null);
            else if (e.KeyCode == Keys.F4)
                btnErjah_Click(null, null);
            else if (e.KeyCode == Keys.F5)
                btnEghdam_Click(null, null);
            else if (e.KeyCode == Keys.F7)
                btnBaygani_Click(null, null);
        }

        /// <summary>
        /// Sends the entries along the workflow from an activity. The receiver is checked first,
        /// then the values are collected, the activity record is updated, and the workflow runs.
        /// m_ErjahModel must be set, because the activity ID is taken from it.
        /// </summary>
        private void btnApprove_Click(object sender, EventArgs e)
        {
            // The receiver is required only while its group is visible, which happens only when
            // ProcessName is empty.
            if (groupBoxReciver.Visible && txtReceiver.Text == string.Empty)
            {
                FMessageBox.Show("گیرنده را مشخص نمایید", "توجه");
                return;
            }

            List<SecCustomValueModel> lstValue = new List<SecCustomValueModel>();

            // The receiver entries go first in the list, ahead of the form fields, with fixed
            // names that InitForm's loader recognises.
            if (txtReceiver.Text != string.Empty)
            {
                SecCustomValueModel value = new SecCustomValueModel();
                value.FieldCaption = "سمت گیرنده"; ;
                value.FieldName = "GReceiverSematID";
                value.FieldSize = 50;
                // Stored with type code 6 and size 50, so when InitForm loads them they also pass
                // through its code 1 to 6 name match.
                value.FieldTypeCode = 6;
                value.FieldValue = txtReceiver.Tag.ToString();
                lstValue.Add(value);
            }

            if (txtReceiverPers.Text != string.Empty)
            {
                SecCustomValueModel value = new SecCustomValueModel();
                value.FieldCaption = "گیرنده"; ;
                value.FieldName = "GReceiverID";
                value.FieldSize = 50;
                value.FieldTypeCode = 6;
                value.FieldValue = txtReceiverPers.Tag.ToString();
                lstValue.Add(value);
            }

            // Field collection as in btnOk_Click's update path, except that codes 6, 10, 11 and 12
            // share one branch and all of them get Status 1 when enabled.
            foreach (var item in SecCustomForms.ListDetail)
            {
                switch (item.FieldTypeCode)
                {
                    case 1:
                        foreach (Control cnt in groupBoxTop1.Controls)
                        {
                            if (!(cnt is TextBox)) continue;
                            if (cnt.Name == "txt" + item.FieldName)
                            {
                                SecCustomValueModel value = new SecCustomValueModel();
                                value.FieldCaption = item.FieldCaption; ;
                                value.FieldName = item.FieldName;
                                value.GFieldsID = item.GFieldsID;
                                value.FieldSize = item.FieldSize;
                                value.FieldTypeCode = item.FieldTypeCode;
                                value.FieldValue = cnt.Text;
                                value.GFormID = item.GFormID;
                                if (cnt.Enabled) value.Status = 1;
                                lstValue.Add(value);
                            }
                        }
                        break;
                    case 2:
                        foreach (Control cnt in groupBoxTop1.Controls)
                        {
                            if (!(cnt is TextBox)) continue;
                            if (cnt.Name == "txt" + item.FieldName)
                            {
                                SecCustomValueModel value = new SecCustomValueModel();
                                value.FieldCaption = item.FieldCaption; ;
                                value.FieldName = item.FieldName;
                                value.GFieldsID = item.GFieldsID;
                                value.FieldSize = item.FieldSize;
                                value.FieldTypeCode = item.FieldTypeCode;
                                value.FieldValue = cnt.Text;
                                value.GFormID = item.GFormID;
                                if (cnt.Enabled) value.Status = 1;
                                lstValue.Add(value);
                            }
                        }
                        break;
                    case 3:
                        foreach (Control cnt in groupBoxTop1.Controls)
                        {
                            if (!(cnt is TextBox)) continue;
                            if (cnt.Name == "txt" + item.FieldName)
                            {
                                SecCustomValueModel value = new SecCustomValueModel();
                                value.FieldCaption = item.FieldCaption; ;
                                value.FieldName = item.FieldName;
                                value.GFieldsID = item.GFieldsID;
                                value.FieldSize = item.FieldSize;
                                value.FieldTypeCode = item.FieldTypeCode;
                                value.FieldValue = cnt.Text;
                                value.GFormID = item.GFormID;
                                if (cnt.Enabled) value.Status = 1;
                                lstValue.Add(value);
                            }
                        }
                        break;
                    case 4:
                        foreach (Control cnt in groupBoxTop1.Controls)
                        {
                            if (!(cnt is TextBox)) continue;
                            if (cnt.Name == "txt" + item.FieldName)
                            {
                                SecCustomValueModel value = new SecCustomValueModel();
                                value.FieldCaption = item.FieldCaption; ;
                                value.FieldName = item.FieldName;
                                value.GFieldsID = item.GFieldsID;
                                value.FieldSize = item.FieldSize;
                                value.FieldTypeCode = item.FieldTypeCode;
                                value.FieldValue = cnt.Text;
                                value.GFormID = item.GFormID;
                                if (cnt.Enabled) value.Status = 1;
                                lstValue.Add(value);
                            }
                        }
                        break;
                    case 5:
                        foreach (Control cnt in groupBoxTop1.Controls)
                        {
                            if (!(cnt is TextBox)) continue;
                            if (cnt.Name == "txt" + item.FieldName)
                            {
                                SecCustomValueModel value = new SecCustomValueModel();
                                value.FieldCaption = item.FieldCaption; ;
                                value.FieldName = item.FieldName;
                                value.GFieldsID = item.GFieldsID;
                                value.FieldSize = item.FieldSize;
                                value.FieldTypeCode = item.FieldTypeCode;
                                value.FieldValue = cnt.Text;
                                value.GFormID = item.GFormID;
                                if (cnt.Enabled) value.Status = 1;
                                lstValue.Add(value);
                            }
                        }
                        break;
                    case 6:
                    // Codes 10 to 12 are built disabled, so in practice only code 6 can reach
                    // Status 1 in this shared branch.
                    case 10:
                    case 11:
                    case 12:
                        foreach (Control cnt in groupBoxTop1.Controls)
                        {
                            if (!(cnt is TextBox)) continue;
                            if (cnt.Name == "txt" + item.FieldName)
                            {
                                SecCustomValueModel value = new SecCustomValueModel();
                                value.FieldCaption = item.FieldCaption; ;
                                value.FieldName = item.FieldName;
                                value.GFieldsID = item.GFieldsID;
                                value.FieldSize = item.FieldSize;
                                value.FieldTypeCode = item.FieldTypeCode;
                                value.FieldValue = cnt.Text;
                                value.GFormID = item.GFormID;
                                if (cnt.Enabled) value.Status = 1;
                                lstValue.Add(value);
                            }
                        }
                        break;
                    case 7:
                        SecCustomFormsListMasterModel list = SecretariatDAL.SecCustomFormsListMasterDAL.Select(item.GSecCustomFormsListMasterID, null, null, "");
                        if (list.ListKind == 1)
                        {
                            foreach (Control cnt in groupBoxTop1.Controls)
                            {
                                if (!(cnt is ComboBox)) continue;
                                if (cnt.Name == "cmb" + item.FieldName)
                                {
                                    SecCustomValueModel value = new SecCustomValueModel();
                                    value.FieldCaption = item.FieldCaption; ;
                                    value.FieldName = item.FieldName;
                                    value.GFieldsID = item.GFieldsID;
                                    value.FieldSize = item.FieldSize;
                                    value.FieldTypeCode = item.FieldTypeCode;
                                    value.FieldValue = ((ComboBox)cnt).SelectedValue.ToString();
                                    value.GSecCustomFormsListMasterID = item.GSecCustomFormsListMasterID;
                                    value.GFormID = item.GFormID;
                                    if (cnt.Enabled) value.Status = 1;
                                    lstValue.Add(value);
                                }
                            }
                        }
                        if (list.ListKind == 2)
                        {
                            foreach (Control cnt in groupBoxTop1.Controls)
                            {
                                if (!(cnt is TextBox)) continue;
                                if (cnt.Name == "txt" + item.FieldName)
                                {
                                    SecCustomValueModel value = new SecCustomValueModel();
                                    value.FieldCaption = item.FieldCaption; ;
                                    value.FieldName = item.FieldName;
                                    value.GFieldsID = item.GFieldsID;
                                    value.FieldSize = item.FieldSize;
                                    value.FieldTypeCode = item.FieldTypeCode;
                                    value.FieldValue = Convert.ToString(cnt.Tag);
                                    value.GSecCustomFormsListMasterID = item.GSecCustomFormsListMasterID;
                                    value.GFormID = item.GFormID;
                                    if (cnt.Enabled) value.Status = 1;
                                    lstValue.Add(value);
                                }
                            }
                        }
                        break;
                    case 8:
                        foreach (Control cnt in groupBoxTop1.Controls)
                        {
                            if (!(cnt is TextBox)) continue;
                            if (cnt.Name == "txt" + item.FieldName + "8")
                            {
                                SecCustomValueModel value = new SecCustomValueModel();
                                value.FieldCaption = item.FieldCaption; ;
                                value.FieldName = item.FieldName;
                                value.GFieldsID = item.GFieldsID;
                                value.FieldSize = item.FieldSize;
                                value.FieldTypeCode = item.FieldTypeCode;
                                value.FieldValue = cnt.Text;
                                value.GFormID = item.GFormID;

                                lstValue.Add(value);
                            }
                        }
                        break;
                    case 9:
                        foreach (Control cnt in groupBoxTop1.Controls)
                        {
                            if (!(cnt is CheckBox)) continue;
                            if (cnt.Name == "chk" + item.FieldName)
                            {
                                SecCustomValueModel value = new SecCustomValueModel();
                                value.FieldCaption = item.FieldCaption; ;
                                value.FieldName = item.FieldName;
                                value.GFieldsID = item.GFieldsID;
                                value.FieldSize = item.FieldSize;
                                value.FieldTypeCode = item.FieldTypeCode;
                                value.FieldValue = ((CheckBox)cnt).Checked.ToString();
                                value.GFormID = item.GFormID;
                                if (cnt.Enabled) value.Status = 1;
                                lstValue.Add(value);
                            }
                        }
                        break;
                }
            }
            // The values are written under the activity ID rather than GTableID, and the same ID
            // is logged and passed as the workflow's master ID.
            new SecretariatBLL.SecCustomValueBLL().Update(m_ErjahModel.GActivityID, SecCustomForms, lstValue, "");
            AuditHelper.Log("UPDATE", SecCustomForms.TableName, m_ErjahModel.GActivityID.ToString(), null, lstValue);
            SaveWorkFlow(m_ErjahModel.GActivityID, lstValue);
            // The form closes whether or not SaveWorkFlow found a process file.
            this.Close();
        }

        /// <summary>
        /// Runs the workflow with no field values and without saving anything. m_ErjahModel must be
        /// set.
        /// </summary>
        private void btnReject_Click(object sender, EventArgs e)
        {
            SaveWorkFlow(m_ErjahModel.GActivityID, new List<SecCustomValueModel>());
            this.Close();
        }

        /// <summary>
        /// Logs each opening of the form with its ID, name and mode, and warns when there is no
        /// current person or structure.
        /// </summary>
        private void FormCustomFormMainNew_Load(object sender, EventArgs e)
        {
            AuditHelper.LogFormAccess(SecCustomForms.GFormID.ToString(), SecCustomForms.FormName, formMode.ToString());
            // Only a warning is shown. The form stays open, and btnOk_Click checks the person
            // again before the workflow.
            if (CGlobalValue.Person  == null || CGlobalValue.Structures  == null)
            {
                FMessageBox.Show("برای شما کارتابل ایجاد نشده است بنابراین بنابراین در صورت داشتن فرآیند این کار برای کسی ارسال نمی شود");
            }
        }

    }

}
