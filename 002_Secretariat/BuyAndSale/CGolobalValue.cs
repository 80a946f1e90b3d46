namespace BuyAndSale
{
    /// <summary>Alias of Secretariat.CGlobalValue (GuCode).</summary>
    public class CGolobalValue : Secretariat.CGlobalValue
    {
    }
}
