/*
 * A dialog that pairs each writable content-type column with a worksheet column. SetColumnMappings
 * must run before the dialog is shown: it adds a mapping for each non-read-only column that is not
 * yet mapped, then binds both combo lists and the grid. GetColumnMappings, called after OK,
 * removes unpaired rows from that same bound list and returns it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Prisavel.SharePoint.Remote;
using Prisavel.Data.Schema;
using Prisavel.Excel.Schema;

namespace SPExcelImport
{
    public partial class frmColumnMapping :Form
    {
        public frmColumnMapping()
        {
            InitializeComponent();
        }

        public void SetColumnMappings(List<ColumnMapping> columnMappings, SPContentType contentType, ExWorksheet worksheet)
        {
            if (columnMappings == null)
                columnMappings = new List<ColumnMapping>();

            foreach (var column in contentType.Columns.Values)
            {
                if (column.IsReadOnly)
                    continue;

                bool exist = false;
                foreach (var item in columnMappings)
                {
                    if (item.SPColumn.Equals(column.Id))
                    {
                        exist = true;
                        break;
                    }
                }

                if (!exist)
                {
                    var mapping = new ColumnMapping();
                    mapping.SPColumn = column.Id;
                    columnMappings.Add(mapping);
                }
            }

            var columnsSource = new List<ExColumn>();
            // This placeholder has a null Name, so choosing it leaves a mapping's ExColumn empty,
            // and GetColumnMappings later drops that mapping.
            columnsSource.Add(new ExColumn() { DisplayName = "(None)", Name = null });
            columnsSource.AddRange(worksheet.Columns.Values);
            exColumnBindingSource.DataSource = columnsSource;

            sPColumnBindingSource.DataSource = contentType.Columns.Values;
            columnMappingBindingSource.DataSource = columnMappings;
        }

        public List<ColumnMapping> GetColumnMappings()
        {
            var mapping = (List<ColumnMapping>)columnMappingBindingSource.DataSource;

            // Walks backwards so that RemoveAt does not shift rows still to be checked; the bound
            // list is changed in place.
            for(int i=mapping.Count-1; i >= 0;i--)
            {
                if(string.IsNullOrEmpty(mapping[i].ExColumn))
                    mapping.RemoveAt(i);
            }
            // An empty result is returned as null rather than as an empty list.
            if (mapping.Count == 0)
                return null;
            else
                return mapping;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }
    }
}
