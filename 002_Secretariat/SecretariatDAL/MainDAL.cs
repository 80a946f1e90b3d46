using System;
using System.Collections.Generic;
using SecretariatModel;

namespace SecretariatDAL
{
    public static partial class ErjahDAL
    {
        /// <summary>The person's kartabl: referrals to GReceiverID not yet referred on or archived (status 0), newest first.</summary>
        public static List<ErjahModel> SelectKartabl(Guid GReceiverID)
        {
            return Comon.Query<ErjahModel>("SELECT * FROM Erjah e WHERE e.GReceiverID = @GReceiverID AND ISNULL(e.ErjahStatus, 0) = 0 ORDER BY e.ErjahDate DESC", new { GReceiverID });
        }
    }

    public static partial class SecCustomFormsDAL
    {
        public static SecCustomFormsModel Select(Guid GFormID)
        {
            return Comon.First<SecCustomFormsModel>("SELECT GFormID, FormName, FormDescription, TableName, ISNULL(ProcessName, '') AS ProcessName FROM SecCustomForms WHERE GFormID = @GFormID", new { GFormID });
        }
    }
}
