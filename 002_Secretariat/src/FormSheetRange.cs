/*
 * Lets an operator edit one user's access rights and form assignments. Thirteen check boxes mirror
 * a flag string stored for the user, with one character per box and "1" meaning checked. A grid
 * shows the custom forms assigned to the user through SecCustomFormToUserBS. Load fills both from
 * the data layer; Add and Delete change only the in-memory list, and Save writes the rebuilt flag
 * string and the whole list back in one pass.
 */
using System;
using System.Windows.Forms;
using SecretariatModel;
using System.Collections.Generic;
using DORSANEX.CommonLibrary;

namespace Secretariat
{
    public partial class FormSheetRange : frmBase 
    {
        SheetRangeModel _SheetModel;
        /// <summary>
        /// The user being edited; its GUserID keys every load and save call on this form.
        /// </summary>
        UserModel userModel;
        public FormSheetRange(UserModel uModel)
        {
            InitializeComponent();
            // lblName is a read-only TextBox, so setting Text here only displays the name.
            lblName.Text = uModel.FullName;
            userModel = uModel;
        }
        
        private void FormSheetRange_Load(object sender, EventArgs e)
        {
            AHelper.FarsiBuilt(grdDocument);
            AHelper.Grouping(grdDocument);
            // Check boxes are set before the grid is bound, and both read fresh data for the same
            // user.
            SetCheckBox();
            SecCustomFormToUserBS.DataSource = SecretariatDAL.SecCustomFormToUserDAL.SelectAll(userModel.GUserID, null, null, "");
        }

        private void SetCheckBox()
        {
            // Each box reads the flag at index (box number − 1), so the string must hold at least
            // 13 characters or Substring throws. For example, "101…" checks Chk1LetterSadere,
            // clears Chk2LetterVarede and checks Chk3Subject.
            string per = SecretariatDAL.UserDAL.GetPermition(userModel.GUserID, null, null, "");
            Chk11Action.Checked = per.Substring(10, 1) == "1";
            Chk9Attach.Checked = per.Substring(8, 1) == "1";
            Chk8DefPerson.Checked = per.Substring(7, 1) == "1";
            Chk4Kelase.Checked = per.Substring(3, 1) == "1";
            Chk1LetterSadere.Checked = per.Substring(0, 1) == "1";
            Chk2LetterVarede.Checked = per.Substring(1, 1) == "1";
            Chk10Model.Checked = per.Substring(9, 1) == "1";
            Chk6Natayej.Checked = per.Substring(5, 1) == "1";
            Chk7SendRecieve.Checked = per.Substring(6, 1) == "1";
            Chk12Setting.Checked = per.Substring(11, 1) == "1";
            Chk5Structure.Checked = per.Substring(4, 1) == "1";
            Chk3Subject.Checked = per.Substring(2, 1) == "1";
            Chk13LetterEdited.Checked = per.Substring(12, 1) == "1";
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void btnOk_Click(object sender, EventArgs e)
        {
            // CGlobalValue.permition is shared global state, and it is overwritten here with this
            // user's flags. The appends run in box order 1 to 13, which must match the indices
            // SetCheckBox reads.
            CGlobalValue.permition = "";
            CGlobalValue.permition += Chk1LetterSadere.Checked ? "1" : "0" ;
            CGlobalValue.permition += Chk2LetterVarede.Checked ? "1" : "0" ;
            CGlobalValue.permition += Chk3Subject.Checked ? "1" : "0" ;
            CGlobalValue.permition += Chk4Kelase.Checked ? "1" : "0" ;
            CGlobalValue.permition += Chk5Structure.Checked ? "1" : "0" ;
            CGlobalValue.permition += Chk6Natayej.Checked ? "1" : "0" ;
            CGlobalValue.permition += Chk7SendRecieve.Checked ? "1" : "0" ;
            CGlobalValue.permition += Chk8DefPerson.Checked ? "1" : "0" ;
            CGlobalValue.permition += Chk9Attach.Checked ? "1" : "0" ;
            CGlobalValue.permition += Chk10Model.Checked ? "1" : "0" ;
            CGlobalValue.permition += Chk11Action.Checked ? "1" : "0" ;
            CGlobalValue.permition += Chk12Setting.Checked ? "1" : "0" ;
            CGlobalValue.permition += Chk13LetterEdited.Checked ? "1" : "0" ;
            // The 13 flags are followed by 87 "0" characters, giving a fixed length of 100.
            CGlobalValue.permition = CGlobalValue.permition.PadRight(100, '0');
            SecretariatDAL.UserDAL.UpdatePerSheet(userModel.GUserID, CGlobalValue.permition, null, null, "");
            // The cast requires the DataSource to still be the List set in Load; any other type
            // throws InvalidCastException.
            SecretariatDAL.SecCustomFormToUserDAL.InsertAll(userModel.GUserID, (List<SecCustomFormToUserModel>)SecCustomFormToUserBS.DataSource, null, null, "");
            Close();
        }

        private void btnAddForm_Click(object sender, EventArgs e)
        {
            FormSelectKindNewForm newForm = new FormSelectKindNewForm();
            // A row is added only when the picker returns OK.
            if (newForm.ShowDialog() == DialogResult.OK)
            {
                SecCustomFormToUserModel newRow = new SecCustomFormToUserModel();
                newRow.CreatedBy = CGlobalValue.User_Name;
                newRow.CreatedDate = AHelper.ToShamsi(DateTime.Now);
                newRow.FormName = newForm.SecCustomForms.FormName;
                newRow.FormDescription = newForm.SecCustomForms.FormDescription;
                newRow.GFormID = newForm.SecCustomForms.GFormID;
                newRow.GUserID = userModel.GUserID;
                newRow.LastUpdatedBy = newRow.CreatedBy;
                // A new row starts with its last-update fields equal to its creation fields.
                newRow.LastUpdatedDate = newRow.CreatedDate;
                bool alreadyAdded = false;
                // Forms are matched by GFormID, so picking a form already in the list leaves the
                // list unchanged.
                foreach (SecCustomFormToUserModel item in SecCustomFormToUserBS)
                {
                    if (item.GFormID == newForm.SecCustomForms.GFormID)
                    {
                        alreadyAdded = true;
                        break;
                    }
                }
                if (!alreadyAdded)
                    SecCustomFormToUserBS.Add(newRow);
            }
            // ShowDialog does not dispose the dialog, so it is disposed here whether or not a form
            // was picked.
            newForm.Dispose();
        }

        private void btnDeleteForm_Click(object sender, EventArgs e)
        {
            // RemoveCurrent throws on an empty list, hence the count check.
            if (SecCustomFormToUserBS.Count > 0)
                SecCustomFormToUserBS.RemoveCurrent();
        }
    }
}
