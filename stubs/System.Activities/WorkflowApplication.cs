// Stand-in for Windows Workflow Foundation's host (System.Activities.WorkflowApplication and its hosting base).
// A plain engine: the workflow's activities are not interpreted. A run (or a resumption) waits at the bookmark
// named by the BookMarkName its argument carries (RunWF sets it before Run), persisting through the
// InstanceStore and raising Idle / PersistableIdle; with no bookmark named it completes and persists as Closed.
using System.Activities.DurableInstancing;
using System.Activities.Hosting;
using System.Collections.Generic;
using System.Runtime.DurableInstancing;
using System.Threading;
using System.Xml.Linq;

namespace System.Activities.Hosting
{
    public abstract class WorkflowInstance
    {
        static readonly XNamespace Properties = "urn:schemas-microsoft-com:System.Activities/4.0/properties";
        static readonly TimeSpan Timeout = TimeSpan.FromSeconds(30);
        InstanceHandle handle;
        internal readonly List<string> Bookmarks = new List<string>();

        protected WorkflowInstance(Activity workflowDefinition)
        {
            if (workflowDefinition == null)
                throw new ArgumentNullException("workflowDefinition");
            Definition = workflowDefinition;
            Id = Guid.NewGuid();
        }

        internal Activity Definition { get; private set; }
        public Guid Id { get; private set; }
        public InstanceStore InstanceStore { get; set; }

        InstanceHandle Handle()
        {
            if (InstanceStore == null)
                throw new InvalidOperationException("An InstanceStore must be set to persist or load a workflow instance.");
            if (handle == null)
            {
                InstanceView owner = InstanceStore.Execute(InstanceStore.CreateInstanceHandle(), new CreateWorkflowOwnerCommand(), Timeout);
                handle = InstanceStore.CreateInstanceHandle(owner.InstanceOwner, Id);
            }
            return handle;
        }

        internal void Persist(string status)
        {
            SaveWorkflowCommand save = new SaveWorkflowCommand();
            // The framework saves the instance's serialized execution state; here Workflow holds
            // only the definition's DisplayName, which LoadState checks, so a loaded instance gets
            // back its bookmarks and no activity state.
            save.InstanceData[Properties + "Workflow"] = new InstanceValue(Definition.DisplayName);
            save.InstanceData[Properties + "Status"] = new InstanceValue(status);
            save.InstanceData[Properties + "LastUpdate"] = new InstanceValue(DateTime.UtcNow);
            lock (Bookmarks)
                save.InstanceData[Properties + "Bookmarks"] = new InstanceValue(Bookmarks.ToArray());
            InstanceStore.Execute(Handle(), save, Timeout);
        }

        internal void LoadState(Guid instanceId)
        {
            Id = instanceId;
            handle = null;
            InstanceHandle instance = Handle();
            IDictionary<XName, InstanceValue> data = InstanceStore.Execute(instance, new LoadWorkflowCommand(), Timeout).InstanceData;
            InstanceValue value;
            if (data.TryGetValue(Properties + "Workflow", out value) && (string)value.Value != Definition.DisplayName)
                throw new InvalidOperationException("The workflow instance " + instanceId + " was saved from another definition (" + value.Value + ").");
            lock (Bookmarks)
            {
                Bookmarks.Clear();
                if (data.TryGetValue(Properties + "Bookmarks", out value))
                    Bookmarks.AddRange((string[])value.Value);
            }
        }
    }
}

namespace System.Activities
{
    public enum PersistableIdleAction { None, Unload, Persist }
    public enum UnhandledExceptionAction { Terminate, Cancel, Abort }
    public enum BookmarkResumptionResult { Success, NotFound, NotReady }

    /// <summary>
    /// It carries no Bookmarks, unlike the framework's idle arguments, which list the bookmarks the
    /// instance waits on.
    /// </summary>
    public class WorkflowApplicationIdleEventArgs : EventArgs
    {
    }

    public class WorkflowApplicationUnhandledExceptionEventArgs : EventArgs
    {
        internal WorkflowApplicationUnhandledExceptionEventArgs(Exception exception)
        {
            UnhandledException = exception;
        }

        public Exception UnhandledException { get; private set; }
    }

    public sealed class WorkflowApplication : WorkflowInstance
    {
        readonly IDictionary<string, object> inputs;
        bool ended;

        public WorkflowApplication(Activity workflowDefinition) : this(workflowDefinition, null) { }

        public WorkflowApplication(Activity workflowDefinition, IDictionary<string, object> inputs) : base(workflowDefinition)
        {
            this.inputs = inputs ?? new Dictionary<string, object>();
        }

        public Action<WorkflowApplicationIdleEventArgs> Idle { get; set; }
        public Func<WorkflowApplicationIdleEventArgs, PersistableIdleAction> PersistableIdle { get; set; }
        public Func<WorkflowApplicationUnhandledExceptionEventArgs, UnhandledExceptionAction> OnUnhandledException { get; set; }

        // Asynchronous, like the framework's: the workflow runs on a pool thread.
        public void Run()
        {
            ThrowIfEnded();
            ThreadPool.QueueUserWorkItem(_ => Execute(inputs));
        }

        public void Load(Guid instanceId)
        {
            ThrowIfEnded();
            LoadState(instanceId);
        }

        public BookmarkResumptionResult ResumeBookmark(string bookmarkName, object value)
        {
            ThrowIfEnded();
            lock (Bookmarks)
                if (!Bookmarks.Remove(bookmarkName))
                    return BookmarkResumptionResult.NotFound;
            ThreadPool.QueueUserWorkItem(_ => Execute(value));
            return BookmarkResumptionResult.Success;
        }

        void ThrowIfEnded()
        {
            if (ended)
                throw new InvalidOperationException("The workflow instance " + Id + " has ended or was unloaded.");
        }

        void Execute(object arguments)
        {
            try
            {
                IDictionary<string, object> named = arguments as IDictionary<string, object>;
                foreach (object argument in named != null ? named.Values : (ICollection<object>)new[] { arguments })
                {
                    Reflection.PropertyInfo property = argument == null ? null : argument.GetType().GetProperty("BookMarkName");
                    string name = property == null ? null : property.GetValue(argument, null) as string;
                    lock (Bookmarks)
                        if (!string.IsNullOrEmpty(name) && !Bookmarks.Contains(name))
                            Bookmarks.Add(name);
                }
                if (Bookmarks.Count == 0)
                {
                    // Ending here raises no Completed callback, and an Unload answer from
                    // PersistableIdle raises no Unloaded, since this class offers neither; the
                    // framework's WorkflowApplication has both.
                    ended = true;
                    if (InstanceStore != null)
                        Persist("Closed");
                    return;
                }
                WorkflowApplicationIdleEventArgs idle = new WorkflowApplicationIdleEventArgs();
                if (Idle != null)
                    Idle(idle);
                PersistableIdleAction action = PersistableIdle == null || InstanceStore == null ? PersistableIdleAction.None : PersistableIdle(idle);
                if (action != PersistableIdleAction.None)
                    Persist("Idle");
                if (action == PersistableIdleAction.Unload)
                    ended = true;
            }
            catch (Exception ex)
            {
                // Whatever the handler answers (Abort, Cancel, Terminate), the instance ends here without being persisted.
                ended = true;
                if (OnUnhandledException != null)
                    OnUnhandledException(new WorkflowApplicationUnhandledExceptionEventArgs(ex));
            }
        }
    }
}
