// Schema runtime: the variant of simple schema values.
using System;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace schema.runtime.accessors.types
{
	/// <summary>
	/// A simple value as the traversers hand it out and the SimpleConstr takes it in: one of string,
	/// bool, int, long, double or binary. Tag 0 to 5 in that order; the payload is never null.
	/// </summary>
	public class SimpleVal : ImmObject
	{
		private const int TYPE_HASH = -1606008964;

		/// <summary>The schema of a simple value: one primitive type, SimpleVal.</summary>
		public static readonly schema.runtime.types.Schema SCHEMA = schema.runtime.types.Schema.create("SimpleVal",
			schema.runtime.types.TypeDefMap.EMPTY.put(schema.runtime.types.TypeDef.create("SimpleVal", schema.runtime.types.Type.createPrimitive(), schema.runtime.types.HintArray.EMPTY, null)),
			schema.runtime.types.HintArray.EMPTY);
		private int hash = 0;

		private readonly int variant;
		private readonly object value;

		private SimpleVal(int variant, object value)
		{
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static SimpleVal createString(string value)
		{
			return new SimpleVal(0, value);
		}

		public static SimpleVal createBool(bool value)
		{
			return new SimpleVal(1, value);
		}

		public static SimpleVal createInt(int value)
		{
			return new SimpleVal(2, value);
		}

		public static SimpleVal createLong(long value)
		{
			return new SimpleVal(3, value);
		}

		public static SimpleVal createDouble(double value)
		{
			return new SimpleVal(4, value);
		}

		public static SimpleVal createBinary(SchemaBinary value)
		{
			return new SimpleVal(5, value);
		}

		public virtual bool isString()
		{
			return variant == 0;
		}

		public virtual string asString()
		{
			SchemaException.ensure(isString());
			return (string) value;
		}

		public virtual bool isBool()
		{
			return variant == 1;
		}

		public virtual bool asBool()
		{
			SchemaException.ensure(isBool());
			return (bool) value;
		}

		public virtual bool isInt()
		{
			return variant == 2;
		}

		public virtual int asInt()
		{
			SchemaException.ensure(isInt());
			return (int) value;
		}

		public virtual bool isLong()
		{
			return variant == 3;
		}

		public virtual long asLong()
		{
			SchemaException.ensure(isLong());
			return (long) value;
		}

		public virtual bool isDouble()
		{
			return variant == 4;
		}

		public virtual double asDouble()
		{
			SchemaException.ensure(isDouble());
			return (double) value;
		}

		public virtual bool isBinary()
		{
			return variant == 5;
		}

		public virtual SchemaBinary asBinary()
		{
			SchemaException.ensure(isBinary());
			return (SchemaBinary) value;
		}

		/// <summary>
		/// Prints as variant(value), e.g. int(5) or string(abc); a binary prints its length only.
		/// </summary>
		public override string ToString()
		{
			if (isString())
				return "string(" + asString() + ")";
			else if (isBool())
				return asBool() ? "bool(true)" : "bool(false)";
			else if (isInt())
				return "int(" + StringImpl.valueOf(asInt()) + ")";
			else if (isLong())
				return "long(" + StringImpl.valueOf(asLong()) + ")";
			else if (isDouble())
				return "double(" + StringImpl.valueOf(asDouble()) + ")";
			else if (isBinary())
				return "binary(" + asBinary().getLength() + " bytes)";
			throw SchemaException.err();
		}

		/// <summary>
		/// Equal when the tags match and the payloads are equal; an int never equals a long of the
		/// same number.
		/// </summary>
		public virtual bool eq(SimpleVal obj)
		{
			return obj != null && ((object) this == (object) obj || variant == obj.variant && value.Equals(obj.value));
		}

		public override bool Equals(object obj)
		{
			return obj is SimpleVal && eq((SimpleVal) obj);
		}

		/// <summary>
		/// The payload is hashed as Java hashes the boxed value (String, Boolean, Integer, Long,
		/// Double), so hashes agree with the generated types that hash their fields that way.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = (variant * (variant - 79)) + 1601;
				int vh;
				if (isString())
					vh = StringImpl.hashCode(asString());
				else if (isBool())
					vh = asBool() ? 1231 : 1237;
				else if (isInt())
					vh = asInt();
				else if (isLong())
					vh = (int) (asLong() ^ (long) ((ulong) asLong() >> 32));
				else if (isDouble())
				{
					long bits = BitConverter.DoubleToInt64Bits(asDouble());
					vh = (int) (bits ^ (long) ((ulong) bits >> 32));
				}
				else
					vh = value.GetHashCode();
				h ^= vh;
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}
	}
}
