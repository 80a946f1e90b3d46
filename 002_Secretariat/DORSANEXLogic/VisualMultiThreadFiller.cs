using System;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DORSANEXLogic
{
    public enum DataMode { DataFromQuery, DataFromFRX }
    public enum SendType { Email, Fax }
    public enum ExecutiveResult { Success, Fail }

    public class MultiThreadFiller
    {
        public delegate void FillFinishedEventHandler(DataSet result);
        public delegate void FillCanceledEventHandler();
    }

    /// <summary>Runs Query on a worker task while it shows a wait box with a cancel button; the worker raises FillFinished with the
    /// result (the handler invokes the UI thread itself), or FillCanceled when the user cancels or the query fails, then closes.</summary>
    public partial class VisualMultiThreadFiller : Form
    {
        private volatile bool _Canceled;
        public string Query { get; set; }
        public event MultiThreadFiller.FillFinishedEventHandler FillFinished;
        public event MultiThreadFiller.FillCanceledEventHandler FillCanceled;

        public VisualMultiThreadFiller()
        {
            InitializeComponent();
        }

        private void VisualMultiThreadFiller_Shown(object sender, EventArgs e)
        {
            Task.Run((Action)Fill);
        }

        private void Fill()
        {
            DataSet ds;
            try
            {
                Secretariat.SqlHelper.FillData(Query, out ds);
            }
            catch (Exception ex)
            {
                BeginInvoke((Action)(() =>
                {
                    if (_Canceled) return;
                    DORSANEX.CommonLibrary.FMessageBox.Show("خطا در اجرای گزارش : " + ex.GetBaseException().Message, "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Cancel();
                }));
                return;
            }
            if (_Canceled) return;
            // A report's rows are read-only. Set here, before the grid is bound, so that the handler's same setting on this
            // thread changes nothing while the grid paints.
            foreach (DataTable table in ds.Tables)
                table.DefaultView.AllowDelete = table.DefaultView.AllowEdit = table.DefaultView.AllowNew = false;
            if (FillFinished != null) FillFinished(ds);
            BeginInvoke((Action)(() => { if (!_Canceled) DialogResult = DialogResult.OK; }));
        }

        private void Cancel()
        {
            _Canceled = true;
            if (FillCanceled != null) FillCanceled();
            DialogResult = DialogResult.Cancel;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Cancel();
        }
    }
}
