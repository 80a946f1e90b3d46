using SecretariatDAL;

namespace Secretariat
{
    /// <summary>
    /// نحوه ارسال و دريافت
    /// </summary>
    public class frmSendReceiveMain : frmBasicListMain
    {
        public frmSendReceiveMain()
            : base(false, BasicInfoTable.SendReceive, "نحوه ارسال و دريافت", "Name", "عنوان")
        {
        }
    }
}
