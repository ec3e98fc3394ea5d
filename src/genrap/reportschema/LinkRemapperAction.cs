/*
 * Represents a two-way tagged union of link remapping actions. Variant 0 carries an AddParamAction
 * and variant 1 a LinkToAction, and the single constructor requires the payload to be non-null.
 * The mk factories build the payload from its parts and wrap it, the is tests read the variant,
 * and the as accessors check the variant before casting. match and matchUnpack reject any other
 * variant, and equality and the cached hash combine variant with payload.
 */
using System;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using ocean;
using ocean.common;
using genrap.odl.intf.types.query;
using genrap.odl.intf.types.expr;

namespace genrap.reportschema
{	
	public class LinkRemapperAction : ImmObject
	{
		private const long TYPE_HASH = 3446195292;		
		private int hash = 0;
	
		private readonly int variant;
		private readonly Object value;

		private LinkRemapperAction(int variant, Object value) 
		{
			
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static LinkRemapperAction createAddParam(AddParamAction value) 
		{
			return new LinkRemapperAction(0, (Object) value);
		}

		public static LinkRemapperAction createLinkTo(LinkToAction value) 
		{
			return new LinkRemapperAction(1, (Object) value);
		}

		/// <summary>
		/// Builds the AddParamAction from ref, entity and path, then wraps it as variant 0.
		/// </summary>
		public static LinkRemapperAction mkAddParam(EntityRef @ref, String entity, LinkPath path)
		{
			return createAddParam(AddParamAction.create(@ref, entity, path));
		}
		/// <summary>
		/// Builds the LinkToAction from its four parts and wraps it as variant 1.
		/// </summary>
		public static LinkRemapperAction mkLinkTo(EntityRef @ref, EnvRef envRef, LinkPath linkPath, EnvIdent ident)
		{
			return createLinkTo(LinkToAction.create(@ref, envRef, linkPath, ident));
		}
		public virtual bool isAddParam() 
		{
			return variant == 0;
		}

		public virtual AddParamAction asAddParam() 
		{
			SchemaException.ensure(isAddParam());
			return (AddParamAction) value;
		}

		public virtual bool isLinkTo() 
		{
			return variant == 1;
		}

		/// <summary>
		/// On an action holding an AddParamAction, this check fails instead of casting.
		/// </summary>
		public virtual LinkToAction asLinkTo() 
		{
			SchemaException.ensure(isLinkTo());
			return (LinkToAction) value;
		}


		public virtual void match() 
		{
			if (isAddParam()) 
			{
			}
			else if (isLinkTo())
			{
			} 
			else 
			{
				throw Err.errM(this);
			}
		}
	
		public virtual void matchUnpack() 
		{
			if (isAddParam()) 
			{
				this.asAddParam();
			}
			else if (isLinkTo()) 
			{
				this.asLinkTo();
			} 
			else 
			{
				throw Err.errM(this);
			}
		}

		public override String ToString() 
		{
			if (isAddParam()) 
			{
				return new StringBuffer().append("addParam(").append(asAddParam()).append(")").ToString();
			}
			else if (isLinkTo()) 
			{
				return new StringBuffer().append("linkTo(").append(asLinkTo()).append(")").ToString();
			} 
			else 
			{
				throw SchemaException.err();
			}
		}

		public virtual bool eq(LinkRemapperAction obj)
		{
			if (obj == null) return false;
			if (this == obj) return true;
			// Actions of different kinds are unequal whatever their payloads hold. Payloads of the
			// same kind are compared with their own Equals.
			return (variant == obj.variant) && (value == null? obj.value == null: obj.value != null && value.Equals(obj.value));
		}

		public override bool Equals(Object obj)
		{
			return obj is LinkRemapperAction && eq((LinkRemapperAction) obj);
		}

		public override int GetHashCode()
		{
			if (hash == 0) 
			{
				// The variant seeds the hash: 0 gives 1601 and 1 gives 1*(1-79)+1601 = 1523. The
				// payload hash is then XORed in.
				int tempHash = variant * (variant - 79) + 1601;
				if (value != null) 
					tempHash ^= value.GetHashCode();
				else 
					tempHash ^= unchecked((int)TYPE_HASH);
				// TYPE_HASH does not fit in an int, so the unchecked cast wraps it. It is used
				// whenever the mixed result is zero, so the cache, which treats zero as empty, is
				// not recomputed.
				hash = tempHash != 0 ? tempHash : unchecked((int)TYPE_HASH);
			}
			return hash;
		}

		[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() 
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
