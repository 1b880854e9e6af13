// Stand-in for Outlook's Redemption COM library (namespace Redemption): Outlook and MAPI are a host these
// machines lack, and no registry serves the library. It keeps Outlook's stores as folders on disk, so that
// each export leaves a result that can be opened and read, with only the members that Phone Contact
// Convertor calls. A store is a folder that holds its IPM root, which holds the user's folders.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Redemption
{
    public class RDOSessionClass
    {
        internal const string IPMRootName = "Top of Personal Folders";

        private readonly List<RDOStore> stores = new List<RDOStore>();
        private string profile;

        public bool LoggedOn { get; private set; }

        /// <summary>
        /// Opens the default profile: the folder named by REDEMPTION_PROFILE, by default one under the
        /// user's local application data, whose folders are its stores; made on first logon with one
        /// store holding a Contacts folder.
        /// </summary>
        public void Logon(object profileName, object password, object showDialog, object newSession, object parentWindowHandle, object noMail)
        {
            this.profile = Environment.GetEnvironmentVariable("REDEMPTION_PROFILE");
            if (string.IsNullOrEmpty(this.profile))
            {
                this.profile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Redemption");
            }
            if (!Directory.Exists(this.profile) || Directory.GetDirectories(this.profile).Length == 0)
            {
                Directory.CreateDirectory(Path.Combine(this.profile, "Personal Folders", IPMRootName, "Contacts"));
            }
            foreach (string store in Directory.GetDirectories(this.profile))
            {
                this.stores.Add(new RDOStore(store, Path.GetFileName(store)));
            }
            this.LoggedOn = true;
        }

        public void Logoff()
        {
            this.stores.Clear();
            this.LoggedOn = false;
        }

        /// <summary>
        /// Makes a new store at the path, named by its display name, and logs on to it.
        /// </summary>
        public RDOPstStore LogonPstStore(string path, int format, string displayName, string password, int encryption)
        {
            Directory.CreateDirectory(Path.Combine(path, IPMRootName));
            RDOPstStore store = new RDOPstStore(path, displayName);
            this.stores.Add(store);
            this.LoggedOn = true;
            return store;
        }

        /// <summary>
        /// Lets the user pick a folder of the logged-on stores; null on Cancel or outside them.
        /// </summary>
        public RDOFolder PickFolder(object parentWindow, object caption, object startFolder, object storeFilter, object flags)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = Convert.ToString(caption);
                dialog.SelectedPath = this.profile;
                if (this.profile.StartsWith(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)))
                {
                    // Mono's folder browser shows no hidden folder, such as the one that holds this: start there.
                    dialog.RootFolder = Environment.SpecialFolder.LocalApplicationData;
                }
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return null;
                }
                string picked = dialog.SelectedPath.TrimEnd(Path.DirectorySeparatorChar);
                foreach (RDOStore store in this.stores)
                {
                    string root = store.IPMRootFolder.Path;
                    if (picked == root || picked.StartsWith(root + Path.DirectorySeparatorChar))
                    {
                        return this.Walk(store, picked.Substring(root.Length).Split(Path.DirectorySeparatorChar));
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Finds a folder from its path, "\\Store\Folder\Sub".
        /// </summary>
        public RDOFolder GetFolderFromPath(string path)
        {
            string[] parts = path.TrimStart('\\').Split('\\');
            RDOStore store = this.stores.FirstOrDefault(s => s.Name == parts[0]);
            if (store == null)
            {
                throw new COMException("No store named " + parts[0] + " is open.");
            }
            return this.Walk(store, parts.Skip(1));
        }

        /// <summary>
        /// Gives an item bound to the file, with or without a logon.
        /// </summary>
        public RDOContactItem CreateMessageFromMsgFile(string path, string messageClass, int format)
        {
            return new RDOContactItem(path);
        }

        private RDOFolder Walk(RDOStore store, IEnumerable<string> names)
        {
            RDOFolder folder = store.IPMRootFolder;
            foreach (string name in names.Where(n => n.Length > 0))
            {
                folder = new RDOFolder(name, Path.Combine(folder.Path, name), folder, store);
                if (!Directory.Exists(folder.Path))
                {
                    throw new COMException("The folder " + name + " does not exist.");
                }
            }
            return folder;
        }
    }

    public class RDOStore
    {
        internal RDOStore(string path, string name)
        {
            this.Name = name;
            this.IPMRootFolder = new RDOFolder(RDOSessionClass.IPMRootName, Path.Combine(path, RDOSessionClass.IPMRootName), new RDOFolder(name, path, null, this), this);
        }

        public string Name { get; private set; }

        public RDOFolder IPMRootFolder { get; private set; }
    }

    public class RDOPstStore : RDOStore
    {
        internal RDOPstStore(string path, string name) : base(path, name)
        {
        }
    }

    public class RDOFolder
    {
        internal RDOFolder(string name, string path, RDOFolder parent, RDOStore store)
        {
            this.Name = name;
            this.Path = path;
            this.Parent = parent;
            this.Store = store;
        }

        public string Name { get; private set; }

        public RDOFolder Parent { get; private set; }

        public RDOStore Store { get; private set; }

        public RDOItems Items
        {
            get { return new RDOItems(this); }
        }

        public RDOFolders Folders
        {
            get { return new RDOFolders(this); }
        }

        internal string Path { get; private set; }
    }

    public class RDOFolders
    {
        private readonly RDOFolder folder;

        internal RDOFolders(RDOFolder folder)
        {
            this.folder = folder;
        }

        public RDOFolder Add(string name, int type)
        {
            RDOFolder child = new RDOFolder(name, Path.Combine(this.folder.Path, name), this.folder, this.folder.Store);
            Directory.CreateDirectory(child.Path);
            return child;
        }
    }

    public class RDOItems
    {
        private readonly RDOFolder folder;

        internal RDOItems(RDOFolder folder)
        {
            this.folder = folder;
        }

        /// <summary>
        /// A new item of the folder, written into it by Save.
        /// </summary>
        public RDOContactItem Add(string messageClass)
        {
            return new RDOContactItem(Path.Combine(this.folder.Path, Guid.NewGuid().ToString("N") + ".msg"));
        }
    }
}
