/*
 * Holds an immutable three-way result: a data error, some other error, or a successful
 * PageablePrintDoc. The two error cases are shared singletons built in the static constructor,
 * while createDoc wraps a new non-null document on each call. Callers test the case with
 * isDataError, isOtherError or isDoc, and call asDoc only after that, since asDoc checks the case
 * again. Equality compares the case tag and the wrapped value, and the hash is computed once and
 * then cached.
 */
namespace genrap.ui.brireRelmpLib.types
{
	using System;
	using ocean.common;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PageablePrintDocOption : ImmObject
	{
		private const int TYPE_HASH = 764834953;
		
		/// <summary>
		/// Cached hash where 0 means not yet computed, which is why GetHashCode never stores 0.
		/// </summary>
		private int hash;
		
		private static readonly PageablePrintDocOption CONST_DATAERROR;
		
		private static readonly PageablePrintDocOption CONST_OTHERERROR;
		
		/// <summary>
		/// Case tag where 0 is dataError, 1 is otherError and 2 is doc; value is null for 0 and 1
		/// and non-null for 2.
		/// </summary>
		private readonly int variant;
		
		private readonly System.Object value;
		
		private PageablePrintDocOption(int variant)
		{
			hash = 0;
			
			this.variant = variant;
			this.value = null;
		}
		
		private PageablePrintDocOption(int variant, System.Object value)
		{
			hash = 0;
			
			// Every payload case must carry a value, so a null document is rejected here before
			// any field is set.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static PageablePrintDocOption createDataError()
		{
			return CONST_DATAERROR;
		}
		
		public static PageablePrintDocOption createOtherError()
		{
			return CONST_OTHERERROR;
		}
		
		public static PageablePrintDocOption createDoc(genrap.logic.intf.types.PageablePrintDoc value)
		{
			return new PageablePrintDocOption(2, value);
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
		
		public virtual genrap.logic.intf.types.PageablePrintDoc asDoc()
		{
			SchemaException.ensure(isDoc());
			return (genrap.logic.intf.types.PageablePrintDoc) value;
		}
		
		/// <summary>
		/// Only confirms that the tag is one of the three known cases; any other tag throws the
		/// error built by Err.errM.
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
		
		public virtual bool eq(PageablePrintDocOption obj)
		{
			if (obj == null)
			{
				return false;
			}
			
			if (this == (PageablePrintDocOption) obj)
			{
				return true;
			}
			if (variant == obj.variant)
			{
				// Both error cases have a null value, so matching tags alone decide; for doc, the
				// wrapped documents' own Equals decides.
				if (value == null?obj.value == null:value.Equals(obj.value))
				{
					return true;
				}
			}
			
			return false;
		}
		
		public override System.Boolean Equals(System.Object obj)
		{
			return obj is PageablePrintDocOption && eq((PageablePrintDocOption) obj);
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// The seed depends on the tag: 0 gives 1601, 1 gives 1523 and 2 gives 1447, so the
				// cases start apart before the value or TYPE_HASH is mixed in.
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
		static PageablePrintDocOption()
		{
			CONST_DATAERROR = new PageablePrintDocOption(0);
			CONST_OTHERERROR = new PageablePrintDocOption(1);
		}
	}
}
