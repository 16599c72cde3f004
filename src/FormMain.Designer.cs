using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RalraRio
{
  partial class FormMain
  {
    private MenuStrip MenuMain;
    private ToolStrip ToolBar;
    private StatusStrip StatusBar;
    private ToolStripMenuItem mnuEdit;
    private ToolStripButton btnEditPaste;
    private ToolStripMenuItem mnuEditPaste;
    private ToolStripSeparator mnuEditSep1;
    private WebBrowser WebBrowser;
    private IContainer components = null;
    private ToolStripComboBox cmbLanguage;
    private ToolStripStatusLabel statusLabel;
    private ToolStripProgressBar statusProgress;
    private ToolStripMenuItem mnuHelp;
    private ToolStripMenuItem mnuHelpAbout;
    private ToolStripMenuItem mnuExit;
    
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(FormMain));
      this.MenuMain = new MenuStrip();
      this.mnuEdit = new ToolStripMenuItem();
      this.mnuEditPaste = new ToolStripMenuItem();
      this.mnuEditSep1 = new ToolStripSeparator();
      this.mnuExit = new ToolStripMenuItem();
      this.ToolBar = new ToolStrip();
      this.btnEditPaste = new ToolStripButton();
      this.cmbLanguage = new ToolStripComboBox();
      this.StatusBar = new StatusStrip();
      this.statusLabel = new ToolStripStatusLabel();
      this.statusProgress = new ToolStripProgressBar();
      this.WebBrowser = new WebBrowser();
      this.mnuHelp = new ToolStripMenuItem();
      this.mnuHelpAbout = new ToolStripMenuItem();
      this.MenuMain.SuspendLayout();
      this.ToolBar.SuspendLayout();
      this.StatusBar.SuspendLayout();
      this.SuspendLayout();
      // 
      // MenuMain
      // 
      this.MenuMain.Items.AddRange(new ToolStripItem[] {
      this.mnuEdit,
      this.mnuHelp});
      this.MenuMain.Location = new Point(0,0);
      this.MenuMain.Name = "MenuMain";
      this.MenuMain.Size = new Size(492, 24);
      this.MenuMain.TabIndex = 0;
      // 
      // mnuEdit
      // 
      this.mnuEdit.DropDownItems.AddRange(new ToolStripItem[] {
      this.mnuEditPaste,
      this.mnuEditSep1,
      this.mnuExit});
      this.mnuEdit.Name = "mnuEdit";
      this.mnuEdit.Size = new Size(37, 20);
      this.mnuEdit.Text = "&Edit";
      // 
      // mnuEditPaste
      // 
      this.mnuEditPaste.Image = Properties.Resources.EditPaste;
      this.mnuEditPaste.ImageTransparentColor = Color.White;
      this.mnuEditPaste.Name = "mnuEditPaste";
      this.mnuEditPaste.Size = new Size(184, 22);
      this.mnuEditPaste.Text = "&Paste-Convert-Copy";
      this.mnuEditPaste.Click += new System.EventHandler(this.mnuEditPaste_Click);
      // 
      // mnuEditSep1
      // 
      this.mnuEditSep1.Name = "mnuEditSep1";
      this.mnuEditSep1.Size = new Size(181, 6);
      //
      // mnuExit
      //
      this.mnuExit.Name = "mnuExit";
      this.mnuExit.Size = new Size(184, 22);
      this.mnuExit.Text = "&Exit";
      this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
      // 
      // ToolBar
      // 
      this.ToolBar.Items.AddRange(new ToolStripItem[] {
            this.btnEditPaste,
            this.cmbLanguage});
      this.ToolBar.Location = new Point(0,24);
      this.ToolBar.Name = "ToolBar";
      this.ToolBar.Size = new Size(492, 25);
      this.ToolBar.TabIndex = 1;
      // 
      // btnEditPaste
      // 
      this.btnEditPaste.Image = Properties.Resources.EditPaste;
      this.btnEditPaste.ImageTransparentColor = Color.White;
      this.btnEditPaste.Name = "btnEditPaste";
      this.btnEditPaste.Size = new Size(126, 22);
      this.btnEditPaste.Text = "Paste-Convert-Copy";
      this.btnEditPaste.ToolTipText = "Paste -> Convert -> Copy";
      this.btnEditPaste.Click += new System.EventHandler(this.mnuEditPaste_Click);
      // 
      // cmbLanguage
      // 
      this.cmbLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cmbLanguage.FlatStyle = FlatStyle.System;
      this.cmbLanguage.Margin = new Padding(10,0,1,0);
      this.cmbLanguage.Name = "cmbLanguage";
      this.cmbLanguage.Size = new Size(121, 25);
      this.cmbLanguage.SelectedIndexChanged += new System.EventHandler(this.cmbLanguage_SelectedIndexChanged);
      // 
      // StatusBar
      // 
      this.StatusBar.Items.AddRange(new ToolStripItem[] {
      this.statusLabel,
      this.statusProgress});
      this.StatusBar.Location = new Point(0,104);
      this.StatusBar.Name = "StatusBar";
      this.StatusBar.Size = new Size(492, 22);
      this.StatusBar.TabIndex = 2;
      // 
      // statusLabel
      // 
      this.statusLabel.Name = "statusLabel";
      this.statusLabel.Size = new Size(375, 17);
      this.statusLabel.Spring = true;
      this.statusLabel.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // statusProgress
      // 
      this.statusProgress.Name = "statusProgress";
      this.statusProgress.Size = new Size(100, 16);
      // 
      // WebBrowser
      // 
      this.WebBrowser.Dock = DockStyle.Fill;
      this.WebBrowser.Location = new Point(0,49);
      this.WebBrowser.MinimumSize = new Size(20, 20);
      this.WebBrowser.Name = "WebBrowser";
      this.WebBrowser.Size = new Size(492, 55);
      this.WebBrowser.TabIndex = 3;
      // 
      // mnuHelp
      // 
      this.mnuHelp.DropDownItems.AddRange(new ToolStripItem[] {
      this.mnuHelpAbout});
      this.mnuHelp.Name = "mnuHelp";
      this.mnuHelp.Size = new Size(40, 20);
      this.mnuHelp.Text = "&Help";
      // 
      // mnuHelpAbout
      // 
      this.mnuHelpAbout.Name = "mnuHelpAbout";
      this.mnuHelpAbout.Size = new Size(152, 22);
      this.mnuHelpAbout.Text = "&About";
      this.mnuHelpAbout.Click += new System.EventHandler(this.mnuHelpAbout_Click);
      // 
      // FormMain
      // 
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(492, 126);
      this.Controls.Add(this.WebBrowser);
      this.Controls.Add(this.StatusBar);
      this.Controls.Add(this.ToolBar);
      this.Controls.Add(this.MenuMain);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MainMenuStrip = this.MenuMain;
      this.Name = "FormMain";
      this.Text = "RalraRio";
      this.Shown += new System.EventHandler(this.FormMain_Shown);
      this.MenuMain.ResumeLayout(false);
      this.MenuMain.PerformLayout();
      this.ToolBar.ResumeLayout(false);
      this.ToolBar.PerformLayout();
      this.StatusBar.ResumeLayout(false);
      this.StatusBar.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
