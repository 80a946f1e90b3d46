/*
 * Personnel list built on the shared basic-list form, which calls the overrides below. LoadRows
 * supplies the rows from tblEmploy. EditRow opens frmEmploy for a row, and Choose keeps the picked
 * row in Employee.
 */
using System.Collections;
using System.Windows.Forms;
using DORSANEX.CommonLibrary;
using JalnovoPayrollModel;
using SecretariatDAL;
using SecretariatModel;

namespace JalnovoPayroll
{
    /// <summary>
    /// فهرست پرسنل با ايجاد، ويرايش و حذف؛ با دکمه تاييد، پرسنل انتخاب شده در Employee برگردانده ميشود
    /// </summary>
    public class FormLovEmployee : Secretariat.frmBasicListMain
    {
        public EmployModel Employee { get; set; }

        /// <summary>
        /// The field/caption pairs name the EmployModel properties shown as columns, with their
        /// Persian headers.
        /// </summary>
        public FormLovEmployee()
            : base(true, "پرسنل", "empCode", "کد پرسنلي", "empName", "نام", "empFamily", "نام خانوادگي", "empFather", "نام پدر")
        {
        }

        protected override IList LoadRows()
        {
            return EmployDAL.SelectAll();
        }

        protected override bool EditRow(FormMode mode, object row)
        {
            EmployModel item = (EmployModel)row;
            // A delete is refused before any dialog opens when the person is referenced elsewhere,
            // since EmployDAL.Delete itself checks nothing.
            if (mode == FormMode.Delete && EmployDAL.InUse(item.GempID))
            {
                FMessageBox.Show("از اين پرسنل استفاده شده و قابل حذف نميباشد", "اطلاع", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            // A null row (nothing to edit yet) gets a fresh empty model. The result is true only
            // when the dialog saved or deleted and set DialogResult.OK.
            return new frmEmploy(mode, item ?? new EmployModel()).ShowDialog() == DialogResult.OK;
        }

        protected override void Choose(object row)
        {
            Employee = (EmployModel)row;
        }
    }
}
