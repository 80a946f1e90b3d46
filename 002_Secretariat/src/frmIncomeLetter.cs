/*
 * Fills the letter editor's boxes from a LettersModel and lets lookup dialogs fill the subject,
 * sender, receiver and class boxes. Which lookups the sender and receiver buttons open depends on
 * m_Kind. On OK the form either deletes the letter, or checks the required boxes, copies the
 * model, writes the box values into the copy and inserts or updates it through LettersDAL. Dates
 * are shown as Shamsi text and converted back to DateTime on save, and DialogResult becomes OK
 * only after the DAL call returns.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Commponet.MRM;
using DORSANEX.CommonLibrary;
using SecretariatDAL;
using SecretariatModel;

namespace Secretariat
{
    /// <summary>
    /// The letter editor. Insert saves a new letter numbered from the settings, Update saves the changes, Delete deletes
    /// the letter after a confirmation; IncomeLetter then holds the saved letter (a copy: the given one is not touched).
    /// Chosen ids are kept in the boxes' Tags until the letter is saved.
    /// </summary>
    public partial class frmIncomeLetter : frmBase
    {
        /// <summary>
        /// Chosen at construction and never changed; btnOk_Click branches on it to delete, insert
        /// or update.
        /// </summary>
        FormMode m_Mode;
        /// <summary>
        /// Drives the sender and receiver lookups and, on insert, the LetterKind written to the new
        /// letter.
        /// </summary>
        LetterKind m_Kind;

        public LettersModel IncomeLetter { get; set; }

        /// <summary>
        /// Uses the given kind instead of the one stored in the letter, and for a new letter
        /// prefills the sender with the logged-in person when there is one.
        /// </summary>
        public frmIncomeLetter(FormMode mode, LettersModel letter, LetterKind letterKind, FormMode mode2)
            : this(mode, letter, mode2)
        {
            // Runs after the chained constructor, so it replaces the kind that constructor read
            // from letter.LetterKind.
            m_Kind = letterKind;
            if (mode == FormMode.Insert && CGlobalValue.Person != null)
                SetBox(txtSender, CGlobalValue.Person.empName + " " + CGlobalValue.Person.empFamily, CGlobalValue.Person.GempID);
        }

        public frmIncomeLetter(FormMode mode, LettersModel letter, FormMode mode2)
        {
            InitializeComponent();
            m_Mode = mode;
            m_Kind = (LetterKind)letter.LetterKind;
            IncomeLetter = letter;
            txtLetterNo.Text = letter.CLetterNo;
            // A new letter shows the current date rather than the model's date.
            txtDabirDate.Text = Shamsi(mode == FormMode.Insert ? DateTime.Now : letter.DabirDate);
            txtLetterDate.Text = Shamsi(mode == FormMode.Insert ? DateTime.Now : letter.LetterDate);
            txtResponseExpire.Text = Shamsi(letter.ResponseExpire);
            SetBox(txtSubject, letter.sName, letter.GSubjectID);
            SetBox(txtSender, letter.SenderName, letter.GSenderID);
            SetBox(txtReceiver, letter.ReceiverName, letter.GReceiverID);
            SetBox(txtKelase, letter.kName, letter.GKelaseID);
            txtDocumentDesc.Text = letter.DocumentDesc;
            txtCheckideh.Text = letter.Checkideh;
            txtAtf.Text = letter.Atf;
            txtPeyro.Text = letter.Peyro;
            cmbEmergence.SelectedIndex = Index(letter.Emergence);
            cmbCategory.SelectedIndex = Index(letter.Category);
            // Delete mode shows the letter read-only, and the OK button then deletes it.
            if (mode == FormMode.Delete)
            {
                grpLetter.Enabled = false;
                btnOk.Text = "حذف";
            }
        }

        /// <summary>
        /// Dates before year 1753, such as DateTime.MinValue, show as an empty box; btnOk_Click
        /// stores an empty box as DateTime.MinValue, so an unset date stays unset.
        /// </summary>
        static string Shamsi(DateTime date)
        {
            return date.Year < 1753 ? "" : AHelper.ToShamsi(date);
        }

        /// <summary>
        /// Turns a stored code into a combo index, with anything outside 0 to 2 falling back to 0:
        /// "2" gives 2, while "5", "x" and null give 0. Save writes SelectedIndex back as text, so
        /// the values round-trip.
        /// </summary>
        static int Index(string code)
        {
            int i;
            return int.TryParse(code, out i) && i >= 0 && i <= 2 ? i : 0;
        }

        /// <summary>
        /// An empty id leaves Tag null, which the OK check treats as nothing chosen.
        /// </summary>
        static void SetBox(TextBox box, string text, Guid id)
        {
            box.Text = text;
            box.Tag = id == Guid.Empty ? null : (object)id;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (m_Mode == FormMode.Delete)
            {
                // Answering No leaves the dialog open and the letter untouched.
                if (FMessageBox.Show("آيا از حذف اين نامه مطمئن هستيد؟", "حذف", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                LettersDAL.Delete(IncomeLetter.GLetterID);
                DialogResult = DialogResult.OK;
                return;
            }
            // Checks run in this order and only the first missing item is reported: with no
            // subject and no sender, only the subject message appears.
            string missing = txtSubject.Tag == null ? "موضوع نامه" : txtSender.Tag == null ? "فرستنده نامه" : txtReceiver.Tag == null ? "گيرنده نامه"
                : txtDocumentDesc.Text.Trim() == "" ? "عنوان نامه" : null;
            if (missing != null)
            {
                FMessageBox.Show(missing + " را مشخص نماييد", "توجه");
                return;
            }
            // Works on a shallow copy made through the protected MemberwiseClone, so IncomeLetter
            // keeps its old values when date conversion fails or a DAL call throws.
            LettersModel m = (LettersModel)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(IncomeLetter, null);
            try
            {
                // An empty box stores DateTime.MinValue; a conversion error from either date
                // aborts the save with a message.
                m.LetterDate = txtLetterDate.Text.Trim() == "" ? DateTime.MinValue : AHelper.ToMiladi(txtLetterDate.Text);
                m.ResponseExpire = txtResponseExpire.Text.Trim() == "" ? DateTime.MinValue : AHelper.ToMiladi(txtResponseExpire.Text);
            }
            catch (Exception)
            {
                FMessageBox.Show("تاريخ وارد شده نامعتبر است", "توجه");
                return;
            }
            // The three required Tags were checked non-null above and are set only by SetBox, so
            // they hold Guid values.
            m.GSubjectID = (Guid)txtSubject.Tag;
            m.sName = txtSubject.Text;
            m.GSenderID = (Guid)txtSender.Tag;
            m.SenderName = txtSender.Text;
            m.GReceiverID = (Guid)txtReceiver.Tag;
            m.ReceiverName = txtReceiver.Text;
            // The class is optional; with none chosen, Guid.Empty is stored.
            m.GKelaseID = txtKelase.Tag == null ? Guid.Empty : (Guid)txtKelase.Tag;
            m.kName = txtKelase.Text;
            m.DocumentDesc = txtDocumentDesc.Text.Trim();
            m.Checkideh = txtCheckideh.Text;
            m.Atf = txtAtf.Text;
            m.Peyro = txtPeyro.Text;
            m.Emergence = cmbEmergence.SelectedIndex.ToString();
            m.Category = cmbCategory.SelectedIndex.ToString();
            if (m_Mode == FormMode.Insert)
            {
                m.LetterKind = (byte)m_Kind;
                m.DabirDate = DateTime.Now;
                // LetterYear is the first four characters of the Shamsi text of DabirDate, parsed
                // as an integer.
                m.LetterYear = int.Parse(AHelper.ToShamsi(m.DabirDate).Substring(0, 4));
                LettersDAL.Insert(m, CGlobalValue.GSettingID);
            }
            else
                LettersDAL.Update(m);
            // Replaced only after the insert or update has returned.
            IncomeLetter = m;
            DialogResult = DialogResult.OK;
        }

        private void txtDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            CFormTools.ChekDate(ref sender, ref e);
        }

        private void btnSubject_Click(object sender, EventArgs e)
        {
            FormLookUpSubject frm = new FormLookUpSubject(SubjectDAL.SelectAll());
            if (frm.ShowDialog() == DialogResult.OK)
                SetBox(txtSubject, frm.m_CurrentSubject.sName, frm.m_CurrentSubject.GsID);
        }

        private void btnKelase_Click(object sender, EventArgs e)
        {
            FormLookUpKelase frm = new FormLookUpKelase(BasicListDAL.SelectAll(BasicInfoTable.Kelase).ConvertAll(k => new KelaseModel { GkID = k.ID, kCode = k.Code, kName = k.Name }));
            if (frm.ShowDialog() == DialogResult.OK)
                SetBox(txtKelase, frm.m_CurrentKelase.kName, frm.m_CurrentKelase.GkID);
        }

        /// <summary>An income letter comes from an outside party, an outgoing one from a sending position, an inner one from any position holder.</summary>
        private void btnSender_Click(object sender, EventArgs e)
        {
            if (m_Kind == LetterKind.Income)
                PickCustomer(txtSender);
            else if (m_Kind == LetterKind.Outcome)
                PickStructure(txtSender);
            else
            {
                // Any other kind, including inner letters, picks from a person list.
                FormLookUpPerson frm = new FormLookUpPerson(SecCanReciveDAL.SelectByGStructIDAndGEmpID(Guid.Empty));
                if (frm.ShowDialog() == DialogResult.OK)
                    SetBox(txtSender, frm.m_CurrentPerson.empName + " " + frm.m_CurrentPerson.empFamily, frm.m_CurrentPerson.GempID);
            }
        }

        private void btnReceiver_Click(object sender, EventArgs e)
        {
            if (m_Kind == LetterKind.Outcome)
                PickCustomer(txtReceiver);
            else
                PickStructure(txtReceiver);
        }

        void PickCustomer(TextBox box)
        {
            FormLookUpCustomerEmploy frm = new FormLookUpCustomerEmploy(1);
            if (frm.ShowDialog() == DialogResult.OK)
                SetBox(box, frm.m_CustomerEmploy.CustName, frm.m_CustomerEmploy.GCustomerID);
        }

        void PickStructure(TextBox box)
        {
            // Passes the current kind on, so the same structure lookup serves both sender and
            // receiver choices.
            FormLookUpStructure frm = new FormLookUpStructure(m_Kind);
            if (frm.ShowDialog() == DialogResult.OK)
                SetBox(box, frm.m_CurrentEmploy.empName + " " + frm.m_CurrentEmploy.empFamily, frm.m_CurrentEmploy.GempID);
        }

        /// <summary>Starts the letter from a template: its name, subject and receiving person, where those are found.</summary>
        private void btnTemplate_Click(object sender, EventArgs e)
        {
            frmTemplateList frm = new frmTemplateList(0);
            if (frm.ShowDialog() != DialogResult.OK)
                return;
            txtDocumentDesc.Text = frm.Template.TemplateName;
            // Each lookup returns null when the template's name has no match, and that box is then
            // left as it was; otherwise the returned value is converted to a Guid.
            object id = TemplateDAL.SelectSubject(frm.Template.Subject, null, null, "");
            if (id != null)
                SetBox(txtSubject, frm.Template.Subject, (Guid)Comon.ToType(id, typeof(Guid)));
            id = TemplateDAL.SelectReceiverPers(frm.Template.Girande2, null, null, "");
            if (id != null)
                SetBox(txtReceiver, frm.Template.Girande2, (Guid)Comon.ToType(id, typeof(Guid)));
        }
    }
}
