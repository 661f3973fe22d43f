namespace Pelrevan.ESP301
{
    partial class AppletBaseForm
    {
        protected System.Windows.Forms.TabControl tabControl;
        protected System.Windows.Forms.TabPage tabPageAbout;
        protected System.Windows.Forms.TextBox textBoxAboutHeader;
        protected System.Windows.Forms.ListView listViewAbout;
        protected System.Windows.Forms.TabPage tabPageSetUp;
        protected System.Windows.Forms.Panel panelSetUp;
        protected System.Windows.Forms.Button buttonSetupSave;
        protected System.Windows.Forms.ListBox listBoxStatus;
        protected System.Windows.Forms.Label labelStatusBar;
        protected System.Windows.Forms.Button buttonClearListBox;
        protected System.Windows.Forms.OpenFileDialog openFileDialogSendFileCmd;

        private void InitializeComponent()
        {
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageAbout = new System.Windows.Forms.TabPage();
            this.textBoxAboutHeader = new System.Windows.Forms.TextBox();
            this.listViewAbout = new System.Windows.Forms.ListView();
            this.tabPageSetUp = new System.Windows.Forms.TabPage();
            this.panelSetUp = new System.Windows.Forms.Panel();
            this.buttonSetupSave = new System.Windows.Forms.Button();
            this.listBoxStatus = new System.Windows.Forms.ListBox();
            this.labelStatusBar = new System.Windows.Forms.Label();
            this.buttonClearListBox = new System.Windows.Forms.Button();
            this.openFileDialogSendFileCmd = new System.Windows.Forms.OpenFileDialog();
            this.tabControl.SuspendLayout();
            this.tabPageAbout.SuspendLayout();
            this.tabPageSetUp.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageSetUp);
            this.tabControl.Controls.Add(this.tabPageAbout);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.TabIndex = 0;
            // 
            // tabPageAbout
            // 
            this.tabPageAbout.Controls.Add(this.listViewAbout);
            this.tabPageAbout.Controls.Add(this.textBoxAboutHeader);
            this.tabPageAbout.Location = new System.Drawing.Point(4, 22);
            this.tabPageAbout.Name = "tabPageAbout";
            this.tabPageAbout.Text = "About";
            this.tabPageAbout.UseVisualStyleBackColor = true;
            // 
            // textBoxAboutHeader
            // 
            this.textBoxAboutHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxAboutHeader.Multiline = true;
            this.textBoxAboutHeader.Name = "textBoxAboutHeader";
            this.textBoxAboutHeader.ReadOnly = true;
            this.textBoxAboutHeader.Size = new System.Drawing.Size(450, 40);
            // 
            // listViewAbout
            // 
            this.listViewAbout.Columns.Add("Property", 150);
            this.listViewAbout.Columns.Add("Value", 290);
            this.listViewAbout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewAbout.Name = "listViewAbout";
            this.listViewAbout.View = System.Windows.Forms.View.Details;
            // 
            // tabPageSetUp
            // 
            this.tabPageSetUp.Controls.Add(this.panelSetUp);
            this.tabPageSetUp.Controls.Add(this.buttonSetupSave);
            this.tabPageSetUp.Location = new System.Drawing.Point(4, 22);
            this.tabPageSetUp.Name = "tabPageSetUp";
            this.tabPageSetUp.Text = "Setup";
            this.tabPageSetUp.UseVisualStyleBackColor = true;
            // 
            // panelSetUp
            // 
            this.panelSetUp.Location = new System.Drawing.Point(3, 3);
            this.panelSetUp.Name = "panelSetUp";
            // 
            // buttonSetupSave
            // 
            this.buttonSetupSave.Name = "buttonSetupSave";
            this.buttonSetupSave.Size = new System.Drawing.Size(75, 23);
            this.buttonSetupSave.Text = "Save";
            this.buttonSetupSave.UseVisualStyleBackColor = true;
            // 
            // listBoxStatus
            // 
            this.listBoxStatus.HorizontalScrollbar = true;
            this.listBoxStatus.Name = "listBoxStatus";
            this.listBoxStatus.Size = new System.Drawing.Size(430, 80);
            // 
            // labelStatusBar
            // 
            this.labelStatusBar.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelStatusBar.Name = "labelStatusBar";
            this.labelStatusBar.Size = new System.Drawing.Size(458, 20);
            // 
            // buttonClearListBox
            // 
            this.buttonClearListBox.Name = "buttonClearListBox";
            this.buttonClearListBox.Size = new System.Drawing.Size(23, 80);
            this.buttonClearListBox.Text = "C\r\nL\r\nR";
            this.buttonClearListBox.UseVisualStyleBackColor = true;
            this.buttonClearListBox.Click += new System.EventHandler(this.buttonClearListBox_Click);
            // 
            // AppletBaseForm
            // 
            this.ClientSize = new System.Drawing.Size(476, 500);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.listBoxStatus);
            this.Controls.Add(this.labelStatusBar);
            this.Controls.Add(this.buttonClearListBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "AppletBaseForm";
            this.tabControl.ResumeLayout(false);
            this.tabPageAbout.ResumeLayout(false);
            this.tabPageAbout.PerformLayout();
            this.tabPageSetUp.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
