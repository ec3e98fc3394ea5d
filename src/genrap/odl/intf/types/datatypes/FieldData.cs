/*
 * Tagged union for a field's content, with five cases numbered 0 to 4 in variant: a scalar string,
 * an ident held as a DataValueArray, an array as ArrData, null, and an error as DataErrorInfo. The
 * null case has no payload and is one shared instance. The other cases wrap a value that the
 * constructor requires to be non-null. Each as method checks its case through
 * SchemaException.ensure before casting. ToString prints case(payload), and equality and hashing
 * combine variant with the payload.
 */
namespace genrap.odl.intf.types.datatypes
{
    using schema.runtime.err;
	using schema.runtime.datatypes;
	using java.lang;
	using com.ms.vjsharp.lang;
	using ocean.common;
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class FieldData : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = - 1026287708;
		private int hash;
		/// <summary>
		/// Single shared null-case instance returned by createNull. It uses the one-argument
		/// constructor because this case has no payload.
		/// </summary>
		private static readonly FieldData CONST_NULL = new FieldData(3);
		private readonly int variant;
		private readonly object value;
		/// <summary>
		/// Used for the payload-less null case. value stays null, and eq and GetHashCode handle
		/// that explicitly.
		/// </summary>
		private FieldData(int variant)
		{
			hash = 0;
			this.variant = variant;
			this.value = null;
		}
		/// <summary>
		/// Payload constructor. ensure checks the value for null, so CONST_NULL is the only
		/// instance built with a null value.
		/// </summary>
		private FieldData(int variant, object value)
		{
			hash = 0;
			{
				schema.runtime.err.SchemaException.ensure(value != null);
			}
			this.variant = variant;
			this.value = value;
		}
		
		public static FieldData createScalar(string value)
		{
			return new FieldData(0, value);
		}
		
		public static FieldData createIdent(DataValueArray value)
		{
			return new FieldData(1, value);
		}
		
		public static FieldData createArr(ArrData value)
		{
			return new FieldData(2, value);
		}
		
		/// <summary>
		/// Returns the same object on every call, so null-case values are also reference-equal.
		/// </summary>
		public static FieldData createNull()
		{
			return CONST_NULL;
		}
		
		public static FieldData createError(DataErrorInfo value)
		{
			return new FieldData(4, value);
		}
		
		public virtual bool isScalar()
		{
			return (variant == 0);
		}
		
		public virtual string asScalar()
		{
			schema.runtime.err.SchemaException.ensure(this.isScalar());
			return StringImpl.valueOf(value);
		}
		
		public virtual bool isIdent()
		{
			return (variant == 1);
		}
		
		public virtual DataValueArray asIdent()
		{
			schema.runtime.err.SchemaException.ensure(this.isIdent());
			// The cast matches because createIdent is the only factory that sets variant 1, and it
			// stores a DataValueArray.
			return (DataValueArray) value;
		}
		
		public virtual bool isArr()
		{
			return (variant == 2);
		}
		
		public virtual ArrData asArr()
		{
			schema.runtime.err.SchemaException.ensure(this.isArr());
			return (ArrData) value;
		}
		
		/// <summary>
		/// Tests for the null case, not for a null reference. There is no asNull because this case
		/// has nothing to unpack.
		/// </summary>
		public virtual bool isNull()
		{
			return (variant == 3);
		}
		
		public virtual bool isError()
		{
			return (variant == 4);
		}
		
		public virtual DataErrorInfo asError()
		{
			schema.runtime.err.SchemaException.ensure(this.isError());
			return (DataErrorInfo) value;
		}
		
		public virtual void match()
		{
			if (this.isScalar())
			{
				return ;
			}
			else if (this.isIdent())
			{
				return ;
			}
			else if (this.isArr())
			{
				return ;
			}
			else if (this.isNull())
			{
				return ;
			}
			else if (isError())
			{
				return ;
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		public virtual void matchUnpack()
		{
			if (this.isScalar())
			{
				string scalar = this.asScalar();
			}
			else if (this.isIdent())
			{
				DataValueArray ident = this.asIdent();
			}
			else if (this.isArr())
			{
				ArrData arr = this.asArr();
			}
			else if (isNull())
			{
			}
			else if (isError())
			{
				DataErrorInfo error = this.asError();
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		/// <summary>
		/// Each case prints its tag around the payload's ToString. Examples: scalar "x" gives
		/// scalar(x), and an ident of [a, b] gives ident([a, b]). The null case prints the bare
		/// word null.
		/// </summary>
		public override string ToString()
		{
			if (this.isScalar())
			{
				return new StringBuffer().append("scalar(").append(this.asScalar()).append(")").ToString();
			}
			else if (this.isIdent())
			{
				return new StringBuffer().append("ident(").append((object)this.asIdent()).append(")").ToString();
			}
			else if (this.isArr())
			{
				return new StringBuffer().append("arr(").append((object)this.asArr()).append(")").ToString();
			}
			else if (this.isNull())
			{
				return "null";
			}
			else if (this.isError())
			{
				return new StringBuffer().append("error(").append((object)this.asError()).append(")").ToString();
			}
			else
			{
				throw schema.runtime.err.SchemaException.err();
			}
		}
		
		public virtual bool eq(FieldData obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Two null-case values are equal because both have variant 3 and a null value. Other
			// cases defer to the payload's Equals; for example, a DataValueArray compares its
			// wrapped arrays.
			return variant == obj.variant && ((value == null)?(obj.value == null):(value.Equals(obj.value)));
		}
		
		public override bool Equals(object obj)
		{
			return obj is FieldData && eq((FieldData) obj);
		}
		
		/// <summary>
		/// The base term variant*(variant-79)+1601 differs per case: 1601, 1523, 1447, 1373 and
		/// 1301 for variants 0 to 4. String payloads mix in StringImpl.hashCode, other payloads
		/// ObjectImpl.hashCode, and the null case XORs in TYPE_HASH.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = variant * (variant - 79) + 1601;
				h ^= ((value != null)?((value is string)?StringImpl.hashCode((string) value):ObjectImpl.hashCode(value)):TYPE_HASH);
				hash = (h == 0 ? TYPE_HASH : h);
			}
			return hash;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
