using System.Collections;
using System.Windows.Forms;
using DORSANEX.CommonLibrary;
using SecretariatDAL;
using SecretariatModel;

namespace Secretariat
{
    /// <summary>
    /// ساختار سازماني (سمت ها) و دارنده هر سمت
    /// <para>در حالت انتخاب، سمت انتخاب شده در structureModel برگردانده ميشود</para>
    /// </summary>
    public class frmStructureMain : frmBasicListMain
    {
        private bool m_HeldOnly;

        /// <summary>The chosen position in select mode.</summary>
        public StructuresModel structureModel { get; set; }

        public frmStructureMain(bool selectMode)
            : base(selectMode, "ساختار سازماني", "stCode", "کد سمت", "stName", "عنوان سمت", "ParentName", "سمت بالاتر", "PersonName", "دارنده سمت")
        {
        }

        /// <summary>Picks a position letters go out from: only the positions an employee holds.</summary>
        public frmStructureMain(LetterStructureType structureType)
            : this(true)
        {
            m_HeldOnly = structureType == LetterStructureType.OUTGOING;
        }

        protected override IList LoadRows()
        {
            return StructuresDAL.SelectAll(m_HeldOnly);
        }

        protected override bool EditRow(FormMode mode, object row)
        {
            StructuresModel item = (StructuresModel)row;
            if (mode == FormMode.Delete && StructuresDAL.InUse(item.GstID))
            {
                FMessageBox.Show("اين سمت داراي زيرمجموعه است يا از آن استفاده شده و قابل حذف نميباشد", "اطلاع", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return new frmStructure(mode, item ?? new StructuresModel()).ShowDialog() == DialogResult.OK;
        }

        protected override void Choose(object row)
        {
            structureModel = (StructuresModel)row;
        }
    }
}
