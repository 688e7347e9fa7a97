namespace ZALRILIX.Common.ConfigManager
{
    partial class CfrmConfigEditor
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
            this.m_lstConfig = new System.Windows.Forms.DataGridView();
            this.ElementNames = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PropertyName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Values = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.m_lstConfig)).BeginInit();
            this.SuspendLayout();
            // 
            // m_lstConfig
            // 
            this.m_lstConfig.AllowUserToAddRows = false;
            this.m_lstConfig.AllowUserToDeleteRows = false;
            this.m_lstConfig.AllowUserToOrderColumns = true;
            this.m_lstConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lstConfig.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.m_lstConfig.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.m_lstConfig.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_lstConfig.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_lstConfig.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_lstConfig.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_lstConfig.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ElementNames,
            this.PropertyName,
            this.Values});
            this.m_lstConfig.Location = new System.Drawing.Point(12, 12);
            this.m_lstConfig.MultiSelect = false;
            this.m_lstConfig.Name = "m_lstConfig";
            this.m_lstConfig.RowHeadersVisible = false;
            this.m_lstConfig.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_lstConfig.ShowCellErrors = false;
            this.m_lstConfig.ShowEditingIcon = false;
            this.m_lstConfig.ShowRowErrors = false;
            this.m_lstConfig.Size = new System.Drawing.Size(428, 366);
            this.m_lstConfig.TabIndex = 0;
            this.m_lstConfig.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.m_lstConfig_DataError);
            // 
            // ElementNames
            // 
            this.ElementNames.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ElementNames.FillWeight = 25F;
            this.ElementNames.HeaderText = "Név";
            this.ElementNames.Name = "ElementNames";
            this.ElementNames.ReadOnly = true;
            // 
            // PropertyName
            // 
            this.PropertyName.FillWeight = 25F;
            this.PropertyName.HeaderText = "Tulajdonság";
            this.PropertyName.Name = "PropertyName";
            this.PropertyName.ReadOnly = true;
            // 
            // Values
            // 
            this.Values.FillWeight = 50F;
            this.Values.HeaderText = "Értéke";
            this.Values.Name = "Values";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(275, 386);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "Rendben";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(365, 386);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Mégsem";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // CfrmConfigEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(452, 421);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.m_lstConfig);
            this.Name = "CfrmConfigEditor";
            this.Text = "Konfigurációs adatok szerkesztése";
            ((System.ComponentModel.ISupportInitialize)(this.m_lstConfig)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView m_lstConfig;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ElementNames;
        private System.Windows.Forms.DataGridViewTextBoxColumn PropertyName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Values;
    }
}
