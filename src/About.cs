/*
 * Shows the application's product name and version in one auto-sized label at the top-left corner
 * of an otherwise empty user control.
 */
using System;
using System.Windows.Forms;

namespace Advanced_Library
{
    /// <summary>
    /// About page of the settings
    /// </summary>
    public class About : UserControl
    {
        public About()
        {
            Label lblAbout = new Label();
            lblAbout.AutoSize = true;
            lblAbout.Location = new System.Drawing.Point(12, 12);
            lblAbout.Text = Application.ProductName + " " + Application.ProductVersion;
            Controls.Add(lblAbout);
        }
    }
}
