/*
 * Opens the shared basic-list form on the ResultPurSuit table, showing its Name column. selectMode
 * passes through unchanged.
 */
using SecretariatDAL;

namespace Secretariat
{
    /// <summary>
    /// نتايج پيگيري
    /// </summary>
    public class frmResultPurSuitMain : frmBasicListMain
    {
        public frmResultPurSuitMain(bool selectMode)
            : base(selectMode, BasicInfoTable.ResultPurSuit, "نتايج پيگيري", "Name", "عنوان نتيجه پيگيري")
        {
        }
    }
}
