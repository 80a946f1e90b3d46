/*
 * Edits one secretariat settings record in the FormMode chosen by the caller. The constructor
 * stores the mode and model, and InitForm copies the model into the controls. OK then either
 * deletes the record or validates the controls, writes them back into Model, and inserts or
 * updates through SettingsDAL. The letter-number format travels in txtLetterNo.Tag as field tokens
 * such as ^Year joined by one separator character, while txtLetterNo.Text shows a sample that
 * GenerateSample builds from the format rows stored under Model.GSettingsID.
 */
using System;
using System.Windows.Forms;
using SecretariatModel;
using SecretariatDAL;
using DORSANEX.CommonLibrary;
namespace Secretariat
{
    public partial class frmSetting : frmBase
    {

        private FormMode mode;
        /// <summary>
        /// SaveSettings writes every edited value back into Model and, after an insert, sets its
        /// GSettingsID, so the caller can read the saved state here once the dialog closes.
        /// </summary>
        public SettingsModel Model;

        public frmSetting(FormMode fMode, SettingsModel model)
        {
            InitializeComponent();
            mode = fMode;
            Model = model;
            // Runs after InitializeComponent because it fills controls that must already exist.
            InitForm();
        }

        private void InitForm()
        {
            // A new record starts with empty controls; every other mode shows the stored values.
            if (mode != FormMode.New)
            {
                txtDabirName.Text = Model.DabirName;
                txtStartIncomeLetter.Text = Model.FirstInLetterNo.ToString();
                txtStartOutcomeLetter.Text = Model.FirstOutLetterNo.ToString();
                TxtDabirCode.Text = Model.DabirCode;
                txtDefualtSenderSemat.Tag = Model.GDefaultSenderSematID;
                txtDefualtSenderSemat.Text = Model.SenderStName;
                // The Tag carries the receiver's ID and the Text its display name; SaveSettings
                // turns the Tag back into a Guid.
                txtDefualtReceiverSematID.Tag = Model.GDefaultReceiverSematID;
                txtDefualtReceiverSematID.Text = Model.ReceiverStName;
                txtLetterNo.Text = Model.Ghaleb;
                // Text and Tag both start as the stored format, so the separator change below and
                // GenerateSample have a format to work on even when no format rows exist.
                txtLetterNo.Tag = Model.Ghaleb;
                if (Model.NextLetterNo != null)
                    cmbKind.SelectedIndex = int.Parse(Model.NextLetterNo);
                // Setting the text can raise SelectedIndexChanged, which rewrites the separators
                // in both txtLetterNo.Text and Tag before GenerateSample runs.
                cmbSeperate.Text = Model.Seperate;

                GenerateSample();


            }
            if (mode == FormMode.Delete)
            {
                // Disabling the group locks every input while leaving OK and Cancel usable.
                grp.Enabled = false;
                btnOk.Text = "حذف";
            }
            if (mode == FormMode.View)
            {
                grp.Enabled = false;

            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {

            // The Tag holds the format string, not the sample number shown as Text; it is filled
            // by GenerateGhaleb, by the format dialog or by the separator change. A delete saves
            // no format, so it needs none.
            if (mode != FormMode.Delete && (txtLetterNo.Tag == null || txtLetterNo.Tag.ToString() == String.Empty))
            {
                FMessageBox.Show("فرمت شماره نامه را انتخاب نماييد", "توجه", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (mode != FormMode.Delete)
            {
                // On a failed validation the form stays open and DialogResult is not set.
                if (!SaveSettings())
                {
                    return;
                }
            }
            else
                SettingsDAL.Delete(Model.GSettingsID);
            // Setting DialogResult closes the form when it is shown modally and tells the caller
            // that the save or delete went through.
            this.DialogResult = DialogResult.OK;

        }

        private bool SaveSettings()
        {
            if (!CanSave())
                return false;

            // AccYear is the first four characters of the current Shamsi date string.
            Model.AccYear = int.Parse(AHelper.ToShamsi(DateTime.Now).Substring(0, 4));
            Model.DabirCode = TxtDabirCode.Text;
            Model.DabirName = txtDabirName.Text;

            // Each default ID is taken from the Tag only when a name is shown, so a picker that
            // was never used leaves the model's ID as it was.
            if (txtDefualtReceiverSematID.Text != String.Empty)
            {

                Model.GDefaultReceiverSematID = new Guid(txtDefualtReceiverSematID.Tag.ToString());
                Model.ReceiverStName = txtDefualtReceiverSematID.Text;
            }

            if (txtDefualtSenderSemat.Text != String.Empty)
            {
                Model.GDefaultSenderSematID = new Guid(txtDefualtSenderSemat.Tag.ToString());
                Model.SenderStName = txtDefualtSenderSemat.Text;
            }

            // Prefixing "0" makes an empty box parse as 0; "25" becomes "025", which parses to 25.
            Model.FirstInLetterNo = int.Parse("0" + txtStartIncomeLetter.Text);
            Model.FirstOutLetterNo = int.Parse("0" + txtStartOutcomeLetter.Text);
            Model.Ghaleb = Convert.ToString(txtLetterNo.Tag);
            Model.NextLetterNo = cmbKind.SelectedIndex.ToString();
            Model.Seperate = cmbSeperate.Text;

            // After the first insert GSettingsID is no longer empty, so any later save from this
            // form, for example through the format button followed by OK, updates that record
            // instead of inserting it again.
            if (mode == FormMode.New && Model.GSettingsID == Guid.Empty)
                Model.GSettingsID = SettingsDAL.Insert(Model);
            else
                SettingsDAL.Update(Model);
            return true;
        }

        /// <summary>
        /// Checks the fields in order and shows a warning for the first missing one only. The
        /// sender is not required.
        /// </summary>
        private bool CanSave()
        {
            if (TxtDabirCode.Text == String.Empty)
            {
                FMessageBox.Show("كد دبيرخانه را وارد نماييد", "توجه", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            if (txtDabirName.Text == String.Empty)
            {
                FMessageBox.Show("نام دبيرخانه را وارد نماييد", "توجه", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            if (txtDefualtReceiverSematID.Text == String.Empty)
            {
                FMessageBox.Show("واحد سازماني را وارد نماييد", "توجه", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            if (cmbKind.SelectedIndex == -1)
            {
                FMessageBox.Show("روش شماره نامه را انتخاب نماييد", "توجه", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            if (cmbSeperate.SelectedIndex == -1)
            {
                FMessageBox.Show("جدا كننده نامه را انتخاب نماييد", "توجه", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;

        }

        private void txtStartIncomeLetter_KeyPress(object sender, KeyPressEventArgs e)
        {

            Commponet.MRM.CFormTools.ChekInteger(ref sender, ref e);
        }

        private void txtStartOutcomeLetter_KeyPress(object sender, KeyPressEventArgs e)
        {
            Commponet.MRM.CFormTools.ChekInteger(ref sender, ref e);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The settings are saved first so that a new record has a GSettingsID and the current
            // separator is stored in Model.Seperate before the format dialog and GenerateSample
            // use them.
            if (!SaveSettings()) return;
            if (cmbSeperate.SelectedIndex < 0)
            {
                FMessageBox.Show("جداكننده شماره نامه انتخاب نشده است", "اخطار", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            FormGenerateLetterNoMain frmLetterNo = new FormGenerateLetterNoMain(Model.GSettingsID, cmbSeperate.Text);
            if (frmLetterNo.ShowDialog() == DialogResult.OK)
            {
                // GenerateSample below builds the Tag again from the reloaded format rows.
                txtLetterNo.Tag = frmLetterNo.Ghaleb;
                GenerateSample();
            }
        }

        /// <summary>
        /// Every character the combo can offer is replaced with the chosen one in both the sample
        /// and the format. For example, with "-" chosen, "^Year/^Serial" becomes "^Year-^Serial".
        /// Convert.ToString turns a null Tag into an empty string.
        /// </summary>
        private void cmbSeperate_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtLetterNo.Text = txtLetterNo.Text.Replace("/", cmbSeperate.Text);
            txtLetterNo.Text = txtLetterNo.Text.Replace("-", cmbSeperate.Text);
            txtLetterNo.Text = txtLetterNo.Text.Replace("_", cmbSeperate.Text);
            txtLetterNo.Text = txtLetterNo.Text.Replace("|", cmbSeperate.Text);
            txtLetterNo.Text = txtLetterNo.Text.Replace("\\", cmbSeperate.Text);
            txtLetterNo.Text = txtLetterNo.Text.Replace(":", cmbSeperate.Text);

            txtLetterNo.Tag = Convert.ToString(txtLetterNo.Tag).Replace("/", cmbSeperate.Text);
            txtLetterNo.Tag = Convert.ToString(txtLetterNo.Tag).Replace("-", cmbSeperate.Text);
            txtLetterNo.Tag = Convert.ToString(txtLetterNo.Tag).Replace("_", cmbSeperate.Text);
            txtLetterNo.Tag = Convert.ToString(txtLetterNo.Tag).Replace("|", cmbSeperate.Text);
            txtLetterNo.Tag = Convert.ToString(txtLetterNo.Tag).Replace("\\", cmbSeperate.Text);
            txtLetterNo.Tag = Convert.ToString(txtLetterNo.Tag).Replace(":", cmbSeperate.Text);


        }

        private void GenerateSample()
        {
            this.generateLetterNoBS.DataSource = SecretariatDAL.GenerateLetterNoDAL.SelectAll(Model.GSettingsID);
            // With no rows, GenerateGhaleb would take Substring(0, -1) of an empty string;
            // returning leaves the current Text and Tag untouched.
            if (generateLetterNoBS.Count == 0)
                return;
            SetValuesOfField();

            string ghaleb = GenerateGhaleb();

            // Each token is replaced by its sample value. For rows ^Year and ^Serial with "/",
            // "^Year/^Serial" becomes the current Shamsi year, then "/", then "1".
            string[] splitGhaleb = ghaleb.Split(Model.Seperate.ToCharArray()[0]);
            for (int i = 0; i < splitGhaleb.Length; i++)
                ghaleb = ghaleb.Replace(splitGhaleb[i], ValueOfField(splitGhaleb[i]));
            txtLetterNo.Text = ghaleb;


        }

        /// <summary>
        /// Gives each known token a sample value: date parts are cut from the Shamsi date string at
        /// offsets 0 (four characters), 5 and 8 (two characters each), and the other tokens get
        /// fixed placeholders. Rows with other names keep their loaded value.
        /// </summary>
        private void SetValuesOfField()
        {
            bool isEdit = false;
            foreach (GenerateLetterNoModel item in generateLetterNoBS)
            {
                switch (item.FieldName)
                {
                    case "^Year":

                        item.FieldValue = AHelper.ToShamsi(DateTime.Now).Substring(0, 4);
                        isEdit = true;
                        break;
                    case "^Month":

                        item.FieldValue = AHelper.ToShamsi(DateTime.Now).Substring(5, 2);
                        isEdit = true;
                        break;
                    case "^Day":
                        item.FieldValue = AHelper.ToShamsi(DateTime.Now).Substring(8, 2);
                        isEdit = true;
                        break;
                    case "^Dabir":
                        item.FieldValue = "10";
                        isEdit = true;
                        break;
                    case "^Semat":
                        item.FieldValue = "10";
                        isEdit = true;
                        break;
                    case "^Vahed":
                        item.FieldValue = "10";
                        isEdit = true;
                        break;
                    case "^Serial":
                        item.FieldValue = "1";
                        isEdit = true;
                        break;
                }
                if (isEdit)
                    generateLetterNoBS.EndEdit();
            }
        }

        /// <summary>
        /// Returns the value of the first row whose FieldName matches exactly, or an empty string
        /// when none does, so an unknown token drops out of the sample.
        /// </summary>
        private string ValueOfField(string FieldName)
        {
            string value = "";
            foreach (GenerateLetterNoModel item in generateLetterNoBS)
            {
                if (FieldName == item.FieldName)
                {
                    value = item.FieldValue;
                    break;
                }
            }
            return value;
        }

        /// <summary>
        /// Appends each FieldName followed by the separator and then drops the last character. For
        /// example, ^Year, ^Month and ^Serial with "/" give "^Year/^Month/^Serial/", which becomes
        /// "^Year/^Month/^Serial". Dropping one character works because every separator offered by
        /// the combo is a single character.
        /// </summary>
        private string GenerateGhaleb()
        {
            string ghaleb = string.Empty;
            foreach (GenerateLetterNoModel item in generateLetterNoBS)
            {
                ghaleb += item.FieldName + Model.Seperate;
            }
            ghaleb = ghaleb.Substring(0, ghaleb.Length - 1);
            // Storing the result in the Tag makes the rebuilt format the one that btnOk checks and
            // SaveSettings saves.
            txtLetterNo.Tag = ghaleb;
            return ghaleb;
        }

        private void btnStructure_Click(object sender, EventArgs e)
        {
            frmStructureMain frmGroupStructure = new frmStructureMain(true);
            if (frmGroupStructure.ShowDialog() == DialogResult.OK)
            {
                txtDefualtReceiverSematID.Text = frmGroupStructure.structureModel.stName;
                // The Tag holds the selected unit's GstID, which SaveSettings converts with new
                // Guid(Tag.ToString()).
                txtDefualtReceiverSematID.Tag = frmGroupStructure.structureModel.GstID;
            }
        }

        private void btnDefualtSender_Click(object sender, EventArgs e)
        {
            // The picker is opened with the OUTGOING structure type, whereas the receiver picker
            // is opened with true.
            frmStructureMain frmGroupStructure = new frmStructureMain(LetterStructureType.OUTGOING);
            if (frmGroupStructure.ShowDialog() == DialogResult.OK)
            {
                txtDefualtSenderSemat.Text = frmGroupStructure.structureModel.stName;
                txtDefualtSenderSemat.Tag = frmGroupStructure.structureModel.GstID;
            }
        }

        private void frmSetting_Load(object sender, EventArgs e)
        {

        }
    }
}
