// J# runtime replacement (stand-in for vjslib): java.io.ObjectOutputStream/ObjectInputStream with a private reflection-based format
// (not Java's wire format). Fields marked transient ([NonSerialized] or JavaFlags 0x80) are skipped; the private
// writeObject(ObjectOutputStream)/readObject(ObjectInputStream) methods of a class are honoured, as in Java.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace java.io
{
	internal static class ObjectStreamFormat
	{
		internal static readonly byte[] MAGIC = { 0xAC, 0xED, 0x4A, 0x01 };
		internal const byte TC_NULL = 0x70, TC_REF = 0x71, TC_OBJECT = 0x73, TC_STRING = 0x74, TC_PRIM = 0x75,
			TC_ARRAY = 0x76, TC_TYPE = 0x77, TC_CLASS = 0x78, TC_STRUCT = 0x79, TC_ENUM = 0x7E;
		internal const byte LEVEL_FIELDS = 0, LEVEL_CUSTOM = 1;

		private static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();
		private static readonly Dictionary<Type, Type[]> levelCache = new Dictionary<Type, Type[]>();

		/// <summary>The serialized fields declared by one class: instance, not transient, sorted by name.</summary>
		internal static FieldInfo[] fields(Type t)
		{
			lock (fieldCache)
			{
				FieldInfo[] r;
				if (fieldCache.TryGetValue(t, out r))
					return r;
				List<FieldInfo> l = new List<FieldInfo>();
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsNotSerialized || f.FieldType.IsPointer)
						continue;
					object[] flags = f.GetCustomAttributes(typeof(com.ms.vjsharp.cor.JavaFlags), false);
					if (flags.Length > 0 && (((com.ms.vjsharp.cor.JavaFlags)flags[0]).flags & 0x80) != 0)
						continue;
					l.Add(f);
				}
				l.Sort((a, b) => string.CompareOrdinal(a.Name, b.Name));
				r = l.ToArray();
				fieldCache[t] = r;
				return r;
			}
		}

		/// <summary>The class levels of a type, base first, without System.Object and the runtime's exception/stream bases.</summary>
		internal static Type[] levels(Type t)
		{
			// Every class level down to these bases is written and read, even one that is not
			// Serializable. Java instead writes only the fields of Serializable classes and leaves
			// a non-Serializable base to its no-arg constructor.
			lock (levelCache)
			{
				Type[] r;
				if (levelCache.TryGetValue(t, out r))
					return r;
				List<Type> l = new List<Type>();
				for (Type c = t; c != null && c != typeof(object) && c != typeof(ValueType) && c != typeof(Exception)
					&& c != typeof(MarshalByRefObject) && c != typeof(System.IO.Stream); c = c.BaseType)
					l.Add(c);
				l.Reverse();
				r = l.ToArray();
				levelCache[t] = r;
				return r;
			}
		}

		/// <summary>
		/// A matching writeObject or readObject method of any visibility is used. Java calls these
		/// hooks only when they are private and non-static.
		/// </summary>
		internal static MethodInfo hook(Type level, string name, Type param)
		{
			return level.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly,
				null, new Type[] { param }, null);
		}

		internal static void invoke(MethodInfo m, object target, object arg)
		{
			try
			{
				m.Invoke(target, new object[] { arg });
			}
			catch (TargetInvocationException e)
			{
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException ?? e).Throw();
			}
		}

		/// <summary>
		/// Classes are matched by name alone and no serialVersionUID is compared. A changed class
		/// is therefore read field by field, where Java would throw InvalidClassException on a
		/// mismatch.
		/// </summary>
		internal static Type findType(string name)
		{
			Type t = Type.GetType(name, false);
			if (t != null)
				return t;
			int comma = name.IndexOf(',');
			string full = comma < 0 ? name : name.Substring(0, comma);
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				t = a.GetType(full, false);
				if (t != null)
					return t;
			}
			throw new java.lang.ClassNotFoundException(full);
		}

		internal sealed class IdentityComparer : IEqualityComparer<object>
		{
			bool IEqualityComparer<object>.Equals(object a, object b) { return ReferenceEquals(a, b); }
			int IEqualityComparer<object>.GetHashCode(object o) { return RuntimeHelpers.GetHashCode(o); }
		}
	}

	public class ObjectOutputStream : OutputStream
	{
		private OutputStream @out;
		private readonly Stack<System.IO.MemoryStream> blocks = new Stack<System.IO.MemoryStream>();
		private readonly Dictionary<object, int> handles = new Dictionary<object, int>(new ObjectStreamFormat.IdentityComparer());
		private object curObj;
		private Type curLevel;
		private readonly byte[] scratch = new byte[8];

		public ObjectOutputStream(OutputStream @out)
		{
			if (@out == null)
				throw new java.lang.NullPointerException();
			this.@out = @out;
			raw(ObjectStreamFormat.MAGIC, 0, ObjectStreamFormat.MAGIC.Length);
		}

		private void raw(byte[] b, int off, int len)
		{
			if (blocks.Count > 0)
				blocks.Peek().Write(b, off, len);
			else
				@out.write(IOHelper.S(b), off, len);
		}

		private void rawBE(long v, int n)
		{
			for (int i = 0; i < n; i++)
				scratch[i] = (byte)(v >> (8 * (n - 1 - i)));
			raw(scratch, 0, n);
		}

		public override void write(int b)
		{
			scratch[0] = (byte)b;
			raw(scratch, 0, 1);
		}

		public override void write(sbyte[] b, int off, int len)
		{
			IOHelper.checkBounds(b.Length, off, len);
			raw(IOHelper.B(b), off, len);
		}

		public override void flush()
		{
			@out.flush();
		}

		public override void close()
		{
			flush();
			@out.close();
		}

		/// <summary>
		/// Primitive data goes straight into the stream, or into the current hook block, with no
		/// block-data record headers as Java writes them. A reader must consume exactly the same
		/// sequence of reads.
		/// </summary>
		public virtual void writeBoolean(bool v) { rawBE(v ? 1 : 0, 1); }
		public virtual void writeByte(int v) { rawBE(v, 1); }
		public virtual void writeShort(int v) { rawBE(v, 2); }
		public virtual void writeChar(int v) { rawBE(v, 2); }
		public virtual void writeInt(int v) { rawBE(v, 4); }
		public virtual void writeLong(long v) { rawBE(v, 8); }
		public virtual void writeFloat(float v) { rawBE(BitConverter.ToInt32(BitConverter.GetBytes(v), 0), 4); }
		public virtual void writeDouble(double v) { rawBE(BitConverter.DoubleToInt64Bits(v), 8); }

		public virtual void writeUTF(string str)
		{
			byte[] body = IOHelper.modifiedUtf8(str);
			rawBE(body.Length, 2);
			raw(body, 0, body.Length);
		}

		private void writeString(string s)
		{
			byte[] body = System.Text.Encoding.UTF8.GetBytes(s);
			bool exact = System.Text.Encoding.UTF8.GetString(body) == s;
			if (!exact)
			{
				// lone surrogates: fall back to UTF-16 code units
				rawBE(-s.Length - 1, 4);
				foreach (char c in s)
					rawBE(c, 2);
				return;
			}
			rawBE(body.Length, 4);
			raw(body, 0, body.Length);
		}

		private void writeTypeName(Type t)
		{
			writeString(t.AssemblyQualifiedName);
		}

		/// <summary>Writes the fields of the class level being serialized (only inside a writeObject method).</summary>
		public virtual void defaultWriteObject()
		{
			// Java throws NotActiveException when this is called outside writeObject. This stub
			// throws NotSerializableException instead.
			if (curObj == null)
				throw new NotSerializableException("not in call to writeObject");
			writeFields(curObj, curLevel);
		}

		public void writeObject(object obj)
		{
			writeValue(obj);
		}

		private void writeFields(object obj, Type level)
		{
			foreach (FieldInfo f in ObjectStreamFormat.fields(level))
			{
				object v = f.GetValue(obj);
				if (v is Delegate)
					v = null;
				writeValue(v);
			}
		}

		private void writePrimitive(object o)
		{
			if (o is bool) { rawBE('Z', 1); writeBoolean((bool)o); }
			else if (o is sbyte) { rawBE('B', 1); rawBE((sbyte)o, 1); }
			else if (o is byte) { rawBE('b', 1); rawBE((byte)o, 1); }
			else if (o is char) { rawBE('C', 1); rawBE((char)o, 2); }
			else if (o is short) { rawBE('S', 1); rawBE((short)o, 2); }
			else if (o is ushort) { rawBE('s', 1); rawBE((ushort)o, 2); }
			else if (o is int) { rawBE('I', 1); rawBE((int)o, 4); }
			else if (o is uint) { rawBE('i', 1); rawBE((uint)o, 4); }
			else if (o is long) { rawBE('J', 1); rawBE((long)o, 8); }
			else if (o is ulong) { rawBE('j', 1); rawBE((long)(ulong)o, 8); }
			else if (o is float) { rawBE('F', 1); writeFloat((float)o); }
			else if (o is double) { rawBE('D', 1); writeDouble((double)o); }
			else if (o is decimal) { rawBE('M', 1); writeString(((decimal)o).ToString(System.Globalization.CultureInfo.InvariantCulture)); }
			else if (o is IntPtr) { rawBE('P', 1); rawBE(((IntPtr)o).ToInt64(), 8); }
			else if (o is UIntPtr) { rawBE('p', 1); rawBE((long)((UIntPtr)o).ToUInt64(), 8); }
			else
				throw new NotSerializableException(o.GetType().FullName);
		}

		private void writeValue(object obj)
		{
			if (obj == null)
			{
				rawBE(ObjectStreamFormat.TC_NULL, 1);
				return;
			}
			Type t = obj.GetType();
			if (t.IsPrimitive || obj is decimal)
			{
				rawBE(ObjectStreamFormat.TC_PRIM, 1);
				writePrimitive(obj);
				return;
			}
			if (t.IsEnum)
			{
				rawBE(ObjectStreamFormat.TC_ENUM, 1);
				writeTypeName(t);
				// Enums are stored by their numeric value through Convert.ToInt64. Java serializes
				// an enum constant by its name.
				rawBE(Convert.ToInt64(obj, System.Globalization.CultureInfo.InvariantCulture), 8);
				return;
			}
			if (t.IsValueType)
			{
				rawBE(ObjectStreamFormat.TC_STRUCT, 1);
				writeTypeName(t);
				foreach (Type level in ObjectStreamFormat.levels(t))
					writeFields(obj, level);
				return;
			}
			int h;
			if (handles.TryGetValue(obj, out h))
			{
				rawBE(ObjectStreamFormat.TC_REF, 1);
				rawBE(h, 4);
				return;
			}
			if (obj is string)
			{
				handles[obj] = handles.Count;
				rawBE(ObjectStreamFormat.TC_STRING, 1);
				writeString((string)obj);
				return;
			}
			if (obj is Type)
			{
				handles[obj] = handles.Count;
				rawBE(ObjectStreamFormat.TC_TYPE, 1);
				writeTypeName((Type)obj);
				return;
			}
			if (obj is java.lang.Class)
			{
				handles[obj] = handles.Count;
				rawBE(ObjectStreamFormat.TC_CLASS, 1);
				writeTypeName(java.lang.Class.ToType((java.lang.Class)obj));
				return;
			}
			if (obj is Array)
			{
				Array a = (Array)obj;
				if (a.Rank != 1)
					throw new NotSerializableException(t.FullName);
				handles[obj] = handles.Count;
				rawBE(ObjectStreamFormat.TC_ARRAY, 1);
				Type et = t.GetElementType();
				writeTypeName(et);
				rawBE(a.Length, 4);
				if (et.IsPrimitive)
				{
					byte[] bytes = new byte[Buffer.ByteLength(a)];
					Buffer.BlockCopy(a, 0, bytes, 0, bytes.Length);
					raw(bytes, 0, bytes.Length);
				}
				else
				{
					for (int i = 0; i < a.Length; i++)
						writeValue(a.GetValue(i));
				}
				return;
			}
			if (obj is Delegate || obj is System.Reflection.MemberInfo)
				throw new NotSerializableException(t.FullName);
			// Types from the core library or from this runtime's assembly pass this check even
			// when they are neither Serializable nor [Serializable]. In the same case Java throws
			// NotSerializableException.
			if (t.Assembly != typeof(object).Assembly && t.Assembly != typeof(ObjectOutputStream).Assembly
				&& !(obj is Serializable) && !t.IsSerializable)
				throw new NotSerializableException(t.FullName);
			// writeReplace is not called before an object is written, unlike Java.
			handles[obj] = handles.Count;
			rawBE(ObjectStreamFormat.TC_OBJECT, 1);
			writeTypeName(t);
			foreach (Type level in ObjectStreamFormat.levels(t))
			{
				MethodInfo hook = ObjectStreamFormat.hook(level, "writeObject", typeof(ObjectOutputStream));
				if (hook == null)
				{
					rawBE(ObjectStreamFormat.LEVEL_FIELDS, 1);
					writeFields(obj, level);
					continue;
				}
				rawBE(ObjectStreamFormat.LEVEL_CUSTOM, 1);
				object savedObj = curObj;
				Type savedLevel = curLevel;
				System.IO.MemoryStream block = new System.IO.MemoryStream();
				blocks.Push(block);
				try
				{
					curObj = obj;
					curLevel = level;
					ObjectStreamFormat.invoke(hook, obj, this);
				}
				finally
				{
					blocks.Pop();
					curObj = savedObj;
					curLevel = savedLevel;
				}
				rawBE((int)block.Length, 4);
				raw(block.GetBuffer(), 0, (int)block.Length);
			}
		}
	}

	public class ObjectInputStream : InputStream
	{
		private sealed class Block
		{
			internal byte[] data;
			internal int pos;
		}

		private InputStream @in;
		private readonly Stack<Block> blocks = new Stack<Block>();
		private readonly List<object> handles = new List<object>();
		private object curObj;
		private Type curLevel;
		private readonly byte[] scratch = new byte[8];

		public ObjectInputStream(InputStream @in)
		{
			if (@in == null)
				throw new java.lang.NullPointerException();
			this.@in = @in;
			byte[] magic = new byte[ObjectStreamFormat.MAGIC.Length];
			rawFully(magic, 0, magic.Length);
			for (int i = 0; i < magic.Length; i++)
			{
				if (magic[i] != ObjectStreamFormat.MAGIC[i])
					throw new StreamCorruptedException("invalid stream header (only this runtime's object stream format is readable)");
			}
		}

		private int rawRead(byte[] b, int off, int len)
		{
			if (blocks.Count > 0)
			{
				Block blk = blocks.Peek();
				int avail = blk.data.Length - blk.pos;
				if (avail <= 0)
					return -1;
				int n = Math.Min(avail, len);
				Array.Copy(blk.data, blk.pos, b, off, n);
				blk.pos += n;
				return n;
			}
			return IOHelper.readInto(@in, b, off, len);
		}

		private void rawFully(byte[] b, int off, int len)
		{
			int n = 0;
			while (n < len)
			{
				int c = rawRead(b, off + n, len - n);
				if (c < 0)
					throw new EOFException();
				n += c;
			}
		}

		private long rawBE(int n)
		{
			rawFully(scratch, 0, n);
			long v = 0;
			for (int i = 0; i < n; i++)
				v = (v << 8) | scratch[i];
			return v;
		}

		public override int read()
		{
			int n = rawRead(scratch, 0, 1);
			return n <= 0 ? -1 : scratch[0];
		}

		public override int read(sbyte[] b, int off, int len)
		{
			IOHelper.checkBounds(b.Length, off, len);
			if (len == 0)
				return 0;
			return rawRead(IOHelper.B(b), off, len);
		}

		public override int available()
		{
			if (blocks.Count > 0)
				return blocks.Peek().data.Length - blocks.Peek().pos;
			return @in.available();
		}

		public override void close()
		{
			@in.close();
		}

		public void readFully(sbyte[] b)
		{
			rawFully(IOHelper.B(b), 0, b.Length);
		}

		public void readFully(sbyte[] b, int off, int len)
		{
			IOHelper.checkBounds(b.Length, off, len);
			rawFully(IOHelper.B(b), off, len);
		}

		public virtual bool readBoolean() { return rawBE(1) != 0; }
		public virtual sbyte readByte() { return (sbyte)rawBE(1); }
		public virtual int readUnsignedByte() { return (int)rawBE(1); }
		public virtual short readShort() { return (short)rawBE(2); }
		public virtual int readUnsignedShort() { return (int)rawBE(2); }
		public virtual char readChar() { return (char)rawBE(2); }
		public virtual int readInt() { return (int)rawBE(4); }
		public virtual long readLong() { return rawBE(8); }
		public virtual float readFloat() { return BitConverter.ToSingle(BitConverter.GetBytes((int)rawBE(4)), 0); }
		public virtual double readDouble() { return BitConverter.Int64BitsToDouble(rawBE(8)); }

		public virtual string readUTF()
		{
			int len = (int)rawBE(2);
			byte[] b = new byte[len];
			rawFully(b, 0, len);
			return IOHelper.fromModifiedUtf8(b, len);
		}

		private string readString()
		{
			int len = (int)rawBE(4);
			if (len < 0)
			{
				char[] cs = new char[-len - 1];
				for (int i = 0; i < cs.Length; i++)
					cs[i] = (char)rawBE(2);
				return new string(cs);
			}
			byte[] b = new byte[len];
			rawFully(b, 0, len);
			return System.Text.Encoding.UTF8.GetString(b);
		}

		/// <summary>Reads the fields of the class level being deserialized (only inside a readObject method).</summary>
		public virtual void defaultReadObject()
		{
			// Java throws NotActiveException outside readObject. This stub throws
			// NotSerializableException.
			if (curObj == null)
				throw new NotSerializableException("not in call to readObject");
			readFields(curObj, curLevel);
		}

		public object readObject()
		{
			return readValue();
		}

		private void readFields(object obj, Type level)
		{
			foreach (FieldInfo f in ObjectStreamFormat.fields(level))
			{
				object v = readValue();
				if (v != null && !f.FieldType.IsInstanceOfType(v))
					throw new StreamCorruptedException("field " + level.FullName + "." + f.Name + " does not take " + v.GetType().FullName);
				f.SetValue(obj, v);
			}
		}

		private object readPrimitive()
		{
			char code = (char)rawBE(1);
			switch (code)
			{
				case 'Z': return rawBE(1) != 0;
				case 'B': return (sbyte)rawBE(1);
				case 'b': return (byte)rawBE(1);
				case 'C': return (char)rawBE(2);
				case 'S': return (short)rawBE(2);
				case 's': return (ushort)rawBE(2);
				case 'I': return (int)rawBE(4);
				case 'i': return (uint)rawBE(4);
				case 'J': return rawBE(8);
				case 'j': return (ulong)rawBE(8);
				case 'F': return readFloat();
				case 'D': return readDouble();
				case 'M': return decimal.Parse(readString(), System.Globalization.CultureInfo.InvariantCulture);
				case 'P': return new IntPtr(rawBE(8));
				case 'p': return new UIntPtr((ulong)rawBE(8));
			}
			throw new StreamCorruptedException("invalid primitive code " + (int)code);
		}

		private object readValue()
		{
			int tc = (int)rawBE(1);
			switch (tc)
			{
				case ObjectStreamFormat.TC_NULL:
					return null;
				case ObjectStreamFormat.TC_REF:
				{
					int h = (int)rawBE(4);
					if (h < 0 || h >= handles.Count)
						throw new StreamCorruptedException("invalid handle " + h);
					return handles[h];
				}
				case ObjectStreamFormat.TC_PRIM:
					return readPrimitive();
				case ObjectStreamFormat.TC_ENUM:
				{
					Type t = ObjectStreamFormat.findType(readString());
					return Enum.ToObject(t, rawBE(8));
				}
				case ObjectStreamFormat.TC_STRUCT:
				{
					Type t = ObjectStreamFormat.findType(readString());
					object box = System.Runtime.Serialization.FormatterServices.GetUninitializedObject(t);
					foreach (Type level in ObjectStreamFormat.levels(t))
						readFields(box, level);
					return box;
				}
				case ObjectStreamFormat.TC_STRING:
				{
					string s = readString();
					handles.Add(s);
					return s;
				}
				case ObjectStreamFormat.TC_TYPE:
				{
					Type t = ObjectStreamFormat.findType(readString());
					handles.Add(t);
					return t;
				}
				case ObjectStreamFormat.TC_CLASS:
				{
					java.lang.Class c = java.lang.Class.FromType(ObjectStreamFormat.findType(readString()));
					handles.Add(c);
					return c;
				}
				case ObjectStreamFormat.TC_ARRAY:
				{
					Type et = ObjectStreamFormat.findType(readString());
					int len = (int)rawBE(4);
					Array a = Array.CreateInstance(et, len);
					handles.Add(a);
					if (et.IsPrimitive)
					{
						byte[] bytes = new byte[Buffer.ByteLength(a)];
						rawFully(bytes, 0, bytes.Length);
						Buffer.BlockCopy(bytes, 0, a, 0, bytes.Length);
					}
					else
					{
						for (int i = 0; i < len; i++)
							a.SetValue(readValue(), i);
					}
					return a;
				}
				case ObjectStreamFormat.TC_OBJECT:
				{
					Type t = ObjectStreamFormat.findType(readString());
					// GetUninitializedObject runs no constructor or field initializer at all. Java
					// runs the no-arg constructor of the first non-Serializable superclass, and it
					// also calls readResolve, which this stub never does.
					object obj = System.Runtime.Serialization.FormatterServices.GetUninitializedObject(t);
					handles.Add(obj);
					foreach (Type level in ObjectStreamFormat.levels(t))
					{
						int kind = (int)rawBE(1);
						if (kind == ObjectStreamFormat.LEVEL_FIELDS)
						{
							readFields(obj, level);
							continue;
						}
						int len = (int)rawBE(4);
						Block blk = new Block();
						blk.data = new byte[len];
						rawFully(blk.data, 0, len);
						MethodInfo hook = ObjectStreamFormat.hook(level, "readObject", typeof(ObjectInputStream));
						object savedObj = curObj;
						Type savedLevel = curLevel;
						blocks.Push(blk);
						try
						{
							curObj = obj;
							curLevel = level;
							if (hook != null)
								ObjectStreamFormat.invoke(hook, obj, this);
							else
								readFields(obj, level);
						}
						finally
						{
							blocks.Pop();
							curObj = savedObj;
							curLevel = savedLevel;
						}
					}
					return obj;
				}
			}
			throw new StreamCorruptedException("invalid type code " + tc);
		}
	}
}
