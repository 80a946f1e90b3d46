using System;

namespace SecretariatModel
{
    /// <summary>A row of a basic-information list: archive classes, follow-up results, actions, document kinds, send/receive kinds.</summary>
    public class BasicInfoModel
    {
        public Guid ID { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
    }

    public partial class StructuresModel
    {
        public string ParentName { get; set; }
        /// <summary>The employee holding the position (StructureToPerson), or Guid.Empty.</summary>
        public Guid GPersonID { get; set; }
        public string PersonName { get; set; }
    }
}
