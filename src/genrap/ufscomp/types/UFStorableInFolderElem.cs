/*
 * Holds one element that can be stored in a folder, either an attribute (tag 0) or a UF expression
 * (tag 1). Both variants carry an ExtEntityAttrRef, so only the tag tells them apart. Because
 * equality and hashing include the tag, attr(x) and ufExpr(x) are different values. mkAttr and
 * mkUfExpr build the ExtEntityAttrRef from their four arguments, then wrap it.
 */
namespace genrap.ufscomp.types
{
	using System;


    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UFStorableInFolderElem : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1085289169;
		/// <summary>
		/// Cached hash, which stays zero until it is first computed.
		/// </summary>
		private int hash;
		private readonly int variant;
		private readonly System.Object value;
		private UFStorableInFolderElem(int variant, System.Object value)
		{
			this.hash = 0;
			// Rejects a null payload, since both variants require one.
			schema.runtime.err.SchemaException.ensure(!(value == null));
			this.variant = variant;
			this.value = value;
		}

		public static UFStorableInFolderElem createAttr(ExtEntityAttrRef value)
		{
			return new UFStorableInFolderElem(0, value);
		}
		public static UFStorableInFolderElem createUfExpr(ExtEntityAttrRef value)
		{
			return new UFStorableInFolderElem(1, value);
		}
		/// <summary>
		/// Takes the same arguments as mkUfExpr; only the tag of the result differs.
		/// </summary>
		public static UFStorableInFolderElem mkAttr(SelEntity entity, genrap.odl.intf.types.expr.AttrRef attr, String ufnNameOrNull, bool isValid)
		{
			return UFStorableInFolderElem.createAttr(ExtEntityAttrRef.create(entity, attr, ufnNameOrNull, isValid));
		}
		public static UFStorableInFolderElem mkUfExpr(SelEntity entity, genrap.odl.intf.types.expr.AttrRef attr, String ufnNameOrNull, bool isValid)
		{
			return UFStorableInFolderElem.createUfExpr(ExtEntityAttrRef.create(entity, attr, ufnNameOrNull, isValid));
		}
		public virtual bool isAttr()
		{
			return (variant == 0);
		}
		public virtual ExtEntityAttrRef asAttr()
		{
			// Fails on a ufExpr element even though its payload has the same type, so the tag, not
			// the cast, guards the variant.
			schema.runtime.err.SchemaException.ensure(isAttr());
			return (ExtEntityAttrRef) value;
		}
		public virtual bool isUfExpr()
		{
			return (variant == 1);
		}
		public virtual ExtEntityAttrRef asUfExpr()
		{
			schema.runtime.err.SchemaException.ensure(isUfExpr());
			return (ExtEntityAttrRef) value;
		}
		
		/// <summary>
		/// Accepts only tags 0 and 1, and anything else throws the error from Err.errM.
		/// </summary>
		public virtual void  match()
		{
			if (isAttr())
			{
			}
			else if (isUfExpr())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		/// <summary>
		/// Reads the payload through the tag-checked accessor for the element's kind, and the
		/// result is not kept.
		/// </summary>
		public virtual void  matchUnpack()
		{
			if (isAttr())
			{
				this.asAttr();
			}
			else if (isUfExpr())
			{
				this.asUfExpr();
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		public override System.String ToString()
		{
			if (isAttr())
			{
				return new System.Text.StringBuilder().Append("attr(").Append(this.asAttr()).Append(")").ToString();
			}
			else if (isUfExpr())
			{
				return new System.Text.StringBuilder().Append("ufExpr(").Append(this.asUfExpr()).Append(")").ToString();
			}
			else
			{
				throw schema.runtime.err.SchemaException.err();
			}
		}
		
		public virtual bool eq(UFStorableInFolderElem obj)
		{
			if (obj == null)
				return false;
			if (((System.Object) this) == ((System.Object) obj))
				return true;
			// Both the tag and the payload must match.
			if (variant == obj.variant && (value == null?obj.value == null:obj.value != null && value.Equals(obj.value)))
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		
		public  override bool Equals(System.Object obj)
		{
			return (obj is UFStorableInFolderElem && this.eq((UFStorableInFolderElem) obj));
		}
		
		
		public  override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// attr starts from 1601 and ufExpr from 1*(-78)+1601 = 1523. Equal payloads
				// therefore still give different hashes after the XOR with the payload hash.
				int h = variant * (variant-79) + 1601;
				if (value != null)
				{
					h ^= (value is System.String) ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String) value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value);
				}
				else
				{
					h ^= TYPE_HASH;
				}
				// Zero is kept free as the "not computed" mark.
				this.hash = (h != 0)?h:TYPE_HASH;
			}
			return this.hash;
		}

        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
