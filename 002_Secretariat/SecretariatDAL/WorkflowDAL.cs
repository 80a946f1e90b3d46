using System;

namespace SecretariatDAL
{
    public static partial class ErjahDAL
    {
        /// <summary>The bookmark at which the referral's workflow waits (RunWF resumes it by this name).</summary>
        public static void UpdateBMName(Guid GErjahID, Guid BMName)
        {
            Comon.Execute("UPDATE Erjah SET BMName = @BMName WHERE GErjahID = @GErjahID", new { GErjahID, BMName });
        }
    }
}
