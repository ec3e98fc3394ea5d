/*
 * Two-case tagged union: a type error or a parser error, each carrying a message string. variant
 * selects the case and value holds the text. Callers test the case with isTypeError or
 * isParserError, then read the text with the matching as method, which first checks the case
 * through SchemaException.ensure. Equality compares variant and value, and the hash is computed
 * once and cached.
 */
namespace genrap.odl.intf.types.datatypes
{
	using com.ms.vjsharp.lang;
	using ocean.common;
	using schema.runtime.err;
	using schema.runtime.datatypes;
	using java.lang;
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ErrorKind : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = - 1961730660;
		private int hash;
		/// <summary>
		/// 0 means type error and 1 means parser error. Within this class only the two factories
		/// call the constructor, with exactly these values.
		/// </summary>
		private readonly int variant;
		private readonly object value;
		/// <summary>
		/// Checks value for null through ensure, so each instance carries a message. An empty
		/// string is allowed.
		/// </summary>
		private ErrorKind(int variant, object value)
		{
			hash = 0;
			{
				schema.runtime.err.SchemaException.ensure(value != null);
			}
			this.variant = variant;
			this.value = value;
		}
		
		public static ErrorKind createTypeError(string value)
		{
			return new ErrorKind(0, value);
		}
		
		public static ErrorKind createParserError(string value)
		{
			return new ErrorKind(1, value);
		}
		
		public virtual bool isTypeError()
		{
			return (variant == 0);
		}
		
		/// <summary>
		/// Called on a parser error, this fails the ensure check instead of returning the text.
		/// asParserError behaves the same way for type errors.
		/// </summary>
		public virtual string asTypeError()
		{
			schema.runtime.err.SchemaException.ensure(this.isTypeError());
			return StringImpl.valueOf(value);
		}
		
		public virtual bool isParserError()
		{
			return (variant == 1);
		}
		
		public virtual string asParserError()
		{
			schema.runtime.err.SchemaException.ensure(this.isParserError());
			return StringImpl.valueOf(value);
		}
		
		/// <summary>
		/// Dispatches over the cases. Known variants return, and any other variant is raised
		/// through Err.errM.
		/// </summary>
		public virtual void match()
		{
			if (this.isTypeError())
			{
				return ;
			}
			else if (this.isParserError())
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
			if (this.isTypeError())
			{
				string typeError = this.asTypeError();
			}
			else if (isParserError())
			{
				string parseError = this.asParserError();
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		/// <summary>
		/// Renders as typeError(text) or parserError(text). Example: a type error with "bad" prints
		/// typeError(bad).
		/// </summary>
		public override string ToString()
		{
			if (this.isTypeError())
			{
				return new StringBuffer().append("typeError(").append(this.asTypeError()).append(")").ToString();
			}
			else if (this.isParserError())
			{
				return new StringBuffer().append("parserError(").append(this.asParserError()).append(")").ToString();
			}
			else
			{
				throw schema.runtime.err.SchemaException.err();
			}
		}
		
		public virtual bool eq(ErrorKind obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return variant == obj.variant && ((value == null)?(obj.value == null):(value.Equals(obj.value)));
		}
		
		public override bool Equals(object obj)
		{
			return obj is ErrorKind && eq((ErrorKind) obj);
		}
		
		/// <summary>
		/// Starts from variant*(variant-79)+1601, which gives 1601 for variant 0 and 1523 for
		/// variant 1, then XORs in the string hash of value. A zero result becomes TYPE_HASH so
		/// that 0 keeps meaning not yet computed.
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
