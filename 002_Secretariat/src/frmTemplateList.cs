/*
 * Shows the templates returned by TemplateDAL.SelectAll in a grid and hands the chosen row back
 * through Template. When built with a nonzero kind it also shows a receiver structure, a receiver
 * person and a subject box, and returns their IDs through the G-properties. The boxes are filled
 * in one of two ways: the lookup dialogs put the ID in Tag, while selecting a grid row copies
 * names and clears the Tags. On OK, btnOk_Click validates, calls FillID to resolve missing Tags by
 * name, parses each Tag as a Guid, and closes with DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using DORSANEX.CommonLibrary;
using SecretariatModel;
using SecretariatDAL;

namespace Secretariat
{
    public partial class frmTemplateList : frmBase
    {
        /// <summary>
        /// Set on every grid selection change and again on OK, so it can hold a row even when the
        /// dialog is cancelled.
        /// </summary>
        TemplateModel m_Template;
        /// <summary>
        /// 0 hides the receiver and subject group; any other value shows it, but only 1 makes
        /// btnOk_Click require the fields.
        /// </summary>
        int Kind = 0;

        public TemplateModel Template { get { return m_Template; } }

        public frmTemplateList(int kind)
        {
            InitializeComponent();
            Kind = kind;
            // Loaded in the constructor, so the grid has rows and may raise SelectionChanged
            // before Load runs.
            TemplateBS.DataSource = TemplateDAL.SelectAll(null, null, "");
            if (Kind == 0)
            {
                groupBox1.Visible = false;
                // The grid's top is at 12, so a height of 360 puts its bottom at 372, covering the
                // hidden group's area and ending just above btnOk at 376.
                grdTemplate.Height = 360;
            }
            else
            {
                groupBox1.Visible = true;
                // 12 + 230 = 242, which clears the group box that starts at 247.
                grdTemplate.Height = 230;
            }
        }

        /// <summary>
        /// These stay Guid.Empty when the matching box is empty, so callers should read Guid.Empty as not chosen.
        /// </summary>
        Guid m_ReceiverID = Guid.Empty;
        Guid m_SubjectID = Guid.Empty;
        Guid m_ReceiverSematID = Guid.Empty;
        public Guid GReceiverID { get { return m_ReceiverID; } }
        public Guid GSubjectID { get { return m_SubjectID; } }
        public Guid GReceiverSematID { get { return m_ReceiverSematID; } }


        private void btnOk_Click(object sender, EventArgs e)
        {
            // With no templates, OK does nothing and the dialog stays open.
            if (TemplateBS.Count == 0) return;

            if (Kind == 1)
            {
                // Either receiver box is enough, but a subject is always required.
                if (txtReceiver.Text == string.Empty && txtReceiverPers.Text == string.Empty)
                {
                    FMessageBox.Show("نام گيرنده نامه را مشخص نماييد", "توجه");
                    return;
                }
                if (txtSubject.Text == string.Empty)
                {
                    FMessageBox.Show("موضوع نامه را مشخص نماييد", "توجه");
                    return;
                }

            }

            m_Template = (TemplateModel)TemplateBS.Current;

            // Tags must be resolved before the Guid parsing below, since text copied from a
            // template row arrives without a Tag.
            FillID();
            // The structure box feeds m_ReceiverSematID, and the person box feeds m_ReceiverID.
            if (txtReceiver.Text != string.Empty)
                m_ReceiverSematID = new Guid(txtReceiver.Tag.ToString());
            if (txtReceiverPers.Text != string.Empty)
                m_ReceiverID = new Guid(txtReceiverPers.Tag.ToString());
            if (txtSubject.Text != string.Empty)
                m_SubjectID = new Guid(txtSubject.Tag.ToString());


            // Callers should check for OK before reading Template or the G-properties.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void FillID()
        {
            // Only boxes that have text but no Tag are looked up, so IDs set by the lookup dialogs
            // are kept.
            if (txtReceiver.Tag == null && txtReceiver.Text != string.Empty)
                txtReceiver.Tag = TemplateDAL.SelectReceiver(txtReceiver.Text, null, null, "");
            if (txtReceiverPers.Tag == null && txtReceiverPers.Text != string.Empty)
                txtReceiverPers.Tag = TemplateDAL.SelectReceiverPers(txtReceiverPers.Text, null, null, "");
            if (txtSubject.Tag == null && txtSubject.Text != string.Empty)
                txtSubject.Tag = TemplateDAL.SelectSubject(txtSubject.Text, null, null, "");
        }


        #region نام گيرنده و موضوع نامه
        private void btnSearchReceiver_Click(object sender, EventArgs e)
        {
            frmStructureMain frm = new frmStructureMain(true);
            // Cancelling leaves the box text and Tag unchanged.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                txtReceiver.Text = frm.structureModel.stName;
                txtReceiver.Tag = frm.structureModel.GstID;
            }
        }

        private void btnSearchReceiverPers_Click(object sender, EventArgs e)
        {
            JalnovoPayroll.FormLovEmployee frm = new JalnovoPayroll.FormLovEmployee();
            // As with the structure lookup, the shown name goes in Text and the ID object in Tag.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                txtReceiverPers.Text = frm.Employee.empName;
                txtReceiverPers.Tag = frm.Employee.GempID;
            }
        }

        private void btnSearchSubject_Click(object sender, EventArgs e)
        {
            frmSubjectMain frm = new frmSubjectMain(true);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                txtSubject.Text = frm.currentSubject.sName;
                // Stored as a string, unlike the other Tags; btnOk_Click parses the Guid through
                // ToString, so both kinds work.
                txtSubject.Tag = frm.currentSubject.GsID.ToString();
            }
        }
        #endregion

        /// <summary>
        /// Copies the template's stored receiver and subject into the boxes, so picking a row
        /// overwrites any receiver or subject chosen earlier; their Tags are cleared for FillID
        /// to look the new names up.
        /// </summary>
        private void grdTemplate_SelectionChanged(object sender, EventArgs e)
        {
            m_Template = (TemplateModel)TemplateBS.Current;
            // Girande1 goes to the structure box and Girande2 to the person box, matching the
            // lookups in FillID.
            txtReceiver.Text = m_Template.Girande1;
            txtReceiverPers.Text = m_Template.Girande2;
            txtSubject.Text = m_Template.Subject;
            txtReceiver.Tag = txtReceiverPers.Tag = txtSubject.Tag = null;
        }

        private void frmTemplateList_Load(object sender, EventArgs e)
        {
            AHelper.FarsiBuilt(grdTemplate);
            AHelper.Grouping(grdTemplate);
        }
    }
}
