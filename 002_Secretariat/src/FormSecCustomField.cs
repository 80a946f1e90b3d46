/*
 * Collects the definition of one custom field for a custom form in a modal dialog and saves it
 * through SecCustomFormsDAL.CreateField. The constructor either selects the rb1 type for a new
 * field or copies an existing detail model into the controls. Each rbN_Click handler makes radio N
 * the single checked type and highlights its panel. On OK, IsInputItems validates the input, then
 * btnOk_Click writes the controls into CurrentSecCustomFormDetail by the checked type code (1 to
 * 9, matching rb1 to rb9), fills the type name and form id, and calls CreateField, setting
 * DialogResult to OK only if that call succeeds.
 */
using System;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using SecretariatModel;
using SecretariatDAL;
using DORSANEX.CommonLibrary;

namespace Secretariat
{
    public partial class FormSecCustomField : frmBase
    {
        /// <summary>
        /// Decides whether the constructor loads an existing field into the controls, and is passed
        /// to CreateField as its enum name, for example "Insert" or "Update".
        /// </summary>
        FormMode m_FormMode;

        /// <summary>
        /// Supplies the GFormID copied onto the field and is passed to CreateField with it.
        /// </summary>
        public SecCustomFormsModel CurrentSecCustomForm { get; set; }
        /// <summary>
        /// The model that btnOk_Click fills. In update mode this is the caller's own instance, so
        /// its properties are already changed when CreateField fails.
        /// </summary>
        public SecCustomFormsDetailModel CurrentSecCustomFormDetail { get; set; }
        /// <summary>
        /// Set to the same instance as CurrentSecCustomFormDetail just before the save, so the
        /// caller can read it after the dialog closes. It is set even when the save then fails.
        /// </summary>
        public SecCustomFormsDetailModel SecCustomFormsDetail { get; set; }
        
        public FormSecCustomField(FormMode frmMode, SecCustomFormsModel secCustomForm, SecCustomFormsDetailModel DetailModel)
        {
            InitializeComponent();
            CurrentSecCustomForm = secCustomForm;
            // A null model is replaced by a new one, so btnOk_Click always has an object to fill.
            // The non-insert branch below reads DetailModel directly, so the caller must pass a
            // non-null model in that mode.
            if (DetailModel != null)
                CurrentSecCustomFormDetail = DetailModel;
            else
                CurrentSecCustomFormDetail = new SecCustomFormsDetailModel();

            m_FormMode = frmMode;
            
            if (m_FormMode == FormMode.Insert)
            {
                // The handlers ignore sender and e, so calling them with nulls is enough to select
                // a type without a real click.
                rb1_Click(null, null);
            }
            else
            {
                txtFieldCaption.Text = DetailModel.FieldCaption;
                txtFieldName.Text = DetailModel.FieldName;
                txtFieldOrder.Text = DetailModel.FieldOrder.ToString();
                chkVisible.Checked = DetailModel.IsVisible;
                chkEnabled.Checked = DetailModel.IsEnabled;

                // Each case calls the type's handler before it sets the type's values. For types 7
                // and 8 that order matters: the handler loads the list binding source, so
                // SelectedValue can then match an item. Types 6 and 9 restore no size. A code
                // outside 1 to 9 leaves no radio checked, and btnOk_Click then keeps the model's
                // existing FieldTypeCode.
                switch (DetailModel.FieldTypeCode)
                {
                    case 1:
                        rb1_Click(null, null);
                        txtFieldSize1.Text = DetailModel.FieldSize.ToString();
                        break;
                    case 2:
                        rb2_Click(null, null);
                        txtFieldSize2.Text = DetailModel.FieldSize.ToString();
                        break;
                    case 3:
                        rb3_Click(null, null);
                        txtFieldSize3.Text = DetailModel.FieldSize.ToString();
                        break;
                    case 4:
                        rb4_Click(null, null);
                        txtFieldSize4.Text = DetailModel.FieldSize.ToString();
                        txtFieldSizeDecimal.Text = DetailModel.FieldSizeDecimal.ToString();
                        break;
                    case 5:
                        rb5_Click(null, null);
                        txtFieldSize5.Text = DetailModel.FieldSize.ToString();
                        break;
                    case 6:
                        rb6_Click(null, null);
                        break;
                    case 7:
                        rb7_Click(null, null);
                        cmbLovFieldValue.SelectedValue = DetailModel.GSecCustomFormsListMasterID;
                        break;
                    case 8:
                        rb8_Click(null, null);
                        cmbLovFieldValueDepend.SelectedValue = DetailModel.GSecCustomFormsListMasterID;
                        txtDependent.Text = DetailModel.DependFieldName;
                        break;
                    case 9:
                        rb9_Click(null, null);
                        break;
                    default:
                        break;
                }
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // On failed validation nothing on the model has been changed yet.
            if (IsInputItems() == false)
                return;

            CurrentSecCustomFormDetail.FieldCaption = txtFieldCaption.Text;
            CurrentSecCustomFormDetail.FieldName = txtFieldName.Text;

            // These blocks are independent, but the rb handlers keep at most one radio checked, so
            // at most one block runs.
            if (rb1.Checked)
            {
                CurrentSecCustomFormDetail.FieldTypeCode = 1;
                // IsInputItems has already checked that the size boxes hold whole numbers.
                CurrentSecCustomFormDetail.FieldSize = int.Parse(txtFieldSize1.Text);
            }
            
            if (rb2.Checked)
            {
                CurrentSecCustomFormDetail.FieldTypeCode = 2;
                CurrentSecCustomFormDetail.FieldSize = int.Parse(txtFieldSize2.Text);
            }
            
            if(rb3.Checked)
            {
                CurrentSecCustomFormDetail.FieldTypeCode = 3;
                CurrentSecCustomFormDetail.FieldSize = int.Parse(txtFieldSize3.Text);
                
            }
            
            if (rb4.Checked)
            {
                CurrentSecCustomFormDetail.FieldTypeCode = 4;
                CurrentSecCustomFormDetail.FieldSize = int.Parse(txtFieldSize4.Text);
                CurrentSecCustomFormDetail.FieldSizeDecimal = int.Parse(txtFieldSizeDecimal.Text);
            }

            // IsInputItems does not check this box. txtFieldSize5 is read-only, so it holds its
            // designer text "10" or the size loaded in update mode.
            if (rb5.Checked)
            {
                CurrentSecCustomFormDetail.FieldTypeCode = 5;
                CurrentSecCustomFormDetail.FieldSize = int.Parse(txtFieldSize5.Text);
            }

            // txtFieldSize6 is read-only and is not validated; on a new field it parses its
            // designer text "5".
            if (rb6.Checked)
            {
                CurrentSecCustomFormDetail.FieldTypeCode = 6;
                CurrentSecCustomFormDetail.FieldSize = int.Parse(txtFieldSize6.Text);
            }

            if(rb7.Checked)
            {
                CurrentSecCustomFormDetail.FieldTypeCode = 7;
                // Names for a list field get an "ID" suffix and then a "G" prefix unless already
                // present. For example "City" becomes "CityID" and then "GCityID", "GCityID" is
                // left unchanged, and "Gx" only becomes "GxID".
                if (!CurrentSecCustomFormDetail.FieldName.EndsWith("ID")) CurrentSecCustomFormDetail.FieldName += "ID";
                if (!CurrentSecCustomFormDetail.FieldName.StartsWith("G")) CurrentSecCustomFormDetail.FieldName = "G" + CurrentSecCustomFormDetail.FieldName;

                // SelectedValue is the chosen row's GSecCustomFormsListMasterID (the combo's
                // ValueMember), passed through its string form into a Guid. IsInputItems has
                // already ensured an item is selected.
                CurrentSecCustomFormDetail.GSecCustomFormsListMasterID = new Guid(cmbLovFieldValue.SelectedValue.ToString());
            }

            if(rb8.Checked)
            {
                CurrentSecCustomFormDetail.FieldTypeCode = 8;
                // The field name for this type stays as typed, normally the "None" that rb8_Click
                // put in the box.
                CurrentSecCustomFormDetail.GSecCustomFormsListMasterID = new Guid(cmbLovFieldValueDepend.SelectedValue.ToString());
                CurrentSecCustomFormDetail.DependFieldName = txtDependent.Text;

            }

            // No size is written for type 9, so FieldSize keeps whatever the model already held.
            if (rb9.Checked)
            {
                CurrentSecCustomFormDetail.FieldTypeCode = 9;

            }

            // The type name is looked up by code each time, and the returned object is used
            // without a null check.
            CurrentSecCustomFormDetail.FieldTypeName = SecCustomFieldTypeDAL.Select(CurrentSecCustomFormDetail.FieldTypeCode).FieldTypeName;
            CurrentSecCustomFormDetail.GFormID = CurrentSecCustomForm.GFormID;
            // IsInputItems has already checked that the order is a whole number.
            CurrentSecCustomFormDetail.FieldOrder = int.Parse(txtFieldOrder.Text);
            CurrentSecCustomFormDetail.IsVisible = chkVisible.Checked;
            CurrentSecCustomFormDetail.IsEnabled = chkEnabled.Checked;
            if (m_FormMode == FormMode.Update)
                CurrentSecCustomFormDetail.GFieldsID = CurrentSecCustomFormDetail.GFieldsID;

            SecCustomFormsDetail = CurrentSecCustomFormDetail;
            try
            {
                // CreateField's return value replaces GFieldsID, so a newly inserted field gets
                // its id here. The size is also passed separately.
                CurrentSecCustomFormDetail.GFieldsID = SecCustomFormsDAL.CreateField(CurrentSecCustomFormDetail, CurrentSecCustomForm, m_FormMode.ToString(), 0, CurrentSecCustomFormDetail.FieldSize);
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // A database error containing this text (compared in lower case) gets a dedicated
                // message instead of the raw one. In both error paths DialogResult stays unset, so
                // the dialog remains open for correction.
                if (ex.Message.ToLower().Contains("column names in each table must be unique"))
                {
                    FMessageBox.Show("نام انگلیسی فیلد تکراری است", "خطا");
                    return;
                }

                FMessageBox.Show(ex.Message, "خطا");
            }
        }

        /// <summary>
        /// Shows a message for the first missing input and returns false, checking in this order:
        /// caption, name, size for the selected type, list selection, then order. The sizes and
        /// the order must be whole numbers.
        /// </summary>
        private bool IsInputItems()
        {
            // Only a target for TryParse; the parsed values are not kept, and btnOk_Click parses
            // the text again.
            int number;
            if (txtFieldCaption.Text == string.Empty)
            {
                FMessageBox.Show("نام فارسی فرم را وارد نمایید");
                return false;
            }
            // The name is not required for type 8, whose handler fills the box with "None".
            if (txtFieldName.Text == string.Empty && rb8.Checked == false)
            {
                FMessageBox.Show("نام انگلیسی فرم را وارد نمایید");
                return false;
            }
            if (rb1.Checked == true && !int.TryParse(txtFieldSize1.Text, out number))
            {
                FMessageBox.Show("اندازه فیلد را وارد نمایید");
                txtFieldSize1.Focus();
                return false;
            }
            if (rb2.Checked == true && !int.TryParse(txtFieldSize2.Text, out number))
            {
                FMessageBox.Show("اندازه فیلد را وارد نمایید");
                txtFieldSize2.Focus();
                return false;
            }
            if (rb3.Checked == true && !int.TryParse(txtFieldSize3.Text, out number))
            {
                FMessageBox.Show("اندازه فیلد را وارد نمایید");
                txtFieldSize3.Focus();
                return false;
            }
            // Both the digit count and the decimal count must parse. Focus goes to the digit box
            // even when only the decimal box is wrong.
            if (rb4.Checked == true && (!int.TryParse(txtFieldSize4.Text, out number) || !int.TryParse(txtFieldSizeDecimal.Text, out number)))
            {
                FMessageBox.Show("اندازه فیلد و اعشار را وارد نمایید");
                txtFieldSize4.Focus();
                return false;
            }
            if (rb7.Checked == true && cmbLovFieldValue.SelectedIndex == -1)
            {
                FMessageBox.Show("لطفا ليست را انتخاب نماييد");
                cmbLovFieldValue.Focus();
                return false;
            }
            // Type 8 needs both a chosen list and a non-empty dependent field, normally filled
            // through btnSelectDepend_Click.
            if (rb8.Checked == true && (cmbLovFieldValueDepend.SelectedIndex == -1 || txtDependent.Text.Length == 0))
            {
                FMessageBox.Show("لطفا ليست و فيلد وابسته را انتحاب نماييد");
                cmbLovFieldValueDepend.Focus();
                return false;
            }
            if (!int.TryParse(txtFieldOrder.Text, out number))
            {
                FMessageBox.Show("ترتیب فیلد را مشخص نمایید");
                return false;
            }
            return true;
        }
        
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal dialog; nothing is written to the model or the
            // database.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Each radio sits in its own panel, and WinForms only unchecks radios within the same
        /// container. So each handler clears the other eight radios itself, greys their panels and
        /// gives the chosen panel the form's back color.
        /// </summary>
        private void rb1_Click(object sender, EventArgs e)
        {
            rb1.Checked = true;
            pnl1.BackColor = this.BackColor;
            rb9.Checked = rb2.Checked = rb3.Checked = rb4.Checked = rb5.Checked = rb6.Checked = rb7.Checked = rb8.Checked = false;
            pnl9.BackColor = pnl2.BackColor = pnl3.BackColor = pnl4.BackColor = pnl7.BackColor = pnl8.BackColor = pnl5.BackColor = pnl6.BackColor = Color.Gray;
            
        }

        private void rb2_Click(object sender, EventArgs e)
        {
            rb2.Checked = true;
            pnl2.BackColor = this.BackColor;
            rb9.Checked = rb1.Checked = rb3.Checked = rb4.Checked = rb5.Checked = rb6.Checked = rb7.Checked = rb8.Checked = false;
            pnl9.BackColor = pnl1.BackColor = pnl3.BackColor = pnl4.BackColor = pnl7.BackColor = pnl8.BackColor = pnl5.BackColor = pnl6.BackColor = Color.Gray;
            
        }

        private void rb3_Click(object sender, EventArgs e)
        {
            rb3.Checked = true;
            pnl3.BackColor = this.BackColor;
            rb9.Checked = rb1.Checked = rb2.Checked = rb4.Checked = rb5.Checked = rb6.Checked = rb7.Checked = rb8.Checked = false;
            pnl9.BackColor = pnl1.BackColor = pnl2.BackColor = pnl4.BackColor = pnl7.BackColor = pnl8.BackColor = pnl5.BackColor = pnl6.BackColor = Color.Gray;
            
        }

        private void rb4_Click(object sender, EventArgs e)
        {
            rb4.Checked = true;
            pnl4.BackColor = this.BackColor;
            rb9.Checked = rb1.Checked = rb2.Checked = rb3.Checked = rb5.Checked = rb6.Checked = rb7.Checked = rb8.Checked = false;
            pnl9.BackColor = pnl1.BackColor = pnl2.BackColor = pnl3.BackColor = pnl7.BackColor = pnl8.BackColor = pnl5.BackColor = pnl6.BackColor = Color.Gray;
           
        }

        private void rb5_Click(object sender, EventArgs e)
        {
            rb5.Checked = true;
            pnl5.BackColor = this.BackColor;
            rb9.Checked = rb1.Checked = rb2.Checked = rb3.Checked = rb4.Checked = rb6.Checked = rb7.Checked = rb8.Checked = false;
            pnl9.BackColor =pnl7.BackColor = pnl6.BackColor = pnl1.BackColor = pnl2.BackColor = pnl3.BackColor = pnl4.BackColor = pnl8.BackColor = Color.Gray;
            
        }

        private void rb6_Click(object sender, EventArgs e)
        {
            rb6.Checked = true;
            pnl6.BackColor = this.BackColor;
            rb9.Checked = rb1.Checked = rb2.Checked = rb3.Checked = rb4.Checked = rb7.Checked = rb8.Checked = false;
            rb5.Checked = false;
            pnl9.BackColor =pnl8.BackColor = pnl5.BackColor = pnl1.BackColor = pnl2.BackColor = pnl3.BackColor = pnl4.BackColor = pnl7.BackColor = Color.Gray;
            
        }

        private void rb7_Click(object sender, EventArgs e)
        {
            rb7.Checked = true;
            pnl7.BackColor = this.BackColor;
            rb9.Checked = rb1.Checked = rb2.Checked = rb3.Checked = rb4.Checked = rb8.Checked = false;
            rb5.Checked = rb6.Checked = false;
            pnl9.BackColor =pnl8.BackColor = pnl5.BackColor = pnl6.BackColor = pnl1.BackColor = pnl2.BackColor = pnl3.BackColor = pnl4.BackColor = Color.Gray;
            // Reloads every list master from the database each time the type is chosen, replacing
            // the combo's items and its current selection.
            ListMasterBS.DataSource = SecCustomFormsListMasterDAL.SelectAll();
        }

        private void rb8_Click(object sender, EventArgs e)
        {
            rb8.Checked = true;
            pnl8.BackColor = this.BackColor;
            rb9.Checked = rb1.Checked = rb2.Checked = rb3.Checked = rb4.Checked = rb7.Checked = false;
            rb5.Checked = rb6.Checked = false;
            pnl9.BackColor =pnl7.BackColor = pnl5.BackColor = pnl6.BackColor = pnl1.BackColor = pnl2.BackColor = pnl3.BackColor = pnl4.BackColor = Color.Gray;
            // Same reload for the list combo of the dependent type.
            ListMaster2BS.DataSource = SecCustomFormsListMasterDAL.SelectAll();
            // Overwrites any typed English name on every click, and choosing another type later
            // does not restore it.
            txtFieldName.Text = "None";
        }

        private void rb9_Click(object sender, EventArgs e)
        {
            rb9.Checked = true;
            pnl9.BackColor = this.BackColor;
            rb8.Checked = rb1.Checked = rb2.Checked = rb3.Checked = rb4.Checked = rb7.Checked = false;
            rb5.Checked = rb6.Checked = false;
            pnl7.BackColor = pnl5.BackColor = pnl6.BackColor = pnl1.BackColor = pnl2.BackColor = pnl3.BackColor = pnl4.BackColor = pnl8.BackColor = Color.Gray;
            ListMaster2BS.DataSource = SecCustomFormsListMasterDAL.SelectAll();
        }

        private void cmbLovFieldValueDepend_SelectionChangeCommitted(object sender, EventArgs e)
        {
           
        }

        private void btnSelectDepend_Click(object sender, EventArgs e)
        {
            // The dependent-field picker needs a list to be chosen first.
            if (cmbLovFieldValueDepend.SelectedValue == null)
            {
                FMessageBox.Show("لطفا ليست را انتخاب نماييد");
                cmbLovFieldValueDepend.Focus();
                return;
            }
            // The picker receives the chosen list's id, which is read from the combo's
            // ValueMember.
            FormSelectDependentField frm = new FormSelectDependentField(new Guid(cmbLovFieldValueDepend.SelectedValue.ToString()));
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // The result is trimmed of whitespace and then of trailing '+' characters. For
                // example " A+B+ " becomes "A+B+" and then "A+B". On Cancel the box keeps its
                // previous text.
                txtDependent.Text = frm.result.Trim().TrimEnd('+');
            }
        }

        private void FormSecCustomField_Load(object sender, EventArgs e)
        {

        }


    }
}
