// Small working replacement for XNA 3.1's Microsoft.Xna.Framework.Storage: the synchronous save
// API. A container is a real folder, created when it is opened, under the user's local
// application data (XDG_DATA_HOME on Linux); TitleLocation is the program's own folder.
using System;
using System.IO;

namespace Microsoft.Xna.Framework.Storage
{
    public class StorageDevice
    {
        /// <summary>
        /// The local disk is always there.
        /// </summary>
        public bool IsConnected
        {
            get { return true; }
        }

        public StorageContainer OpenContainer(string name)
        {
            return new StorageContainer(name);
        }
    }

    public class StorageContainer : IDisposable
    {
        private readonly string path;
        private bool disposed;

        internal StorageContainer(string name)
        {
            path = System.IO.Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create),
                "IxriTia", name);
            Directory.CreateDirectory(path);
        }

        /// <summary>
        /// The folder that holds this container's files.
        /// </summary>
        public string Path
        {
            get { return path; }
        }

        public bool IsDisposed
        {
            get { return disposed; }
        }

        /// <summary>
        /// Files are written straight to disk, so there is nothing left to commit.
        /// </summary>
        public void Dispose()
        {
            disposed = true;
        }

        /// <summary>
        /// The folder the program runs from.
        /// </summary>
        public static string TitleLocation
        {
            get { return AppContext.BaseDirectory; }
        }
    }
}
