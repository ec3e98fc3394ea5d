/*
 * Represents a two-valued choice, distinct or all, as two shared instances handed out by
 * createDistinct and createAll. Equality, hashing and text all work from the integer variant,
 * where 0 means distinct and 1 means all.
 */
using schema.runtime.err;
using schema.runtime.datatypes;
using com.ms.vjsharp.lang;
using java.lang;
using ocean.common;

namespace genrap.ui.appLogic.mgrs.types
{
	
    [ com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;") ]
	public class MultiKind : ImmObject
	{
		private const int TYPE_HASH = 796745805;
		
		private readonly int variant;
        private MultiKind(int variant) 
        {
            this.variant = variant;
        }
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
	    {
	        ObjectImpl.clone(this);
	        return base.MemberwiseClone();
	    }

        /// <summary>
        /// The constructor is private and only called here, so these two are the only instances,
        /// and reference comparison agrees with eq.
        /// </summary>
        private static readonly MultiKind CONST_DISTINCT = new MultiKind(0);
        private static readonly MultiKind CONST_ALL = new MultiKind(1);

		public static MultiKind createDistinct()
		{
			return CONST_DISTINCT;
		}
		
		public static MultiKind createAll()
		{
			return CONST_ALL;
		}
		
		
		/// <summary>
		/// Does nothing for either known variant and throws Err.errM(this) for any other variant
		/// value.
		/// </summary>
		public virtual void match()
		{
			if(isDistinct())
			{
			}
			else if(isAll())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		public virtual bool isDistinct()
		{
			return variant == 0;
		}
		
		public virtual bool isAll()
		{
			return variant == 1;
		}
		
		
		public override string ToString()
		{
            if(isDistinct())
            {
                return "distinct";
            }
            else if(isAll())
            {
                return "all";
            }
            throw SchemaException.err();
		}
		
		public virtual bool eq(MultiKind obj)
		{
            if(obj == null) 
            {
                return false;
            }

			return (this.variant == obj.variant);
		}
		
		public override bool Equals(object obj)
		{
			return (obj is MultiKind) && this.eq((MultiKind)obj);
		}
		
		/// <summary>
		/// Parsed as (variant*(variant-79)+1601)^TYPE_HASH. Distinct gives 1601^TYPE_HASH, and all
		/// gives (1*-78+1601) = 1523, XORed with TYPE_HASH, so the two hashes differ.
		/// </summary>
		public override int GetHashCode()
		{
			return this.variant*(this.variant - 79)+1601^TYPE_HASH;
		}
	}
}
