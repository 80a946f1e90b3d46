/*
 * Shows the Document basic-information table in the shared list form, with one Name column and no
 * select mode.
 */
using SecretariatDAL;

namespace Secretariat
{
    /// <summary>
    /// انواع مدرک
    /// </summary>
    public class frmDocumentMain : frmBasicListMain
    {
        public frmDocumentMain()
            : base(false, BasicInfoTable.Document, "انواع مدرک", "Name", "عنوان مدرک")
        {
        }
    }
}
