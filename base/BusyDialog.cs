using System.Drawing;
using System.Windows.Forms;

namespace ELBETO.UniversalProgrammer.Base
{
    /// <summary>
    /// The modal "please wait" dialog shown while a card is programmed; the worker closes it.
    /// </summary>
    public class BusyDialog : Form
    {
        public BusyDialog()
        {
            Text = "Please wait";
            ClientSize = new Size(300, 70);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(new Label { Text = "Programming the card, please wait...", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
        }
    }
}
