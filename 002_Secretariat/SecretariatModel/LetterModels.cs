using System;

namespace SecretariatModel
{
    public partial class LettersModel
    {
        /// <summary>The letter number composed from the settings' format (Ghaleb), e.g. 1405/12.</summary>
        public string CLetterNo { get; set; }
        /// <summary>The name of the letter's class (kelase).</summary>
        public string kName { get; set; }
    }

    /// <summary>A letter's other receiver (OtherKind 1) or copy (OtherKind 2): a person and the position they hold.</summary>
    public class OtherSendRecLetterModel
    {
        public Guid GOtherSendRecID { get; set; }
        public Guid GLetterID { get; set; }
        public Guid GPersonID { get; set; }
        public Guid GStructureID { get; set; }
        public string PersonName { get; set; }
        public string stName { get; set; }
    }

    public class AttachedFilesModel
    {
        public Guid GAttachedFilesID { get; set; }
        public string AttachedFilePath { get; set; }
    }

    public class ErjahGroupMasterModel
    {
        public Guid GErjahGroupID { get; set; }
        public string ErjahGroupTitle { get; set; }
        public bool Check { get; set; }
    }

    public class ErjahGroupDetailModel
    {
        public Guid GErjahGroupDetailID { get; set; }
        public Guid GStructureID { get; set; }
        public string stName { get; set; }
        public string PersonName { get; set; }
    }
}
