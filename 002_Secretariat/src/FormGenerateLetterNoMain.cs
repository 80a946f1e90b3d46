/*
 * Lets the user build a letter-number format by moving parts between two list boxes. lstParts
 * holds the unused parts, and lstChosen holds the ordered parts of the format. The constructor
 * reads the saved field names for the settings row and splits the fixed Parts table between the
 * two lists. Each add, remove or reorder calls ShowSample to redraw the caption preview. On OK the
 * chosen names are saved in list order and joined into Ghaleb, so callers should read Ghaleb only
 * after an OK result.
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
    /// ساخت فرمت شماره نامه از اجزاي آن (سال، ماه، روز، کد دبيرخانه، سمت، واحد و شماره رديف)
    /// <para>با تاييد، اجزا براي دبيرخانه ذخيره و فرمت در Ghaleb برگردانده ميشود</para>
    /// </summary>
    public partial class FormGenerateLetterNoMain : frmBase
    {
        /// <summary>A part of the letter number: its field name (^Year ...) shown under its caption.</summary>
        private class Part
        {
            public string Name;
            public string Caption;
            public override string ToString() { return Caption; }
        }

        /// <summary>
        /// The items placed in either list box come from this array, and ToString supplies the
        /// caption each list shows.
        /// </summary>
        private static readonly Part[] Parts =
        {
            new Part { Name = "^Year", Caption = "سال" }, new Part { Name = "^Month", Caption = "ماه" }, new Part { Name = "^Day", Caption = "روز" },
            new Part { Name = "^Dabir", Caption = "کد دبيرخانه" }, new Part { Name = "^Semat", Caption = "کد سمت" }, new Part { Name = "^Vahed", Caption = "کد واحد" },
            new Part { Name = "^Serial", Caption = "شماره رديف" }
        };

        private Guid m_SettingsID;
        private string m_Seperate;

        /// <summary>The format: the chosen field names joined by the separator, e.g. "^Year/^Serial".</summary>
        public string Ghaleb { get; set; }

        public FormGenerateLetterNoMain(Guid gSettingsID, string seperate)
        {
            InitializeComponent();
            m_SettingsID = gSettingsID;
            m_Seperate = seperate;
            // These are the saved field names in their stored order. For example, a saved ^Year,
            // ^Serial leaves the other five parts in lstParts.
            List<string> chosen = new List<GenerateLetterNoModel>(GenerateLetterNoDAL.SelectAll(gSettingsID)).ConvertAll(g => g.FieldName);
            foreach (Part p in Parts)
                if (!chosen.Contains(p.Name)) lstParts.Items.Add(p);
            foreach (string name in chosen)
                lstChosen.Items.Add(Array.Find(Parts, p => p.Name == name));
            ShowSample();
        }

        private void ShowSample()
        {
            List<string> captions = new List<string>();
            foreach (Part p in lstChosen.Items) captions.Add(p.Caption);
            // The preview shows captions with spaces around the separator, while the saved format
            // has none.
            lblSample.Text = string.Join(" " + m_Seperate + " ", captions.ToArray());
        }

        private static void Move(ListBox from, ListBox to)
        {
            if (from.SelectedItem == null) return;
            to.Items.Add(from.SelectedItem);
            from.Items.Remove(from.SelectedItem);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            Move(lstParts, lstChosen);
            ShowSample();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            Move(lstChosen, lstParts);
            ShowSample();
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            MoveChosen(-1);
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            MoveChosen(1);
        }

        private void MoveChosen(int step)
        {
            int i = lstChosen.SelectedIndex;
            // Nothing moves without a selection or past either end. For example, Up on index 0
            // gives -1, and Down on the last index gives Count.
            if (i < 0 || i + step < 0 || i + step >= lstChosen.Items.Count) return;
            object item = lstChosen.Items[i];
            lstChosen.Items.RemoveAt(i);
            lstChosen.Items.Insert(i + step, item);
            // The moved item is reselected so that repeated Up or Down clicks keep moving it.
            lstChosen.SelectedIndex = i + step;
            ShowSample();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (lstChosen.Items.Count == 0)
            {
                FMessageBox.Show("اجزاي شماره نامه را انتخاب نماييد", "توجه", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            List<string> names = new List<string>();
            foreach (Part p in lstChosen.Items) names.Add(p.Name);
            // The format is saved before Ghaleb and the result are set, so an exception from Save
            // leaves the dialog open with Ghaleb unchanged.
            GenerateLetterNoDAL.Save(m_SettingsID, names);
            Ghaleb = string.Join(m_Seperate, names.ToArray());
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing a modal dialog leaves its result as Cancel, and nothing is saved.
            Close();
        }
    }
}
