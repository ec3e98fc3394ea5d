/*
 * Represents one schema element as a tagged value. An int variant from 0 to 5 says what the object
 * payload holds: an EntityRef, an EntityAttrRef taken as attr or as ufExpr, a UFRelLink, a string,
 * or a FunctionRef. Factory methods fix the variant, the isX methods test it, and the asX methods
 * check it before casting the payload. Equality and hashing combine the variant with the payload,
 * so attr and ufExpr elements holding the same EntityAttrRef stay distinct.
 */
namespace genrap.ufn.intf.types
{
	using System;
	using System.Text;
	using ImmObject = schema.runtime.datatypes.ImmObject;
	using SchemaException = schema.runtime.err.SchemaException;
	using genrap.odl.intf.types.erschema;
	using genrap.odl.intf.types.expr;
	using Err = ocean.common.Err;
	using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;
	using StringImpl = com.ms.vjsharp.lang.StringImpl;
	using VerifierFix = com.ms.vjsharp.lang.VerifierFix;

	public class UFSchemaElem : ImmObject
	{
		/// <summary>
		/// Every factory goes through here, and a null payload is passed to SchemaException.ensure
		/// as a failed check.
		/// </summary>
		private UFSchemaElem(int variant, object value)
		{
			
			hash = 0;

			int local2;
			if (value == null)
			{
				local2 = 0;
			}
			else
			{
				local2 = 1;
			}
			SchemaException.ensure(local2 != 0);
			this.variant = variant;
			this.value = value;
			return ;
		}
		
		public static UFSchemaElem createEntity(genrap.odl.intf.types.expr.EntityRef value)
		{
			return new UFSchemaElem(0, value);
		}
		
		public static UFSchemaElem createAttr(genrap.odl.intf.types.erschema.EntityAttrRef value)
		{
			return new UFSchemaElem(1, value);
		}
		
		/// <summary>
		/// Takes the same payload type as createAttr; only variant 2 marks the element as a ufExpr.
		/// </summary>
		public static UFSchemaElem createUfExpr(genrap.odl.intf.types.erschema.EntityAttrRef value)
		{
			return new UFSchemaElem(2, value);
		}
		
		public static UFSchemaElem createLink(UFRelLink value)
		{
			return new UFSchemaElem(3, value);
		}
		
		public static UFSchemaElem createUserdefRel(string value)
		{
			return new UFSchemaElem(4, value);
		}
		
		public static UFSchemaElem createFun(genrap.odl.intf.types.expr.FunctionRef value)
		{
			return new UFSchemaElem(5, value);
		}
		
		/// <summary>
		/// Builds the UFRelLink from its three parts with UFRelLink.create, then wraps it as
		/// variant 3.
		/// </summary>
		public static UFSchemaElem mkLink(genrap.odl.intf.types.expr.RelLink relLink, genrap.odl.intf.types.expr.EntityRef start, genrap.odl.intf.types.expr.EntityRef target)
		{
			return UFSchemaElem.createLink(UFRelLink.create(relLink, start, target));
		}
		
		public virtual bool isEntity()
		{
			int local2;
			if (this.variant == 0)
			{
				local2 = 1;
			}
			else
			{
				local2 = 0;
			}
			return local2 != 0;
		}
		
		public virtual genrap.odl.intf.types.expr.EntityRef asEntity()
		{
			// The cast runs only after the variant check passes.
			SchemaException.ensure(this.isEntity());
			return (genrap.odl.intf.types.expr.EntityRef)this.value;
		}
		
		public virtual bool isAttr()
		{
			int local2;
			if (this.variant == 1)
			{
				local2 = 1;
			}
			else
			{
				local2 = 0;
			}
			return local2 != 0;
		}
		
		public virtual genrap.odl.intf.types.erschema.EntityAttrRef asAttr()
		{
			SchemaException.ensure(this.isAttr());
			return (genrap.odl.intf.types.erschema.EntityAttrRef)this.value;
		}
		
		public virtual bool isUfExpr()
		{
			int local2;
			if (this.variant == 2)
			{
				local2 = 1;
			}
			else
			{
				local2 = 0;
			}
			return local2 != 0;
		}
		
		public virtual genrap.odl.intf.types.erschema.EntityAttrRef asUfExpr()
		{
			SchemaException.ensure(this.isUfExpr());
			return (genrap.odl.intf.types.erschema.EntityAttrRef)this.value;
		}
		
		public virtual bool isLink()
		{
			int local2;
			if (this.variant == 3)
			{
				local2 = 1;
			}
			else
			{
				local2 = 0;
			}
			return local2 != 0;
		}
		
		public virtual UFRelLink asLink()
		{
			SchemaException.ensure(this.isLink());
			return (UFRelLink)this.value;
		}
		
		public virtual bool isUserdefRel()
		{
			int local2;
			if (this.variant == 4)
			{
				local2 = 1;
			}
			else
			{
				local2 = 0;
			}
			return local2 != 0;
		}
		
		public virtual string asUserdefRel()
		{
			SchemaException.ensure(this.isUserdefRel());
			return VerifierFix.genCastToString(this.value);
		}
		
		public virtual bool isFun()
		{
			int local2;
			if (this.variant == 5)
			{
				local2 = 1;
			}
			else
			{
				local2 = 0;
			}
			return local2 != 0;
		}
		
		public virtual genrap.odl.intf.types.expr.FunctionRef asFun()
		{
			SchemaException.ensure(this.isFun());
			return (genrap.odl.intf.types.expr.FunctionRef)this.value;
		}
		
		/// <summary>
		/// Checks that the variant is one of the six known kinds and raises Err.errM(this) for any
		/// other; it returns nothing.
		/// </summary>
		public virtual void match()
		{
			if (this.isEntity())
			{
			}
			else if (!this.isAttr() && !this.isUfExpr() && !this.isLink() && !this.isUserdefRel() && !this.isFun())
			{
				throw Err.errM(this);
			}
		}
		
		/// <summary>
		/// Like match, but also calls the accessor for the current variant so its check and cast
		/// run; the payload it returns is discarded.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (this.isEntity())
			{
				this.asEntity();
			}
			else if (this.isAttr())
			{
				this.asAttr();
			}
			else if (this.isUfExpr())
			{
				this.asUfExpr();
			}
			else if (this.isLink())
			{
				this.asLink();
			}
			else if (this.isUserdefRel())
			{
				this.asUserdefRel();
			}
			else if (this.isFun())
			{
				this.asFun();
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		/// <summary>
		/// Formats the element as kind(payload), for example userdefRel(name); a variant outside
		/// 0–5 ends in SchemaException.err().
		/// </summary>
		public override string ToString()
		{
			if (this.isEntity())
			{
				return new StringBuilder().Append("entity(").Append(this.asEntity()).Append(")").ToString();
			}
			if (this.isAttr())
			{
				return new StringBuilder().Append("attr(").Append(this.asAttr()).Append(")").ToString();
			}
			if (this.isUfExpr())
			{
				return new StringBuilder().Append("ufExpr(").Append(this.asUfExpr()).Append(")").ToString();
			}
			if (this.isLink())
			{
				return new StringBuilder().Append("link(").Append(this.asLink()).Append(")").ToString();
			}
			if (this.isUserdefRel())
			{
				return new StringBuilder().Append("userdefRel(").Append(this.asUserdefRel()).Append(")").ToString();
			}
			if (this.isFun())
			{
				return new StringBuilder().Append("fun(").Append(this.asFun()).Append(")").ToString();
			}
			throw SchemaException.err();
		}
		
		public virtual bool eq(UFSchemaElem obj)
		{
			int local3 = 0;
			object local4;
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Different variants are never equal, since local3 stays 0. With the same variant, the
			// payloads are compared with Equals.
			if (this.variant == obj.variant)
			{
				local4 = this.value;
				if (local4 == null)
				{
					local3 = (null == obj.value) ? 1 : 0;
				}
				else if (null == obj.value || !local4.Equals(obj.value))
				{
					local3 = 0;
				}
				else
				{
					local3 = 1;
				}
			}
			return local3 != 0;
		}
		
		public override bool Equals(object obj)
		{
			int local2;
			if (!(obj is UFSchemaElem) || !this.eq((UFSchemaElem)obj))
			{
				local2 = 0;
			}
			else
			{
				local2 = 1;
			}
			return local2 != 0;
		}
		
		public override int GetHashCode()
		{
			int local2;
			object local4;
			if (this.hash == 0)
			{
				// Variant seed: 0 gives 1601, 1 gives 1523, 3 gives 3*(3-79)+1601 = 1373, and 5
				// gives 1231.
				local2 = this.variant * (this.variant - 79) + 1601;
				local4 = this.value;
				if (local4 != null)
				{
					// String payloads are hashed with StringImpl.hashCode and all other payloads
					// with ObjectImpl.hashCode.
					if (local4 is string)
					{
						local2 ^= StringImpl.hashCode((string)local4);
					}
					else
					{
						local2 ^= ObjectImpl.hashCode(local4);
					}
				}
				else
				{
					local2 ^= TYPE_HASH;
				}
				// Zero is the not-computed marker, so a zero result is stored as TYPE_HASH
				// instead.
				this.hash = (local2 != 0) ? local2 : TYPE_HASH;
			}
			return this.hash;
		}
		
		private const int TYPE_HASH = -1600970175;
		
		private int hash;

		/// <summary>
		/// Kind tag from 0 to 5, set by the factory that created the element.
		/// </summary>
		private readonly int variant;
		
		private readonly object value;
	}
}
