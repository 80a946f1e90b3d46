/*
 * Shows the Eghdam basic-information table in the shared list form with one Name column, in select
 * mode when the caller asks.
 */
using SecretariatDAL;

namespace Secretariat
{
    /// <summary>
    /// انواع اقدام
    /// </summary>
    public class frmEghdamMain : frmBasicListMain
    {
        public frmEghdamMain(bool selectMode)
            : base(selectMode, BasicInfoTable.Eghdam, "انواع اقدام", "Name", "عنوان اقدام")
        {
        }
    }
}
