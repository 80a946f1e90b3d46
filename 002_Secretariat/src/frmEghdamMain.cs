using System.Collections;
using SecretariatDAL;
using SecretariatModel;

namespace Secretariat
{
    /// <summary>
    /// انواع اقدام
    /// </summary>
    public class frmEghdamMain : frmBasicListMain
    {
        public frmEghdamMain(bool selectMode)
            : base(selectMode, "انواع اقدام", "Name", "عنوان اقدام")
        {
        }

        protected override IList LoadRows()
        {
            return BasicListDAL.SelectAll(BasicInfoTable.Eghdam);
        }

        protected override bool EditRow(FormMode mode, object row)
        {
            return EditBasicRow(BasicInfoTable.Eghdam, mode, (BasicInfoModel)row);
        }
    }
}
