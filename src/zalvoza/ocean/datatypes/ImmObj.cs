// zalvoza.ocean.datatypes.ImmObj: the base of the immutable values (numbers, texts, pairs, arrays, records).
using System;
using java.io;
using zalvoza.ocean.geom;

namespace zalvoza.ocean.datatypes
{
	/// <summary>
	/// An immutable value. Each kind answers the as-methods that fit it (ImmInt asInt, ImmArray
	/// asArray and so on); the others fail. box and boxObj turn plain values into ImmObj, unbox
	/// turns an ImmObj back into an object of a requested class.
	/// </summary>
	public abstract class ImmObj : zalvoza.ocean.common.ScmObj
	{
		public virtual int asInt()
		{
			throw notA("int");
		}

		public virtual long asLong()
		{
			throw notA("long");
		}

		public virtual double asDouble()
		{
			throw notA("double");
		}

		public virtual bool asBoolean()
		{
			throw notA("boolean");
		}

		public virtual string asString()
		{
			throw notA("string");
		}

		public virtual ImmArray asArray()
		{
			throw notA("array");
		}

		public virtual ImmPair asPair()
		{
			throw notA("pair");
		}

		public virtual Pnt asPnt()
		{
			throw notA("point");
		}

		public virtual ImmRecord asRecord()
		{
			throw notA("record");
		}

		private zalvoza.ocean.common.OceanException notA(string kind)
		{
			return new zalvoza.ocean.common.OceanException(GetType().Name + " is not a " + kind);
		}

		/// <summary>
		/// The value as an object of class cls: this ImmObj itself when it is an instance of cls,
		/// its text for String. Subclasses add the classes they can give (numbers, arrays, points).
		/// </summary>
		public virtual object unbox(java.lang.Class cls)
		{
			if (cls == java.lang.Class.FromType(typeof(string)))
			{
				return asString();
			}
			if (cls.isInstance(this))
			{
				return this;
			}
			throw new zalvoza.ocean.common.OceanException("Cannot unbox " + GetType().Name + " as " + cls);
		}

		public static ImmObj box(int v)
		{
			return new ImmInt(v);
		}

		public static ImmObj box(double v)
		{
			return new ImmFloat(v);
		}

		public static ImmObj box(string v)
		{
			global::ocean.common.Err.errN(v);
			return new ImmObj.ImmString(v);
		}

		/// <summary>
		/// Boxes any supported value: an ImmObj as it is, an ImmConv by its toImm, integral numbers
		/// and booleans as ImmInt, floating ones as ImmFloat, strings and characters as text, points
		/// as pairs and arrays (also of primitives) as ImmArray. null and other objects fail.
		/// </summary>
		public static ImmObj boxObj(object o)
		{
			global::ocean.common.Err.errN(o);
			if (o is ImmObj)
			{
				return (ImmObj) o;
			}
			if (o is ImmConv)
			{
				return ((ImmConv) o).toImm();
			}
			if (o is string)
			{
				return box((string) o);
			}
			if (o is java.lang.Integer)
			{
				return new ImmInt(((java.lang.Integer) o).intValue());
			}
			if (o is java.lang.Long)
			{
				return new ImmInt(((java.lang.Long) o).longValue());
			}
			if (o is java.lang.Boolean)
			{
				return new ImmInt(((java.lang.Boolean) o).booleanValue());
			}
			if (o is java.lang.Double || o is java.lang.Float)
			{
				return new ImmFloat(((java.lang.Number) o).doubleValue());
			}
			if (o is java.lang.Number)
			{
				return new ImmInt(((java.lang.Number) o).longValue());
			}
			if (o is java.lang.Character)
			{
				return box(((java.lang.Character) o).charValue().ToString());
			}
			if (o is int || o is short || o is sbyte || o is byte)
			{
				return new ImmInt(System.Convert.ToInt32(o));
			}
			if (o is long)
			{
				return new ImmInt((long) o);
			}
			if (o is bool)
			{
				return new ImmInt((bool) o);
			}
			if (o is double || o is float)
			{
				return new ImmFloat(System.Convert.ToDouble(o));
			}
			if (o is char)
			{
				return box(((char) o).ToString());
			}
			if (o is Pnt)
			{
				return ImmPair.fromPnt((Pnt) o);
			}
			if (o is PntInt)
			{
				return ImmPair.fromPntInt((PntInt) o);
			}
			if (o is System.Array)
			{
				return ImmArray.fromJavaArray(o);
			}
			throw new zalvoza.ocean.common.OceanException("Cannot box " + o.GetType().FullName);
		}

		public override string ToString()
		{
			StringWriter w = new StringWriter();
			writeDbg(w);
			return w.ToString();
		}

		/// <summary>
		/// A text value. As a number it is parsed; as a boolean only "true" (any case) is true.
		/// </summary>
		private sealed class ImmString : ImmSimple
		{
			private readonly string v;

			public ImmString(string v)
			{
				this.v = v;
			}

			public override string asString()
			{
				return v;
			}

			public override int asInt()
			{
				return java.lang.Integer.parseInt(v);
			}

			public override long asLong()
			{
				return java.lang.Long.parseLong(v);
			}

			public override double asDouble()
			{
				return java.lang.Double.parseDouble(v);
			}

			public override bool asBoolean()
			{
				return string.Equals(v, "true", StringComparison.OrdinalIgnoreCase);
			}

			public override void writeDbg(Writer @out)
			{
				@out.write("\"" + v + "\"");
			}
		}
	}
}
