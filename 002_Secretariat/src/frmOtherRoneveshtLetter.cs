/*
 * Lists and edits the people attached to one letter under one kind, through OtherSendRecLetterDAL.
 * The kind is 1 by default and 2 in the frmOtherRonevesht subclass, which also sets the title. On
 * load and after each insert or delete, Fill re-queries the rows for this letter and kind and
 * rebinds the grid. Adding opens a structure lookup to pick a person, rejects anyone already
 * listed, and stores the person with a position.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DORSANEX.CommonLibrary;
using SecretariatDAL;
using SecretariatModel;

namespace Secretariat
{
    /// <summary>
    /// The letter's other receivers (OtherSendRecLetter kind 1): each a position holder, kept with the position they hold.
    /// frmOtherRonevesht shows the letter's copies (kind 2) the same way.
    /// </summary>
    public partial class frmOtherRoneveshtLetter : frmBase
    {
        LettersModel m_Letter;
        /// <summary>
        /// Stored with each inserted row and used to filter the rows shown. Only the protected
        /// constructor changes it.
        /// </summary>
        byte m_Kind = 1;

        public frmOtherRoneveshtLetter(LettersModel letter)
        {
            InitializeComponent();
            m_Letter = letter;
        }

        protected frmOtherRoneveshtLetter(LettersModel letter, byte kind, string title)
            : this(letter)
        {
            m_Kind = kind;
            Text = title;
        }

        private void frmOtherRoneveshtLetter_Load(object sender, EventArgs e)
        {
            AHelper.FarsiBuilt(grdOther);
            Fill();
        }

        void Fill()
        {
            OtherBS.DataSource = OtherSendRecLetterDAL.SelectAll(m_Letter.GLetterID, m_Kind);
            btnDelete.Enabled = OtherBS.Count > 0;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            FormLookUpStructure frm = new FormLookUpStructure(LetterKind.InnerLetter);
            if (frm.ShowDialog() != DialogResult.OK)
                return;
            Guid person = frm.m_CurrentEmploy.GempID;
            // The duplicate check runs on the list Fill bound, so it relies on SelectAll returning
            // a List of OtherSendRecLetterModel. Any other type makes this cast throw.
            if (((List<OtherSendRecLetterModel>)OtherBS.DataSource).Exists(o => o.GPersonID == person))
            {
                FMessageBox.Show("اين شخص قبلا انتخاب شده است", "توجه");
                return;
            }
            // When the person holds several positions, the first one returned is kept. Guid.Empty
            // is stored for someone with none.
            List<StructuresModel> semat = EmployToUserDAL.SelectStructures(person);
            OtherSendRecLetterDAL.Insert(m_Letter.GLetterID, person, semat.Count > 0 ? semat[0].GstID : Guid.Empty, m_Kind);
            Fill();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (OtherBS.Current == null)
                return;
            if (FMessageBox.Show("آيا از انجام این کار مطمئن هستيد؟", "حذف", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // The current row is cast to the model to get its own row id, not the person id.
            OtherSendRecLetterDAL.Delete(((OtherSendRecLetterModel)OtherBS.Current).GOtherSendRecID);
            Fill();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }

    /// <summary>The letter's copies (رونوشت).</summary>
    public class frmOtherRonevesht : frmOtherRoneveshtLetter
    {
        public frmOtherRonevesht(LettersModel letter)
            : base(letter, 2, "رونوشت های نامه")
        {
        }
    }
}
