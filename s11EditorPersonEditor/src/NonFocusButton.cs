using System.Windows.Forms;

namespace s11Editor.PersonEditor
{
    /// <summary>
    /// A button that never takes the focus, so a click leaves the caret where it was.
    /// </summary>
    public class NonFocusButton : Button
    {
        public NonFocusButton()
        {
            SetStyle(ControlStyles.Selectable, false);
        }
    }
}
