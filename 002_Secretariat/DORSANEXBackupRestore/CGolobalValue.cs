namespace DORSANEXBackupRestore
{
    /// <summary>Alias of JalnovoPayroll.CGolobalValue (sqlcatalog).</summary>
    public class CGolobalValue : JalnovoPayroll.CGolobalValue
    {
    }
}
