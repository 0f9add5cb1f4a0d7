// Stands in for PCLStorage, which NuGet does not serve here: the members AwsApi calls, over the local
// file system as the desktop build of PCLStorage does it (LocalStorage is the local application data folder).
using System;
using System.IO;
using System.Threading.Tasks;

namespace PCLStorage
{
    public enum FileAccess { Read, ReadAndWrite }

    public interface IFolder
    {
        string Path { get; }
    }

    public interface IFile
    {
        string Path { get; }
        Task<Stream> OpenAsync(FileAccess fileAccess);
        Task DeleteAsync();
    }

    public interface IFileSystem
    {
        IFolder LocalStorage { get; }
        Task<IFile> GetFileFromPathAsync(string path);
    }

    public class FileSystem : IFileSystem
    {
        public static IFileSystem Current { get; } = new FileSystem();

        public IFolder LocalStorage { get; } = new LocalFolder(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData));

        /// <summary>Null when no file is at the path.</summary>
        public Task<IFile> GetFileFromPathAsync(string path)
        {
            return Task.FromResult<IFile>(File.Exists(path) ? new LocalFile(path) : null);
        }

        private class LocalFolder : IFolder
        {
            public string Path { get; }
            public LocalFolder(string path) { Path = path; }
        }

        private class LocalFile : IFile
        {
            public string Path { get; }
            public LocalFile(string path) { Path = path; }

            public Task<Stream> OpenAsync(FileAccess fileAccess)
            {
                return Task.FromResult<Stream>(fileAccess == FileAccess.Read
                    ? File.OpenRead(Path)
                    : File.Open(Path, FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite));
            }

            public Task DeleteAsync()
            {
                File.Delete(Path);
                return Task.CompletedTask;
            }
        }
    }
}
