/*
 * Static helpers read, write, check, move and delete files under the user's local application
 * data, building every path through GetFullPath or GetAppDataPath. Those builders also create the
 * target directory, so even a read or an existence check leaves its folder behind. The single-file
 * delete, move and copy helpers and CreateDirectory catch every exception and return quietly. The
 * read and write helpers let exceptions through.
 */
using System;
using System.IO;

namespace Bravovik.Systems.SystemFunctions
{
	/// <summary>
	/// Paths live under LocalApplicationData\Bravovik. Temporary files live under
	/// LocalApplicationData\Temp\Bravovik. userFolder adds a subfolder only to non-temporary paths,
	/// and only when withoutUserFolder is false.
	/// </summary>
	public class FileSystem
	{
		/// <summary>
		/// Shared by every call; null or empty means there is no per-user subfolder.
		/// </summary>
		public static string userFolder;

		/// <summary>
		/// The byte overloads and the one-argument ReadTextFromLocalAppData take no
		/// withoutUserFolder, so they always use userFolder when it is set.
		/// </summary>
		public static void WriteBytesToLocalAppData(string folder, string filename, byte[] content)
		{
			File.WriteAllBytes(GetFullPath(Environment.SpecialFolder.LocalApplicationData, folder, filename), content);
		}

		public static void WriteBytesToLocalAppData(string fullPath, byte[] content)
		{
			File.WriteAllBytes(GetFullPath(Environment.SpecialFolder.LocalApplicationData, fullPath), content);
		}

		public static void WriteTextToLocalAppData(string folder, string filename, string content, bool withoutUserFolder = false)
		{
			// With withoutUserFolder the path is LocalApplicationData\Bravovik\folder\filename,
			// even when userFolder is set.
			File.WriteAllText(GetFullPath(Environment.SpecialFolder.LocalApplicationData, folder, filename, temporary: false, withoutUserFolder), content);
		}

		public static void WriteTextToLocalAppData(string fullPath, string content, bool withoutUserFolder = false)
		{
			File.WriteAllText(GetFullPath(Environment.SpecialFolder.LocalApplicationData, fullPath, temporary: false, withoutUserFolder), content);
		}

		public static void WriteBytesToTemp(string folder, string filename, byte[] content)
		{
			File.WriteAllBytes(GetFullPath(Environment.SpecialFolder.LocalApplicationData, folder, filename, temporary: true), content);
		}

		public static void WriteBytesToTemp(string fullPath, byte[] content)
		{
			File.WriteAllBytes(GetFullPath(Environment.SpecialFolder.LocalApplicationData, fullPath, temporary: true), content);
		}

		public static void WriteTextToTemp(string folder, string filename, string content)
		{
			File.WriteAllText(GetFullPath(Environment.SpecialFolder.LocalApplicationData, folder, filename, temporary: true), content);
		}

		/// <summary>
		/// fullPath may hold folders separated by '/', which GetFullPath splits off.
		/// UpdateAdjacentTrees relies on a bare name landing directly in Temp\Bravovik.
		/// </summary>
		public static void WriteTextToTemp(string fullPath, string content)
		{
			File.WriteAllText(GetFullPath(Environment.SpecialFolder.LocalApplicationData, fullPath, temporary: true), content);
		}

		/// <summary>
		/// Uses the path exactly as given, with no app folder and no directory creation.
		/// </summary>
		public static void WriteTextToFile(string path, string content)
		{
			File.WriteAllText(path, content);
		}

		public static byte[] ReadBytesFromLocalAppData(string folder, string filename)
		{
			return File.ReadAllBytes(GetFullPath(Environment.SpecialFolder.LocalApplicationData, folder, filename));
		}

		public static byte[] ReadBytesFromLocalAppData(string fullPath)
		{
			return File.ReadAllBytes(GetFullPath(Environment.SpecialFolder.LocalApplicationData, fullPath));
		}

		public static string ReadTextFromLocalAppData(string folder, string filename, bool withoutUserFolder = false)
		{
			return File.ReadAllText(GetFullPath(Environment.SpecialFolder.LocalApplicationData, folder, filename, temporary: false, withoutUserFolder));
		}

		public static string ReadTextFromLocalAppData(string fullPath)
		{
			return File.ReadAllText(GetFullPath(Environment.SpecialFolder.LocalApplicationData, fullPath));
		}

		public static byte[] ReadBytesFromTemp(string folder, string filename)
		{
			return File.ReadAllBytes(GetFullPath(Environment.SpecialFolder.LocalApplicationData, folder, filename, temporary: true));
		}

		public static byte[] ReadBytesFromTemp(string fullPath)
		{
			return File.ReadAllBytes(GetFullPath(Environment.SpecialFolder.LocalApplicationData, fullPath, temporary: true));
		}

		public static string ReadTextFromTemp(string folder, string filename)
		{
			return File.ReadAllText(GetFullPath(Environment.SpecialFolder.LocalApplicationData, folder, filename, temporary: true));
		}

		public static string ReadTextFromTemp(string fullPath)
		{
			return File.ReadAllText(GetFullPath(Environment.SpecialFolder.LocalApplicationData, fullPath, temporary: true));
		}

		public static string ReadTextFromFile(string path)
		{
			return File.ReadAllText(path);
		}

		public static bool ExistsInLocalAppData(string folder, string filename)
		{
			return File.Exists(GetFullPath(Environment.SpecialFolder.LocalApplicationData, folder, filename));
		}

		public static bool ExistsInLocalAppData(string fullPath)
		{
			return File.Exists(GetFullPath(Environment.SpecialFolder.LocalApplicationData, fullPath));
		}

		public static bool ExistsInTemp(string folder, string filename)
		{
			return File.Exists(GetFullPath(Environment.SpecialFolder.LocalApplicationData, folder, filename, temporary: true));
		}

		public static string GetFullPath(Environment.SpecialFolder specialfolder, string folder, string filename, bool temporary = false, bool withoutUserFolder = false)
		{
			string folderPath = Environment.GetFolderPath(specialfolder);
			string appFolder = "Bravovik";
			if (temporary)
			{
				appFolder = Path.Combine("Temp", appFolder);
			}
			else if (!withoutUserFolder && !temporary && userFolder != null && userFolder.Length > 0)
			{
				appFolder = Path.Combine(appFolder, userFolder);
			}
			string directory = Path.Combine(folderPath, appFolder, folder);
			// The folder is created on every call, including reads and Exists checks;
			// CreateDirectory does nothing if it already exists.
			Directory.CreateDirectory(directory);
			return Path.Combine(directory, filename);
		}

		public static string GetFullPath(Environment.SpecialFolder specialfolder, string fullPath, bool temporary = false, bool withoutUserFolder = false)
		{
			// Only the last '/' splits the folder from the file name. "a/b/c.txt" gives folder
			// "a/b" and file "c.txt", while "c.txt" gives folder "" and so lands in the app folder
			// itself.
			int separatorIndex = fullPath.LastIndexOf('/');
			string folder;
			string fileName;
			if (separatorIndex != -1)
			{
				folder = fullPath.Substring(0, separatorIndex);
				fileName = fullPath.Substring(separatorIndex + 1, fullPath.Length - separatorIndex - 1);
			}
			else
			{
				folder = "";
				fileName = fullPath;
			}
			string folderPath = Environment.GetFolderPath(specialfolder);
			string appFolder = "Bravovik";
			if (temporary)
			{
				appFolder = Path.Combine("Temp", appFolder);
			}
			else if (!withoutUserFolder && !temporary && userFolder != null && userFolder.Length > 0)
			{
				appFolder = Path.Combine(appFolder, userFolder);
			}
			string directory = Path.Combine(folderPath, appFolder, folder);
			Directory.CreateDirectory(directory);
			return Path.Combine(directory, fileName);
		}

		public static void DeleteFileFromLocalAppData(string folder, string filename)
		{
			try
			{
				File.Delete(GetFullPath(Environment.SpecialFolder.LocalApplicationData, folder, filename));
			}
			catch (Exception)
			{
			}
		}

		public static void DeleteFileFromLocalAppData(string fullPath)
		{
			try
			{
				File.Delete(GetFullPath(Environment.SpecialFolder.LocalApplicationData, fullPath));
			}
			catch (Exception)
			{
			}
		}

		public static void DeleteFileFromTemp(string folder, string filename)
		{
			try
			{
				File.Delete(GetFullPath(Environment.SpecialFolder.LocalApplicationData, folder, filename, temporary: true));
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// With userFolder set, a non-temporary call clears only that user's folder. With
		/// withoutUserFolder it clears all of Bravovik, including every user subfolder. Exceptions
		/// propagate here, unlike the delete helpers.
		/// </summary>
		public static void ClearAppDataFolder(bool temporary, bool withoutUserFolder = false)
		{
			// GetAppDataPath creates the folder if needed, so GetFiles does not fail on a first
			// run. The folder itself is kept and only its contents are removed.
			DirectoryInfo directoryInfo = new DirectoryInfo(GetAppDataPath(temporary, withoutUserFolder));
			FileInfo[] files = directoryInfo.GetFiles();
			foreach (FileInfo fileInfo in files)
			{
				fileInfo.Delete();
			}
			DirectoryInfo[] directories = directoryInfo.GetDirectories();
			foreach (DirectoryInfo directoryInfo2 in directories)
			{
				directoryInfo2.Delete(recursive: true);
			}
		}

		public static bool MoveFileInLocalAppData(string newFolder, string newFilename, string oldFolder, string oldFilename)
		{
			try
			{
				// Both paths are built first, which also creates both folders.
				string newPath = GetFullPath(Environment.SpecialFolder.LocalApplicationData, newFolder, newFilename);
				string oldPath = GetFullPath(Environment.SpecialFolder.LocalApplicationData, oldFolder, oldFilename);
				if (!ExistsInLocalAppData(oldFolder, oldFilename))
				{
					// A missing source leaves an existing target as it is. Otherwise it is created
					// empty, so File.Move has a file to move and the target then exists as an
					// empty file.
					if (ExistsInLocalAppData(newFolder, newFilename)) return true;
					using (File.Create(oldPath))
					{
					}
				}
				// The target is deleted first because File.Move throws when the destination
				// already exists.
				if (ExistsInLocalAppData(newFolder, newFilename))
				{
					DeleteFileFromLocalAppData(newFolder, newFilename);
				}
				File.Move(oldPath, newPath);
				ExistsInTemp(newFolder, newFilename);
			}
			catch (Exception)
			{
			}
			// Every path ends here with true, including one where an exception was caught.
			return true;
		}

		public static bool MoveFileInTemp(string newFolder, string newFilename, string oldFolder, string oldFilename)
		{
			try
			{
				string newPath = GetFullPath(Environment.SpecialFolder.LocalApplicationData, newFolder, newFilename, temporary: true);
				string oldPath = GetFullPath(Environment.SpecialFolder.LocalApplicationData, oldFolder, oldFilename, temporary: true);
				if (!ExistsInTemp(oldFolder, oldFilename))
				{
					// The same missing-source rule as the LocalAppData move, applied under
					// Temp\Bravovik.
					if (ExistsInTemp(newFolder, newFilename)) return true;
					using (File.Create(oldPath))
					{
					}
				}
				if (ExistsInTemp(newFolder, newFilename))
				{
					DeleteFileFromTemp(newFolder, newFilename);
				}
				File.Move(oldPath, newPath);
				ExistsInTemp(newFolder, newFilename);
			}
			catch (Exception)
			{
			}
			return true;
		}

		public static string GetAppDataPath(bool temporary, bool withoutUserFolder = false)
		{
			string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
			string appFolder = "Bravovik";
			if (temporary)
			{
				appFolder = Path.Combine("Temp", appFolder);
			}
			string appDataPath = Path.Combine(folderPath, appFolder);
			if (!temporary && !withoutUserFolder && userFolder != null && userFolder.Length > 0)
			{
				appDataPath = Path.Combine(appDataPath, userFolder);
			}
			// The folder is created here, so ClearAppDataFolder and the upload path in
			// UpdateAdjacentTrees get a folder that exists.
			Directory.CreateDirectory(appDataPath);
			return appDataPath;
		}

		/// <summary>
		/// Sums file lengths recursively, skipping hidden subfolders but not hidden files.
		/// </summary>
		private static long GetFolderSize(DirectoryInfo folder)
		{
			long size = 0L;
			if (!folder.Exists)
			{
				// A missing folder yields -2 instead of a size, which sets it apart from an empty
				// folder's 0.
				return -2L;
			}
			// An UnauthorizedAccessException stops counting in that folder but keeps the sum
			// gathered so far, so the result can be partial.
			try
			{
				FileInfo[] files = folder.GetFiles();
				foreach (FileInfo fileInfo in files)
				{
					size += fileInfo.Length;
				}
				DirectoryInfo[] directories = folder.GetDirectories();
				foreach (DirectoryInfo directoryInfo in directories)
				{
					if ((directoryInfo.Attributes & FileAttributes.Hidden) == 0)
					{
						size += GetFolderSize(directoryInfo);
					}
				}
			}
			catch (UnauthorizedAccessException)
			{
			}
			return size;
		}

		public static long GetFolderSize(string folder)
		{
			return GetFolderSize(new DirectoryInfo(folder));
		}

		public static void CreateDirectory(string path, bool hidden = false)
		{
			try
			{
				if (!Directory.Exists(path))
				{
					Directory.CreateDirectory(path);
					// The hidden attribute is set only when the folder is new; an existing folder
					// keeps its attributes.
					if (hidden)
					{
						DirectoryInfo directoryInfo = new DirectoryInfo(path);
						directoryInfo.Attributes |= FileAttributes.Hidden;
					}
				}
			}
			catch (Exception)
			{
			}
		}

		public static void CopyFile(string source, string target)
		{
			try
			{
				// An existing target is overwritten, and any failure is swallowed, so the caller
				// cannot tell whether the copy happened.
				File.Copy(source, target, overwrite: true);
			}
			catch (Exception)
			{
			}
		}

		public static void DeleteFile(string source)
		{
			try
			{
				// Errors are swallowed, and a missing file is not an error for File.Delete.
				File.Delete(source);
			}
			catch (Exception)
			{
			}
		}
	}
}
