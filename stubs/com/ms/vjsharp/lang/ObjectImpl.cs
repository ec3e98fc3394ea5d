// J# runtime replacement (stand-in for vjslib): com.ms.vjsharp.lang.ObjectImpl, the java.lang.Object instance
// methods as static helpers (receiver first).
using System;
using System.Reflection;
using System.Threading;

namespace com.ms.vjsharp.lang
{
	public sealed class ObjectImpl
	{
		private static readonly MethodInfo memberwiseClone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

		private ObjectImpl()
		{
		}

		private static object check(object o)
		{
			if (o == null)
				throw new java.lang.NullPointerException();
			return o;
		}

		// java.lang.Object.clone(): a shallow copy. No project class implements a Cloneable type, so the Java
		// Cloneable check is left out (it would reject every clone the code makes).
		public static object clone(object o)
		{
			return memberwiseClone.Invoke(check(o), null);
		}

		// The non-virtual java.lang.Object.toString(): class name, '@', hex hash code. Never calls ToString().
		public static string jloToString(object o)
		{
			check(o);
			return java.lang.Class.FromType(o.GetType()).getName() + "@" + java.lang.Integer.toHexString(o.GetHashCode());
		}

		public static string toString(object o)
		{
			return check(o).ToString();
		}

		public static java.lang.Class getClass(object o)
		{
			return java.lang.Class.FromType(check(o).GetType());
		}

		public static int hashCode(object o)
		{
			return check(o).GetHashCode();
		}

		public static bool equals(object o, object other)
		{
			return check(o).Equals(other);
		}

		// Java's (String) cast: null stays null, a non-string throws ClassCastException.
		public static string genCastToString(object o)
		{
			return VerifierFix.genCastToString(o);
		}

		// wait/notify: the caller holds lock(o), as Java's synchronized block does.
		public static void wait(object o)
		{
			try
			{
				Monitor.Wait(check(o));
			}
			catch (SynchronizationLockException)
			{
				throw new java.lang.IllegalMonitorStateException("current thread not owner");
			}
			catch (ThreadInterruptedException)
			{
				throw new java.lang.InterruptedException();
			}
		}

		public static void wait(object o, long timeout)
		{
			if (timeout < 0)
				throw new java.lang.IllegalArgumentException("timeout value is negative");
			if (timeout == 0)
			{
				wait(o);
				return;
			}
			try
			{
				Monitor.Wait(check(o), (int)global::System.Math.Min(timeout, int.MaxValue));
			}
			catch (SynchronizationLockException)
			{
				throw new java.lang.IllegalMonitorStateException("current thread not owner");
			}
			catch (ThreadInterruptedException)
			{
				throw new java.lang.InterruptedException();
			}
		}

		public static void notify(object o)
		{
			try
			{
				Monitor.Pulse(check(o));
			}
			catch (SynchronizationLockException)
			{
				throw new java.lang.IllegalMonitorStateException("current thread not owner");
			}
		}

		public static void notifyAll(object o)
		{
			try
			{
				Monitor.PulseAll(check(o));
			}
			catch (SynchronizationLockException)
			{
				throw new java.lang.IllegalMonitorStateException("current thread not owner");
			}
		}
	}
}
