/*
 * A small fixed-size form with no control box and no taskbar entry that only shows the
 * WaitForm_Text, centred and looked up in the current culture when the form is made.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Telririo.Map.Tools.Export.Wizard.Properties;

namespace Telririo.Map.Tools.Export.Wizard
{
    /// <summary>
    /// Shown while the SOP file is read.
    /// </summary>
    public class WaitForm : XtraForm
    {
        public WaitForm()
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(300, 60);
            Controls.Add(new Label { Text = Resources.WaitForm_Text, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
        }
    }
}
