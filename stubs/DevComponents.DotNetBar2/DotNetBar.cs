// Stand-in for the DevComponents DotNetBar controls, a commercial library that no registry serves:
// the Windows Forms controls with only the members that the sign-in window uses.
namespace DevComponents.DotNetBar
{
    using System.Drawing;
    using System.Windows.Forms;

    public enum eCornerType { Square }

    public enum eButtonColor { BlueOrb }

    public enum eDotNetBarStyle { StyleManagerControlled }

    public class ElementStyle
    {
        public string Class { get; set; }
        public eCornerType CornerType { get; set; }
    }

    public class LabelX : Label
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
    }

    public class ButtonX : Button
    {
        public ButtonX()
        {
            BackColor = SystemColors.Control;
        }

        /// <summary>
        /// In this stub, ColorTable and Style are only stored and do not change how the button is
        /// drawn, unlike DotNetBar's ButtonX, which colors itself by them.
        /// </summary>
        public eButtonColor ColorTable { get; set; }
        public eDotNetBarStyle Style { get; set; }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    using System.Windows.Forms;

    public class TextBoxX : TextBox
    {
        public ElementStyle Border { get; } = new ElementStyle();
    }

    public class ComboBoxEx : ComboBox
    {
        public eDotNetBarStyle Style { get; set; }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.Right);
            }
            base.OnDrawItem(e);
        }
    }
}

namespace DevComponents.Editors
{
    public class ComboItem
    {
        public string Text { get; set; }
    }
}
