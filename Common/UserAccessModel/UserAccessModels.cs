using System;

namespace UserAccessModel
{
    /// <summary>A user below the logged-in one, with what the logged-in user may do to that user's rows.</summary>
    public class TUA_ChildUserModel
    {
        public string uID { get; set; }
        public Guid GuCode { get; set; }
        public bool CanEdit { get; set; }
        public bool CanDelete { get; set; }
    }

    /// <summary>1-based position of a button's flag in the access string CGlobalValue.SetUserAccess returns.</summary>
    public enum UserButtonAccess { Add = 1 }
}
