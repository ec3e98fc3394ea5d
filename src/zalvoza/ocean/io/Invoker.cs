/*
 * Resolves public methods of one class by name and calls them reflectively. Lookups are cached in
 * a HashMap guarded by a Monitor, so concurrent callers search for each name at most once.
 * Matching uses the name alone, so with overloads the first match from getMethods wins.
 */
namespace zalvoza.ocean.io
{
	using com.ms.vjsharp.cor;
	using zalvoza.ocean.common;
	using Monitor = global::ocean.common.Monitor;
	using java.lang;
	using java.lang.reflect;
	using java.util;

	public class Invoker
	{
		private readonly Monitor @lock;
		private readonly Class cls;
		private readonly Map methodCache;

		public Invoker(Class cls)
		{
			this.@lock = new Monitor();
			this.methodCache = new HashMap();
			this.cls = cls;
		}

		/// <summary>
		/// getMethods includes inherited public methods in no guaranteed order; the first name
		/// match is returned, and OceanException is thrown if none matches.
		/// </summary>
		private static Method findMethodFully(Class cls, string name)
		{
			Method[] methodArray = default(Method[]);
			int i = default(int);

			methodArray = cls.getMethods();

			for (i = 0; i < methodArray.Length; i++)
			{
				if (methodArray[i].getName().Equals((object)name))
				{
					return methodArray[i];
				}
			}

			throw new OceanException(new StringBuffer().append("Cannot find method ").append(name).append(" in ").append((object)cls).ToString());
		}

		private Method getMethod(string name)
		{
			Method method = default(Method);
			Method method2 = default(Method);

			// Check, search and put happen under one lock so two threads cannot race on the same
			// name; entries are never removed, and a failed search throws before put, so failures
			// are not cached.
			lock (this.@lock)
			{
				if (!this.methodCache.containsKey((object)name))
				{
					method = Invoker.findMethodFully(this.cls, name);

					this.methodCache.put((object)name, (object)method);
				}

				method2 = (Method)this.methodCache.get((object)name);
			}

			return method2;
		}

		/// <summary>
		/// Calls the method named by msg on obj with msg's arguments converted to its parameter types.
		/// </summary>
		public virtual object invoke(object obj, InvokeMsg msg)
		{
			// If the called method throws, Method.invoke wraps that exception in
			// InvocationTargetException, which Applier.tryApply catches.
			Method method = this.getMethod(msg.method);

			return method.invoke(obj, msg.createArgsForParams(method.getParameterTypes()));
		}

	}
}
