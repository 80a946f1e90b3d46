using System;

namespace DPA.CommonLibrary
{
    /// <summary>
    /// The same helper under the DPA name, with the logged-in user's code that frmBase saves grid layouts under.
    /// </summary>
    public class AHelper : DORSANEX.CommonLibrary.AHelper
    {
        protected AHelper()
        {
        }

        public static Guid GuCode { get; set; }
    }
}
