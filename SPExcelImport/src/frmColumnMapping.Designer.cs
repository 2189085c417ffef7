namespace SPExcelImport
{
    partial class frmColumnMapping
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnOK = new System.Windows.Forms.Button();
            this.dgvColumnMapping = new System.Windows.Forms.DataGridView();
            this.btnCancel = new System.Windows.Forms.Button();
            this.sPColumnBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.exColumnBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.spColumnDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.exColumnDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.columnMappingBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgvColumnMapping)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sPColumnBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exColumnBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnMappingBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(366, 373);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // dgvColumnMapping
            // 
            this.dgvColumnMapping.AllowUserToAddRows = false;
            this.dgvColumnMapping.AllowUserToDeleteRows = false;
            this.dgvColumnMapping.AllowUserToResizeColumns = false;
            this.dgvColumnMapping.AllowUserToResizeRows = false;
            this.dgvColumnMapping.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvColumnMapping.AutoGenerateColumns = false;
            this.dgvColumnMapping.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvColumnMapping.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvColumnMapping.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.spColumnDataGridViewTextBoxColumn,
            this.exColumnDataGridViewTextBoxColumn});
            this.dgvColumnMapping.DataSource = this.columnMappingBindingSource;
            this.dgvColumnMapping.Location = new System.Drawing.Point(12, 12);
            this.dgvColumnMapping.MultiSelect = false;
            this.dgvColumnMapping.Name = "dgvColumnMapping";
            this.dgvColumnMapping.RowHeadersVisible = false;
            this.dgvColumnMapping.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvColumnMapping.Size = new System.Drawing.Size(506, 355);
            this.dgvColumnMapping.TabIndex = 4;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(447, 373);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // sPColumnBindingSource
            // 
            this.sPColumnBindingSource.AllowNew = false;
            this.sPColumnBindingSource.DataSource = typeof(Prisavel.SharePoint.Remote.SPColumn);
            // 
            // exColumnBindingSource
            // 
            this.exColumnBindingSource.AllowNew = true;
            this.exColumnBindingSource.DataSource = typeof(Prisavel.Excel.Schema.ExColumn);
            // 
            // spColumnDataGridViewTextBoxColumn
            // 
            this.spColumnDataGridViewTextBoxColumn.DataPropertyName = "SPColumn";
            this.spColumnDataGridViewTextBoxColumn.DataSource = this.sPColumnBindingSource;
            this.spColumnDataGridViewTextBoxColumn.DisplayMember = "DisplayName";
            this.spColumnDataGridViewTextBoxColumn.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.spColumnDataGridViewTextBoxColumn.HeaderText = "SharePoint Column";
            this.spColumnDataGridViewTextBoxColumn.Name = "spColumnDataGridViewTextBoxColumn";
            this.spColumnDataGridViewTextBoxColumn.ReadOnly = true;
            this.spColumnDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.spColumnDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.spColumnDataGridViewTextBoxColumn.ValueMember = "Id";
            // 
            // exColumnDataGridViewTextBoxColumn
            // 
            this.exColumnDataGridViewTextBoxColumn.DataPropertyName = "ExColumn";
            this.exColumnDataGridViewTextBoxColumn.DataSource = this.exColumnBindingSource;
            this.exColumnDataGridViewTextBoxColumn.DisplayMember = "DisplayName";
            this.exColumnDataGridViewTextBoxColumn.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.exColumnDataGridViewTextBoxColumn.HeaderText = "Excel Column";
            this.exColumnDataGridViewTextBoxColumn.Name = "exColumnDataGridViewTextBoxColumn";
            this.exColumnDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.exColumnDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.exColumnDataGridViewTextBoxColumn.ValueMember = "Name";
            // 
            // columnMappingBindingSource
            // 
            this.columnMappingBindingSource.DataSource = typeof(Prisavel.Data.Schema.ColumnMapping);
            // 
            // frmColumnMapping
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(530, 396);
            this.ControlBox = false;
            this.Controls.Add(this.dgvColumnMapping);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmColumnMapping";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Configure Column Mappings";
            ((System.ComponentModel.ISupportInitialize)(this.dgvColumnMapping)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sPColumnBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exColumnBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnMappingBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.DataGridView dgvColumnMapping;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.BindingSource exColumnBindingSource;
        private System.Windows.Forms.BindingSource sPColumnBindingSource;
        private System.Windows.Forms.BindingSource columnMappingBindingSource;
        private System.Windows.Forms.DataGridViewComboBoxColumn spColumnDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn exColumnDataGridViewTextBoxColumn;
    }
}
