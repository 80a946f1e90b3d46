namespace ArgessAccWin
{
    /// <summary>Alias of Secretariat.CGlobalValue (sqlconectionString).</summary>
    public class CGolobalValue : Secretariat.CGlobalValue
    {
    }
}
