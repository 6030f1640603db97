// STAND-IN: the remote machines that the panel commands (Exchange and Active Directory, mail, web
// and FTP servers, DNS servers and their APIs, Hyper-V and VMware hosts, Amazon) are not rebuilt.
// This class answers for them from stubs/ManagedMachines.xml: the hosts that exist, the credentials
// each accepts, and what each holds. A change is written to a working copy in the data folder,
// never to the tracked file.
namespace HC.Stubs
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Web;
    using System.Xml.Linq;
    using HC.Web.Common;

    public static class ManagedMachines
    {
        public const string HostNotFound = "HostNotFound";
        public const string InvalidCredentials = "InvalidCredentials";
        public const string PathNotFound = "PathNotFound";

        private const string FileName = "ManagedMachines.xml";
        /// <summary>The lock to hold while reading or changing the items.</summary>
        public static readonly object Lock = new object();
        private static XElement machines;

        private static XElement Root
        {
            get
            {
                if (machines == null)
                {
                    string copy = Path.Combine(AppData.DataFolder, FileName);
                    machines = XElement.Load(File.Exists(copy) ? copy
                        : Path.Combine(HttpRuntime.AppDomainAppPath, "..", "stubs", FileName));
                }
                return machines;
            }
        }

        /// <summary>The host listed under this address (or host name), or null.</summary>
        public static XElement Host(string address)
        {
            return Hosts(address).FirstOrDefault();
        }

        /// <summary>
        /// Every entry listed under this address (or host name): one machine may be listed once per
        /// service it runs, each entry with the credentials that service takes.
        /// </summary>
        private static List<XElement> Hosts(string address)
        {
            lock (Lock)
            {
                return Root.Elements("Host").Where(h =>
                    string.Equals((string)h.Attribute("Address"), (address ?? "").Trim(), StringComparison.OrdinalIgnoreCase)
                    || string.Equals((string)h.Attribute("Name"), (address ?? "").Trim(), StringComparison.OrdinalIgnoreCase)).ToList();
            }
        }

        /// <summary>
        /// Logs on to a host: null when it is listed and takes these credentials, else the error code.
        /// </summary>
        public static string Connect(string address, string user, string password)
        {
            List<XElement> hosts = Hosts(address);
            if (hosts.Count == 0)
            {
                return HostNotFound;
            }
            return hosts.Any(h => Accepts(h, user, password)) ? null : InvalidCredentials;
        }

        /// <summary>Whether a host entry, or an item with credentials of its own, takes this user and password.</summary>
        public static bool Accepts(XElement entry, string user, string password)
        {
            return string.Equals((string)entry.Attribute("User"), user, StringComparison.OrdinalIgnoreCase)
                && (string)entry.Attribute("Password") == password;
        }

        /// <summary>The host's items of one kind (child elements of that name, under any of its entries); none for an unknown host.</summary>
        public static List<XElement> Items(string address, string kind)
        {
            return Hosts(address).SelectMany(h => h.Elements(kind)).ToList();
        }

        /// <summary>Every item of one kind, on whichever host holds it.</summary>
        public static List<XElement> AllItems(string kind)
        {
            lock (Lock)
            {
                return Root.Elements("Host").SelectMany(h => h.Elements(kind)).ToList();
            }
        }

        /// <summary>The entry at this path among the roots and all under them (folders and files, data stores, organizational units), or null.</summary>
        public static XElement Find(IEnumerable<XElement> roots, string path)
        {
            Func<string, string> bare = p => (p ?? "").Trim().TrimEnd('\\', '/');
            return roots.SelectMany(r => r.DescendantsAndSelf())
                .FirstOrDefault(e => string.Equals(bare(PathOf(e)), bare(path), StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// An entry's path in its machine's own form: a root folder's name is its path (C:\ or /), and the
        /// folders under it join its separator; a data store's is [name], its folders' [name] a/b; an
        /// organizational unit's is its distinguished name in its domain controller's domain.
        /// </summary>
        public static string PathOf(XElement entry)
        {
            string name = (string)entry.Attribute("Name");
            XElement parent = entry.Parent;
            if (entry.Name == "DataStore")
            {
                return "[" + name + "]";
            }
            if (entry.Name == "OrganizationalUnit")
            {
                return "OU=" + name + "," + (parent.Name == "OrganizationalUnit" ? PathOf(parent)
                    : string.Join(",", ((string)parent.Attribute("Name")).Split('.').Skip(1).Select(part => "DC=" + part)));
            }
            if (parent.Name == "Host")
            {
                return name;
            }
            string path = PathOf(parent);
            char separator = path.Contains("\\") ? '\\' : '/';
            return parent.Name == "DataStore" ? path + " " + name : path.TrimEnd(separator) + separator + name;
        }

        /// <summary>Writes the items, as changed, to the working copy.</summary>
        public static void Save()
        {
            lock (Lock)
            {
                Directory.CreateDirectory(AppData.DataFolder);
                Root.Save(Path.Combine(AppData.DataFolder, FileName));
            }
        }
    }
}
