namespace IxreZa.SQL
{
    partial class FormSQL
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelTaxa = new System.Windows.Forms.Label();
            this.flowLayoutPanelTaxa = new System.Windows.Forms.FlowLayoutPanel();
            this.textBoxTaxon = new System.Windows.Forms.TextBox();
            this.buttonAddTaxon = new System.Windows.Forms.Button();
            this.labelStati = new System.Windows.Forms.Label();
            this.flowLayoutPanelStati = new System.Windows.Forms.FlowLayoutPanel();
            this.textBoxStatus = new System.Windows.Forms.TextBox();
            this.buttonAddStatus = new System.Windows.Forms.Button();
            this.labelTKs = new System.Windows.Forms.Label();
            this.flowLayoutPanelTKs = new System.Windows.Forms.FlowLayoutPanel();
            this.textBoxTK = new System.Windows.Forms.TextBox();
            this.buttonAddTK = new System.Windows.Forms.Button();
            this.labelProjectID = new System.Windows.Forms.Label();
            this.numericUpDownProjectID = new System.Windows.Forms.NumericUpDown();
            this.checkBoxOptimize = new System.Windows.Forms.CheckBox();
            this.buttonGenerate = new System.Windows.Forms.Button();
            this.textBoxQuery = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownProjectID)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTaxa
            // 
            this.labelTaxa.AutoSize = true;
            this.labelTaxa.Location = new System.Drawing.Point(12, 12);
            this.labelTaxa.Name = "labelTaxa";
            this.labelTaxa.TabIndex = 0;
            this.labelTaxa.Text = "Taxa";
            // 
            // flowLayoutPanelTaxa
            // 
            this.flowLayoutPanelTaxa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanelTaxa.AutoScroll = true;
            this.flowLayoutPanelTaxa.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowLayoutPanelTaxa.Location = new System.Drawing.Point(12, 30);
            this.flowLayoutPanelTaxa.Name = "flowLayoutPanelTaxa";
            this.flowLayoutPanelTaxa.Size = new System.Drawing.Size(616, 60);
            this.flowLayoutPanelTaxa.TabIndex = 1;
            // 
            // textBoxTaxon
            // 
            this.textBoxTaxon.Location = new System.Drawing.Point(12, 96);
            this.textBoxTaxon.Name = "textBoxTaxon";
            this.textBoxTaxon.Size = new System.Drawing.Size(200, 20);
            this.textBoxTaxon.TabIndex = 2;
            // 
            // buttonAddTaxon
            // 
            this.buttonAddTaxon.Location = new System.Drawing.Point(218, 94);
            this.buttonAddTaxon.Name = "buttonAddTaxon";
            this.buttonAddTaxon.Size = new System.Drawing.Size(75, 23);
            this.buttonAddTaxon.TabIndex = 3;
            this.buttonAddTaxon.Text = "Add";
            this.buttonAddTaxon.UseVisualStyleBackColor = true;
            this.buttonAddTaxon.Click += new System.EventHandler(this.buttonAddTaxon_Click);
            // 
            // labelStati
            // 
            this.labelStati.AutoSize = true;
            this.labelStati.Location = new System.Drawing.Point(12, 126);
            this.labelStati.Name = "labelStati";
            this.labelStati.TabIndex = 4;
            this.labelStati.Text = "Status values";
            // 
            // flowLayoutPanelStati
            // 
            this.flowLayoutPanelStati.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanelStati.AutoScroll = true;
            this.flowLayoutPanelStati.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowLayoutPanelStati.Location = new System.Drawing.Point(12, 144);
            this.flowLayoutPanelStati.Name = "flowLayoutPanelStati";
            this.flowLayoutPanelStati.Size = new System.Drawing.Size(616, 60);
            this.flowLayoutPanelStati.TabIndex = 5;
            // 
            // textBoxStatus
            // 
            this.textBoxStatus.Location = new System.Drawing.Point(12, 210);
            this.textBoxStatus.Name = "textBoxStatus";
            this.textBoxStatus.Size = new System.Drawing.Size(200, 20);
            this.textBoxStatus.TabIndex = 6;
            // 
            // buttonAddStatus
            // 
            this.buttonAddStatus.Location = new System.Drawing.Point(218, 208);
            this.buttonAddStatus.Name = "buttonAddStatus";
            this.buttonAddStatus.Size = new System.Drawing.Size(75, 23);
            this.buttonAddStatus.TabIndex = 7;
            this.buttonAddStatus.Text = "Add";
            this.buttonAddStatus.UseVisualStyleBackColor = true;
            this.buttonAddStatus.Click += new System.EventHandler(this.buttonAddStatus_Click);
            // 
            // labelTKs
            // 
            this.labelTKs.AutoSize = true;
            this.labelTKs.Location = new System.Drawing.Point(12, 240);
            this.labelTKs.Name = "labelTKs";
            this.labelTKs.TabIndex = 8;
            this.labelTKs.Text = "Map sheets (TK)";
            // 
            // flowLayoutPanelTKs
            // 
            this.flowLayoutPanelTKs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanelTKs.AutoScroll = true;
            this.flowLayoutPanelTKs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowLayoutPanelTKs.Location = new System.Drawing.Point(12, 258);
            this.flowLayoutPanelTKs.Name = "flowLayoutPanelTKs";
            this.flowLayoutPanelTKs.Size = new System.Drawing.Size(616, 60);
            this.flowLayoutPanelTKs.TabIndex = 9;
            // 
            // textBoxTK
            // 
            this.textBoxTK.Location = new System.Drawing.Point(12, 324);
            this.textBoxTK.Name = "textBoxTK";
            this.textBoxTK.Size = new System.Drawing.Size(200, 20);
            this.textBoxTK.TabIndex = 10;
            // 
            // buttonAddTK
            // 
            this.buttonAddTK.Location = new System.Drawing.Point(218, 322);
            this.buttonAddTK.Name = "buttonAddTK";
            this.buttonAddTK.Size = new System.Drawing.Size(75, 23);
            this.buttonAddTK.TabIndex = 11;
            this.buttonAddTK.Text = "Add";
            this.buttonAddTK.UseVisualStyleBackColor = true;
            this.buttonAddTK.Click += new System.EventHandler(this.buttonAddTK_Click);
            // 
            // labelProjectID
            // 
            this.labelProjectID.AutoSize = true;
            this.labelProjectID.Location = new System.Drawing.Point(12, 358);
            this.labelProjectID.Name = "labelProjectID";
            this.labelProjectID.TabIndex = 12;
            this.labelProjectID.Text = "Project ID";
            // 
            // numericUpDownProjectID
            // 
            this.numericUpDownProjectID.Location = new System.Drawing.Point(80, 356);
            this.numericUpDownProjectID.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.numericUpDownProjectID.Name = "numericUpDownProjectID";
            this.numericUpDownProjectID.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownProjectID.TabIndex = 13;
            // 
            // checkBoxOptimize
            // 
            this.checkBoxOptimize.AutoSize = true;
            this.checkBoxOptimize.Location = new System.Drawing.Point(190, 357);
            this.checkBoxOptimize.Name = "checkBoxOptimize";
            this.checkBoxOptimize.TabIndex = 14;
            this.checkBoxOptimize.Text = "Timings";
            this.checkBoxOptimize.UseVisualStyleBackColor = true;
            // 
            // buttonGenerate
            // 
            this.buttonGenerate.Location = new System.Drawing.Point(300, 354);
            this.buttonGenerate.Name = "buttonGenerate";
            this.buttonGenerate.Size = new System.Drawing.Size(120, 23);
            this.buttonGenerate.TabIndex = 15;
            this.buttonGenerate.Text = "Generate query";
            this.buttonGenerate.UseVisualStyleBackColor = true;
            this.buttonGenerate.Click += new System.EventHandler(this.buttonGenerate_Click);
            // 
            // textBoxQuery
            // 
            this.textBoxQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxQuery.Location = new System.Drawing.Point(12, 386);
            this.textBoxQuery.Multiline = true;
            this.textBoxQuery.Name = "textBoxQuery";
            this.textBoxQuery.ReadOnly = true;
            this.textBoxQuery.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxQuery.Size = new System.Drawing.Size(616, 122);
            this.textBoxQuery.TabIndex = 16;
            // 
            // FormSQL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 520);
            this.Controls.Add(this.labelTaxa);
            this.Controls.Add(this.flowLayoutPanelTaxa);
            this.Controls.Add(this.textBoxTaxon);
            this.Controls.Add(this.buttonAddTaxon);
            this.Controls.Add(this.labelStati);
            this.Controls.Add(this.flowLayoutPanelStati);
            this.Controls.Add(this.textBoxStatus);
            this.Controls.Add(this.buttonAddStatus);
            this.Controls.Add(this.labelTKs);
            this.Controls.Add(this.flowLayoutPanelTKs);
            this.Controls.Add(this.textBoxTK);
            this.Controls.Add(this.buttonAddTK);
            this.Controls.Add(this.labelProjectID);
            this.Controls.Add(this.numericUpDownProjectID);
            this.Controls.Add(this.checkBoxOptimize);
            this.Controls.Add(this.buttonGenerate);
            this.Controls.Add(this.textBoxQuery);
            this.Name = "FormSQL";
            this.Text = "Export query";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownProjectID)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelTaxa;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelTaxa;
        private System.Windows.Forms.TextBox textBoxTaxon;
        private System.Windows.Forms.Button buttonAddTaxon;
        private System.Windows.Forms.Label labelStati;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelStati;
        private System.Windows.Forms.TextBox textBoxStatus;
        private System.Windows.Forms.Button buttonAddStatus;
        private System.Windows.Forms.Label labelTKs;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelTKs;
        private System.Windows.Forms.TextBox textBoxTK;
        private System.Windows.Forms.Button buttonAddTK;
        private System.Windows.Forms.Label labelProjectID;
        private System.Windows.Forms.NumericUpDown numericUpDownProjectID;
        private System.Windows.Forms.CheckBox checkBoxOptimize;
        private System.Windows.Forms.Button buttonGenerate;
        private System.Windows.Forms.TextBox textBoxQuery;
    }
}
