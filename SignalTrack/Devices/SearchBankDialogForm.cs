/*
 * Lets the user edit copies of a receiver's search banks in a grid and, on OK, sends back only the
 * banks whose values changed. The constructor copies each bank into a fixed-size BindingList bound
 * to the grid. OnFormClosed compares row n with SearchMemory[n] and calls SetSearchMemory for each
 * bank that differs.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace SignalTrack.Devices
{
    /// <summary>
    /// Edits the search banks of a receiver, a row each in bank order: each bank's lower and upper frequency (MHz) and step
    /// (kHz). OK writes the changed banks to the receiver.
    /// </summary>
    public class SearchBankDialogForm : Form
    {
        private readonly Receiver receiver;
        private readonly BindingList<SearchBank> searchBanks;
        private DataGridView searchBankGridView;
        private Button okButton;
        private Button cancelButton;

        public SearchBankDialogForm(Receiver receiver)
        {
            InitializeComponent();
            this.receiver = receiver;
            // AllowNew and AllowRemove set to false keep the rows in step with SearchMemory, so
            // row n still matches bank n when the dialog closes.
            searchBanks = new BindingList<SearchBank>(receiver.SearchMemory.Select(bank => new SearchBank
                { LowerFrequency = bank.LowerFrequency, UpperFrequency = bank.UpperFrequency, Step = bank.Step }).ToList()) { AllowNew = false, AllowRemove = false };
            searchBankGridView.DataSource = searchBanks;
        }

        /// <summary>
        /// Before FormClosed is raised, so its handlers find the receiver's new banks.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The DialogResult test sits in the loop condition, so Cancel, or closing any other
            // way, runs no iterations.
            for (int n = 0; DialogResult == DialogResult.OK && n < searchBanks.Count; n++)
            {
                SearchBank bank = searchBanks[n], old = receiver.SearchMemory[n];
                // Values are compared exactly, so a bank whose three values are unchanged is not
                // sent; editing only one bank's Step from 12.5 to 25 sends that bank alone.
                if (bank.LowerFrequency != old.LowerFrequency || bank.UpperFrequency != old.UpperFrequency || bank.Step != old.Step)
                {
                    receiver.SetSearchMemory(n, bank);
                }
            }
            base.OnFormClosed(e);
        }

        private void InitializeComponent()
        {
            this.searchBankGridView = new DataGridView();
            this.okButton = new Button();
            this.cancelButton = new Button();
            ((ISupportInitialize)(this.searchBankGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // searchBankGridView
            // 
            this.searchBankGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.searchBankGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.searchBankGridView.Location = new System.Drawing.Point(12, 12);
            this.searchBankGridView.Name = "searchBankGridView";
            this.searchBankGridView.Size = new System.Drawing.Size(360, 160);
            // 
            // okButton
            // 
            this.okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(216, 181);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.Text = "OK";
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(297, 181);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.Text = "Cancel";
            // 
            // SearchBankDialogForm
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(384, 216);
            this.Controls.Add(this.searchBankGridView);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Name = "SearchBankDialogForm";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Search Banks";
            ((ISupportInitialize)(this.searchBankGridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
