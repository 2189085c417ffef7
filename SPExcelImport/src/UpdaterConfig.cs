/*
 * Holds a list of column mappings and several string settings, each as a plain get/set property
 * over a private field, and stores or loads them as one object: Save writes this instance to a
 * file through GenericSerializer, and the static Open reads an instance back from a file.
 */
using System.Collections.Generic;
using Prisavel.Data.Schema;

namespace SPExcelImport
{
    public class UpdaterConfig
    {
        /// <summary>
        /// Starts out null, so a new instance has no mappings until the setter assigns a list.
        /// </summary>
        private List<ColumnMapping> list;

        public List<ColumnMapping> ColumnMapping
        {
            get { return list; }
            set { list = value; }
        }
        private string _library;
        public string Library
        {
            get { return _library; }
            set { _library = value; }
        }

        private string _ct;
        public string ContentType
        {
            get { return _ct; }
            set { _ct = value; }
        }

        private string _table;
        public string Table
        {
            get { return _table; }
            set { _table = value; }
        }

        private string _url;
        public string SharePointUrl
        {
            get { return _url; }
            set { _url = value; }
        }

        private string _file;
        public string ExcelFile
        {
            get { return _file; }
            set { _file = value; }
        }

        private string _docurl;
        public string DocumentUrlColumn
        {
            get { return _docurl; }
            set { _docurl = value; }
        }

        private string _folder;
        public string FolderColumn
        {
            get { return _folder; }
            set { _folder = value; }
        }

        public void Save(string fileName)
        {
            Prisavel.Serialization.GenericSerializer.SaveAs<UpdaterConfig>(this, fileName);
        }

        /// <summary>
        /// Returns a new instance rather than filling an existing one, so callers must replace
        /// their reference with the result.
        /// </summary>
        public static UpdaterConfig Open(string fileName)
        {
            return Prisavel.Serialization.GenericSerializer.Open<UpdaterConfig>(fileName);
        }
    }
}
