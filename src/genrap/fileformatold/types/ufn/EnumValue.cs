/*
 * Immutable pair of key and value strings with value equality, a lazily cached hash and schema
 * hooks. create and the setters reject null and return new instances rather than changing this
 * one. traverser exposes the fields for reading, and constructor returns a Constr for building an
 * instance field by field.
 */
using System;
using System.Text;

using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.types;

namespace genrap.fileformatold.types.ufn
{
	public partial class EnumValue : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(EnumValue));
		public const string TYPE_NAME = "EnumValue";

		private const int TYPE_HASH = -2057952048;
		/// <summary>
		/// Cached hash, where 0 means it has not yet been computed.
		/// </summary>
		private int hash;

		private readonly string key;
		private readonly string value;

		private EnumValue(string key, string value)
		{
			this.hash = 0;
			this.key = key;
			this.value = value;
		}

		public static EnumValue create(string key, string value)
		{
			SchemaException.ensure(key != null);
			SchemaException.ensure(value != null);

			return new EnumValue(key, value);
		}

		public virtual string getKey()
		{
			return key;
		}

		public virtual string getValue()
		{
			return value;
		}

		/// <summary>
		/// Returns a copy with the new key and the current value, leaving this instance unchanged.
		/// </summary>
		public virtual EnumValue setKey(string key)
		{
			SchemaException.ensure(key != null);

			return new EnumValue(key, value);
		}

		public virtual EnumValue setValue(string value)
		{
			SchemaException.ensure(value != null);

			return new EnumValue(key, value);
		}

		public override bool Equals(Object obj)
		{
			return obj is EnumValue && eq((EnumValue)obj);
		}

		/// <summary>
		/// Reference-equal instances short-circuit to true; otherwise the keys and the values must
		/// both be equal strings.
		/// </summary>
		public virtual bool eq(EnumValue obj)
		{
			if (obj == null)
				return false;
			else if (this == obj)
				return true;
			else
				return eqKey(this, obj) && eqValue(this, obj);
		}

		private static bool eqKey(EnumValue o1, EnumValue o2)
		{
			var fld1 = o1.getKey();
			var fld2 = o2.getKey();

			if (fld1 == null)
				return fld2 == null;
			else
				return fld2 != null && fld1.Equals(fld2);
		}

		private static bool eqValue(EnumValue o1, EnumValue o2)
		{
			var fld1 = o1.getValue();
			var fld2 = o2.getValue();

			if (fld1 == null)
				return fld2 == null;
			else
				return fld2 != null && fld1.Equals(fld2);
		}

		public override string ToString()
		{
			var sb = new StringBuilder();
			sb.Append("{");
			sb.Append("key=");
			sb.Append(getKey());
			sb.Append(", ");
			sb.Append("value=");
			sb.Append(getValue());
			sb.Append("}");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			// If the XOR mix happens to be 0, TYPE_HASH is stored instead, so the zero marker does
			// not force a recomputation on every call.
			if (hash == 0) {
				int h = TYPE_HASH;
				h ^= key.GetHashCode() + 1227380495;
				h ^= value.GetHashCode() + -1593319903;
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}

		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new schema.runtime.accessors.traversers.SchemaTraverser(new Traverser(this));
		}

		public static Constr constructor()
		{
			return new Constr();
		}
	}
}
