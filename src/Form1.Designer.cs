namespace Taxonomy_Classificaion
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mACHINELEARNINGFEATUREEXTRACTIONToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eXTRACTALLFEATURESToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sVMTRAININGToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eXTRACTKEYFEATURESToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eXTRACTFEATURESToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aPPLYONEVsALLCLASSIFIERToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iTERATIVEFEATUREEXTRACTIONToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eXTRACTFUNCTIONSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.hOWTOWORKToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cLICKHERETOKNOWToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mACHINELEARNINGFEATUREEXTRACTIONToolStripMenuItem,
            this.hOWTOWORKToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(888, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // mACHINELEARNINGFEATUREEXTRACTIONToolStripMenuItem
            // 
            this.mACHINELEARNINGFEATUREEXTRACTIONToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.eXTRACTALLFEATURESToolStripMenuItem,
            this.sVMTRAININGToolStripMenuItem,
            this.eXTRACTKEYFEATURESToolStripMenuItem,
            this.eXTRACTFEATURESToolStripMenuItem,
            this.aPPLYONEVsALLCLASSIFIERToolStripMenuItem,
            this.iTERATIVEFEATUREEXTRACTIONToolStripMenuItem,
            this.eXTRACTFUNCTIONSToolStripMenuItem});
            this.mACHINELEARNINGFEATUREEXTRACTIONToolStripMenuItem.Name = "mACHINELEARNINGFEATUREEXTRACTIONToolStripMenuItem";
            this.mACHINELEARNINGFEATUREEXTRACTIONToolStripMenuItem.Size = new System.Drawing.Size(262, 20);
            this.mACHINELEARNINGFEATUREEXTRACTIONToolStripMenuItem.Text = "MACHINE-LEARNING-FEATURE-EXTRACTION";
            // 
            // eXTRACTALLFEATURESToolStripMenuItem
            // 
            this.eXTRACTALLFEATURESToolStripMenuItem.Name = "eXTRACTALLFEATURESToolStripMenuItem";
            this.eXTRACTALLFEATURESToolStripMenuItem.Size = new System.Drawing.Size(275, 22);
            this.eXTRACTALLFEATURESToolStripMenuItem.Text = "EXTRACT ALL FEATURES";
            this.eXTRACTALLFEATURESToolStripMenuItem.Click += new System.EventHandler(this.eXTRACTALLFEATURESToolStripMenuItem_Click);
            // 
            // sVMTRAININGToolStripMenuItem
            // 
            this.sVMTRAININGToolStripMenuItem.Name = "sVMTRAININGToolStripMenuItem";
            this.sVMTRAININGToolStripMenuItem.Size = new System.Drawing.Size(275, 22);
            this.sVMTRAININGToolStripMenuItem.Text = "SVM TRAINING AND CLASSIFICATION";
            this.sVMTRAININGToolStripMenuItem.Click += new System.EventHandler(this.sVMTRAININGToolStripMenuItem_Click);
            // 
            // eXTRACTKEYFEATURESToolStripMenuItem
            // 
            this.eXTRACTKEYFEATURESToolStripMenuItem.Name = "eXTRACTKEYFEATURESToolStripMenuItem";
            this.eXTRACTKEYFEATURESToolStripMenuItem.Size = new System.Drawing.Size(275, 22);
            this.eXTRACTKEYFEATURESToolStripMenuItem.Text = "EXTRACT KEY FEATURES";
            this.eXTRACTKEYFEATURESToolStripMenuItem.Click += new System.EventHandler(this.eXTRACTKEYFEATURESToolStripMenuItem_Click);
            // 
            // eXTRACTFEATURESToolStripMenuItem
            // 
            this.eXTRACTFEATURESToolStripMenuItem.Name = "eXTRACTFEATURESToolStripMenuItem";
            this.eXTRACTFEATURESToolStripMenuItem.Size = new System.Drawing.Size(275, 22);
            this.eXTRACTFEATURESToolStripMenuItem.Text = "EXTRACT FEATURES";
            this.eXTRACTFEATURESToolStripMenuItem.Click += new System.EventHandler(this.eXTRACTFEATURESToolStripMenuItem_Click);
            // 
            // aPPLYONEVsALLCLASSIFIERToolStripMenuItem
            // 
            this.aPPLYONEVsALLCLASSIFIERToolStripMenuItem.Name = "aPPLYONEVsALLCLASSIFIERToolStripMenuItem";
            this.aPPLYONEVsALLCLASSIFIERToolStripMenuItem.Size = new System.Drawing.Size(275, 22);
            this.aPPLYONEVsALLCLASSIFIERToolStripMenuItem.Text = "APPLY ONE Vs ALL CLASSIFIER";
            this.aPPLYONEVsALLCLASSIFIERToolStripMenuItem.Click += new System.EventHandler(this.aPPLYONEVsALLCLASSIFIERToolStripMenuItem_Click);
            // 
            // iTERATIVEFEATUREEXTRACTIONToolStripMenuItem
            // 
            this.iTERATIVEFEATUREEXTRACTIONToolStripMenuItem.Name = "iTERATIVEFEATUREEXTRACTIONToolStripMenuItem";
            this.iTERATIVEFEATUREEXTRACTIONToolStripMenuItem.Size = new System.Drawing.Size(275, 22);
            this.iTERATIVEFEATUREEXTRACTIONToolStripMenuItem.Text = "ITERATIVE FEATURE EXTRACTION";
            this.iTERATIVEFEATUREEXTRACTIONToolStripMenuItem.Click += new System.EventHandler(this.iTERATIVEFEATUREEXTRACTIONToolStripMenuItem_Click);
            // 
            // eXTRACTFUNCTIONSToolStripMenuItem
            // 
            this.eXTRACTFUNCTIONSToolStripMenuItem.Name = "eXTRACTFUNCTIONSToolStripMenuItem";
            this.eXTRACTFUNCTIONSToolStripMenuItem.Size = new System.Drawing.Size(275, 22);
            this.eXTRACTFUNCTIONSToolStripMenuItem.Text = "EXTRACT FUNCTIONS";
            this.eXTRACTFUNCTIONSToolStripMenuItem.Click += new System.EventHandler(this.eXTRACTFUNCTIONSToolStripMenuItem_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(119, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "INPUT SOURCE TEXT";
            // 
            // textBox1
            // 
            this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.Location = new System.Drawing.Point(132, 30);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox1.Size = new System.Drawing.Size(756, 51);
            this.textBox1.TabIndex = 2;
            // 
            // richTextBox1
            // 
            this.richTextBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox1.Location = new System.Drawing.Point(2, 87);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(885, 341);
            this.richTextBox1.TabIndex = 4;
            this.richTextBox1.Text = "";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // hOWTOWORKToolStripMenuItem
            // 
            this.hOWTOWORKToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cLICKHERETOKNOWToolStripMenuItem});
            this.hOWTOWORKToolStripMenuItem.Name = "hOWTOWORKToolStripMenuItem";
            this.hOWTOWORKToolStripMenuItem.Size = new System.Drawing.Size(103, 20);
            this.hOWTOWORKToolStripMenuItem.Text = "HOW TO WORK";
            // 
            // cLICKHERETOKNOWToolStripMenuItem
            // 
            this.cLICKHERETOKNOWToolStripMenuItem.Name = "cLICKHERETOKNOWToolStripMenuItem";
            this.cLICKHERETOKNOWToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.cLICKHERETOKNOWToolStripMenuItem.Text = "CLICK HERE TO KNOW";
            this.cLICKHERETOKNOWToolStripMenuItem.Click += new System.EventHandler(this.cLICKHERETOKNOWToolStripMenuItem_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(888, 429);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "Taxonomy Classification";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.ToolStripMenuItem mACHINELEARNINGFEATUREEXTRACTIONToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eXTRACTALLFEATURESToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem sVMTRAININGToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eXTRACTKEYFEATURESToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eXTRACTFEATURESToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aPPLYONEVsALLCLASSIFIERToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem iTERATIVEFEATUREEXTRACTIONToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eXTRACTFUNCTIONSToolStripMenuItem;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.ToolStripMenuItem hOWTOWORKToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cLICKHERETOKNOWToolStripMenuItem;
    }
}
