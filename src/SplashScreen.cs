namespace TORLATIX.ValvaRia.DataValidator.UI.Forms
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Start screen shown while the main form is built.
    /// </summary>
    public class SplashScreen : Form
    {
        public SplashScreen()
        {
            // No border and no taskbar entry, centred on the screen.
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(360, 120);
            // The label fills the whole 360 by 120 client area, text centred, in the form's font
            // family at 18 points.
            this.Controls.Add(new Label { Text = "Data Validation", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Font = new Font(this.Font.FontFamily, 18F) });
        }
    }
}
