/*
 * Immutable single-field struct holding a non-null RelRef. Values come from create, from setRel or
 * from the Constr builder, which ends in create, and each of these rejects null. Equality compares
 * rel through RelRef.eq, and the hash code is computed on first use and cached.
 */
namespace genrap.fileformat.types.ufn
{
	using StringBuffer = java.lang.StringBuffer;
	using StructTraverser = schema.runtime.accessors.traversers.StructTraverser;
	using SchemaTraverser = schema.runtime.accessors.traversers.SchemaTraverser;
	using StructConstr = schema.runtime.accessors.constructors.StructConstr;
	using UntypedConstr = schema.runtime.accessors.constructors.UntypedConstr;
	using ImmObject = schema.runtime.datatypes.ImmObject;
	using SchemaException = schema.runtime.err.SchemaException;
	using Schema = schema.runtime.types.Schema;
	using RelRef = genrap.fileformat.types.expr.RelRef;
	public partial class UFRelDefault : ImmObject
	{
		public const string TYPE_NAME = "UFRelDefault";
		private const int TYPE_HASH = -1789514535;
		/// <summary>
		/// Cached hash code; 0 means it has not been computed yet.
		/// </summary>
		private int hash;
		private readonly RelRef rel;
		private UFRelDefault(RelRef rel)
		{
			this.hash = 0;
			this.rel = rel;
		}

		public static UFRelDefault create(RelRef rel)
		{
			SchemaException.ensure(rel != null); /*$pre*/
			return new UFRelDefault(rel);
		}

		public virtual RelRef getRel()
		{
			return rel;
		}

		/// <summary>
		/// Returns a new instance holding the given rel and leaves this one unchanged.
		/// </summary>
		public virtual UFRelDefault setRel(RelRef rel)
		{
			SchemaException.ensure(rel != null); /*$pre*/
			return new UFRelDefault(rel);
		}

		public override bool Equals(object obj)
		{
			return (obj is UFRelDefault) && eq((UFRelDefault)obj);
		}

		public virtual bool eq(UFRelDefault obj)
		{
			if ((obj == null))
			{
				return false;
			}
			if ((this == obj))
			{
				return true;
			}
			return eqRel(this, obj);
		}

		private static bool eqRel(UFRelDefault o1, UFRelDefault o2)
		{
			RelRef v1 = o1.getRel();
			RelRef v2 = o2.getRel();
			// Two nulls count as equal and one null as unequal, though create and setRel never
			// store a null rel.
			return ((v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2)));
		}

		public static readonly Schema SCHEMA = null;
		
		public override string ToString()
		{
			StringBuffer res = new StringBuffer();
			res.append("{");
			res.append("rel=");
			res.append(getRel());
			res.append("}");
			return res.ToString();
		}

		public override int GetHashCode()
		{
			if ((hash == 0))
			{
				// Mixes rel's hash into the type seed with XOR after adding a fixed constant.
				int h = TYPE_HASH;
				h = (h ^ (rel.GetHashCode() + 1227387209));
				// Because 0 marks "not computed", a computed 0 is replaced with TYPE_HASH so it is
				// cached instead of being recomputed on every call.
				hash = ((h != 0) ? h : TYPE_HASH);
			}
			return hash;
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new StructTraverserImpl(this));
		}

		public static UFRelDefault.Constr constructor()
		{
			return new UFRelDefault.Constr();
		}
	}
}
