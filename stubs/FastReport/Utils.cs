// Stand-in for FastReport .NET's global settings (FastReport.Utils.Config): the look chosen for its windows.
namespace FastReport.Utils
{
    public enum UIStyle { VisualStudio2005, Office2003, Office2007Silver, Office2007Black, VistaGlass }

    public class ReportSettings
    {
        public bool ShowPerformance { get; set; }
    }

    public static class Config
    {
        static readonly ReportSettings reportSettings = new ReportSettings();

        public static UIStyle UIStyle { get; set; }

        public static ReportSettings ReportSettings
        {
            get { return reportSettings; }
        }
    }
}
