// J# runtime replacement (stand-in for vjslib): java.lang.Class, one instance per System.Type (so == works),
// Java-style names, forName over the loaded assemblies, and the J# bridges FromType/ToType.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace java.lang
{
	public sealed class Class
	{
		private static readonly Dictionary<Type, Class> classes = new Dictionary<Type, Class>();
		private static readonly HashSet<string> visitedAssemblies = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
		private static bool baseDirProbed;

		private readonly Type type;
		private string name;
		private java.lang.reflect.Method[] methods;

		private Class(Type type)
		{
			this.type = type;
		}

		public static Class FromType(Type t)
		{
			if (t == null)
				return null;
			lock (classes)
			{
				Class c;
				if (!classes.TryGetValue(t, out c))
				{
					c = new Class(t);
					classes.Add(t, c);
				}
				return c;
			}
		}

		public static Type ToType(Class c)
		{
			return (c == null) ? null : c.type;
		}

		// Finds the class by its Java name in the loaded assemblies (then in the assemblies they reference, then
		// next to the application) and runs its static initializer, as Java's forName does.
		public static Class forName(string className)
		{
			if (className == null)
				throw new NullPointerException();
			Type t = findType(className);
			if (t == null)
				throw new ClassNotFoundException(className);
			try
			{
				RuntimeHelpers.RunClassConstructor(t.TypeHandle);
			}
			catch (TypeInitializationException e)
			{
				global::System.Exception inner = e.InnerException ?? e;
				if (inner is Error)
					throw (Error)inner;
				ExceptionInInitializerError.checkAndThrowException(com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(inner));
			}
			return FromType(t);
		}

		private static Type findType(string name)
		{
			if (name.Length > 0 && name[0] == '[')
			{
				int pos = 0;
				return fromDescriptor(name, ref pos, true);
			}
			if (name == "java.lang.String")
				return typeof(string);
			if (name == "java.lang.Object")
				return typeof(object);
			string netName = name.Replace('$', '+');
			Type t = searchLoaded(netName);
			if (t != null)
				return t;
			// Not loaded yet: load the assemblies that the loaded ones reference, then those beside the application.
			lock (visitedAssemblies)
			{
				bool loadedMore = true;
				while (t == null && loadedMore)
				{
					loadedMore = false;
					foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
					{
						if (a.IsDynamic || !visitedAssemblies.Add(a.FullName))
							continue;
						foreach (AssemblyName an in a.GetReferencedAssemblies())
						{
							try
							{
								Assembly.Load(an);
								loadedMore = true;
							}
							catch (global::System.Exception)
							{
							}
						}
					}
					t = searchLoaded(netName);
				}
				if (t == null && !baseDirProbed)
				{
					baseDirProbed = true;
					probeBaseDirectory();
					t = searchLoaded(netName);
				}
			}
			return t;
		}

		private static void probeBaseDirectory()
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			if (dir == null || !global::System.IO.Directory.Exists(dir))
				return;
			HashSet<string> loaded = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
				loaded.Add(a.GetName().Name);
			foreach (string file in global::System.IO.Directory.GetFiles(dir))
			{
				string ext = global::System.IO.Path.GetExtension(file).ToLowerInvariant();
				if ((ext != ".dll" && ext != ".exe") || loaded.Contains(global::System.IO.Path.GetFileNameWithoutExtension(file)))
					continue;
				try
				{
					Assembly.Load(AssemblyName.GetAssemblyName(file));
				}
				catch (global::System.Exception)
				{
				}
			}
		}

		private static Type searchLoaded(string netName)
		{
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type t;
				try
				{
					t = a.GetType(netName, false);
				}
				catch (global::System.Exception)
				{
					t = null;
				}
				if (t != null)
					return t;
			}
			return null;
		}

		private static Type fromDescriptor(string d, ref int pos, bool top)
		{
			if (pos >= d.Length)
				return null;
			char c = d[pos++];
			switch (c)
			{
				case '[':
					Type e = fromDescriptor(d, ref pos, false);
					return (e == null) ? null : e.MakeArrayType();
				case 'I': return typeof(int);
				case 'J': return typeof(long);
				case 'S': return typeof(short);
				case 'B': return typeof(sbyte);
				case 'C': return typeof(char);
				case 'Z': return typeof(bool);
				case 'D': return typeof(double);
				case 'F': return typeof(float);
				case 'L':
					int end = d.IndexOf(';', pos);
					if (end < 0)
						return null;
					string n = d.Substring(pos, end - pos);
					pos = end + 1;
					return findType(n);
			}
			return null;
		}

		private static string primitiveName(Type t)
		{
			if (t == typeof(int)) return "int";
			if (t == typeof(long)) return "long";
			if (t == typeof(short)) return "short";
			if (t == typeof(sbyte) || t == typeof(byte)) return "byte";
			if (t == typeof(char)) return "char";
			if (t == typeof(bool)) return "boolean";
			if (t == typeof(double)) return "double";
			if (t == typeof(float)) return "float";
			if (t == typeof(void)) return "void";
			return null;
		}

		private static string descriptor(Type t)
		{
			if (t.IsArray)
				return "[" + descriptor(t.GetElementType());
			if (t == typeof(int)) return "I";
			if (t == typeof(long)) return "J";
			if (t == typeof(short)) return "S";
			if (t == typeof(sbyte) || t == typeof(byte)) return "B";
			if (t == typeof(char)) return "C";
			if (t == typeof(bool)) return "Z";
			if (t == typeof(double)) return "D";
			if (t == typeof(float)) return "F";
			return "L" + javaName(t) + ";";
		}

		private static string javaName(Type t)
		{
			if (t.IsArray)
				return "[" + descriptor(t.GetElementType());
			string p = primitiveName(t);
			if (p != null)
				return p;
			if (t == typeof(string))
				return "java.lang.String";
			if (t == typeof(object))
				return "java.lang.Object";
			return (t.FullName ?? t.Name).Replace('+', '$');
		}

		// Java name: "java.lang.String", "int", "[I", "[Ljava.lang.Object;", nested classes as "Outer$Inner".
		public string getName()
		{
			if (name == null)
				name = javaName(type);
			return name;
		}

		public object newInstance()
		{
			if (type.IsAbstract || type.IsInterface || type.IsArray || type.IsPrimitive || type.ContainsGenericParameters)
				throw new InstantiationException(getName());
			// The NonPublic flag lets this call pick up a private or otherwise inaccessible
			// no-argument constructor and invoke it, whereas Java's newInstance throws
			// IllegalAccessException when the caller cannot access that constructor.
			ConstructorInfo ctor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (ctor == null)
				throw new InstantiationException(getName());
			try
			{
				return ctor.Invoke(null);
			}
			catch (TargetInvocationException e)
			{
				throw com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(e.InnerException ?? e);
			}
		}

		public java.lang.reflect.Method[] getMethods()
		{
			java.lang.reflect.Method[] ms = methods;
			if (ms == null)
			{
				// For an interface, .NET's GetMethods leaves out the methods of the interfaces it
				// extends, which Java's getMethods includes. Without FlattenHierarchy it also
				// leaves out public static methods declared in base classes, which Java reports as
				// inherited.
				MethodInfo[] infos = type.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
				ms = new java.lang.reflect.Method[infos.Length];
				for (int i = 0; i < infos.Length; i++)
					ms[i] = new java.lang.reflect.Method(this, infos[i]);
				methods = ms;
			}
			return (java.lang.reflect.Method[])ms.Clone();
		}

		public java.lang.reflect.Method getMethod(string name, Class[] parameterTypes)
		{
			if (name == null)
				throw new NullPointerException();
			int n = (parameterTypes == null) ? 0 : parameterTypes.Length;
			foreach (java.lang.reflect.Method m in getMethods())
			{
				if (m.getName() != name)
					continue;
				ParameterInfo[] ps = m.info.GetParameters();
				if (ps.Length != n)
					continue;
				bool same = true;
				for (int i = 0; i < n && same; i++)
					same = parameterTypes[i] != null && ps[i].ParameterType == parameterTypes[i].type;
				if (same)
					return m;
			}
			throw new NoSuchMethodException(getName() + "." + name);
		}

		public bool isInterface()
		{
			return type.IsInterface;
		}

		public bool isArray()
		{
			return type.IsArray;
		}

		public bool isPrimitive()
		{
			return primitiveName(type) != null;
		}

		public bool isInstance(object obj)
		{
			return obj != null && type.IsInstanceOfType(obj);
		}

		public Class getSuperclass()
		{
			if (type.IsInterface || type.IsPrimitive || type == typeof(void))
				return null;
			// For an array type this gives the Class of System.Array, its .NET base type, whereas
			// Java gives java.lang.Object as the superclass of every array class.
			return FromType(type.BaseType);
		}

		public Class getComponentType()
		{
			return type.IsArray ? FromType(type.GetElementType()) : null;
		}

		// The interfaces the class itself declares (not those it inherits from its base class or other interfaces).
		public Class[] getInterfaces()
		{
			Type[] all = type.GetInterfaces();
			HashSet<Type> inherited = new HashSet<Type>();
			if (type.BaseType != null)
				inherited.UnionWith(type.BaseType.GetInterfaces());
			foreach (Type i in all)
				inherited.UnionWith(i.GetInterfaces());
			List<Class> result = new List<Class>();
			// An interface the class names itself is dropped when its base class also implements
			// it or another of its interfaces extends it. Java's getInterfaces lists every
			// interface of the implements clause, in declaration order, and .NET's GetInterfaces
			// does not promise that order.
			foreach (Type i in all)
			{
				if (!inherited.Contains(i))
					result.Add(FromType(i));
			}
			return result.ToArray();
		}

		// There are no Java class loaders here; the assembly that holds the class stands in for one.
		public object getClassLoader()
		{
			return type.Assembly;
		}

		// A resource file next to the class's assembly (or the application), resolved the Java way: a name
		// without a leading '/' is relative to the class's package. Null when there is none.
		public java.net.URL getResource(string name)
		{
			if (name == null)
				throw new NullPointerException();
			string path;
			if (name.StartsWith("/", StringComparison.Ordinal))
			{
				path = name.Substring(1);
			}
			else
			{
				string n = getName();
				int dot = n.LastIndexOf('.');
				path = (dot < 0) ? name : n.Substring(0, dot).Replace('.', '/') + "/" + name;
			}
			List<string> dirs = new List<string>();
			try
			{
				if (!type.Assembly.IsDynamic && type.Assembly.Location.Length > 0)
					dirs.Add(global::System.IO.Path.GetDirectoryName(type.Assembly.Location));
			}
			catch (global::System.Exception)
			{
			}
			if (AppDomain.CurrentDomain.BaseDirectory != null)
				dirs.Add(AppDomain.CurrentDomain.BaseDirectory);
			foreach (string dir in dirs)
			{
				string file = global::System.IO.Path.Combine(dir, path.Replace('/', global::System.IO.Path.DirectorySeparatorChar));
				if (global::System.IO.File.Exists(file))
					return new java.net.URL(new Uri(global::System.IO.Path.GetFullPath(file)).AbsoluteUri);
			}
			return null;
		}

		internal Type netType
		{
			get { return type; }
		}

		public override string ToString()
		{
			return (type.IsInterface ? "interface " : (isPrimitive() ? "" : "class ")) + getName();
		}
	}
}
