using System.Collections;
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
            : base(selectMode, "کلاسه بايگاني", "Code", "کد کلاسه", "Name", "عنوان کلاسه")
        {
        }

        /// <summary>The class chosen in select mode (frmBaygani reads kName and GkID).</summary>
        public KelaseModel kelaseModel { get; set; }

        protected override void Choose(object row)
        {
            BasicInfoModel item = (BasicInfoModel)row;
            kelaseModel = new KelaseModel { GkID = item.ID, kCode = item.Code, kName = item.Name };
        }

        protected override IList LoadRows()
        {
            return BasicListDAL.SelectAll(BasicInfoTable.Kelase);
        }

        protected override bool EditRow(FormMode mode, object row)
        {
            return EditBasicRow(BasicInfoTable.Kelase, mode, (BasicInfoModel)row);
        }
    }
}
