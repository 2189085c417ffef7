/*
 * Drives an import of worksheet rows into a SharePoint list from one form. Connecting fills the
 * list box, whose selection fills the content types; reading a workbook fills the worksheet box,
 * whose selection refills the file and folder column boxes, each led by a none entry. The chosen
 * items, both requests and the column mappings go into one context for an ItemProcessor, which
 * reports progress back through UpdateStatus. Settings are kept as display texts, so restoring
 * them has to replay Connect and ReadWorkbook before any item can be matched by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Prisavel.Data.Schema;
using Prisavel.Excel.Schema;
using Prisavel.SharePoint.Remote;
using Prisavel.SharePoint.Remote.Protocols;
using SPExcelImport.Logging;
using SPExcelImport.Processing;

namespace SPExcelImport
{
    /// <summary>
    /// The import's settings, one control each as UpdaterConfig holds them, and its progress.
    /// </summary>
    public partial class Main : Form
    {
        /// <summary>
        /// Built by Connect and handed unchanged to the processor, so the site used by the import
        /// is the one connected last, not the current text of txtUrl.
        /// </summary>
        private SPRepositoryRequest _spRequest;
        private ExSchemaRequest _exRequest;
        /// <summary>
        /// Null until mappings are chosen; it is cleared on every content type change and replaced
        /// only by the mapping dialog or a settings file.
        /// </summary>
        private List<ColumnMapping> _columnMappings;
        /// <summary>
        /// The running or most recent import, reached by btnStop and by UpdateStatus once the
        /// import finishes.
        /// </summary>
        private ItemProcessor _processor;

        public Main()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists the site's lists; choosing one lists its content types.
        /// </summary>
        public void Connect()
        {
            _spRequest = new SPRepositoryRequest() { Url = txtUrl.Text };
            // Binding a new DataSource selects its first entry, which refills cmbContentType
            // through cmbLibrary_SelectedIndexChanged.
            cmbLibrary.DataSource = SPRepository.GetLists(_spRequest);
        }

        /// <summary>
        /// Lists the workbook's readable worksheets; choosing one lists its columns.
        /// </summary>
        public void ReadWorkbook()
        {
            // HDR=YES makes each worksheet's first row the column names, so data rows start at row
            // two.
            _exRequest = new ExSchemaRequest()
            {
                ConnectionString = string.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};Extended Properties=\"Excel 12.0;HDR=YES\"", txtExcelFile.Text)
            };
            cmbTable.DataSource = new ExcelSchemaProvider().GetDatabase(_exRequest).Database.Tables.Values.ToList();
        }

        /// <summary>
        /// Restores every choice by name, connecting and reading the workbook again.
        /// </summary>
        public void OpenSettings(string fileName)
        {
            var config = UpdaterConfig.Open(fileName);
            txtUrl.Text = config.SharePointUrl;
            Connect();
            // SelectItem matches display texts against the items already loaded, so each call must
            // come after the step that fills its box; selecting the library here is what fills
            // cmbContentType for the next line.
            SelectItem(cmbLibrary, config.Library);
            SelectItem(cmbContentType, config.ContentType);
            txtExcelFile.Text = config.ExcelFile;
            ReadWorkbook();
            SelectItem(cmbTable, config.Table);
            SelectItem(cmbDocumentUrl, config.DocumentUrlColumn);
            // A saved column of null matches no item, so the none entry that FillColumns selected
            // stays chosen.
            SelectItem(cmbFolder, config.FolderColumn);
            // Set last, as choosing the content type starts the mappings afresh.
            _columnMappings = config.ColumnMapping;
        }

        public void SaveSettings(string fileName)
        {
            // Lists, content type and worksheet are stored by display text; the two columns by
            // ExColumn.Name, which is null when the none entry is selected because the as cast
            // fails on it.
            new UpdaterConfig()
            {
                SharePointUrl = txtUrl.Text,
                Library = cmbLibrary.Text,
                ContentType = cmbContentType.Text,
                ExcelFile = txtExcelFile.Text,
                Table = cmbTable.Text,
                DocumentUrlColumn = (cmbDocumentUrl.SelectedItem as ExColumn)?.Name,
                FolderColumn = (cmbFolder.SelectedItem as ExColumn)?.Name,
                ColumnMapping = _columnMappings
            }.Save(fileName);
        }

        /// <summary>
        /// Starts importing the worksheet's rows; the form's controls stay disabled until it finishes.
        /// </summary>
        public ItemProcessor StartImport()
        {
            // SynchronizationContext.Current is read here, on the thread running the form's event
            // handlers.
            var context = new ItemProcessContext()
            {
                ColumnMapping = _columnMappings,
                ContentType = (SPContentType)cmbContentType.SelectedItem,
                Table = (ExWorksheet)cmbTable.SelectedItem,
                SPRequest = _spRequest,
                ExDatabaseRequest = _exRequest,
                FileColumn = cmbDocumentUrl.SelectedItem as ExColumn,
                FolderColumn = cmbFolder.SelectedItem as ExColumn,
                SyncContext = SynchronizationContext.Current,
                UpdateStatusCallback = UpdateStatus
            };
            // Controls are disabled before the processor starts, so no choice can change during a
            // run.
            SetRunning(true);
            _processor = new ItemProcessor(context);
            _processor.Start();
            return _processor;
        }

        private void UpdateStatus(object state)
        {
            var status = (ProcessStatusInfo)state;
            // Maximum is set first because a Value above Maximum throws. With 10 rows, 6 imported
            // and 2 failed, the bar sits at 8 of 10.
            progressBar.Maximum = status.TotalItemsCount;
            progressBar.Value = status.ProcessedItemsCount + status.ErroredItemsCount;
            lblStatus.Text = string.Format("{0} of {1} rows imported, {2} failed.", status.ProcessedItemsCount, status.TotalItemsCount, status.ErroredItemsCount);
            if (!status.Finished)
                return;
            // This is the only place controls are re-enabled, so Stop leaves the form locked until
            // a finished status arrives.
            SetRunning(false);
            if (_processor.IsFaulted)
                lblStatus.Text = "The import failed; the log beside the program tells why.";
        }

        private void SetRunning(bool running)
        {
            // During a run everything but lblStatus is disabled, and btnStop is then turned on,
            // leaving it the only button that works; when idle the reverse holds.
            foreach (Control control in Controls)
                control.Enabled = !running || control == lblStatus;
            btnStop.Enabled = running;
        }

        private static void SelectItem(ComboBox comboBox, string text)
        {
            // The loop does not break, so with duplicate texts the last match wins; with no match
            // the selection is left as it was.
            foreach (var item in comboBox.Items)
                if (comboBox.GetItemText(item) == text)
                    comboBox.SelectedItem = item;
        }

        private void FillColumns(ComboBox comboBox)
        {
            comboBox.Items.Clear();
            // The placeholder always sits at index 0, and selecting it drops any column chosen for
            // the previous worksheet.
            comboBox.Items.Add(new ComboBoxNonePlaceHolder());
            var worksheet = cmbTable.SelectedItem as ExWorksheet;
            if (worksheet != null)
                comboBox.Items.AddRange(worksheet.Columns.Values.ToArray());
            comboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Runs a step the user asked for; an error is shown and logged.
        /// </summary>
        private void Try(Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                UpdaterLog.LogException(ex);
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmbLibrary_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no list selected the cast yields null and the content type box is emptied.
            var list = cmbLibrary.SelectedItem as SPList;
            cmbContentType.DataSource = list == null ? null : list.ContentTypes;
        }

        private void cmbContentType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mappings belong to one content type's columns, so any change, including the one
            // raised by rebinding in Connect, discards them.
            _columnMappings = null;
        }

        private void cmbTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillColumns(cmbDocumentUrl);
            FillColumns(cmbFolder);
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            Try(Connect);
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog() { Filter = "Excel workbooks|*.xls;*.xlsx" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                txtExcelFile.Text = dialog.FileName;
                Try(ReadWorkbook);
            }
        }

        private void btnMappings_Click(object sender, EventArgs e)
        {
            // Mapping needs both a content type and a worksheet; without them the click does
            // nothing.
            if (cmbContentType.SelectedItem == null || cmbTable.SelectedItem == null)
                return;
            using (var form = new frmColumnMapping())
            {
                // The form edits a copy, so Cancel leaves the mappings as they were.
                var mappings = _columnMappings == null ? null : _columnMappings.Select(m => new ColumnMapping() { SPColumn = m.SPColumn, ExColumn = m.ExColumn }).ToList();
                form.SetColumnMappings(mappings, (SPContentType)cmbContentType.SelectedItem, (ExWorksheet)cmbTable.SelectedItem);
                // Only OK replaces the mappings; any other result keeps the current ones.
                if (form.ShowDialog(this) == DialogResult.OK)
                    _columnMappings = form.GetColumnMappings();
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            StartImport();
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            _processor.Stop();
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog() { Filter = "Import settings|*.xml" })
            {
                // If opening fails part way, the choices already restored stay in the form.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    Try(() => OpenSettings(dialog.FileName));
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            using (var dialog = new SaveFileDialog() { Filter = "Import settings|*.xml" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    Try(() => SaveSettings(dialog.FileName));
            }
        }
    }
}
