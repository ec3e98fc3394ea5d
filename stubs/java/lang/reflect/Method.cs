// J# runtime replacement (stand-in for vjslib): java.lang.reflect.Method and InvocationTargetException over .NET reflection.
using System;
using System.Reflection;

namespace java.lang.reflect
{
	public sealed class Method
	{
		private readonly java.lang.Class declaringClass;
		internal readonly MethodInfo info;

		internal Method(java.lang.Class declaringClass, MethodInfo info)
		{
			this.declaringClass = declaringClass;
			this.info = info;
		}

		public string getName()
		{
			return info.Name;
		}

		public java.lang.Class[] getParameterTypes()
		{
			ParameterInfo[] ps = info.GetParameters();
			java.lang.Class[] types = new java.lang.Class[ps.Length];
			for (int i = 0; i < ps.Length; i++)
				types[i] = java.lang.Class.FromType(ps[i].ParameterType);
			return types;
		}

		// Java boxed arguments are unwrapped for primitive parameters; a primitive result comes back as its
		// Java wrapper, void as null. Exceptions thrown by the method arrive wrapped in InvocationTargetException.
		public object invoke(object obj, object[] args)
		{
			ParameterInfo[] ps = info.GetParameters();
			int n = (args == null) ? 0 : args.Length;
			if (n != ps.Length)
				throw new java.lang.IllegalArgumentException("wrong number of arguments");
			if (!info.IsStatic)
			{
				if (obj == null)
					throw new java.lang.NullPointerException();
				if (!info.DeclaringType.IsInstanceOfType(obj))
					throw new java.lang.IllegalArgumentException("object is not an instance of declaring class");
			}
			object[] actual = new object[n];
			for (int i = 0; i < n; i++)
				actual[i] = Boxing.unwrap(args[i], ps[i].ParameterType);
			object result;
			try
			{
				// MethodInfo.Invoke runs private and other non-public methods without complaint,
				// unlike Java's Method.invoke, which throws IllegalAccessException for a method
				// the caller may not access unless setAccessible(true) was called.
				result = info.Invoke(info.IsStatic ? null : obj, actual);
			}
			catch (TargetInvocationException e)
			{
				throw new InvocationTargetException(com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(e.InnerException ?? e));
			}
			return (info.ReturnType == typeof(void)) ? null : Boxing.wrap(result);
		}

		/// <summary>
		/// Gives only return type, declaring class and name (for example "int Foo.bar"), where
		/// Java's Method.toString also writes the modifiers and the parenthesized parameter types
		/// ("public static int Foo.bar(java.lang.String)").
		/// </summary>
		public override string ToString()
		{
			return java.lang.Class.FromType(info.ReturnType).getName() + " " + declaringClass.getName() + "." + info.Name;
		}
	}

	public class InvocationTargetException : java.lang.Exception
	{
		private readonly java.lang.Throwable target;

		public InvocationTargetException()
		{
		}

		public InvocationTargetException(java.lang.Throwable target) : base(null, target)
		{
			this.target = target;
		}

		public InvocationTargetException(java.lang.Throwable target, string s) : base(s, target)
		{
			this.target = target;
		}

		public virtual java.lang.Throwable getTargetException()
		{
			return target;
		}
	}
}
