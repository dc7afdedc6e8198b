// Stand-in for the Xbox 360 storage device (Microsoft.Xna.Framework.Storage): the one device is a
// folder of this machine, XNA_STORAGE_DIR or else "XnaStorage" under the local application data;
// a container is a sub-folder named after it.
using System;
using System.IO;

namespace Microsoft.Xna.Framework.Storage
{
    public class StorageDevice
    {
        readonly string root;

        StorageDevice(string root)
        {
            this.root = root;
        }

        /// <summary>
        /// Always true in this stub; XNA's reports whether the device is still attached.
        /// </summary>
        public bool IsConnected { get { return true; } }

        /// <summary>The selector picks the one device at once.</summary>
        public static IAsyncResult BeginShowSelector(PlayerIndex player, AsyncCallback callback, object state)
        {
            string root = Environment.GetEnvironmentVariable("XNA_STORAGE_DIR");
            if (string.IsNullOrEmpty(root))
                root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData,
                    Environment.SpecialFolderOption.Create), "XnaStorage");
            CompletedResult result = new CompletedResult(state);
            result.Complete(callback, new StorageDevice(root), true);
            return result;
        }

        public static StorageDevice EndShowSelector(IAsyncResult result)
        {
            return (StorageDevice)((CompletedResult)result).Value;
        }

        public IAsyncResult BeginOpenContainer(string displayName, AsyncCallback callback, object state)
        {
            CompletedResult result = new CompletedResult(state);
            result.Complete(callback, Path.Combine(root, displayName), true);
            return result;
        }

        public StorageContainer EndOpenContainer(IAsyncResult result)
        {
            string folder = (string)((CompletedResult)result).Value;
            Directory.CreateDirectory(folder);
            return new StorageContainer(folder);
        }
    }

    public class StorageContainer : IDisposable
    {
        readonly string folder;

        internal StorageContainer(string folder)
        {
            this.folder = folder;
        }

        public bool FileExists(string file)
        {
            return File.Exists(Path.Combine(folder, file));
        }

        public Stream OpenFile(string file, FileMode fileMode)
        {
            return File.Open(Path.Combine(folder, file), fileMode);
        }

        public Stream CreateFile(string file)
        {
            return File.Create(Path.Combine(folder, file));
        }

        public void DeleteFile(string file)
        {
            File.Delete(Path.Combine(folder, file));
        }

        /// <summary>
        /// Empty in this stub; XNA's Dispose commits the container's changes to the device, whereas
        /// here files go straight to disk.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
