/*
 * Holds a union as a value object: a MultiKind value paired with a UnionQueries list. create,
 * setMulti and setQueries require non-null parts and return new instances. Equality compares
 * multi, then queries, and GetHashCode caches a mix of both hashes.
 */
namespace genrap.odl_sql.sql.types {
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UnionSpec : schema.runtime.datatypes.ImmObject {

		private const int TYPE_HASH = 1401414410;
		/// <summary>
		/// Cached hash, 0 until GetHashCode first runs; it is the only field that changes after
		/// construction.
		/// </summary>
		private int hash;
		private readonly MultiKind multi;
		private readonly UnionQueries queries;

		private UnionSpec(MultiKind multi, UnionQueries queries) {
			this.hash = 0;
			this.multi = multi;
			this.queries = queries;
		}

		public static UnionSpec create(MultiKind multi, UnionQueries queries) {
			schema.runtime.err.SchemaException.ensure(multi != null);
			schema.runtime.err.SchemaException.ensure(queries != null);
			return new UnionSpec(multi, queries);
		}

		public virtual MultiKind getMulti() {
			return multi;
		}

		public virtual UnionQueries getQueries() {
			return queries;
		}

		public virtual UnionSpec setMulti(MultiKind multi) {
			schema.runtime.err.SchemaException.ensure(multi != null);
			return new UnionSpec(multi, queries);
		}

		public virtual UnionSpec setQueries(UnionQueries queries) {
			schema.runtime.err.SchemaException.ensure(queries != null);
			return new UnionSpec(multi, queries);
		}

        public override bool Equals(object obj) {
			return obj is UnionSpec && eq(((UnionSpec) obj));
		}

        /// <summary>
        /// Identity returns true early. Otherwise multi uses MultiKind.eq, and queries uses
        /// UnionQueries.eq, which compares the inner arrays.
        /// </summary>
        public virtual bool eq(UnionSpec obj) {
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			return eqMulti(this, obj) && eqQueries(this, obj);
		}

		private static bool eqMulti(UnionSpec o1, UnionSpec o2) {
			MultiKind a = o1.getMulti();
			MultiKind b = o2.getMulti();
			if (a == null) {
				if (b != null) {
					return false;
				}
			} else if (b == null || !a.eq(b)) {
				return false;
			}
			return true;
		}

		private static bool eqQueries(UnionSpec o1, UnionSpec o2) {
			UnionQueries a = o1.getQueries();
			UnionQueries b = o2.getQueries();
			if (a == null) {
				if (b != null) {
					return false;
				}
			} else if (b == null || !a.eq(b)) {
				return false;
			}
			return true;
		}

        /// <summary>
        /// Prints as {multi=m, queries=[q1, q2]}, with the list part coming from
        /// UnionQueries.ToString.
        /// </summary>
        public override string ToString() {
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append('{');
			sb.Append("multi");
			sb.Append('=');
			sb.Append(getMulti());
			sb.Append(", ");
			sb.Append("queries");
			sb.Append('=');
			sb.Append(getQueries());
			sb.Append('}');
			return sb.ToString();
		}

        /// <summary>
        /// Mixes the hashes of multi and queries into TYPE_HASH with XOR. A result of 0 is stored
        /// as TYPE_HASH, so the cache check at the top does not fire again.
        /// </summary>
        public override int GetHashCode() {
			if (hash == 0) {
				int a = TYPE_HASH;
				a ^= this.multi.GetHashCode() + -1601035799;
				a ^= this.queries.GetHashCode() + -1748584426;
				hash = (a != 0 ? a : TYPE_HASH);
			}
			return hash;
		}

		/// <summary>
		/// The shallow copy shares multi and queries and carries over any cached hash.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
