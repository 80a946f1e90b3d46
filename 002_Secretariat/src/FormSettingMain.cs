using System.Collections;
using SecretariatDAL;
using SecretariatModel;

namespace Secretariat
{
    /// <summary>
    /// دبيرخانه ها (تنظيمات شماره نامه و گيرنده و فرستنده پيش فرض)؛ ايجاد، ويرايش و حذف با فرم frmSetting
    /// </summary>
    public class FormSettingMain : frmBasicListMain
    {
        public FormSettingMain(bool selectMode)
            : base(selectMode, "دبيرخانه ها", "DabirCode", "كد دبيرخانه", "DabirName", "نام دبيرخانه", "AccYear", "سال", "Ghaleb", "فرمت شماره نامه", "ReceiverStName", "گیرنده پیش فرض")
        {
        }

        protected override IList LoadRows()
        {
            return SettingsDAL.SelectAll();
        }

        /// <summary>The list is read again even after a cancel: frmSetting saves a new row before its format dialog opens.</summary>
        protected override bool EditRow(FormMode mode, object row)
        {
            new frmSetting(mode == FormMode.Insert ? FormMode.New : mode, (SettingsModel)row ?? new SettingsModel()).ShowDialog();
            return true;
        }
    }
}
