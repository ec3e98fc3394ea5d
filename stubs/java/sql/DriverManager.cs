// J# runtime replacement (stand-in for vjslib): java.sql.DriverManager (registered drivers; loaded java.sql.Driver classes are found when none is registered).
using System;

namespace java.sql
{
	public class DriverManager
	{
		private static readonly System.Collections.Generic.List<Driver> drivers = new System.Collections.Generic.List<Driver>();
		private static int loginTimeout = 0;
		private static java.io.PrintStream logStream = null;
		private static readonly System.Collections.Generic.HashSet<System.Reflection.Assembly> scanned = new System.Collections.Generic.HashSet<System.Reflection.Assembly>();

		private DriverManager()
		{
		}

		public static void registerDriver(Driver driver)
		{
			if (driver == null)
				throw new java.lang.NullPointerException();
			lock (drivers)
			{
				if (!drivers.Contains(driver))
					drivers.Add(driver);
			}
		}

		public static void deregisterDriver(Driver driver)
		{
			lock (drivers)
				drivers.Remove(driver);
		}

		/// <summary>The registered drivers (after looking for driver classes in newly loaded assemblies).</summary>
		public static java.util.Enumeration getDrivers()
		{
			// Every registered or discovered driver is returned; Java leaves out drivers that the
			// caller's class loader cannot see.
			java.util.Vector result = new java.util.Vector();
			lock (drivers)
			{
				discover();
				foreach (Driver d in drivers)
					result.addElement(d);
			}
			return result.elements();
		}

		/// <summary>J# did not run the drivers' registering static initialisers on Class.forName; the loaded assemblies
		/// are searched (each once) for public java.sql.Driver classes with a public no-argument constructor.</summary>
		private static void discover()
		{
			foreach (System.Reflection.Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				if (!scanned.Add(a) || a == typeof(DriverManager).Assembly || a.IsDynamic || a.GlobalAssemblyCache)
					continue;
				Type[] types;
				try
				{
					types = a.GetExportedTypes();
				}
				catch (Exception)
				{
					continue;
				}
				foreach (Type t in types)
				{
					if (!t.IsClass || t.IsAbstract || !typeof(Driver).IsAssignableFrom(t) || t.GetConstructor(Type.EmptyTypes) == null)
						continue;
					bool known = false;
					foreach (Driver d in drivers)
						known |= d.GetType() == t;
					if (known)
						continue;
					try
					{
						drivers.Add((Driver)Activator.CreateInstance(t));
					}
					catch (Exception)
					{
					}
				}
			}
		}

		public static Connection getConnection(string url)
		{
			return getConnection(url, new java.util.Properties());
		}

		public static Connection getConnection(string url, string user, string password)
		{
			java.util.Properties info = new java.util.Properties();
			if (user != null)
				info.put("user", user);
			if (password != null)
				info.put("password", password);
			return getConnection(url, info);
		}

		public static Connection getConnection(string url, java.util.Properties info)
		{
			if (url == null)
				throw new SQLException("The url cannot be null", "08001");
			Driver[] list;
			lock (drivers)
			{
				discover();
				list = drivers.ToArray();
			}
			SQLException reason = null;
			// Each driver in the list is tried; Java skips drivers that the caller's class loader
			// cannot see.
			foreach (Driver d in list)
			{
				try
				{
					Connection con = d.connect(url, info);
					if (con != null)
						return con;
				}
				catch (SQLException ex)
				{
					if (reason == null)
						reason = ex;
				}
			}
			if (reason != null)
				throw reason;
			throw new SQLException("No suitable driver", "08001");
		}

		public static void setLoginTimeout(int seconds)
		{
			loginTimeout = seconds;
		}

		public static int getLoginTimeout()
		{
			return loginTimeout;
		}

		public static void setLogStream(java.io.PrintStream @out)
		{
			logStream = @out;
		}

		public static java.io.PrintStream getLogStream()
		{
			return logStream;
		}

		public static void println(string message)
		{
			java.io.PrintStream s = logStream;
			if (s != null)
			{
				s.println(message);
				s.flush();
			}
		}
	}
}
