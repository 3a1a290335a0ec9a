// Stand-in for Microsoft.VisualBasic.Devices.Computer / FileSystemProxy (Microsoft.VisualBasic.dll): only RenameFile and
// RenameDirectory, which rename within the same parent folder; newName is a bare name.
using System;
using System.IO;

namespace Microsoft.VisualBasic.Devices
{
	/// <summary>
	/// This stub offers only FileSystem, while the library's Computer also exposes Audio,
	/// Clipboard, Keyboard, Registry and other device objects.
	/// </summary>
	public class Computer
	{
		public FileSystemProxy FileSystem { get; } = new FileSystemProxy();
	}

	public class FileSystemProxy
	{
		public void RenameFile(string file, string newName)
		{
			string src = Full(file, nameof(file));
			if (!File.Exists(src)) throw new FileNotFoundException("Could not find file '" + src + "'.", src);
			File.Move(src, Target(src, newName));
		}

		public void RenameDirectory(string directory, string newName)
		{
			string src = Full(directory, nameof(directory));
			if (!Directory.Exists(src)) throw new DirectoryNotFoundException("Could not find directory '" + src + "'.");
			if (Path.GetDirectoryName(src) == null) throw new IOException("Cannot rename the root directory '" + src + "'.");
			Directory.Move(src, Target(src, newName));
		}

		static string Full(string path, string param)
		{
			if (string.IsNullOrEmpty(path)) throw new ArgumentNullException(param);
			string full = Path.GetFullPath(path);
			string root = Path.GetPathRoot(full);
			return full.Length > root.Length ? full.TrimEnd('/', '\\') : full;
		}

		static string Target(string src, string newName)
		{
			if (string.IsNullOrEmpty(newName)) throw new ArgumentNullException(nameof(newName));
			if (newName.IndexOfAny(new[] { '/', '\\', Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar }) >= 0)
				throw new ArgumentException("The name '" + newName + "' contains path information.", nameof(newName));
			string dst = Path.Combine(Path.GetDirectoryName(src), newName);
			if (File.Exists(dst) || Directory.Exists(dst))
				throw new IOException("Could not complete operation since a file or directory already exists in this path '" + dst + "'.");
			return dst;
		}
	}
}
