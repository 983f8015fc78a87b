using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ObtaVex
{
    public class FileListUserControl : DFParentControl
    {
        private bool okToUpLoad;
        public FileListUserControl()
        {
            InitializeComponent();
            this.fileListView.AutoResizeColumn(0, ColumnHeaderAutoResizeStyle.ColumnContent);
            this.fileListView.AutoResizeColumn(1, ColumnHeaderAutoResizeStyle.ColumnContent);
            this.fileListView.View = View.Details;
            this.fileListView.GridLines = true;

        }
        private void getFileList_Click(object sender, EventArgs e)
        {
            this.fileListView.Items.Clear();
            byte[] bToSend = Encoding.ASCII.GetBytes(this.directoryTextBox.Text);
            int len = bToSend.Length;
            Array.Resize(ref bToSend, len+1);
            bToSend[len] = 0x00;
            SendCommand(56, bToSend);
        }
        protected override void GetListOfFlashFilesDecoder(byte[] recvdBytes)
        {
            string csvStrings = Encoding.ASCII.GetString(recvdBytes);
            string[] segments = csvStrings.Split('\t');
            
            foreach (string seg in segments)
            {
                ListViewItem item = new ListViewItem(seg.Split(','));
                this.fileListView.Items.Add(item);
            }
        }

        private void uploadButton_Click(object sender, EventArgs e)
        {
            okToUpLoad = false;
            byte[] bToSend = Encoding.ASCII.GetBytes(fileNameTextBox.Text);
            Array.Resize(ref bToSend, bToSend.Length + 1);
            bToSend[bToSend.Length - 1] = 0x00;
            SendCommand(57, bToSend);

            BackgroundWorker bw = new BackgroundWorker { WorkerSupportsCancellation = true };
            bw.DoWork += new DoWorkEventHandler(Bw_DoWork);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Bw_RunWorkerCompleted);

            
            char[] buffer = new char[255];
            openFileDialog1.Filter = "All Files(*.*)|*.*";
            if(openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                using (StreamReader sr = new StreamReader(openFileDialog1.FileName))
                {
                    int cnt = 255;
                    try
                    {
                        while(cnt == 255)
                        {
                            cnt = sr.ReadBlock(buffer, 0, 255);
                        }
                    }
                    catch (Exception) { }
                }
            }
        }

        private void Bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        private void Bw_DoWork(object sender, DoWorkEventArgs e)
        {
            do
            {

            } while (!okToUpLoad);
        }

        protected override void UploadFileStart(byte [] recvdBytes)
        {
            uint IDNumber = BitConverter.ToUInt32(recvdBytes, 0);
            if(IDNumber == 0)
            {
                okToUpLoad = true;
            }
        }

        #region UI Designer stuff
        private System.ComponentModel.IContainer components = null;
        
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.fileListView = new System.Windows.Forms.ListView();
            this.nameHeader = new System.Windows.Forms.ColumnHeader();
            this.attributesHeader = new System.Windows.Forms.ColumnHeader();
            this.getFileList = new System.Windows.Forms.Button();
            this.directoryTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.uploadButton = new System.Windows.Forms.Button();
            this.fileNameTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.downloadFileButton = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // fileListView
            // 
            this.fileListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.nameHeader,
            this.attributesHeader});
            this.fileListView.GridLines = true;
            this.fileListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.fileListView.HideSelection = false;
            this.fileListView.Location = new System.Drawing.Point(204, 17);
            this.fileListView.Name = "fileListView";
            this.fileListView.Size = new System.Drawing.Size(229, 178);
            this.fileListView.TabIndex = 0;
            this.fileListView.UseCompatibleStateImageBehavior = false;
            // 
            // nameHeader
            // 
            this.nameHeader.Text = "File Name";
            this.nameHeader.Width = 150;
            // 
            // attributesHeader
            // 
            this.attributesHeader.Text = "Attributes";
            // 
            // getFileList
            // 
            this.getFileList.Location = new System.Drawing.Point(15, 54);
            this.getFileList.Name = "getFileList";
            this.getFileList.Size = new System.Drawing.Size(75, 23);
            this.getFileList.TabIndex = 1;
            this.getFileList.Text = "Get File List";
            this.getFileList.UseVisualStyleBackColor = true;
            this.getFileList.Click += new System.EventHandler(this.getFileList_Click);
            // 
            // directoryTextBox
            // 
            this.directoryTextBox.Location = new System.Drawing.Point(15, 33);
            this.directoryTextBox.Name = "directoryTextBox";
            this.directoryTextBox.Size = new System.Drawing.Size(100, 20);
            this.directoryTextBox.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Directory";
            // 
            // uploadButton
            // 
            this.uploadButton.Enabled = false;
            this.uploadButton.Location = new System.Drawing.Point(15, 123);
            this.uploadButton.Name = "uploadButton";
            this.uploadButton.Size = new System.Drawing.Size(75, 23);
            this.uploadButton.TabIndex = 4;
            this.uploadButton.Text = "Upload File";
            this.uploadButton.UseVisualStyleBackColor = true;
            this.uploadButton.Visible = false;
            this.uploadButton.Click += new System.EventHandler(this.uploadButton_Click);
            // 
            // fileNameTextBox
            // 
            this.fileNameTextBox.Enabled = false;
            this.fileNameTextBox.Location = new System.Drawing.Point(15, 97);
            this.fileNameTextBox.Name = "fileNameTextBox";
            this.fileNameTextBox.Size = new System.Drawing.Size(173, 20);
            this.fileNameTextBox.TabIndex = 5;
            this.fileNameTextBox.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Enabled = false;
            this.label2.Location = new System.Drawing.Point(14, 80);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "File Name";
            this.label2.Visible = false;
            // 
            // downloadFileButton
            // 
            this.downloadFileButton.Enabled = false;
            this.downloadFileButton.Location = new System.Drawing.Point(96, 123);
            this.downloadFileButton.Name = "downloadFileButton";
            this.downloadFileButton.Size = new System.Drawing.Size(100, 23);
            this.downloadFileButton.TabIndex = 7;
            this.downloadFileButton.Text = "Download File";
            this.downloadFileButton.UseVisualStyleBackColor = true;
            this.downloadFileButton.Visible = false;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // FileListUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.downloadFileButton);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.fileNameTextBox);
            this.Controls.Add(this.uploadButton);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.directoryTextBox);
            this.Controls.Add(this.getFileList);
            this.Controls.Add(this.fileListView);
            this.Name = "FileListUserControl";
            this.Size = new System.Drawing.Size(466, 244);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.ListView fileListView;
        private System.Windows.Forms.Button getFileList;
        private System.Windows.Forms.TextBox directoryTextBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ColumnHeader nameHeader;
        private System.Windows.Forms.ColumnHeader attributesHeader;
        private System.Windows.Forms.Button uploadButton;
        private System.Windows.Forms.TextBox fileNameTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button downloadFileButton;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        #endregion
    }
}
