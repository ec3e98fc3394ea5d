/*
 * Holds an immutable pair of an EnvRef and a LinkPath. Instances come only from create, and each
 * set method returns a new instance with one part replaced, leaving the receiver unchanged. Both
 * factories pass their arguments through SchemaException.ensure before the private constructor
 * runs. Equality compares the two parts in turn through their own eq. The hash code is mixed from
 * both parts on first request and cached in the instance.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.lang;
using java.lang;
using genrap.odl.intf.types.expr;
using System.Text;
namespace genrap.odl.intf.types.query
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class IdentExpr : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Seed for the hash mix, and the value stored instead when the mixed result comes out as
		/// zero.
		/// </summary>
		private static readonly int TYPE_HASH = 2089252837;
		/// <summary>
		/// Cached hash code; zero means it has not been computed yet, and GetHashCode never stores
		/// zero.
		/// </summary>
		private int hash;
		private readonly genrap.odl.intf.types.expr.EnvRef envRef;
		private readonly genrap.odl.intf.types.expr.LinkPath linkPath;
		private IdentExpr(genrap.odl.intf.types.expr.EnvRef envRef, genrap.odl.intf.types.expr.LinkPath linkPath) : base()
		{
			this.hash = 0;
			this.envRef = envRef;
			this.linkPath = linkPath;
		}
		public static genrap.odl.intf.types.query.IdentExpr create(genrap.odl.intf.types.expr.EnvRef envRef, genrap.odl.intf.types.expr.LinkPath linkPath)
		{
			// Both parts are required, because GetHashCode calls GetHashCode on each field without
			// a null test.
			schema.runtime.err.SchemaException.ensure((envRef) != null);
			schema.runtime.err.SchemaException.ensure((linkPath) != null);
			return new genrap.odl.intf.types.query.IdentExpr(envRef, linkPath);
		}
		public virtual genrap.odl.intf.types.expr.EnvRef getEnvRef()
		{
			return envRef;
		}
		public virtual genrap.odl.intf.types.expr.LinkPath getLinkPath()
		{
			return linkPath;
		}
		public virtual genrap.odl.intf.types.query.IdentExpr setEnvRef(genrap.odl.intf.types.expr.EnvRef envRef)
		{
			schema.runtime.err.SchemaException.ensure((envRef) != null);
			// Returns a copy with the new envRef and the current linkPath; the receiver keeps its
			// old value, so callers must use the result.
			return new genrap.odl.intf.types.query.IdentExpr(envRef, linkPath);
		}
		public virtual genrap.odl.intf.types.query.IdentExpr setLinkPath(genrap.odl.intf.types.expr.LinkPath linkPath)
		{
			schema.runtime.err.SchemaException.ensure((linkPath) != null);
			return new genrap.odl.intf.types.query.IdentExpr(envRef, linkPath);
		}
		public override bool Equals(System.Object obj)
		{
			// The type test turns away null and other types before eq runs.
			return ((obj is genrap.odl.intf.types.query.IdentExpr) && eq((genrap.odl.intf.types.query.IdentExpr)obj));
		}
		public virtual bool eq(genrap.odl.intf.types.query.IdentExpr obj)
		{
			if ((object)obj == null)
			{
				return false;
			}
			// When both are the same reference, the field comparisons are skipped.
			if ((object)this == (object)obj)
			{
				return true;
			}
			return (((eqEnvRef(this, obj)) && (eqLinkPath(this, obj))));
		}
		private static bool eqEnvRef(genrap.odl.intf.types.query.IdentExpr o1, genrap.odl.intf.types.query.IdentExpr o2)
		{
			genrap.odl.intf.types.expr.EnvRef v1 = o1.getEnvRef();
			genrap.odl.intf.types.expr.EnvRef v2 = o2.getEnvRef();
			// Two nulls count as equal and a null against a non-null as unequal; otherwise
			// EnvRef's own eq decides.
			if ((object)v1 == null)
			{
				if ((object)v2 != null)
				{
					return false;
				}
			}
			else if ((object)v2 == null || !v1.eq(v2))
			{
				return false;
			}
			return true;
		}
		private static bool eqLinkPath(genrap.odl.intf.types.query.IdentExpr o1, genrap.odl.intf.types.query.IdentExpr o2)
		{
			genrap.odl.intf.types.expr.LinkPath v1 = o1.getLinkPath();
			genrap.odl.intf.types.expr.LinkPath v2 = o2.getLinkPath();
			// Same null rule as eqEnvRef, with LinkPath's eq deciding when both values are
			// present.
			if ((object)v1 == null)
			{
				if ((object)v2 != null)
				{
					return false;
				}
			}
			else if ((object)v2 == null || !v1.eq(v2))
			{
				return false;
			}
			return true;
		}
		public override System.String ToString()
		{
			// Builds text in the form {envRef=..., linkPath=...} from each part's own string form.
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("envRef=");
			buf.Append((this.getEnvRef()));
			buf.Append(", ");
			buf.Append("linkPath=");
			buf.Append((this.getLinkPath()));
			buf.Append("}");
			return buf.ToString();
		}
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int hash_l = TYPE_HASH;
				// Addition binds tighter than XOR, so each step computes hash_l ^ (fieldHash +
				// constant); unchecked lets the sum wrap instead of throwing on overflow.
				hash_l = unchecked(hash_l ^ envRef.GetHashCode() + 1672265142);
				hash_l = unchecked(hash_l ^ linkPath.GetHashCode() + -305319793);
				// A zero result is replaced by TYPE_HASH, so a zero in the cache field always
				// means not computed.
				this.hash = ((hash_l) != 0) ? hash_l : TYPE_HASH;
			}
			return this.hash;
		}
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			// Calls the runtime clone hook on this object, then returns the shallow copy made by
			// the base class. The attribute declares CloneNotSupportedException as a possible
			// thrown exception.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
