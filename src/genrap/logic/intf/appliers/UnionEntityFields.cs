/*
 * Wraps a single non-null SelectedEntityFieldArray in an immutable value object. create and
 * setFields both check for null and build a new instance. Equality delegates to the array's eq,
 * and the hash is derived from the array's hash once and then cached.
 */
namespace genrap.logic.intf.appliers
{
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using java.lang;
	using schema.runtime.datatypes;
	using schema.runtime.err;

	[JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
	public class UnionEntityFields : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 441304267;

		/// <summary>
		/// Cached hash, and zero means "not yet computed".
		/// </summary>
		private int hash;

		private readonly genrap.reportschema.clipboard.SelectedEntityFieldArray fields;

		private UnionEntityFields(genrap.reportschema.clipboard.SelectedEntityFieldArray fields)
		{
			hash = 0;
			this.fields = fields;
		}

		public static UnionEntityFields create(genrap.reportschema.clipboard.SelectedEntityFieldArray fields)
		{
			// Refusing null keeps GetHashCode and ToString from dereferencing a null array.
			SchemaException.ensure(fields != null);
			return new UnionEntityFields(fields);
		}

		public virtual genrap.reportschema.clipboard.SelectedEntityFieldArray getFields()
		{
			return fields;
		}

		public virtual UnionEntityFields setFields(genrap.reportschema.clipboard.SelectedEntityFieldArray fields)
		{
			SchemaException.ensure(fields != null);
			// This object is not consulted, so the result is the same as calling create with the
			// given fields.
			return new UnionEntityFields(fields);
		}

		public override bool Equals(object obj)
		{
			return obj is UnionEntityFields && eq((UnionEntityFields)obj);
		}

		public virtual bool eq(UnionEntityFields obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// With a single field, equality of two distinct instances depends only on
			// SelectedEntityFieldArray.eq.
			return eqFields(this, obj);
		}

		private static bool eqFields(UnionEntityFields o1, UnionEntityFields o2)
		{
			genrap.reportschema.clipboard.SelectedEntityFieldArray a = o1.getFields();
			genrap.reportschema.clipboard.SelectedEntityFieldArray b = o2.getFields();
			if (a == null)
			{
				if (b != null)
				{
					return false;
				}
			}
			else if (b == null || !a.eq(b))
			{
				return false;
			}
			return true;
		}

		public override string ToString()
		{
			StringBuffer sb = new StringBuffer();
			// Output looks like {fields=...}, with the array's own text in place of the dots.
			sb.append("{");
			sb.append("fields=");
			sb.append(getFields());
			sb.append("}");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// The offset 1695795209 is added to the array's hash, and the sum is then XORed
				// into TYPE_HASH.
				h ^= fields.GetHashCode() + 1695795209;
				// A zero result is replaced by TYPE_HASH, so zero stays reserved for the
				// uncomputed state.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			// Returns a shallow copy that references the same fields array.
			return base.MemberwiseClone();
		}
	}
}
