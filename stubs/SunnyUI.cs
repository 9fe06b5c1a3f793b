/*
 * Stand-in for the SunnyUI control set, which no registry here serves: each control is a thin
 * subclass of the matching Windows Forms class, so the real Windows Forms controls do the work.
 */
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIEditForm : Form { }
    public class UITabControl : TabControl { }
    public class UITextBox : TextBox { }
    public class UILabel : Label { }
    public class UISymbolButton : Button { }
    public class UICheckBox : CheckBox { }
    public class UIComboBox : ComboBox { }
}
