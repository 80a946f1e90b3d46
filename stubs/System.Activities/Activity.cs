// Stand-in for Windows Workflow Foundation (System.Activities): a workflow definition read from a XAML file.
// Its activities are not interpreted; WorkflowApplication runs it as described there.
using System.Xml.Linq;

namespace System.Activities
{
    public class Activity
    {
        internal Activity(string displayName)
        {
            DisplayName = displayName;
        }

        // The x:Class of the XAML (or its root element's name): a saved instance loads only under the same definition.
        internal string DisplayName { get; private set; }
    }
}

namespace System.Activities.XamlIntegration
{
    public static class ActivityXamlServices
    {
        public static Activity Load(string fileName)
        {
            // Opened as a file path (not a URI), so the name is read exactly as the caller wrote the file.
            XElement root;
            using (IO.Stream file = IO.File.OpenRead(fileName))
                root = XDocument.Load(file).Root;
            XNamespace x = "http://schemas.microsoft.com/winfx/2006/xaml";
            return new Activity((string)root.Attribute(x + "Class") ?? root.Name.LocalName);
        }
    }
}
