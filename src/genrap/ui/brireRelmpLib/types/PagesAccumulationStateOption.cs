/*
 * Holds an immutable three-way result: a data error, some other error, or a successful
 * PagesAccumulationState. The error cases are two shared instances created once in the static
 * constructor, and createAccuState wraps a non-null state in a new instance on each call. Code
 * tests the case with isDataError, isOtherError or isAccuState, and calls asAccuState only after
 * that, since asAccuState checks the tag again. eq compares the tag and then the payload, and
 * GetHashCode computes a value once and caches it.
 */
namespace genrap.ui.brireRelmpLib.types
{
	using System;
	using ocean.common;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PagesAccumulationStateOption : ImmObject
	{
		private const int TYPE_HASH = 1270907165;
		
		/// <summary>
		/// Cached hash where 0 marks it as not yet computed; a computed 0 is replaced so the cache
		/// still works.
		/// </summary>
		private int hash;
		
		private static readonly PagesAccumulationStateOption CONST_DATAERROR;
		
		private static readonly PagesAccumulationStateOption CONST_OTHERERROR;
		
		/// <summary>
		/// Case tag where 0 is dataError, 1 is otherError and 2 is accuState; only tag 2 carries a
		/// value.
		/// </summary>
		private readonly int variant;
		
		private readonly System.Object value;
		
		private PagesAccumulationStateOption(int variant)
		{
			hash = 0;
			
			this.variant = variant;
			this.value = null;
		}
		
		private PagesAccumulationStateOption(int variant, System.Object value)
		{
			hash = 0;
			
			// The accuState case must hold a value, so a null state is refused here.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static PagesAccumulationStateOption createDataError()
		{
			return CONST_DATAERROR;
		}
		
		public static PagesAccumulationStateOption createOtherError()
		{
			return CONST_OTHERERROR;
		}
		
		public static PagesAccumulationStateOption createAccuState(genrap.logic.intf.types.PagesAccumulationState value)
		{
			return new PagesAccumulationStateOption(2, value);
		}
		
		public virtual bool isDataError()
		{
			return variant == 0;
		}
		
		public virtual bool isOtherError()
		{
			return variant == 1;
		}
		
		public virtual bool isAccuState()
		{
			return variant == 2;
		}
		
		public virtual genrap.logic.intf.types.PagesAccumulationState asAccuState()
		{
			SchemaException.ensure(isAccuState());
			return (genrap.logic.intf.types.PagesAccumulationState) value;
		}
		
		public virtual void  match()
		{
			if (isDataError())
			{
			}
			else if (isOtherError())
			{
			}
			else if (isAccuState())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		/// <summary>
		/// Walks the same cases as match, but for accuState it also calls asAccuState for its tag
		/// check and cast and discards the result.
		/// </summary>
		public virtual void  matchUnpack()
		{
			if (isDataError())
			{
			}
			else if (isOtherError())
			{
			}
			else if (isAccuState())
			{
				asAccuState();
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
			
			if (isAccuState())
			{
				return new java.lang.StringBuffer().append("accuState(").append((object) asAccuState()).append(")").ToString();
			}
			
			throw SchemaException.err();
		}
		
		public virtual bool eq(PagesAccumulationStateOption obj)
		{
			if (obj == null)
			{
				return false;
			}
			
			if (this == (PagesAccumulationStateOption) obj)
			{
				return true;
			}
			if (variant == obj.variant)
			{
				// For the error tags both values are null and the tags alone decide; for accuState
				// the wrapped states' own Equals decides.
				if (value == null?obj.value == null:value.Equals(obj.value))
				{
					return true;
				}
			}
			
			return false;
		}
		
		public override System.Boolean Equals(System.Object obj)
		{
			return obj is PagesAccumulationStateOption && eq((PagesAccumulationStateOption) obj);
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Tag-based seed: 0 gives 1601, 1 gives 1523 and 2 gives 1447, before the payload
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
		static PagesAccumulationStateOption()
		{
			// Built once when the class loads, so createDataError and createOtherError return
			// these same instances on every call.
			CONST_DATAERROR = new PagesAccumulationStateOption(0);
			CONST_OTHERERROR = new PagesAccumulationStateOption(1);
		}
	}
}
