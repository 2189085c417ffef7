/*
 * Imports worksheet rows into a content type's list on a background thread. Start resets the flags
 * and launches ExcecuteProcess, which reads the needed columns through GetItems. For each row it
 * then creates a new item, fills it with SetFields, SetFolder and, for document libraries,
 * SetBinary, and saves it. Counters are shared with callers under a reader-writer lock, and each
 * change is posted to the context's callback through its synchronization context, ending with a
 * Finished post. Stop only sets a flag that the loop checks before the next row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Data;
using System.Threading;
using Prisavel.Data.Schema;
using Prisavel.SharePoint.Remote;

namespace SPExcelImport.Processing
{
    public class ItemProcessor
    {
        private ItemProcessContext _context;

        /// <summary>
        /// Guards the three counters: the property getters take a reader lock, and the worker takes
        /// the writer lock for each update.
        /// </summary>
        private ReaderWriterLock _rwlStat;
        /// <summary>
        /// Set by Stop and checked once per row, so a row already in progress still finishes.
        /// </summary>
        private bool _isStop = false;
        private bool _isFaulted = false;
        private int _totalItemsCount = 0;
        private int _processedItemsCount = 0;
        private int _erroredItemsCount = 0;
        private Thread _thread = null;

        public ItemProcessor(ItemProcessContext context)
        {
            _context = context;
            _rwlStat = new ReaderWriterLock();
        }

        public bool IsFaulted
        {
            get { return _isFaulted; }
        }

        /// <summary>
        /// True only while the latest worker thread exists and has not exited, so it is false
        /// before the first Start.
        /// </summary>
        public bool IsRunning
        {
            get
            {
                if (_thread == null)
                    return false;
                return _thread.IsAlive;
            }
        }

        public int TotalItemsCount
        {
            get
            {
                try
                {
                    _rwlStat.AcquireReaderLock(Timeout.Infinite);
                    return _totalItemsCount;
                }
                finally
                {
                    // Released in finally so the lock is never left held; the IsReaderLockHeld
                    // check avoids releasing a lock that was never obtained.
                    if (_rwlStat.IsReaderLockHeld) _rwlStat.ReleaseReaderLock();
                }
            }
        }

        public int ProcessedItemsCount
        {
            get
            {
                try
                {
                    _rwlStat.AcquireReaderLock(Timeout.Infinite);
                    return _processedItemsCount;
                }
                finally
                {
                    if (_rwlStat.IsReaderLockHeld) _rwlStat.ReleaseReaderLock();
                }
            }
        }

        public int ErroredItemsCount
        {
            get
            {
                try
                {
                    _rwlStat.AcquireReaderLock(Timeout.Infinite);
                    return _erroredItemsCount;
                }
                finally
                {
                    if (_rwlStat.IsReaderLockHeld) _rwlStat.ReleaseReaderLock();
                }
            }
        }

        public void Start()
        {
            _isStop = false;
            _isFaulted = false;
            _processedItemsCount = 0;
            ThreadStart task = new ThreadStart(ExcecuteProcess);
            _thread = new Thread(task);
            _thread.SetApartmentState(ApartmentState.MTA);
            _thread.Start();
        }

        public void Stop()
        {
            _isStop = true;
        }

        private void ExcecuteProcess()
        {
            try
            {
                // All rows are loaded into memory before any item is created, so the total is
                // known before the first progress post.
                DataTable dtSource = GetItems();

                _rwlStat.AcquireWriterLock(Timeout.Infinite);
                _processedItemsCount = 0;
                _erroredItemsCount = 0;
                _totalItemsCount = 0;
                _totalItemsCount = dtSource.Rows.Count;
                if (_rwlStat.IsWriterLockHeld)
                    _rwlStat.ReleaseWriterLock();

                foreach (DataRow dr in dtSource.Rows)
                {
                    try
                    {
                        // Returning here still runs the outer finally, so a stopped run also posts
                        // a Finished status.
                        if (_isStop)
                            return;

                        SPList list = _context.ContentType.List;
                        SPItem item = list.CreateNewItem(_context.ContentType);

                        SetFields(item, dr);
                        SetFolder(item, dr);

                        // Only document library items carry a file; other list types get only
                        // their fields and folder.
                        if (item.ContentType.List.BaseType == SPListBaseType.DocumentLibrary)
                            SetBinary(item, dr);

                        list.UpdateItem(new SPUpdateItemRequest()
                        {
                            Item = item,
                        });

                        // The snapshot is built while the writer lock is held, so its three counts
                        // agree with each other.
                        _rwlStat.AcquireWriterLock(Timeout.Infinite);
                        _processedItemsCount++;
                        var status = new ProcessStatusInfo()
                        {
                            ErroredItemsCount = _erroredItemsCount,
                            ProcessedItemsCount = _processedItemsCount,
                            TotalItemsCount = _totalItemsCount
                        };
                        if (_rwlStat.IsWriterLockHeld)
                            _rwlStat.ReleaseWriterLock();
                        // Post queues the callback on the captured context and returns without
                        // waiting for it to run.
                        _context.SyncContext.Post(_context.UpdateStatusCallback, status);
                    }
                    catch (Exception ex)
                    {
                        // A failing row is counted and logged, and the loop continues with the
                        // next row.
                        _rwlStat.AcquireWriterLock(Timeout.Infinite);
                        _erroredItemsCount++;
                        if (_rwlStat.IsWriterLockHeld)
                            _rwlStat.ReleaseWriterLock();
                        var status = new ProcessStatusInfo()
                        {
                            ErroredItemsCount = _erroredItemsCount,
                            ProcessedItemsCount = _processedItemsCount,
                            TotalItemsCount = _totalItemsCount
                        };
                        _context.SyncContext.Post(_context.UpdateStatusCallback, status);
                        Logging.UpdaterLog.LogException(ex);
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached when loading the rows, or anything outside the per-row handler, throws;
                // IsFaulted then stays true until the next Start.
                Logging.UpdaterLog.LogException(ex);
                _isFaulted = true;
            }
            finally
            {
                // Runs on each exit path, whether the run completed normally, was stopped or
                // faulted, so the callback receives a final Finished status.
                var status = new ProcessStatusInfo()
                {
                    Finished = true,
                    ErroredItemsCount = _erroredItemsCount,
                    ProcessedItemsCount = _processedItemsCount,
                    TotalItemsCount = _totalItemsCount
                };
                _context.SyncContext.Post(_context.UpdateStatusCallback, status);
            }
        }

        /// <summary>
        /// Without a folder column the item keeps its default folder. Slashes of either kind are
        /// stripped from both ends and backslashes become forward slashes, so "\Reports\Q1\"
        /// becomes "Reports/Q1".
        /// </summary>
        private void SetFolder(SPItem item, DataRow dr)
        {
            if (_context.FolderColumn == null)
                return;
            var folderName = dr[_context.FolderColumn.Name].ToString();
            item.Folder = folderName.Trim(new char[] { '/', '\\' }).Replace('\\', '/');
        }

        /// <summary>
        /// For document libraries the file column is required; a missing setting or a missing file
        /// throws, which fails only this row. The name drops the extension, and the extension drops
        /// its dot, so "C:\docs\plan.v2.docx" gives Name "plan.v2" and Extension "docx". A relative
        /// path resolves against the current directory, and the whole file is read into memory.
        /// </summary>
        private void SetBinary(SPItem item, DataRow dr)
        {
            if (_context.FileColumn == null)
                throw new Exception("File Field is not set.");

            var file = new FileInfo(dr[_context.FileColumn.Name].ToString());
            if (!file.Exists)
                throw new Exception(string.Format("File '{0}' could not be found.", file.FullName));

            item.Name = Path.GetFileNameWithoutExtension(file.Name);
            item.Extension = file.Extension.Trim(new char[] { '.' });
            item.Binary = File.ReadAllBytes(file.FullName);
        }

        /// <summary>
        /// Copies each mapped cell as text into the item property named after the SharePoint
        /// column, skipping any column the item has no property for. A DBNull cell becomes an empty
        /// string.
        /// </summary>
        private void SetFields(SPItem item, DataRow dr)
        {
            foreach (var columnMapping in _context.ColumnMapping)
            {
                var spColumn = item.ContentType.Columns[columnMapping.SPColumn];
                if (item.Properties.ContainsKey(spColumn.Name))
                    item.Properties[spColumn.Name] = dr[columnMapping.ExColumn].ToString();                
            }
        }

        /// <summary>
        /// Builds a SELECT that lists each needed column once: the mapped Excel columns first, then
        /// the file and folder columns if they are set, with duplicates compared in lower case. For
        /// example, mappings Title, title and Owner plus file column Path give "SELECT [Title],
        /// [Owner], [Path] FROM [sheet]".
        /// </summary>
        private DataTable GetItems()
        {
            var columnNames = new StringBuilder();
            var existingColumns = new List<string>();

            for (int i = 0; i < _context.ColumnMapping.Count; i++)
            {
                var fieldName = _context.ColumnMapping[i].ExColumn;
                if (existingColumns.Contains(fieldName.ToLower()))
                    continue;

                existingColumns.Add(fieldName.ToLower());
                if (i > 0)
                    columnNames.Append(", ");
                columnNames.Append("[");
                columnNames.Append(fieldName);
                columnNames.Append("]");
            }

            if (_context.FileColumn != null && !existingColumns.Contains(_context.FileColumn.Name.ToLower()))
            {
                if (columnNames.Length > 0)
                    columnNames.Append(", ");
                columnNames.Append("[");
                columnNames.Append(_context.FileColumn.Name);
                columnNames.Append("]");
                existingColumns.Add(_context.FileColumn.Name.ToLower());
            }

            if (_context.FolderColumn != null && !existingColumns.Contains(_context.FolderColumn.Name.ToLower()))
            {
                if (columnNames.Length > 0)
                    columnNames.Append(", ");
                columnNames.Append("[");
                columnNames.Append(_context.FolderColumn.Name);
                columnNames.Append("]");
                existingColumns.Add(_context.FolderColumn.Name.ToLower());
            }

            // Fill opens and closes the connection itself, and the using block disposes of it
            // afterwards.
            using (var sqlConn = new System.Data.OleDb.OleDbConnection(_context.ExDatabaseRequest.ConnectionString))
            {
                var sqlCmdSource = new System.Data.OleDb.OleDbCommand();
                sqlCmdSource.CommandType = CommandType.Text;
                sqlCmdSource.Connection = sqlConn;
                sqlCmdSource.CommandText = string.Format(@"SELECT {0} FROM [{1}]", columnNames.ToString(), _context.Table.QueryName);

                var adapter = new System.Data.OleDb.OleDbDataAdapter(sqlCmdSource);
                DataTable dt = new DataTable();
                adapter.Fill(dt);
                return dt;
            }
        }
    }
}
