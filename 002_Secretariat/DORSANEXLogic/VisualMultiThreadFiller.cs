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

    /// <summary>Runs Query on a worker task while it shows a wait box with a cancel button; its timer watches the task on the UI
    /// thread and raises FillFinished there with the result, or FillCanceled when the user cancels or the query fails, then closes.</summary>
    public partial class VisualMultiThreadFiller : Form
    {
        private Task<DataSet> _Fill;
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
            _Fill = Task.Run(() => { DataSet ds; Secretariat.SqlHelper.FillData(Query, out ds); return ds; });
        }

        private void timerWake_Tick(object sender, EventArgs e)
        {
            if (_Fill == null || !_Fill.IsCompleted || _Canceled) return;
            timerWake.Stop();
            if (_Fill.IsFaulted)
            {
                DORSANEX.CommonLibrary.FMessageBox.Show("خطا در اجرای گزارش : " + _Fill.Exception.GetBaseException().Message, "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Cancel();
                return;
            }
            if (FillFinished != null) FillFinished(_Fill.Result);
            DialogResult = DialogResult.OK;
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
