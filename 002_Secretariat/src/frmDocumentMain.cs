using System.Collections;
using SecretariatDAL;
using SecretariatModel;

namespace Secretariat
{
    /// <summary>
    /// انواع مدرک
    /// </summary>
    public class frmDocumentMain : frmBasicListMain
    {
        public frmDocumentMain()
            : base(false, "انواع مدرک", "Name", "عنوان مدرک")
        {
        }

        protected override IList LoadRows()
        {
            return BasicListDAL.SelectAll(BasicInfoTable.Document);
        }

        protected override bool EditRow(FormMode mode, object row)
        {
            return EditBasicRow(BasicInfoTable.Document, mode, (BasicInfoModel)row);
        }
    }
}
