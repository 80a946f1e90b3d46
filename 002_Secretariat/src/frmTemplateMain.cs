using System.Collections;
using System.Windows.Forms;
using SecretariatDAL;
using SecretariatModel;

namespace Secretariat
{
    /// <summary>
    /// الگوهاي نامه (گيرنده، پرسنل گيرنده و موضوع)؛ نامه از الگو با frmTemplateList شروع ميشود
    /// </summary>
    public class frmTemplateMain : frmBasicListMain
    {
        public frmTemplateMain()
            : base(false, "الگوهاي نامه", "TemplateName", "نام الگو", "Girande1", "گيرنده", "Girande2", "پرسنل گيرنده", "Subject", "موضوع")
        {
        }

        protected override IList LoadRows()
        {
            return TemplateDAL.SelectAll(null, null, "");
        }

        protected override bool EditRow(FormMode mode, object row)
        {
            return new frmTemplate(mode, (TemplateModel)row ?? new TemplateModel()).ShowDialog() == DialogResult.OK;
        }
    }
}
