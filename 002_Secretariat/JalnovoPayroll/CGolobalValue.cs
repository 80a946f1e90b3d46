namespace JalnovoPayroll
{
    /// <summary>The payroll library's globals: the same storage as Secretariat.CGlobalValue (sqlcatalog is its DatabaseName).</summary>
    public class CGolobalValue : Secretariat.CGlobalValue
    {
        public static string sqlcatalog { get { return DatabaseName; } set { DatabaseName = value; } }
        public static string sqldata_source { get; set; }
    }
}
