/*
 * Holds an immutable value that ties a relationship reference to a start entity reference, a
 * target entity reference and an ExcludeDirection value. Instances come only from create, which
 * checks each part for null with SchemaException.ensure. Each set method returns a new instance
 * with one part replaced and leaves the receiver unchanged. Equality compares the four parts in
 * turn with their own eq methods, and the hash code is built from the same four parts on first use
 * and then cached.
 */
namespace genrap.ufn.intf.types
{
	public class UFRelLinkWithDirection : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 83801111;
		/// <summary>
		/// Cached hash code, where 0 means not yet computed; GetHashCode depends on never storing 0
		/// as a finished value.
		/// </summary>
		private int hash;
		private readonly genrap.odl.intf.types.expr.RelRef relRef;
		private readonly genrap.odl.intf.types.expr.EntityRef start;
		private readonly genrap.odl.intf.types.expr.EntityRef target;
		private readonly ExcludeDirection excludeDirection;

		/// <summary>
		/// Private, so instances are built only through create or a set method, which run the null
		/// checks; hash starts at 0 so GetHashCode computes it on first use.
		/// </summary>
		private UFRelLinkWithDirection(genrap.odl.intf.types.expr.RelRef relRef, genrap.odl.intf.types.expr.EntityRef start, genrap.odl.intf.types.expr.EntityRef target, ExcludeDirection excludeDirection)
		{
			this.hash = 0;
			this.relRef = relRef;
			this.start = start;
			this.target = target;
			this.excludeDirection = excludeDirection;
		}

		public static UFRelLinkWithDirection create(genrap.odl.intf.types.expr.RelRef relRef, genrap.odl.intf.types.expr.EntityRef start, genrap.odl.intf.types.expr.EntityRef target, ExcludeDirection excludeDirection)
		{
			schema.runtime.err.SchemaException.ensure(relRef != null);
			schema.runtime.err.SchemaException.ensure(start != null);
			schema.runtime.err.SchemaException.ensure(target != null);
			schema.runtime.err.SchemaException.ensure(excludeDirection != null);
			return new UFRelLinkWithDirection(relRef, start, target, excludeDirection);
		}

		public virtual genrap.odl.intf.types.expr.RelRef getRelRef()
		{
			return this.relRef;
		}

		public virtual genrap.odl.intf.types.expr.EntityRef getStart()
		{
			return this.start;
		}

		public virtual genrap.odl.intf.types.expr.EntityRef getTarget()
		{
			return this.target;
		}

		public virtual ExcludeDirection getExcludeDirection()
		{
			return this.excludeDirection;
		}

		/// <summary>
		/// Like the other set methods, this builds a fresh object that keeps the other three parts,
		/// and the new object's cached hash starts over at 0.
		/// </summary>
		public virtual UFRelLinkWithDirection setRelRef(genrap.odl.intf.types.expr.RelRef relRef)
		{
			schema.runtime.err.SchemaException.ensure(relRef != null);
			return new UFRelLinkWithDirection(relRef, this.start, this.target, this.excludeDirection);
		}

		public virtual UFRelLinkWithDirection setStart(genrap.odl.intf.types.expr.EntityRef start)
		{
			schema.runtime.err.SchemaException.ensure(start != null);
			return new UFRelLinkWithDirection(this.relRef, start, this.target, this.excludeDirection);
		}

		public virtual UFRelLinkWithDirection setTarget(genrap.odl.intf.types.expr.EntityRef target)
		{
			schema.runtime.err.SchemaException.ensure(target != null);
			return new UFRelLinkWithDirection(this.relRef, this.start, target, this.excludeDirection);
		}

		public virtual UFRelLinkWithDirection setExcludeDirection(ExcludeDirection excludeDirection)
		{
			schema.runtime.err.SchemaException.ensure(excludeDirection != null);
			return new UFRelLinkWithDirection(this.relRef, this.start, this.target, excludeDirection);
		}

		public override bool Equals(object obj)
		{
			// The is test makes a null or an object of another type give false before the cast
			// runs; instances of subclasses also pass it.
			return obj is genrap.ufn.intf.types.UFRelLinkWithDirection && this.eq((genrap.ufn.intf.types.UFRelLinkWithDirection)obj);
		}

		public virtual bool eq(genrap.ufn.intf.types.UFRelLinkWithDirection obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object)this == (object)obj)
			{
				return true;
			}
			// Parts are compared with && in this order, so the first mismatch skips the remaining
			// comparisons.
			return eqRelRef(this, obj) && eqStart(this, obj) && eqTarget(this, obj) && eqExcludeDirection(this, obj);
		}

		private static bool eqRelRef(genrap.ufn.intf.types.UFRelLinkWithDirection o1, genrap.ufn.intf.types.UFRelLinkWithDirection o2)
		{
			var fld1 = o1.getRelRef();
			var fld2 = o2.getRelRef();
			// Two nulls count as equal and a null against a non-null as unequal; otherwise the
			// part's own eq decides.
			return fld1 == null ? fld2 == null : fld2 != null && fld1.eq(fld2);
		}

		private static bool eqStart(genrap.ufn.intf.types.UFRelLinkWithDirection o1, genrap.ufn.intf.types.UFRelLinkWithDirection o2)
		{
			var fld1 = o1.getStart();
			var fld2 = o2.getStart();
			return fld1 == null ? fld2 == null : fld2 != null && fld1.eq(fld2);
		}

		private static bool eqTarget(genrap.ufn.intf.types.UFRelLinkWithDirection o1, genrap.ufn.intf.types.UFRelLinkWithDirection o2)
		{
			var fld1 = o1.getTarget();
			var fld2 = o2.getTarget();
			return fld1 == null ? fld2 == null : fld2 != null && fld1.eq(fld2);
		}

		private static bool eqExcludeDirection(genrap.ufn.intf.types.UFRelLinkWithDirection o1, genrap.ufn.intf.types.UFRelLinkWithDirection o2)
		{
			var fld1 = o1.getExcludeDirection();
			var fld2 = o2.getExcludeDirection();
			return fld1 == null ? fld2 == null : fld2 != null && fld1.eq(fld2);
		}

		public override string ToString()
		{
			// Produces text of the form {relRef=..., start=..., target=..., excludeDirection=...},
			// with each part written in its own string form.
			var res = new java.lang.StringBuffer();
			res.append("{");
			res.append("relRef=");
			res.append((object)this.getRelRef());
			res.append(", ");
			res.append("start=");
			res.append((object)this.getStart());
			res.append(", ");
			res.append("target=");
			res.append((object)this.getTarget());
			res.append(", ");
			res.append("excludeDirection=");
			res.append((object)this.getExcludeDirection());
			res.append("}");
			return res.ToString();
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int x = TYPE_HASH;
				// Each part's hash is offset by its own constant before the XOR, so two parts with
				// equal hashes do not cancel each other out.
				x ^= relRef.GetHashCode() + 2035834506;
				x ^= start.GetHashCode() + -1595535086;
				x ^= target.GetHashCode() + 2089597665;
				x ^= excludeDirection.GetHashCode() + 1476600853;
				// If the mix comes out as 0, TYPE_HASH is stored instead, because a stored 0 would
				// look uncomputed and the mix would be redone on every call.
				hash = x != 0 ? x : TYPE_HASH;
			}
			return this.hash;
		}
	}
}
