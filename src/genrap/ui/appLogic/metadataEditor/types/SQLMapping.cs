/*
 * Immutable value that holds three parts of a mapping: entities, relations and functions.
 * Instances are built only through create, which rejects any null part. The set methods never
 * change an instance; each one returns a new SQLMapping with one part replaced, so callers must
 * keep the returned value. Equality compares all three parts with their own eq, and hashing
 * combines their hashes into a value that is cached after the first call.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using genrap.odl.intf.types.erschema;
using ocean.common;
namespace genrap.ui.appLogic.metadataEditor.types {
	public class SQLMapping : ImmObject {
		const int TYPE_HASH = -1988833472;
		/// <summary>
		/// Cached hash code. Zero means it has not been computed yet, so GetHashCode fills it in
		/// lazily. It is the only field that is not readonly.
		/// </summary>
		private int hash;
		private readonly EntitiesSQLMapping entities;
		private readonly RelsSQLMapping rels;
		private readonly FunctionMapping functions;

		private SQLMapping(EntitiesSQLMapping entities, RelsSQLMapping rels, FunctionMapping functions) {
			this.hash = 0;
			this.entities = entities;
			this.rels = rels;
			this.functions = functions;
		}

		/// <summary>
		/// This is the only public way to build an instance. A null part fails
		/// SchemaException.ensure before the constructor runs, and the setters check the same way,
		/// so every instance holds three non-null parts.
		/// </summary>
		public static SQLMapping create(EntitiesSQLMapping entities, RelsSQLMapping rels, FunctionMapping functions) {
			SchemaException.ensure(entities != null);
			SchemaException.ensure(rels != null);
			SchemaException.ensure(functions != null);
			return new SQLMapping(entities, rels, functions);
		}

		public virtual EntitiesSQLMapping getEntities() {
			return this.entities;
		}

		public virtual RelsSQLMapping getRels() {
			return this.rels;
		}

		public virtual FunctionMapping getFunctions() {
			return this.functions;
		}

		/// <summary>
		/// Returns a new instance and leaves the original unchanged. The new instance starts with
		/// hash 0, so its hash is computed again.
		/// </summary>
		public virtual SQLMapping setEntities(EntitiesSQLMapping entities) {
			SchemaException.ensure(entities != null);
			return new SQLMapping(entities, this.rels, this.functions);
		}

		public virtual SQLMapping setRels(RelsSQLMapping rels) {
			SchemaException.ensure(rels != null);
			return new SQLMapping(this.entities, rels, this.functions);
		}

		public virtual SQLMapping setFunctions(FunctionMapping functions) {
			SchemaException.ensure(functions != null);
			return new SQLMapping(this.entities, this.rels, functions);
		}

		public override bool Equals(Object obj) {
			return obj is SQLMapping && this.eq((SQLMapping)obj);
		}

		public virtual bool eq(SQLMapping obj) {
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			// Compares the parts in order and stops at the first one that differs.
			return eqEntities(this, obj) && eqRels(this, obj) && eqFunctions(this, obj);
		}

		private static bool eqEntities(SQLMapping o1, SQLMapping o2) {
			EntitiesSQLMapping v1 = o1.getEntities();
			EntitiesSQLMapping v2 = o2.getEntities();
			// Two nulls count as equal. Because create and the setters reject null, both values
			// are non-null here in practice.
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}

		private static bool eqRels(SQLMapping o1, SQLMapping o2) {
			RelsSQLMapping v1 = o1.getRels();
			RelsSQLMapping v2 = o2.getRels();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}

		private static bool eqFunctions(SQLMapping o1, SQLMapping o2) {
			FunctionMapping v1 = o1.getFunctions();
			FunctionMapping v2 = o2.getFunctions();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}

		public override String ToString() {
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("entities=");
			sb.Append(this.getEntities());
			sb.Append(", ");
			sb.Append("rels=");
			sb.Append(this.getRels());
			sb.Append(", ");
			sb.Append("functions=");
			sb.Append(this.getFunctions());
			sb.Append("}");
			return sb.ToString();
		}

		public override int GetHashCode() {
			// Each part's hash is offset by its own constant and XORed into the type seed. If the
			// result is exactly 0, the seed is stored instead. Otherwise the 0 marker would stay
			// in the field and the hash would be recomputed on every call.
			if (this.hash == 0) {
				int v = TYPE_HASH;
				v ^= this.entities.GetHashCode() + 693468433;
				v ^= this.rels.GetHashCode() + -605702070;
				v ^= this.functions.GetHashCode() + 623148107;
				this.hash = v != 0 ? v : TYPE_HASH;
			}
			return this.hash;
		}

		public virtual Object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

	}

}
