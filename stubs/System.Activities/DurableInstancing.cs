// Stand-in for Windows Workflow Foundation's persistence commands (System.Activities.DurableInstancing),
// executed by WorkflowApplication against an InstanceStore of Mono's System.Runtime.DurableInstancing.
using System.Collections.Generic;
using System.Runtime.DurableInstancing;
using System.Xml.Linq;

namespace System.Activities.DurableInstancing
{
    public sealed class CreateWorkflowOwnerCommand : InstancePersistenceCommand
    {
        public CreateWorkflowOwnerCommand() : base(XName.Get("CreateWorkflowOwner", SaveWorkflowCommand.Namespace)) { }
    }

    /// <summary>
    /// Only InstanceData is offered here; the framework's SaveWorkflowCommand also has members such
    /// as CompleteInstance, UnlockInstance and InstanceMetadataChanges.
    /// </summary>
    public sealed class SaveWorkflowCommand : InstancePersistenceCommand
    {
        internal const string Namespace = "urn:schemas-microsoft-com:System.Activities.Persistence/command";

        public SaveWorkflowCommand() : base(XName.Get("SaveWorkflow", Namespace))
        {
            InstanceData = new Dictionary<XName, InstanceValue>();
        }

        public IDictionary<XName, InstanceValue> InstanceData { get; private set; }
    }

    public sealed class LoadWorkflowCommand : InstancePersistenceCommand
    {
        public LoadWorkflowCommand() : base(XName.Get("LoadWorkflow", SaveWorkflowCommand.Namespace)) { }
    }
}
