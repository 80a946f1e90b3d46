namespace DPA.CommonLibrary
{
    /// <summary>
    /// The same message box under the DPA name.
    /// </summary>
    public class FMessageBox : DORSANEX.CommonLibrary.FMessageBox
    {
        protected FMessageBox()
        {
        }
    }
}
