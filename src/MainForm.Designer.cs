namespace VisualCrawler {
    partial class MainForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("IntermediaAction");
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.actionMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.mainContainer = new System.Windows.Forms.SplitContainer();
            this.actionPanel = new System.Windows.Forms.TableLayoutPanel();
            this.stopButton = new System.Windows.Forms.Button();
            this.actionTree = new System.Windows.Forms.TreeView();
            this.paramValueLayout = new System.Windows.Forms.FlowLayoutPanel();
            this.moveDownButton = new System.Windows.Forms.Button();
            this.paramNameLayout = new System.Windows.Forms.FlowLayoutPanel();
            this.loadButton = new System.Windows.Forms.Button();
            this.removeButton = new System.Windows.Forms.Button();
            this.addChildButton = new System.Windows.Forms.Button();
            this.saveButton = new System.Windows.Forms.Button();
            this.moveUpButton = new System.Windows.Forms.Button();
            this.breakpointButton = new System.Windows.Forms.Button();
            this.runButton = new System.Windows.Forms.Button();
            this.resultPanel = new System.Windows.Forms.TableLayoutPanel();
            this.fieldList = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.removeFieldButton = new System.Windows.Forms.Button();
            this.modifyFieldButton = new System.Windows.Forms.Button();
            this.addFieldButton = new System.Windows.Forms.Button();
            this.htmlText = new System.Windows.Forms.RichTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.currentUrlText = new System.Windows.Forms.TextBox();
            this.mainContainer.Panel1.SuspendLayout();
            this.mainContainer.Panel2.SuspendLayout();
            this.mainContainer.SuspendLayout();
            this.actionPanel.SuspendLayout();
            this.resultPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "ClearFieldsAction");
            this.imageList.Images.SetKeyName(1, "DownloadFileAction");
            this.imageList.Images.SetKeyName(2, "ExtractMultiAction");
            this.imageList.Images.SetKeyName(3, "ExtractOnceAction");
            this.imageList.Images.SetKeyName(4, "IfDefinedAction");
            this.imageList.Images.SetKeyName(5, "IfNDefinedAction");
            this.imageList.Images.SetKeyName(6, "IntermediaAction");
            this.imageList.Images.SetKeyName(7, "LoopAction");
            this.imageList.Images.SetKeyName(8, "NavigationAction");
            this.imageList.Images.SetKeyName(9, "SaveFieldsAction");
            this.imageList.Images.SetKeyName(10, "ScriptAction");
            this.imageList.Images.SetKeyName(11, "TraverseUrlsAction");
            // 
            // actionMenuStrip
            // 
            this.actionMenuStrip.Name = "contextMenuStrip1";
            this.actionMenuStrip.Size = new System.Drawing.Size(61, 4);
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog1";
            this.openFileDialog.Filter = "XML File|*.xml";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Filter = "XML File|*.xml";
            // 
            // mainContainer
            // 
            this.mainContainer.BackColor = System.Drawing.Color.Purple;
            this.mainContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainContainer.Location = new System.Drawing.Point(0, 0);
            this.mainContainer.Name = "mainContainer";
            // 
            // mainContainer.Panel1
            // 
            this.mainContainer.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.mainContainer.Panel1.Controls.Add(this.actionPanel);
            // 
            // mainContainer.Panel2
            // 
            this.mainContainer.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.mainContainer.Panel2.Controls.Add(this.resultPanel);
            this.mainContainer.Size = new System.Drawing.Size(994, 775);
            this.mainContainer.SplitterDistance = 400;
            this.mainContainer.TabIndex = 8;
            // 
            // actionPanel
            // 
            this.actionPanel.ColumnCount = 3;
            this.actionPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.actionPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.actionPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.actionPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.actionPanel.Controls.Add(this.stopButton, 2, 2);
            this.actionPanel.Controls.Add(this.actionTree, 0, 3);
            this.actionPanel.Controls.Add(this.paramValueLayout, 1, 4);
            this.actionPanel.Controls.Add(this.moveDownButton, 1, 1);
            this.actionPanel.Controls.Add(this.paramNameLayout, 0, 4);
            this.actionPanel.Controls.Add(this.loadButton, 2, 1);
            this.actionPanel.Controls.Add(this.removeButton, 0, 1);
            this.actionPanel.Controls.Add(this.addChildButton, 0, 0);
            this.actionPanel.Controls.Add(this.saveButton, 2, 0);
            this.actionPanel.Controls.Add(this.moveUpButton, 1, 0);
            this.actionPanel.Controls.Add(this.breakpointButton, 0, 2);
            this.actionPanel.Controls.Add(this.runButton, 1, 2);
            this.actionPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.actionPanel.Location = new System.Drawing.Point(0, 0);
            this.actionPanel.Name = "actionPanel";
            this.actionPanel.RowCount = 5;
            this.actionPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.actionPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.actionPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.actionPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 400F));
            this.actionPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 300F));
            this.actionPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.actionPanel.Size = new System.Drawing.Size(400, 775);
            this.actionPanel.TabIndex = 10;
            // 
            // stopButton
            // 
            this.stopButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stopButton.Enabled = false;
            this.stopButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.stopButton.Location = new System.Drawing.Point(269, 63);
            this.stopButton.Name = "stopButton";
            this.stopButton.Size = new System.Drawing.Size(128, 24);
            this.stopButton.TabIndex = 18;
            this.stopButton.Text = "Stop";
            this.stopButton.UseVisualStyleBackColor = true;
            this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
            // 
            // actionTree
            // 
            this.actionPanel.SetColumnSpan(this.actionTree, 3);
            this.actionTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.actionTree.HideSelection = false;
            this.actionTree.ImageKey = "ClearFieldsAction";
            this.actionTree.ImageList = this.imageList;
            this.actionTree.Location = new System.Drawing.Point(3, 93);
            this.actionTree.Name = "actionTree";
            treeNode1.ImageIndex = 3;
            treeNode1.Name = "IntermediaAction";
            treeNode1.Text = "IntermediaAction";
            this.actionTree.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.actionTree.SelectedImageKey = "ClearFieldsAction";
            this.actionTree.Size = new System.Drawing.Size(394, 394);
            this.actionTree.TabIndex = 5;
            this.actionTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.actionTree_AfterSelect);
            // 
            // paramValueLayout
            // 
            this.paramValueLayout.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.actionPanel.SetColumnSpan(this.paramValueLayout, 2);
            this.paramValueLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paramValueLayout.Location = new System.Drawing.Point(136, 493);
            this.paramValueLayout.Name = "paramValueLayout";
            this.paramValueLayout.Size = new System.Drawing.Size(261, 294);
            this.paramValueLayout.TabIndex = 4;
            // 
            // moveDownButton
            // 
            this.moveDownButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.moveDownButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.moveDownButton.Location = new System.Drawing.Point(136, 33);
            this.moveDownButton.Name = "moveDownButton";
            this.moveDownButton.Size = new System.Drawing.Size(127, 24);
            this.moveDownButton.TabIndex = 11;
            this.moveDownButton.Text = "Move Down";
            this.moveDownButton.UseVisualStyleBackColor = true;
            this.moveDownButton.Click += new System.EventHandler(this.moveDownButton_Click);
            // 
            // paramNameLayout
            // 
            this.paramNameLayout.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.paramNameLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paramNameLayout.Location = new System.Drawing.Point(3, 493);
            this.paramNameLayout.Name = "paramNameLayout";
            this.paramNameLayout.Size = new System.Drawing.Size(127, 294);
            this.paramNameLayout.TabIndex = 3;
            // 
            // loadButton
            // 
            this.loadButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.loadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.loadButton.Location = new System.Drawing.Point(269, 33);
            this.loadButton.Name = "loadButton";
            this.loadButton.Size = new System.Drawing.Size(128, 24);
            this.loadButton.TabIndex = 8;
            this.loadButton.Text = "Load";
            this.loadButton.UseVisualStyleBackColor = true;
            this.loadButton.Click += new System.EventHandler(this.loadButton_Click);
            // 
            // removeButton
            // 
            this.removeButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.removeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.removeButton.Location = new System.Drawing.Point(3, 33);
            this.removeButton.Name = "removeButton";
            this.removeButton.Size = new System.Drawing.Size(127, 24);
            this.removeButton.TabIndex = 10;
            this.removeButton.Text = "Remove";
            this.removeButton.UseVisualStyleBackColor = true;
            this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
            // 
            // addChildButton
            // 
            this.addChildButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.addChildButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.addChildButton.Location = new System.Drawing.Point(3, 3);
            this.addChildButton.Name = "addChildButton";
            this.addChildButton.Size = new System.Drawing.Size(127, 24);
            this.addChildButton.TabIndex = 1;
            this.addChildButton.Text = "Add Child";
            this.addChildButton.UseVisualStyleBackColor = true;
            this.addChildButton.Click += new System.EventHandler(this.addChildButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.saveButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.saveButton.Location = new System.Drawing.Point(269, 3);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(128, 24);
            this.saveButton.TabIndex = 6;
            this.saveButton.Text = "Save";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // moveUpButton
            // 
            this.moveUpButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.moveUpButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.moveUpButton.Location = new System.Drawing.Point(136, 3);
            this.moveUpButton.Name = "moveUpButton";
            this.moveUpButton.Size = new System.Drawing.Size(127, 24);
            this.moveUpButton.TabIndex = 2;
            this.moveUpButton.Text = "Move Up";
            this.moveUpButton.UseVisualStyleBackColor = true;
            this.moveUpButton.Click += new System.EventHandler(this.moveUpButton_Click);
            // 
            // breakpointButton
            // 
            this.breakpointButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.breakpointButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.breakpointButton.Location = new System.Drawing.Point(3, 63);
            this.breakpointButton.Name = "breakpointButton";
            this.breakpointButton.Size = new System.Drawing.Size(127, 24);
            this.breakpointButton.TabIndex = 17;
            this.breakpointButton.Text = "Set Breakpoint";
            this.breakpointButton.UseVisualStyleBackColor = true;
            this.breakpointButton.Click += new System.EventHandler(this.breakpointButton_Click);
            // 
            // runButton
            // 
            this.runButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.runButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.runButton.Location = new System.Drawing.Point(136, 63);
            this.runButton.Name = "runButton";
            this.runButton.Size = new System.Drawing.Size(127, 24);
            this.runButton.TabIndex = 16;
            this.runButton.Text = "Run";
            this.runButton.UseVisualStyleBackColor = true;
            this.runButton.Click += new System.EventHandler(this.runButton_Click);
            // 
            // resultPanel
            // 
            this.resultPanel.BackColor = System.Drawing.SystemColors.Control;
            this.resultPanel.ColumnCount = 3;
            this.resultPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.resultPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.resultPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.resultPanel.Controls.Add(this.fieldList, 0, 2);
            this.resultPanel.Controls.Add(this.removeFieldButton, 2, 0);
            this.resultPanel.Controls.Add(this.modifyFieldButton, 1, 0);
            this.resultPanel.Controls.Add(this.addFieldButton, 0, 0);
            this.resultPanel.Controls.Add(this.htmlText, 0, 3);
            this.resultPanel.Controls.Add(this.label1, 0, 1);
            this.resultPanel.Controls.Add(this.currentUrlText, 1, 1);
            this.resultPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resultPanel.Location = new System.Drawing.Point(0, 0);
            this.resultPanel.Name = "resultPanel";
            this.resultPanel.RowCount = 4;
            this.resultPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.resultPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.resultPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.resultPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.resultPanel.Size = new System.Drawing.Size(590, 775);
            this.resultPanel.TabIndex = 8;
            // 
            // fieldList
            // 
            this.fieldList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.resultPanel.SetColumnSpan(this.fieldList, 3);
            this.fieldList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fieldList.FullRowSelect = true;
            this.fieldList.Location = new System.Drawing.Point(3, 58);
            this.fieldList.MultiSelect = false;
            this.fieldList.Name = "fieldList";
            this.fieldList.Size = new System.Drawing.Size(584, 210);
            this.fieldList.TabIndex = 6;
            this.fieldList.UseCompatibleStateImageBehavior = false;
            this.fieldList.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Key";
            this.columnHeader1.Width = 100;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Value";
            this.columnHeader2.Width = 480;
            // 
            // removeFieldButton
            // 
            this.removeFieldButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.removeFieldButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.removeFieldButton.Location = new System.Drawing.Point(395, 3);
            this.removeFieldButton.Name = "removeFieldButton";
            this.removeFieldButton.Size = new System.Drawing.Size(192, 24);
            this.removeFieldButton.TabIndex = 5;
            this.removeFieldButton.Text = "Remove";
            this.removeFieldButton.UseVisualStyleBackColor = true;
            this.removeFieldButton.Click += new System.EventHandler(this.removeFieldButton_Click);
            // 
            // modifyFieldButton
            // 
            this.modifyFieldButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.modifyFieldButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.modifyFieldButton.Location = new System.Drawing.Point(199, 3);
            this.modifyFieldButton.Name = "modifyFieldButton";
            this.modifyFieldButton.Size = new System.Drawing.Size(190, 24);
            this.modifyFieldButton.TabIndex = 4;
            this.modifyFieldButton.Text = "Modify";
            this.modifyFieldButton.UseVisualStyleBackColor = true;
            this.modifyFieldButton.Click += new System.EventHandler(this.modifyFieldButton_Click);
            // 
            // addFieldButton
            // 
            this.addFieldButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.addFieldButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.addFieldButton.Location = new System.Drawing.Point(3, 3);
            this.addFieldButton.Name = "addFieldButton";
            this.addFieldButton.Size = new System.Drawing.Size(190, 24);
            this.addFieldButton.TabIndex = 2;
            this.addFieldButton.Text = "Add";
            this.addFieldButton.UseVisualStyleBackColor = true;
            this.addFieldButton.Click += new System.EventHandler(this.addFieldButton_Click);
            // 
            // htmlText
            // 
            this.resultPanel.SetColumnSpan(this.htmlText, 3);
            this.htmlText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.htmlText.Location = new System.Drawing.Point(3, 274);
            this.htmlText.Name = "htmlText";
            this.htmlText.Size = new System.Drawing.Size(584, 498);
            this.htmlText.TabIndex = 7;
            this.htmlText.Text = "";
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(3, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(190, 25);
            this.label1.TabIndex = 8;
            this.label1.Text = "Current Url:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // currentUrlText
            // 
            this.currentUrlText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.resultPanel.SetColumnSpan(this.currentUrlText, 2);
            this.currentUrlText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.currentUrlText.Location = new System.Drawing.Point(199, 33);
            this.currentUrlText.Name = "currentUrlText";
            this.currentUrlText.ReadOnly = true;
            this.currentUrlText.Size = new System.Drawing.Size(388, 21);
            this.currentUrlText.TabIndex = 9;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(994, 775);
            this.Controls.Add(this.mainContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Visual Crawler";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.mainContainer.Panel1.ResumeLayout(false);
            this.mainContainer.Panel2.ResumeLayout(false);
            this.mainContainer.ResumeLayout(false);
            this.actionPanel.ResumeLayout(false);
            this.resultPanel.ResumeLayout(false);
            this.resultPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ContextMenuStrip actionMenuStrip;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.SplitContainer mainContainer;
        private System.Windows.Forms.TableLayoutPanel actionPanel;
        private System.Windows.Forms.TreeView actionTree;
        private System.Windows.Forms.FlowLayoutPanel paramValueLayout;
        private System.Windows.Forms.Button moveDownButton;
        private System.Windows.Forms.FlowLayoutPanel paramNameLayout;
        private System.Windows.Forms.Button loadButton;
        private System.Windows.Forms.Button removeButton;
        private System.Windows.Forms.Button addChildButton;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.Button moveUpButton;
        private System.Windows.Forms.TableLayoutPanel resultPanel;
        private System.Windows.Forms.ListView fieldList;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Button removeFieldButton;
        private System.Windows.Forms.Button modifyFieldButton;
        private System.Windows.Forms.Button addFieldButton;
        private System.Windows.Forms.RichTextBox htmlText;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox currentUrlText;
        private System.Windows.Forms.Button breakpointButton;
        private System.Windows.Forms.Button runButton;
        private System.Windows.Forms.Button stopButton;
    }
}
