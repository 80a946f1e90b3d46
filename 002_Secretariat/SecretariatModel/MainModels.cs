using System;

namespace SecretariatModel
{
    public partial class ErjahModel
    {
        /// <summary>The custom form whose workflow activity the referral is (empty: a letter).</summary>
        public Guid GFormID { get; set; }
    }
}
