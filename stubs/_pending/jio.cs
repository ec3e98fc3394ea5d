// J# runtime replacement (stand-in for vjslib): TEMPORARY shapes of other helpers' types that jio's code needs (deleted at merge).
using System;

namespace java.lang
{
	public class System
	{
		public static java.io.PrintStream @out = new java.io.PrintStream(global::System.Console.OpenStandardOutput());
		public static java.io.PrintStream err = new java.io.PrintStream(global::System.Console.OpenStandardError());
	}

	public sealed class StringBuffer
	{
		private global::System.Text.StringBuilder sb = new global::System.Text.StringBuilder();
		public StringBuffer() { }
		public StringBuffer append(string s) { sb.Append(s); return this; }
		public StringBuffer append(char c) { sb.Append(c); return this; }
		public StringBuffer append(char[] c, int off, int len) { sb.Append(c, off, len); return this; }
		public override string ToString() { return sb.ToString(); }
	}

	public sealed class Double
	{
		public static string toString(double d) { return d.ToString("R"); }
	}

	public sealed class Float
	{
		public static string toString(float d) { return d.ToString("R"); }
	}

	public sealed class Class
	{
		private global::System.Type t;
		public static Class FromType(global::System.Type t) { Class c = new Class(); c.t = t; return c; }
		public static global::System.Type ToType(Class c) { return c.t; }
	}
}

namespace java.math
{
	public class BigDecimal { }
}

namespace java.util
{
	public interface Enumeration
	{
		bool hasMoreElements();
		object nextElement();
	}

	public class Vector
	{
		private global::System.Collections.ArrayList l = new global::System.Collections.ArrayList();
		public Vector() { }
		public virtual void addElement(object o) { l.Add(o); }
		public virtual Enumeration elements() { return null; }
	}

	public class Dictionary { }

	public class Hashtable : Dictionary
	{
		public virtual object put(object key, object value) { return null; }
	}

	public class Properties : Hashtable
	{
		public Properties() { }
	}

	public class Date
	{
		private long t;
		public Date() { }
		public Date(long t) { this.t = t; }
		public virtual long getTime() { return t; }
		public virtual void setTime(long t) { this.t = t; }
	}

	public abstract class Calendar
	{
		public const int YEAR = 1, MONTH = 2, DATE = 5, HOUR_OF_DAY = 11, MINUTE = 12, SECOND = 13, MILLISECOND = 14;
		public static Calendar getInstance() { return null; }
		public virtual void clear() { }
		public virtual int get(int f) { return 0; }
		public virtual void set(int f, int v) { }
		public virtual long getTimeInMillis() { return 0; }
		public virtual void setTimeInMillis(long t) { }
	}
}
