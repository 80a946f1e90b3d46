using SecretariatDAL;
using SecretariatModel;

namespace Secretariat
{
    /// <summary>
    /// کلاسه بايگاني
    /// </summary>
    public class frmKelaseMain : frmBasicListMain
    {
        public frmKelaseMain(bool selectMode)
            : base(selectMode, BasicInfoTable.Kelase, "کلاسه بايگاني", "Code", "کد کلاسه", "Name", "عنوان کلاسه")
        {
        }

        /// <summary>The class chosen in select mode (frmBaygani reads kName and GkID).</summary>
        public KelaseModel kelaseModel { get; set; }

        protected override void Choose(object row)
        {
            BasicInfoModel item = (BasicInfoModel)row;
            kelaseModel = new KelaseModel { GkID = item.ID, kCode = item.Code, kName = item.Name };
        }
    }
}
