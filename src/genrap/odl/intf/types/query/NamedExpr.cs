/*
 * Bundles an id string, a NamedExprKind, an EnvStack and an ExprOrigin into one immutable value.
 * Instances are made through create and changed only by set methods, each returning a fresh
 * instance with one field replaced. Every field goes through SchemaException.ensure before the
 * private constructor runs. Equality compares the fields in order, using the runtime's string
 * comparison for the id and each other field's own eq, and stops at the first mismatch. The hash
 * code mixes all four field hashes once and caches the result.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.lang;
using java.lang;
namespace genrap.odl.intf.types.query
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class NamedExpr : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Starting value for the hash mix, and the replacement for a mixed result of zero.
		/// </summary>
		private static readonly int TYPE_HASH = -1053892434;
		/// <summary>
		/// Cached hash code; zero means not yet computed.
		/// </summary>
		private int hash;
		/// <summary>
		/// Compared and hashed with the runtime's StringImpl helpers rather than with the .NET
		/// string members.
		/// </summary>
		private readonly System.String id;
		private readonly genrap.odl.intf.types.query.NamedExprKind kind;
		private readonly genrap.odl.intf.types.query.EnvStack env;
		private readonly genrap.odl.intf.types.query.ExprOrigin exprOrigin;
		private NamedExpr(System.String id, genrap.odl.intf.types.query.NamedExprKind kind, genrap.odl.intf.types.query.EnvStack env, genrap.odl.intf.types.query.ExprOrigin exprOrigin) : base()
		{
			this.hash = 0;
			this.id = id;
			this.kind = kind;
			this.env = env;
			this.exprOrigin = exprOrigin;
		}
		public static genrap.odl.intf.types.query.NamedExpr create(System.String id, genrap.odl.intf.types.query.NamedExprKind kind, genrap.odl.intf.types.query.EnvStack env, genrap.odl.intf.types.query.ExprOrigin exprOrigin)
		{
			// All four fields are required, since GetHashCode calls a hash function on each one
			// without a null test.
			schema.runtime.err.SchemaException.ensure((id) != null);
			schema.runtime.err.SchemaException.ensure((kind) != null);
			schema.runtime.err.SchemaException.ensure((env) != null);
			schema.runtime.err.SchemaException.ensure((exprOrigin) != null);
			return new genrap.odl.intf.types.query.NamedExpr(id, kind, env, exprOrigin);
		}
		public virtual System.String getId()
		{
			return id;
		}
		public virtual genrap.odl.intf.types.query.NamedExprKind getKind()
		{
			return kind;
		}
		public virtual genrap.odl.intf.types.query.EnvStack getEnv()
		{
			return env;
		}
		public virtual genrap.odl.intf.types.query.ExprOrigin getExprOrigin()
		{
			return exprOrigin;
		}
		public virtual genrap.odl.intf.types.query.NamedExpr setId(System.String id)
		{
			schema.runtime.err.SchemaException.ensure((id) != null);
			// The other three fields carry over from the receiver; every setter follows this
			// pattern, and the receiver itself is never changed.
			return new genrap.odl.intf.types.query.NamedExpr(id, kind, env, exprOrigin);
		}
		public virtual genrap.odl.intf.types.query.NamedExpr setKind(genrap.odl.intf.types.query.NamedExprKind kind)
		{
			schema.runtime.err.SchemaException.ensure((kind) != null);
			return new genrap.odl.intf.types.query.NamedExpr(id, kind, env, exprOrigin);
		}
		public virtual genrap.odl.intf.types.query.NamedExpr setEnv(genrap.odl.intf.types.query.EnvStack env)
		{
			schema.runtime.err.SchemaException.ensure((env) != null);
			return new genrap.odl.intf.types.query.NamedExpr(id, kind, env, exprOrigin);
		}
		public virtual genrap.odl.intf.types.query.NamedExpr setExprOrigin(genrap.odl.intf.types.query.ExprOrigin exprOrigin)
		{
			schema.runtime.err.SchemaException.ensure((exprOrigin) != null);
			return new genrap.odl.intf.types.query.NamedExpr(id, kind, env, exprOrigin);
		}
		public override bool Equals(System.Object obj)
		{
			// The type test turns away null and unrelated types before the field comparison.
			return ((obj is genrap.odl.intf.types.query.NamedExpr) && eq((genrap.odl.intf.types.query.NamedExpr)obj));
		}
		public virtual bool eq(genrap.odl.intf.types.query.NamedExpr obj)
		{
			if ((object)obj == null)
			{
				return false;
			}
			if ((object)this == (object)obj)
			{
				return true;
			}
			// The && chain runs left to right, so a mismatch in id stops the comparison before
			// kind, env and exprOrigin are examined.
			return (((((eqId(this, obj)) && (eqKind(this, obj))) && (eqEnv(this, obj))) && (eqExprOrigin(this, obj))));
		}
		private static bool eqId(genrap.odl.intf.types.query.NamedExpr o1, genrap.odl.intf.types.query.NamedExpr o2)
		{
			System.String v1 = o1.getId();
			System.String v2 = o2.getId();
			// Null ids match only each other; otherwise StringImpl.equals compares the contents.
			if ((object)v1 == null)
			{
				if ((object)v2 != null)
				{
					return false;
				}
			}
			else if ((object)v2 == null || !(com.ms.vjsharp.lang.StringImpl.equals(v1, v2)))
			{
				return false;
			}
			return true;
		}
		private static bool eqKind(genrap.odl.intf.types.query.NamedExpr o1, genrap.odl.intf.types.query.NamedExpr o2)
		{
			genrap.odl.intf.types.query.NamedExprKind v1 = o1.getKind();
			genrap.odl.intf.types.query.NamedExprKind v2 = o2.getKind();
			// Same null rule as eqId, then NamedExprKind.eq compares the tag and the payload.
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
		private static bool eqEnv(genrap.odl.intf.types.query.NamedExpr o1, genrap.odl.intf.types.query.NamedExpr o2)
		{
			genrap.odl.intf.types.query.EnvStack v1 = o1.getEnv();
			genrap.odl.intf.types.query.EnvStack v2 = o2.getEnv();
			// A null on one side only is a mismatch; when both are present, EnvStack's own eq
			// decides.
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
		private static bool eqExprOrigin(genrap.odl.intf.types.query.NamedExpr o1, genrap.odl.intf.types.query.NamedExpr o2)
		{
			genrap.odl.intf.types.query.ExprOrigin v1 = o1.getExprOrigin();
			genrap.odl.intf.types.query.ExprOrigin v2 = o2.getExprOrigin();
			// Same null rule, with ExprOrigin's eq deciding when both values are present.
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
			// Produces {id=..., kind=..., env=..., exprOrigin=...} from each field's own string
			// form.
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("id=");
			buf.Append((this.getId()));
			buf.Append(", ");
			buf.Append("kind=");
			buf.Append((this.getKind()));
			buf.Append(", ");
			buf.Append("env=");
			buf.Append((this.getEnv()));
			buf.Append(", ");
			buf.Append("exprOrigin=");
			buf.Append((this.getExprOrigin()));
			buf.Append("}");
			return buf.ToString();
		}
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int hash_l = TYPE_HASH;
				// Each step XORs the running value with (field hash + constant), since + binds
				// tighter than ^; unchecked lets the sums wrap on overflow.
				hash_l = unchecked(hash_l ^ com.ms.vjsharp.lang.StringImpl.hashCode(id) + -1345880469);
				hash_l = unchecked(hash_l ^ kind.GetHashCode() + -605906716);
				hash_l = unchecked(hash_l ^ env.GetHashCode() + 1227375005);
				hash_l = unchecked(hash_l ^ exprOrigin.GetHashCode() + -226006325);
				// Zero is mapped to TYPE_HASH, so the cache never holds its own not-computed
				// marker.
				this.hash = ((hash_l) != 0) ? hash_l : TYPE_HASH;
			}
			return this.hash;
		}
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			// Calls the runtime clone hook on this object, then returns the base class's shallow
			// copy. The attribute declares CloneNotSupportedException.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
