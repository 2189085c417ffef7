// Stand-in for SharePoint 2007 and its client library Prisavel.SharePoint.Remote, which can't be
// had here. A site is a local folder, named by the request's Url as a path or a file:// URL; its
// site.xml defines the site's lists with their content types and columns. A list's items are
// added to <site>/<list title>/items.xml, and a library's files are written beside it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using Prisavel.SharePoint.Remote.Protocols;

namespace Prisavel.SharePoint.Remote.Protocols
{
    public class SPRepositoryRequest
    {
        public string Url { get; set; }
    }
}

namespace Prisavel.SharePoint.Remote
{
    public static class SPRepository
    {
        /// <summary>
        /// The site's lists as its site.xml defines them; a missing folder or file throws.
        /// </summary>
        public static List<SPList> GetLists(SPRepositoryRequest request)
        {
            var site = request.Url.StartsWith("file:", StringComparison.OrdinalIgnoreCase) ? new Uri(request.Url).LocalPath : request.Url;
            var lists = new List<SPList>();
            foreach (var listElement in XDocument.Load(Path.Combine(site, "site.xml")).Root.Elements("List"))
            {
                var list = new SPList(Path.Combine(site, (string)listElement.Attribute("Title")))
                {
                    Title = (string)listElement.Attribute("Title"),
                    BaseType = (SPListBaseType)Enum.Parse(typeof(SPListBaseType), (string)listElement.Attribute("BaseType")),
                    ContentTypes = new List<SPContentType>()
                };
                foreach (var contentTypeElement in listElement.Elements("ContentType"))
                {
                    var contentType = new SPContentType()
                    {
                        Name = (string)contentTypeElement.Attribute("Name"),
                        List = list,
                        Columns = new Dictionary<Guid, SPColumn>()
                    };
                    foreach (var columnElement in contentTypeElement.Elements("Column"))
                    {
                        var column = new SPColumn()
                        {
                            Id = (Guid)columnElement.Attribute("Id"),
                            Name = (string)columnElement.Attribute("Name"),
                            DisplayName = (string)columnElement.Attribute("DisplayName"),
                            IsReadOnly = (bool?)columnElement.Attribute("ReadOnly") ?? false
                        };
                        contentType.Columns.Add(column.Id, column);
                    }
                    list.ContentTypes.Add(contentType);
                }
                lists.Add(list);
            }
            return lists;
        }
    }
}
