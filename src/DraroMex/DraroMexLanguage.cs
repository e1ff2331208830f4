using System;
using System.Windows.Forms;

namespace DraroMexLanguage
{
    /// <summary>
    /// The language chooser shown when the program starts without an argument.
    /// </summary>
    public partial class DraroMexLanguage : Form
    {
        public DraroMexLanguage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the catalogue in the language in the button's Tag. The chooser keeps out of sight,
        /// and closing the catalogue closes it too, which ends the program.
        /// </summary>
        private void przycisk_Click(object sender, EventArgs e)
        {
            DraroMex.DraroMex katalog = new DraroMex.DraroMex((string)((Button)sender).Tag);
            katalog.FormClosed += (s, args) => Close();
            Hide();
            katalog.Show();
        }
    }
}
