// Stand-in for the Windows Forms controls of the MicroFour.StrataFrame application framework,
// which no registry serves. Only the properties that the program's designer files set; the
// framework's own behaviours behind them are not rebuilt, so they are kept as plain values.
namespace MicroFour.StrataFrame.UI.Windows.Forms
{
    using System.Windows.Forms;

    public class StandardForm : Form
    {
    }

    public class Label : System.Windows.Forms.Label
    {
        public bool IgnoreManageReadOnlyState { get; set; }

        public ContainerControl ParentContainer { get; set; }
    }

    public class Textbox : TextBox
    {
        public bool BindingEditable { get; set; }

        public bool BusinessObjectEvaluated { get; set; }
    }

    public class StrataUserControlBase : UserControl
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            this.OnStrataPaint(e);
        }

        /// <summary>
        /// Called on every paint, after the base paint; derived controls draw here.
        /// </summary>
        protected virtual void OnStrataPaint(PaintEventArgs e)
        {
        }
    }
}
