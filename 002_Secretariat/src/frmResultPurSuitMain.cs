using System.Collections;
using SecretariatDAL;
using SecretariatModel;

namespace Secretariat
{
    /// <summary>
    /// نتايج پيگيري
    /// </summary>
    public class frmResultPurSuitMain : frmBasicListMain
    {
        public frmResultPurSuitMain(bool selectMode)
            : base(selectMode, "نتايج پيگيري", "Name", "عنوان نتيجه پيگيري")
        {
        }

        protected override IList LoadRows()
        {
            return BasicListDAL.SelectAll(BasicInfoTable.ResultPurSuit);
        }

        protected override bool EditRow(FormMode mode, object row)
        {
            return EditBasicRow(BasicInfoTable.ResultPurSuit, mode, (BasicInfoModel)row);
        }
    }
}
