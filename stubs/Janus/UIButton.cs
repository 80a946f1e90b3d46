// Stands in for the Janus UIButton (Janus.Windows.EditControls): a Windows Forms button.
namespace Janus.Windows.EditControls
{
    public class UIButton : System.Windows.Forms.Button { }
}
