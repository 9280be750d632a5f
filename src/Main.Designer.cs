namespace MemeGenerator {
    partial class Main {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.tbxTText = new System.Windows.Forms.TextBox();
            this.tbxBText = new System.Windows.Forms.TextBox();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.lblTText = new System.Windows.Forms.Label();
            this.lblBText = new System.Windows.Forms.Label();
            this.cbxFont = new System.Windows.Forms.ComboBox();
            this.lblFont = new System.Windows.Forms.Label();
            this.pbxMemeBox = new System.Windows.Forms.PictureBox();
            this.lblTSize = new System.Windows.Forms.Label();
            this.lblBSize = new System.Windows.Forms.Label();
            this.tBTSize = new System.Windows.Forms.TrackBar();
            this.tBBSize = new System.Windows.Forms.TrackBar();
            ((System.ComponentModel.ISupportInitialize)(this.pbxMemeBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tBTSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tBBSize)).BeginInit();
            this.SuspendLayout();
            // 
            // tbxTText
            // 
            this.tbxTText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxTText.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbxTText.Enabled = false;
            this.tbxTText.Location = new System.Drawing.Point(12, 336);
            this.tbxTText.MaxLength = 200;
            this.tbxTText.Name = "tbxTText";
            this.tbxTText.Size = new System.Drawing.Size(291, 20);
            this.tbxTText.TabIndex = 0;
            this.tbxTText.TextChanged += new System.EventHandler(this.tbxTText_TextChanged);
            // 
            // tbxBText
            // 
            this.tbxBText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxBText.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbxBText.Enabled = false;
            this.tbxBText.Location = new System.Drawing.Point(12, 386);
            this.tbxBText.MaxLength = 200;
            this.tbxBText.Name = "tbxBText";
            this.tbxBText.Size = new System.Drawing.Size(291, 20);
            this.tbxBText.TabIndex = 1;
            this.tbxBText.TextChanged += new System.EventHandler(this.tbxBText_TextChanged);
            // 
            // btnGenerate
            // 
            this.btnGenerate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGenerate.Enabled = false;
            this.btnGenerate.Location = new System.Drawing.Point(362, 336);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(86, 70);
            this.btnGenerate.TabIndex = 3;
            this.btnGenerate.Text = "Save\r\nMeme";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // lblTText
            // 
            this.lblTText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTText.AutoSize = true;
            this.lblTText.Location = new System.Drawing.Point(12, 320);
            this.lblTText.Name = "lblTText";
            this.lblTText.Size = new System.Drawing.Size(53, 13);
            this.lblTText.TabIndex = 4;
            this.lblTText.Text = "Top Text:";
            // 
            // lblBText
            // 
            this.lblBText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblBText.AutoSize = true;
            this.lblBText.Location = new System.Drawing.Point(12, 370);
            this.lblBText.Name = "lblBText";
            this.lblBText.Size = new System.Drawing.Size(67, 13);
            this.lblBText.TabIndex = 5;
            this.lblBText.Text = "Bottom Text:";
            // 
            // cbxFont
            // 
            this.cbxFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxFont.Enabled = false;
            this.cbxFont.FormattingEnabled = true;
            this.cbxFont.Items.AddRange(new object[] {
            "Impact",
            "Comic Sans MS"});
            this.cbxFont.Location = new System.Drawing.Point(46, 6);
            this.cbxFont.Name = "cbxFont";
            this.cbxFont.Size = new System.Drawing.Size(121, 21);
            this.cbxFont.TabIndex = 7;
            this.cbxFont.SelectedIndexChanged += new System.EventHandler(this.cbxFont_SelectedIndexChanged);
            // 
            // lblFont
            // 
            this.lblFont.AutoSize = true;
            this.lblFont.Location = new System.Drawing.Point(9, 9);
            this.lblFont.Name = "lblFont";
            this.lblFont.Size = new System.Drawing.Size(31, 13);
            this.lblFont.TabIndex = 8;
            this.lblFont.Text = "Font:";
            // 
            // pbxMemeBox
            // 
            this.pbxMemeBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbxMemeBox.BackgroundImage = global::MemeGenerator.Properties.Resources.DragAMemeToMe;
            this.pbxMemeBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbxMemeBox.Location = new System.Drawing.Point(12, 33);
            this.pbxMemeBox.Name = "pbxMemeBox";
            this.pbxMemeBox.Size = new System.Drawing.Size(436, 269);
            this.pbxMemeBox.TabIndex = 6;
            this.pbxMemeBox.TabStop = false;
            // 
            // lblTSize
            // 
            this.lblTSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTSize.AutoSize = true;
            this.lblTSize.Location = new System.Drawing.Point(306, 320);
            this.lblTSize.Name = "lblTSize";
            this.lblTSize.Size = new System.Drawing.Size(54, 13);
            this.lblTSize.TabIndex = 13;
            this.lblTSize.Text = "Text Size:";
            // 
            // lblBSize
            // 
            this.lblBSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBSize.AutoSize = true;
            this.lblBSize.Location = new System.Drawing.Point(306, 370);
            this.lblBSize.Name = "lblBSize";
            this.lblBSize.Size = new System.Drawing.Size(54, 13);
            this.lblBSize.TabIndex = 14;
            this.lblBSize.Text = "Text Size:";
            // 
            // tBTSize
            // 
            this.tBTSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tBTSize.AutoSize = false;
            this.tBTSize.Enabled = false;
            this.tBTSize.Location = new System.Drawing.Point(309, 336);
            this.tBTSize.Maximum = 100;
            this.tBTSize.Minimum = 1;
            this.tBTSize.Name = "tBTSize";
            this.tBTSize.Size = new System.Drawing.Size(47, 20);
            this.tBTSize.TabIndex = 15;
            this.tBTSize.TickFrequency = 10;
            this.tBTSize.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tBTSize.Value = 1;
            this.tBTSize.Scroll += new System.EventHandler(this.tBTSize_Scroll);
            // 
            // tBBSize
            // 
            this.tBBSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tBBSize.AutoSize = false;
            this.tBBSize.Enabled = false;
            this.tBBSize.Location = new System.Drawing.Point(309, 386);
            this.tBBSize.Maximum = 100;
            this.tBBSize.Minimum = 1;
            this.tBBSize.Name = "tBBSize";
            this.tBBSize.Size = new System.Drawing.Size(47, 20);
            this.tBBSize.TabIndex = 16;
            this.tBBSize.TickFrequency = 10;
            this.tBBSize.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tBBSize.Value = 1;
            this.tBBSize.Scroll += new System.EventHandler(this.tBBSize_Scroll);
            // 
            // Main
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 418);
            this.Controls.Add(this.tBBSize);
            this.Controls.Add(this.tBTSize);
            this.Controls.Add(this.lblBSize);
            this.Controls.Add(this.lblTSize);
            this.Controls.Add(this.lblFont);
            this.Controls.Add(this.cbxFont);
            this.Controls.Add(this.lblBText);
            this.Controls.Add(this.lblTText);
            this.Controls.Add(this.btnGenerate);
            this.Controls.Add(this.tbxBText);
            this.Controls.Add(this.tbxTText);
            this.Controls.Add(this.pbxMemeBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Main";
            this.Text = "Meme Generator 1.2.5";
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Main_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Main_DragEnter);
            ((System.ComponentModel.ISupportInitialize)(this.pbxMemeBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tBTSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tBBSize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.TextBox tbxTText;
        private System.Windows.Forms.TextBox tbxBText;
        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.Label lblTText;
        private System.Windows.Forms.Label lblBText;
        private System.Windows.Forms.PictureBox pbxMemeBox;
        private System.Windows.Forms.ComboBox cbxFont;
        private System.Windows.Forms.Label lblFont;
        private System.Windows.Forms.Label lblTSize;
        private System.Windows.Forms.Label lblBSize;
        private System.Windows.Forms.TrackBar tBTSize;
        private System.Windows.Forms.TrackBar tBBSize;
    }
}
