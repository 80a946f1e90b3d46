/*
 * Carries what a custom form's workflow is handed: the workflow instance and bookmark name, an
 * Erjah, the current user, the form's values keyed by name, and a GMasterID.
 */
using System;
using System.Collections.Generic;

namespace DPABPMSBase
{
    /// <summary>The argument "arg" a custom form's workflow receives.</summary>
    public class BaseArgument
    {
        public Guid WfInstanceID { get; set; }
        public string BookMarkName { get; set; }
        public SecretariatModel.ErjahModel Erjah { get; set; }
        public Guid CurrentUserID { get; set; }
        public Dictionary<string, object> lstFormContentKeyValue { get; set; }
        public Guid GMasterID { get; set; }
    }
}
