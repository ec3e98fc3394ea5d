/*
 * Holds an immutable three-way result: a data error, some other error, or a successful
 * renderschema PrintDoc. The error cases are singletons created in the static constructor, while
 * createDoc builds a new instance around a non-null PrintDoc. Callers check the case with
 * isDataError, isOtherError or isDoc before calling asDoc, which checks the tag again. eq and
 * GetHashCode both work from the tag and the wrapped value, and the hash is cached after its first
 * computation.
 */
namespace genrap.ui.brireRelmpLib.types
{
	using System;
	using ocean.common;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PrintDocOption : ImmObject
	{
		private const int TYPE_HASH = 236526528;
		
		/// <summary>
		/// Cached hash where 0 means not yet computed.
		/// </summary>
		private int hash;
		
		private static readonly PrintDocOption CONST_DATAERROR;
		
		private static readonly PrintDocOption CONST_OTHERERROR;
		
		/// <summary>
		/// Case tag where 0 is dataError, 1 is otherError and 2 is doc; value is set only for 2.
		/// </summary>
		private readonly int variant;
		
		private readonly System.Object value;
		
		private PrintDocOption(int variant)
		{
			hash = 0;
			
			this.variant = variant;
			this.value = null;
		}
		
		private PrintDocOption(int variant, System.Object value)
		{
			hash = 0;
			
			// A doc result must wrap a document, so null is refused here.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static PrintDocOption createDataError()
		{
			return CONST_DATAERROR;
		}
		
		public static PrintDocOption createOtherError()
		{
			return CONST_OTHERERROR;
		}
		
		public static PrintDocOption createDoc(genrap.renderschema.PrintDoc value)
		{
			return new PrintDocOption(2, value);
		}
		
		public virtual bool isDataError()
		{
			return variant == 0;
		}
		
		public virtual bool isOtherError()
		{
			return variant == 1;
		}
		
		public virtual bool isDoc()
		{
			return variant == 2;
		}
		
		public virtual genrap.renderschema.PrintDoc asDoc()
		{
			SchemaException.ensure(isDoc());
			return (genrap.renderschema.PrintDoc) value;
		}
		
		/// <summary>
		/// Has no per-case work; it only raises the error from Err.errM when the tag is outside 0
		/// to 2.
		/// </summary>
		public virtual void  match()
		{
			if (isDataError())
			{
			}
			else if (isOtherError())
			{
			}
			else if (isDoc())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		public virtual void  matchUnpack()
		{
			if (isDataError())
			{
			}
			else if (isOtherError())
			{
			}
			else if (isDoc())
			{
				asDoc();
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		public override System.String ToString()
		{
			if (isDataError())
			{
				return "dataError";
			}
			
			if (isOtherError())
			{
				return "otherError";
			}
			
			if (isDoc())
			{
				return new java.lang.StringBuffer().append("doc(").append((object) asDoc()).append(")").ToString();
			}
			
			throw SchemaException.err();
		}
		
		public virtual bool eq(PrintDocOption obj)
		{
			if (obj == null)
			{
				return false;
			}
			
			if (this == (PrintDocOption) obj)
			{
				return true;
			}
			if (variant == obj.variant)
			{
				// The error tags hold null values, so matching tags settle equality; for doc,
				// PrintDoc's Equals decides.
				if (value == null?obj.value == null:value.Equals(obj.value))
				{
					return true;
				}
			}
			
			return false;
		}
		
		public override System.Boolean Equals(System.Object obj)
		{
			return obj is PrintDocOption && eq((PrintDocOption) obj);
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Seed per tag: 0 gives 1601, 1 gives 1523 and 2 gives 1447, and then the payload
				// hash or TYPE_HASH is XORed in.
				int newHash = variant * (variant - 79) + 1601;
				if (value != null)
				{
					newHash = newHash ^ (value is System.String?com.ms.vjsharp.lang.StringImpl.hashCode((System.String) value):com.ms.vjsharp.lang.ObjectImpl.hashCode(value));
				}
				else
				{
					newHash ^= TYPE_HASH;
				}
				return hash = newHash == 0?TYPE_HASH:newHash;
			}
			else
			{
				return hash;
			}
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		static PrintDocOption()
		{
			// These instances are created once, so each error factory call returns the same
			// object.
			CONST_DATAERROR = new PrintDocOption(0);
			CONST_OTHERERROR = new PrintDocOption(1);
		}
	}
}
