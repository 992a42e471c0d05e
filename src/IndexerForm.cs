/*
 * Dialog that explains the indexer and lets the user switch it on or off. The checkbox is saved to
 * the application settings as soon as it changes. The update button closes the dialog with a Retry
 * result instead of running anything itself.
 */
using System.Windows.Forms;

namespace Advanced_Library
{
    public partial class IndexerForm : Form
    {
        public IndexerForm()
        {
            InitializeComponent();

            tbAbout.Text = 
                "The Indexer will create an index of all Poser files within the synchronized directories." +
                " After you enabled (and run) it, you will find another search panel in" +
                " the library tab with which you can search the index.";

            // The checkbox is set after InitializeComponent, so the CheckedChanged handler fires
            // here and saves the value it just read.
            cbIndexerEnabled.Checked = Properties.Settings.Default.bIndexerEnabled;
        }

        private void cbIndexerEnabled_CheckedChanged(object sender, System.EventArgs e)
        {
            Properties.Settings.Default.bIndexerEnabled = cbIndexerEnabled.Checked;
            Properties.Settings.Default.Save();
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void btnRunIndexer_Click(object sender, System.EventArgs e)
        {
            // Retry is the result returned to the code that showed the dialog.
            this.DialogResult = DialogResult.Retry;
            this.Close();
        }
    }
}
