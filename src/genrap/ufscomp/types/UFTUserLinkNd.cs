/*
 * Holds an immutable pairing of a UFUserDefRel with a forward flag. create requires a non-null
 * relation. setRel and setForward return new instances with one field replaced. Equality needs the
 * relation's eq to succeed and the flags to match, so one relation taken in the two directions
 * gives objects that never compare equal.
 */
namespace genrap.ufscomp.types {
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime;
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UFTUserLinkNd : schema.runtime.datatypes.ImmObject {
		private const int TYPE_HASH = -263709890;
		/// <summary>
		/// Holds 0 until GetHashCode first runs; each new instance, including those from the
		/// setters, starts uncached.
		/// </summary>
		private int hash;
		private readonly genrap.ufn.intf.types.UFUserDefRel rel;
		private readonly bool forward;
		/// <summary>
		/// Does no checks itself; create and setRel guard the relation.
		/// </summary>
		private UFTUserLinkNd(genrap.ufn.intf.types.UFUserDefRel rel, bool forward) {
			this.hash = 0;
			this.rel = rel;
			this.forward = forward;
		}

		public static UFTUserLinkNd create(genrap.ufn.intf.types.UFUserDefRel rel, bool forward) {
			schema.runtime.err.SchemaException.ensure(rel != null);
			// This check always passes, since a bool argument has no invalid value.
			schema.runtime.err.SchemaException.ensure(true);
			return new UFTUserLinkNd(rel, forward);
		}

		public virtual genrap.ufn.intf.types.UFUserDefRel getRel() {
			return this.rel;
		}

		public virtual bool getForward() {
			return this.forward;
		}

		/// <summary>
		/// Repeats create's check so that no instance holds a null rel, which GetHashCode reads
		/// without testing.
		/// </summary>
		public virtual UFTUserLinkNd setRel(genrap.ufn.intf.types.UFUserDefRel rel) {
			schema.runtime.err.SchemaException.ensure(rel != null);
			return new UFTUserLinkNd(rel, this.forward);
		}

		public virtual UFTUserLinkNd setForward(bool forward) {
			schema.runtime.err.SchemaException.ensure(true);
			return new UFTUserLinkNd(this.rel, forward);
		}

		/// <summary>
		/// Returns false for null and for objects of any other type.
		/// </summary>
		public override bool Equals(Object obj) {
			if (obj is UFTUserLinkNd && this.eq((UFTUserLinkNd)obj))
				return Convert.ToBoolean(1);
			else
				return Convert.ToBoolean(0);
		}

		public virtual bool eq(UFTUserLinkNd obj) {
			if (obj == null)
				return Convert.ToBoolean(0);

			if (((object)this) == obj)
				return Convert.ToBoolean(1);

			// Equal only when both the relation and the direction match.
			if (eqRel(this, obj) && eqForward(this, obj))
				return Convert.ToBoolean(1);

			return Convert.ToBoolean(0);
		}

		/// <summary>
		/// Relations are compared through their own eq; two nulls would count as equal.
		/// </summary>
		private static bool eqRel(UFTUserLinkNd o1, UFTUserLinkNd o2) {
			genrap.ufn.intf.types.UFUserDefRel val1 = o1.getRel();
			genrap.ufn.intf.types.UFUserDefRel val2 = o2.getRel();
			if (val1 == null && val2 == null || val1 != null && val2 != null && val1.eq(val2))
				return Convert.ToBoolean(1);

			return Convert.ToBoolean(0);
		}

		private static bool eqForward(UFTUserLinkNd o1, UFTUserLinkNd o2) {
			bool val1 = o1.getForward();
			bool val2 = o2.getForward();
			if (val1 == val2)
				return Convert.ToBoolean(1);

			return Convert.ToBoolean(0);
		}

		public override String ToString() {
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("rel=");
			sb.append(this.getRel());
			sb.append(", ");
			sb.append("forward=");
			sb.append(this.getForward());
			sb.append("}");
			return sb.ToString();
		}

		public override int GetHashCode() {
			// The fields are readonly, so the value computed here stays valid for the life of the
			// instance.
			if (this.hash == 0) {
				int hash = TYPE_HASH;
				hash ^= this.rel.GetHashCode() + 1227387209;
				// The two direction constants differ, so the same relation followed forward and
				// backward hashes differently.
				hash ^= this.forward ? 1214149493 : -1214149494;
				// A computed 0 is replaced with TYPE_HASH so that 0 can keep meaning "not cached".
				this.hash = (hash != 0) ? hash : TYPE_HASH;
			}

			return this.hash;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual Object MemberwiseClone() {
			// Discards ObjectImpl.clone's result and returns the shallow copy from
			// base.MemberwiseClone, including the cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
