/*
 * A modal choice form that reports OK only when its OK button closed it; every other way of
 * closing ends as Cancel. The caller reads the radio selection after ShowDialog returns.
 */
using System;
using System.Windows.Forms;

namespace AlbeLia
{
    public partial class exportImportDecision : Form
    {
        /// <summary>
        /// Set only by the OK button, so FormClosing can tell that close apart from all others and
        /// force Cancel for the rest.
        /// </summary>
        private bool okClicked = false;

        public exportImportDecision()
        {
            InitializeComponent();
        }

        public void setButtonText(String text)
        {
            Button_OK.Text = text;
        }

        private void Button_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        public bool isSelectionSystem()
        {
            return Radio_System.Checked;
        }

        private void Button_OK_Click(object sender, EventArgs e)
        {
            okClicked = true;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void exportImportDecision_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!okClicked)
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }        
    }
}
