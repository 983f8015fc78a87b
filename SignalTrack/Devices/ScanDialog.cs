/*
 * Lets the user edit copies of a receiver's scan channels, one bank shown at a time, and hands the
 * edited banks to the receiver only when the dialog closes with OK. The constructor copies every
 * bank into its own BindingList. The combo box picks which list the grid is bound to. OnFormClosed
 * assigns the whole list of banks back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace SignalTrack.Devices
{
    /// <summary>
    /// Edits the scan banks of a receiver: a bank at a time, each channel's frequency (MHz, 0 for an
    /// empty channel) and name. OK writes the changed channels to the receiver.
    /// </summary>
    public class ScanDialog : Form
    {
        private readonly Receiver receiver;
        private readonly List<BindingList<ChannelData>> banks;
        private ComboBox bankComboBox;
        private DataGridView channelGridView;
        private Button okButton;
        private Button cancelButton;

        public ScanDialog(Receiver receiver)
        {
            InitializeComponent();
            this.receiver = receiver;
            // New ChannelData objects keep grid edits off the receiver until OK. AllowNew and
            // AllowRemove set to false keep each bank's channel count fixed.
            banks = receiver.BankMemory.Select(bank => new BindingList<ChannelData>(
                bank.Select(channel => new ChannelData { Frequency = channel.Frequency, Name = channel.Name }).ToList()) { AllowNew = false, AllowRemove = false }).ToList();
            for (int n = 0; n < banks.Count; n++)
            {
                bankComboBox.Items.Add("Bank " + n);
            }
            // Setting index 0 raises SelectedIndexChanged, which binds the grid to the first bank;
            // with no banks the grid stays unbound.
            if (banks.Count > 0) bankComboBox.SelectedIndex = 0;
        }

        private void bankComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            channelGridView.DataSource = banks[bankComboBox.SelectedIndex];
        }

        /// <summary>
        /// Before FormClosed is raised, so its handlers find the receiver's new banks.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                receiver.BankMemory = banks;
            }
            base.OnFormClosed(e);
        }

        private void InitializeComponent()
        {
            this.bankComboBox = new ComboBox();
            this.channelGridView = new DataGridView();
            this.okButton = new Button();
            this.cancelButton = new Button();
            ((ISupportInitialize)(this.channelGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // bankComboBox
            // 
            this.bankComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.bankComboBox.Location = new System.Drawing.Point(12, 12);
            this.bankComboBox.Name = "bankComboBox";
            this.bankComboBox.Size = new System.Drawing.Size(121, 21);
            this.bankComboBox.SelectedIndexChanged += new EventHandler(this.bankComboBox_SelectedIndexChanged);
            // 
            // channelGridView
            // 
            this.channelGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.channelGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.channelGridView.Location = new System.Drawing.Point(12, 39);
            this.channelGridView.Name = "channelGridView";
            this.channelGridView.Size = new System.Drawing.Size(300, 300);
            // 
            // okButton
            // 
            this.okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(156, 348);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.Text = "OK";
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(237, 348);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.Text = "Cancel";
            // 
            // ScanDialog
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(324, 383);
            this.Controls.Add(this.bankComboBox);
            this.Controls.Add(this.channelGridView);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Name = "ScanDialog";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Scan Banks";
            ((ISupportInitialize)(this.channelGridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
