/*
 * Defines an empty window titled "menu" that has no controls of its own.
 */
namespace project_demo
{
    using System.Windows.Forms;

    public class menu : Form
    {
        public menu()
        {
            base.Name = "menu";
            this.Text = "menu";
        }
    }
}
