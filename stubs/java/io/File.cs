// J# runtime replacement (stand-in for vjslib): java.io.File over System.IO (the separator is the platform's, "\\" on Windows as in J#).
using System;
using System.IO;

namespace java.io
{
	public class File
	{
		public static readonly char separatorChar = System.IO.Path.DirectorySeparatorChar;
		public static readonly string separator = System.IO.Path.DirectorySeparatorChar.ToString();
		public static readonly char pathSeparatorChar = System.IO.Path.PathSeparator;
		public static readonly string pathSeparator = System.IO.Path.PathSeparator.ToString();

		private readonly string path;

		public File(string pathname)
		{
			if (pathname == null)
				throw new java.lang.NullPointerException();
			this.path = normalize(pathname);
		}

		public File(string parent, string child)
		{
			if (child == null)
				throw new java.lang.NullPointerException();
			if (parent != null)
				this.path = resolve(normalize(parent), normalize(child));
			else
				this.path = normalize(child);
		}

		public File(File parent, string child)
		{
			if (child == null)
				throw new java.lang.NullPointerException();
			if (parent != null)
				this.path = resolve(parent.path, normalize(child));
			else
				this.path = normalize(child);
		}

		/// <summary>Java's normalisation: platform separators, no doubled or trailing separators (a root keeps its one).</summary>
		private static string normalize(string p)
		{
			char sep = separatorChar;
			if (System.IO.Path.AltDirectorySeparatorChar != sep)
				p = p.Replace(System.IO.Path.AltDirectorySeparatorChar, sep);
			System.Text.StringBuilder sb = new System.Text.StringBuilder(p.Length);
			int start = 0;
			// keep a leading UNC double separator on Windows
			if (sep == '\\' && p.StartsWith("\\\\"))
			{
				sb.Append("\\\\");
				start = 2;
			}
			char prev = '\0';
			for (int i = start; i < p.Length; i++)
			{
				char c = p[i];
				if (c == sep && prev == sep)
					continue;
				sb.Append(c);
				prev = c;
			}
			string r = sb.ToString();
			if (r.Length > 1 && r[r.Length - 1] == sep && !(sep == '\\' && r.Length == 3 && r[1] == ':') && r != "\\\\")
				r = r.Substring(0, r.Length - 1);
			return r;
		}

		private static string resolve(string parent, string child)
		{
			if (parent.Length == 0)
				return child.Length > 0 && child[0] == separatorChar ? child : separator + child;
			if (child.Length == 0)
				return parent;
			if (child[0] == separatorChar)
				child = child.Substring(1);
			if (parent[parent.Length - 1] == separatorChar)
				return parent + child;
			return parent + separator + child;
		}

		public virtual string getName()
		{
			int index = path.LastIndexOf(separatorChar);
			if (index < 0 && separatorChar == '\\' && path.Length >= 2 && path[1] == ':')
				return path.Substring(2);
			return path.Substring(index + 1);
		}

		public virtual string getParent()
		{
			int index = path.LastIndexOf(separatorChar);
			if (index < 0)
			{
				if (separatorChar == '\\' && path.Length > 2 && path[1] == ':')
					return path.Substring(0, 2);
				return null;
			}
			if (index == 0)
				return path.Length > 1 ? path.Substring(0, 1) : null;
			if (separatorChar == '\\' && index == 2 && path[1] == ':')
				return path.Length > 3 ? path.Substring(0, 3) : null;
			return path.Substring(0, index);
		}

		public virtual File getParentFile()
		{
			string p = getParent();
			return p == null ? null : new File(p);
		}

		public virtual string getPath()
		{
			return path;
		}

		public virtual bool isAbsolute()
		{
			if (separatorChar == '\\')
				return (path.Length >= 3 && path[1] == ':' && path[2] == '\\') || path.StartsWith("\\\\");
			return path.StartsWith("/");
		}

		public virtual string getAbsolutePath()
		{
			if (isAbsolute())
				return path;
			string cwd = Environment.CurrentDirectory;
			if (path.Length == 0)
				return cwd;
			if (separatorChar == '\\' && path.StartsWith("\\"))
				return System.IO.Path.GetPathRoot(cwd).TrimEnd('\\') + path;
			// A drive-relative path such as C:foo is not absolute and does not start with a
			// separator, so it is appended to the current directory, giving D:\work\C:foo for a
			// current directory of D:\work, where Java resolves it against the current directory
			// of drive C.
			return resolve(cwd, path);
		}

		public virtual File getAbsoluteFile()
		{
			return new File(getAbsolutePath());
		}

		public virtual string getCanonicalPath()
		{
			try
			{
				// Path.GetFullPath only folds "." and ".." segments without touching the disk, so
				// unlike Java's canonical path it neither resolves symbolic links nor takes the
				// real case of existing names.
				return normalize(System.IO.Path.GetFullPath(getAbsolutePath()));
			}
			catch (Exception e) when (IOHelper.isIO(e) || e is ArgumentException)
			{
				throw new IOException(e.Message, e);
			}
		}

		public virtual bool exists()
		{
			string p = getAbsolutePath();
			return System.IO.File.Exists(p) || Directory.Exists(p);
		}

		public virtual bool isDirectory()
		{
			return Directory.Exists(getAbsolutePath());
		}

		public virtual bool isFile()
		{
			return System.IO.File.Exists(getAbsolutePath());
		}

		public virtual bool canRead()
		{
			string p = getAbsolutePath();
			if (Directory.Exists(p))
			{
				try
				{
					Directory.GetFileSystemEntries(p);
					return true;
				}
				catch (Exception)
				{
					return false;
				}
			}
			if (!System.IO.File.Exists(p))
				return false;
			try
			{
				using (new FileStream(p, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
					return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		public virtual bool canWrite()
		{
			string p = getAbsolutePath();
			try
			{
				if (Directory.Exists(p))
					return (new DirectoryInfo(p).Attributes & FileAttributes.ReadOnly) == 0;
				if (!System.IO.File.Exists(p))
					return false;
				return (System.IO.File.GetAttributes(p) & FileAttributes.ReadOnly) == 0;
			}
			catch (Exception)
			{
				return false;
			}
		}

		public virtual long length()
		{
			try
			{
				FileInfo fi = new FileInfo(getAbsolutePath());
				return fi.Exists ? fi.Length : 0L;
			}
			catch (Exception)
			{
				return 0L;
			}
		}

		public virtual bool delete()
		{
			string p = getAbsolutePath();
			try
			{
				if (System.IO.File.Exists(p))
				{
					System.IO.File.Delete(p);
					return true;
				}
				if (Directory.Exists(p))
				{
					if (Directory.GetFileSystemEntries(p).Length != 0)
						return false;
					Directory.Delete(p);
					return true;
				}
				return false;
			}
			catch (Exception)
			{
				return false;
			}
		}

		public virtual bool mkdir()
		{
			string p = getAbsolutePath();
			try
			{
				if (System.IO.File.Exists(p) || Directory.Exists(p))
					return false;
				string parent = System.IO.Path.GetDirectoryName(p);
				if (parent != null && parent.Length > 0 && !Directory.Exists(parent))
					return false;
				Directory.CreateDirectory(p);
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		public virtual bool mkdirs()
		{
			string p = getAbsolutePath();
			try
			{
				if (System.IO.File.Exists(p) || Directory.Exists(p))
					return false;
				Directory.CreateDirectory(p);
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>The names of the entries of this directory, or null when it is not a readable directory.</summary>
		public virtual string[] list()
		{
			string p = getAbsolutePath();
			try
			{
				if (!Directory.Exists(p))
					return null;
				string[] entries = Directory.GetFileSystemEntries(p);
				for (int i = 0; i < entries.Length; i++)
					entries[i] = System.IO.Path.GetFileName(entries[i]);
				return entries;
			}
			catch (Exception)
			{
				return null;
			}
		}

		public override bool Equals(object obj)
		{
			File f = obj as File;
			if (f == null)
				return false;
			return separatorChar == '\\' ? string.Equals(path, f.path, StringComparison.OrdinalIgnoreCase) : path == f.path;
		}

		public override int GetHashCode()
		{
			// string.GetHashCode is not Java's String.hashCode, so the result differs from Java's
			// even though the same constant is xored in.
			return separatorChar == '\\' ? path.ToLowerInvariant().GetHashCode() ^ 1234321 : path.GetHashCode() ^ 1234321;
		}

		public override string ToString()
		{
			return getPath();
		}
	}
}
