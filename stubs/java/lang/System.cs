// J# runtime replacement (stand-in for vjslib): java.lang.System (standard streams, arraycopy, time, properties, exit).
// Inside namespace java.lang the name System means this class, so the .NET namespace is written global::System.

namespace java.lang
{
	public sealed class System
	{
		public static readonly java.io.PrintStream @out = new java.io.PrintStream(new java.io.ConsoleStream(false));
		public static readonly java.io.PrintStream err = new java.io.PrintStream(new java.io.ConsoleStream(true));

		private static readonly global::System.DateTime epoch = new global::System.DateTime(1970, 1, 1, 0, 0, 0, global::System.DateTimeKind.Utc);
		private static readonly object propsLock = new object();
		private static java.util.Properties props;

		private System()
		{
		}

		public static long currentTimeMillis()
		{
			return (global::System.DateTime.UtcNow.Ticks - epoch.Ticks) / global::System.TimeSpan.TicksPerMillisecond;
		}

		// Java's arraycopy: overlapping ranges copy as if through a temporary array; NullPointerException,
		// ArrayStoreException and ArrayIndexOutOfBoundsException as in Java.
		public static void arraycopy(object src, int srcPos, object dest, int destPos, int length)
		{
			if (src == null || dest == null)
				throw new NullPointerException();
			global::System.Array s = src as global::System.Array;
			global::System.Array d = dest as global::System.Array;
			if (s == null || d == null)
				throw new ArrayStoreException("arraycopy: " + (s == null ? "source" : "destination") + " type " + Class.FromType((s == null ? src : dest).GetType()).getName() + " is not an array");
			global::System.Type st = s.GetType().GetElementType();
			global::System.Type dt = d.GetType().GetElementType();
			bool blockCopy = false;
			if (st.IsPrimitive || dt.IsPrimitive)
			{
				if (st != dt)
				{
					// sbyte[] and byte[] are the same Java byte[] seen two ways.
					if ((st == typeof(sbyte) && dt == typeof(byte)) || (st == typeof(byte) && dt == typeof(sbyte)))
						blockCopy = true;
					else
						throw new ArrayStoreException("arraycopy: type mismatch: can not copy " + Class.FromType(s.GetType()).getName() + " into " + Class.FromType(d.GetType()).getName());
				}
			}
			if (srcPos < 0 || destPos < 0 || length < 0 || srcPos > s.Length - length || destPos > d.Length - length)
				throw new ArrayIndexOutOfBoundsException("arraycopy: last source index " + ((long)srcPos + length) + " out of bounds for length " + s.Length);
			if (blockCopy)
			{
				global::System.Buffer.BlockCopy(s, srcPos, d, destPos, length);
				return;
			}
			if (dt.IsAssignableFrom(st))
			{
				global::System.Array.Copy(s, srcPos, d, destPos, length);
				return;
			}
			// Element by element: Java copies up to the first element that does not fit, then throws.
			for (int i = 0; i < length; i++)
			{
				object o = s.GetValue(srcPos + i);
				if (o != null && !dt.IsInstanceOfType(o))
					throw new ArrayStoreException("arraycopy: element type mismatch");
				d.SetValue(o, destPos + i);
			}
		}

		public static java.util.Properties getProperties()
		{
			lock (propsLock)
			{
				if (props == null)
					props = initProperties();
				return props;
			}
		}

		public static string getProperty(string key)
		{
			if (key == null)
				throw new NullPointerException("key can't be null");
			if (key.Length == 0)
				throw new IllegalArgumentException("key can't be empty");
			return getProperties().getProperty(key);
		}

		public static void exit(int status)
		{
			try
			{
				@out.flush();
				err.flush();
			}
			finally
			{
				global::System.Environment.Exit(status);
			}
		}

		private static java.util.Properties initProperties()
		{
			java.util.Properties p = new java.util.Properties();
			// The J# runtime reported the JDK 1.1.4 level.
			p.setProperty("java.version", "1.1.4");
			p.setProperty("java.vendor", "Microsoft Corp.");
			p.setProperty("file.separator", global::System.IO.Path.DirectorySeparatorChar.ToString());
			p.setProperty("path.separator", global::System.IO.Path.PathSeparator.ToString());
			p.setProperty("line.separator", global::System.Environment.NewLine);
			p.setProperty("os.name", osName());
			p.setProperty("os.version", global::System.Environment.OSVersion.Version.ToString());
			p.setProperty("user.dir", global::System.Environment.CurrentDirectory);
			p.setProperty("user.name", global::System.Environment.UserName);
			p.setProperty("user.home", global::System.Environment.GetFolderPath(global::System.Environment.SpecialFolder.UserProfile));
			p.setProperty("java.io.tmpdir", global::System.IO.Path.GetTempPath());
			string windir = global::System.Environment.GetEnvironmentVariable("windir");
			if (windir != null && windir.Length > 0)
				p.setProperty("com.ms.windir", windir);
			return p;
		}

		/// <summary>
		/// Gives only these three names, and "Linux" for every other platform, where Java reports
		/// the actual system name (such as "Windows 10" or "FreeBSD"); .NET Core and later .NET
		/// report macOS as PlatformID.Unix, so there it also comes out as "Linux".
		/// </summary>
		private static string osName()
		{
			switch (global::System.Environment.OSVersion.Platform)
			{
				case global::System.PlatformID.Win32NT:
				case global::System.PlatformID.Win32Windows:
					return "Windows";
				case global::System.PlatformID.MacOSX:
					return "Mac OS X";
				default:
					return "Linux";
			}
		}
	}
}
