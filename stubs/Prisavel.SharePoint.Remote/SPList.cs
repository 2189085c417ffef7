// Stand-in for the SharePoint client library's lists, content types and items; see SPRepository.cs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Prisavel.SharePoint.Remote
{
    public enum SPListBaseType
    {
        GenericList,
        DocumentLibrary
    }

    public class SPList
    {
        private readonly string _folder;

        internal SPList(string folder)
        {
            _folder = folder;
        }

        public string Title { get; set; }
        public SPListBaseType BaseType { get; set; }
        public List<SPContentType> ContentTypes { get; set; }

        /// <summary>
        /// An item of the content type with a null property under each writable column's Name.
        /// </summary>
        public SPItem CreateNewItem(SPContentType contentType)
        {
            var item = new SPItem() { ContentType = contentType, Properties = new Dictionary<string, string>() };
            foreach (var column in contentType.Columns.Values)
                if (!column.IsReadOnly)
                    item.Properties.Add(column.Name, null);
            return item;
        }

        /// <summary>
        /// Stores the item in the list's items.xml and, in a library, its Binary as
        /// Folder/Name.Extension.
        /// </summary>
        public void UpdateItem(SPUpdateItemRequest request)
        {
            var item = request.Item;
            Directory.CreateDirectory(_folder);
            if (BaseType == SPListBaseType.DocumentLibrary)
            {
                var folder = Path.Combine(_folder, item.Folder ?? "");
                Directory.CreateDirectory(folder);
                File.WriteAllBytes(Path.Combine(folder, item.Name + "." + item.Extension), item.Binary);
            }
            var fileName = Path.Combine(_folder, "items.xml");
            var items = File.Exists(fileName) ? XDocument.Load(fileName) : new XDocument(new XElement("Items"));
            items.Root.Add(new XElement("Item",
                new XAttribute("ContentType", item.ContentType.Name),
                new XAttribute("Folder", item.Folder ?? ""),
                item.Properties.Select(p => new XElement("Property", new XAttribute("Name", p.Key), p.Value))));
            items.Save(fileName);
        }

        public override string ToString()
        {
            return Title;
        }
    }

    public class SPContentType
    {
        public string Name { get; set; }
        public SPList List { get; set; }
        /// <summary>
        /// Keyed by the column's Id.
        /// </summary>
        public IDictionary<Guid, SPColumn> Columns { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }

    public class SPColumn
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public bool IsReadOnly { get; set; }
    }

    public class SPItem
    {
        public SPContentType ContentType { get; set; }
        public IDictionary<string, string> Properties { get; set; }
        public string Folder { get; set; }
        public string Name { get; set; }
        public string Extension { get; set; }
        public byte[] Binary { get; set; }
    }

    public class SPUpdateItemRequest
    {
        public SPItem Item { get; set; }
    }
}
