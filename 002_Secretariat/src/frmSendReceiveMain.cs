using System.Collections;
using SecretariatDAL;
using SecretariatModel;

namespace Secretariat
{
    /// <summary>
    /// نحوه ارسال و دريافت
    /// </summary>
    public class frmSendReceiveMain : frmBasicListMain
    {
        public frmSendReceiveMain()
            : base(false, "نحوه ارسال و دريافت", "Name", "عنوان")
        {
        }

        protected override IList LoadRows()
        {
            return BasicListDAL.SelectAll(BasicInfoTable.SendReceive);
        }

        protected override bool EditRow(FormMode mode, object row)
        {
            return EditBasicRow(BasicInfoTable.SendReceive, mode, (BasicInfoModel)row);
        }
    }
}
