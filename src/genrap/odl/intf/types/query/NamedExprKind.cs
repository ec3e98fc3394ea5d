/*
 * Represents a three-way choice stored as an integer tag plus an untyped payload. Tag 0 is the
 * unsupported case with no payload, tag 1 holds an RSQueryVarRef, and tag 2 holds a ForExpr. The
 * is methods test the tag; the as methods check it through SchemaException.ensure before casting,
 * so callers test first and unpack second. match, matchUnpack and ToString all walk the same three
 * cases and end in an error if none applies.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.lang;
using genrap.odl.intf.types.expr;
using ocean.common;
using java.lang;
namespace genrap.odl.intf.types.query
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class NamedExprKind : schema.runtime.datatypes.ImmObject
	{
		private static readonly int TYPE_HASH = -663320222;
		private int hash;
		/// <summary>
		/// Single shared instance for tag 0, so createUnsupported returns the same object on every
		/// call.
		/// </summary>
		private static readonly genrap.odl.intf.types.query.NamedExprKind CONST_UNSUPPORTED = new NamedExprKind(0);
		private readonly int variant;
		/// <summary>
		/// Null only for tag 0; the two-argument constructor requires a non-null payload.
		/// </summary>
		private readonly System.Object value;
		private NamedExprKind(int variant) : base()
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		private NamedExprKind(int variant, System.Object value) : base()
		{
			this.hash = 0;
			schema.runtime.err.SchemaException.ensure((value) != null);
			this.variant = variant;
			this.value = value;
		}
		public static genrap.odl.intf.types.query.NamedExprKind createUnsupported()
		{
			return CONST_UNSUPPORTED;
		}
		public static genrap.odl.intf.types.query.NamedExprKind createVarRef(genrap.odl.intf.types.query.RSQueryVarRef value)
		{
			return new NamedExprKind(1, value);
		}
		public static genrap.odl.intf.types.query.NamedExprKind createBaseRef(genrap.odl.intf.types.expr.ForExpr value)
		{
			return new NamedExprKind(2, value);
		}
		public static genrap.odl.intf.types.query.NamedExprKind mkVarRef(genrap.odl.intf.types.expr.ValueExpr expr)
		{
			// Wraps the ValueExpr in an RSQueryVarRef, then tags it as variant 1.
			return createVarRef(genrap.odl.intf.types.query.RSQueryVarRef.create(expr));
		}
		public virtual bool isUnsupported()
		{
			return ((variant == 0) ? 1 : 0) != 0;
		}
		public virtual bool isVarRef()
		{
			return ((variant == 1) ? 1 : 0) != 0;
		}
		public virtual genrap.odl.intf.types.query.RSQueryVarRef asVarRef()
		{
			// Unpacking a value that carries another tag fails this check before the cast is
			// reached.
			schema.runtime.err.SchemaException.ensure(isVarRef());
			return (genrap.odl.intf.types.query.RSQueryVarRef)value;
		}
		public virtual bool isBaseRef()
		{
			return (((variant == 2) ? 1 : 0) != 0);
		}
		public virtual genrap.odl.intf.types.expr.ForExpr asBaseRef()
		{
			schema.runtime.err.SchemaException.ensure(isBaseRef());
			return (genrap.odl.intf.types.expr.ForExpr)value;
		}
		public virtual void match()
		{
			if (isUnsupported())
			{
				return ;
			}
			if (isVarRef())
			{
				return ;
			}
			if (isBaseRef())
			{
				return ;
			}
			throw ocean.common.Err.errM(this);
		}
		public virtual void matchUnpack()
		{
			if (isUnsupported())
			{
				return ;
			}
			else if (isVarRef())
			{
				// The result is discarded; the call is made only for the tag check inside
				// asVarRef, and the same holds for asBaseRef below.
				asVarRef();
			}
			else if (isBaseRef())
			{
				asBaseRef();
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		public override System.String ToString()
		{
			if (isUnsupported())
			{
				return "unsupported";
			}
			if (isVarRef())
			{
				return ((new System.Text.StringBuilder().Append("varRef(")).Append((asVarRef()))).Append(")").ToString();
			}
			if (isBaseRef())
			{
				return ((new System.Text.StringBuilder().Append("baseRef(")).Append((asBaseRef()))).Append(")").ToString();
			}
			throw schema.runtime.err.SchemaException.err();
		}
		public virtual bool eq(genrap.odl.intf.types.query.NamedExprKind obj)
		{
			if ((object)obj == null)
			{
				return false;
			}
			if ((object)this == (object)obj)
			{
				return true;
			}
			// Equal when the tags match and the payloads are either both null or Equals each
			// other. Every tag-0 value has a null payload, so any two unsupported kinds compare
			// equal.
			if ((variant == obj.variant) && ((value == null && obj.value == null) || (value != null && obj.value != null && value.Equals(obj.value))))
			{
				return true;
			}
			return false;
		}
		public override bool Equals(System.Object obj)
		{
			return ((obj is genrap.odl.intf.types.query.NamedExprKind) && eq((genrap.odl.intf.types.query.NamedExprKind)obj));
		}
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Seeds the hash from the tag so the variants start apart. Tag 0 gives 1601, tag 1
				// gives 1*(1-79)+1601 = 1523, and tag 2 gives 2*(2-79)+1601 = 1447.
				int hash_l = (variant * (variant - 79)) + 1601;
				if (value != null)
				{
					// A string payload is hashed with StringImpl.hashCode and any other payload
					// with ObjectImpl.hashCode; a null payload mixes in TYPE_HASH instead.
					hash_l = hash_l ^ (((value is System.String)) ? (com.ms.vjsharp.lang.StringImpl.hashCode((System.String)value)) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value));
				}
				else
				{
					hash_l = hash_l ^ TYPE_HASH;
				}
				// A zero result becomes TYPE_HASH, so the cached zero keeps meaning not computed.
				this.hash = ((hash_l) != 0) ? hash_l : TYPE_HASH;
			}
			return this.hash;
		}
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			// Calls the runtime clone hook, then returns the base class's shallow copy.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
