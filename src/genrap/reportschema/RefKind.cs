/*
 * Models a reference kind as a tagged union with four cases: varRef and baseRef carry no data and
 * are shared singletons, value carries a DataType, and param carries a string. The tag selects the
 * case, and the as accessors check it with ensure before casting value. Equality and hashing
 * combine the tag with the payload, where there is one.
 */
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.reportschema
{
	using  genrap.odl.intf.types.datatypes;
	using  java.lang;
	using  schema.runtime.datatypes;
	using  schema.runtime.err;

	public class RefKind : ImmObject
	{
		private const int TYPE_HASH = -1546027353;
		/// <summary>
		/// Zero marks the hash as not yet computed; the shared singletons cache their hashes as
		/// well.
		/// </summary>
		private int hash;
		private static readonly RefKind CONST_VARREF = new RefKind(0);
		private static readonly RefKind CONST_BASEREF = new RefKind(1);

		private readonly int variant;
		private readonly object value;

		/// <summary>
		/// Used only for the payload-free singletons, so value stays null.
		/// </summary>
		private RefKind(int variant)
		{
			hash = 0;
			this.variant = variant;
			this.value = null;
		}

		/// <summary>
		/// Used by createValue and createParam; ensure rejects a null payload.
		/// </summary>
		private RefKind(int variant, object value)
		{
			hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static RefKind createVarRef()
		{
			return CONST_VARREF;
		}

		public static RefKind createBaseRef()
		{
			return CONST_BASEREF;
		}

		/// <summary>
		/// Makes a new instance on each call, unlike the two payload-free cases.
		/// </summary>
		public static RefKind createValue(DataType value)
		{
			return new RefKind(2, value);
		}

		public static RefKind createParam(string value)
		{
			return new RefKind(3, value);
		}

		public virtual bool isVarRef()
		{
			return variant == 0;
		}

		public virtual bool isBaseRef()
		{
			return variant == 1;
		}

		public virtual bool isValue()
		{
			return variant == 2;
		}

		public virtual DataType asValue()
		{
			SchemaException.ensure(isValue());
			return (DataType) value;
		}

		public virtual bool isParam()
		{
			return variant == 3;
		}

		public virtual string asParam()
		{
			SchemaException.ensure(isParam());
			return (string)value;
		}

		public virtual void match()
		{
			if (isVarRef())
			{
			}
			else if (isBaseRef())
			{
			}
			else if (isValue())
			{
			}
			else if (isParam())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}

		public virtual void matchUnpack()
		{
			if (isVarRef())
			{
			}
			else if (isBaseRef())
			{
			}
			else if (isValue())
			{
				asValue();
			}
			else if (isParam())
			{
				asParam();
			}
			else
			{
				throw Err.errM(this);
			}
		}

		public override string ToString()
		{
			if (isVarRef())
				return "varRef";
			if (isBaseRef())
				return "baseRef";
			if (isValue())
				return new StringBuffer().append("value(").append(asValue()).append(")").ToString();
			if (isParam())
				return new StringBuffer().append("param(").append(asParam()).append(")").ToString();
			throw SchemaException.err();
		}

		/// <summary>
		/// After the null and identity checks, requires the same tag and Equals-equal payloads
		/// (both null for the singletons), so two param kinds with equal strings match even when
		/// created separately.
		/// </summary>
		public virtual bool eq(RefKind obj)
		{
			if (obj == null)
			{
				return false;
			}
			else if (this == obj)
			{
				return true;
			}
			else if (variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value)))
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		public override bool Equals(object obj)
		{
			return obj is RefKind && eq((RefKind) obj);
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Tag mix by variant: 0 gives 1601, 1 gives 1523, 2 gives 1447 and 3 gives 1373.
				int h = variant * (variant - 79) + 1601;
				// With a payload, strings are hashed through StringImpl.hashCode and other
				// payloads by their own GetHashCode; payload-free cases XOR in TYPE_HASH instead.
				if (value != null)
					h = h ^ (value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode());
				else
					h = h ^ TYPE_HASH;
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}
	}
}
