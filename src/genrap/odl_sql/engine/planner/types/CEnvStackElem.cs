/*
 * Pairs a required CEnvItems with an optional CEnvGroupInfo to form one element of a CEnvStack.
 * Construction goes through create, which rejects null items, and each setter returns a new
 * element that carries the other field over. Equality and the cached hash combine both fields,
 * with a null group treated as a value of its own.
 */
using System;
using System.Text;
using ocean.common;

using schema.runtime;
using schema.runtime.datatypes;

namespace genrap.odl_sql.engine.planner.types {
	public class CEnvStackElem: ImmObject {
		const int TYPE_HASH = -239822931;
		int hash;
		readonly CEnvItems items;
		readonly CEnvGroupInfo group;
		CEnvStackElem(CEnvItems items, CEnvGroupInfo group) {
			this.items = items;
			this.group = group;
		}
		public static CEnvStackElem create(CEnvItems items, CEnvGroupInfo groupOrNull) {
			schema.runtime.err.SchemaException.ensure(items != null);
			return new CEnvStackElem(items, groupOrNull);
		}
		public virtual CEnvItems getItems() {
			return this.items;
		}
		public virtual CEnvGroupInfo tryGetGroup() {
			return this.group;
		}
		public virtual CEnvStackElem setItems(CEnvItems items) {
			schema.runtime.err.SchemaException.ensure(items != null);
			return new CEnvStackElem(items, this.group);
		}
		/// <summary>
		/// Unlike setItems, this accepts null, which clears the group.
		/// </summary>
		public virtual CEnvStackElem setGroup(CEnvGroupInfo groupOrNull) {
			return new CEnvStackElem(this.items, groupOrNull);
		}
		public override bool Equals(object obj) {
			return ((obj is CEnvStackElem) && eq((CEnvStackElem) obj));
		}
		public virtual bool eq(CEnvStackElem obj) {
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			return eqItems(this, obj) && eqGroup(this, obj);
		}
		private static bool eqItems(CEnvStackElem o1, CEnvStackElem o2) {
			CEnvItems fst1 = o1.getItems();
			CEnvItems fst2 = o2.getItems();
			// Two nulls are equal, a single null is unequal, and otherwise CEnvItems.eq decides;
			// eqGroup below follows the same rule.
			return (fst1 == null) ? (fst2 == null) : (fst2 != null) && fst1.eq(fst2);
		}
		private static bool eqGroup(CEnvStackElem o1, CEnvStackElem o2) {
			CEnvGroupInfo snd1 = o1.tryGetGroup();
			CEnvGroupInfo snd2 = o2.tryGetGroup();
			return (snd1 == null) ? (snd2 == null) : (snd2 != null) && snd1.eq(snd2);
		}
		public override String ToString() {
			StringBuilder stringBuffer = new StringBuilder();
			stringBuffer.Append("{");
			stringBuffer.Append("items");
			stringBuffer.Append("=");
			stringBuffer.Append(getItems());
			stringBuffer.Append(", ");
			stringBuffer.Append("group");
			stringBuffer.Append("=");
			stringBuffer.Append(tryGetGroup());
			stringBuffer.Append("}");
			return stringBuffer.ToString();
		}
		public override int GetHashCode() {
			if (hash == 0) {
				int hash = TYPE_HASH;
				hash ^= (this.items.GetHashCode() + -1604766608);
				// A null group contributes only the offset constant, so no method is called on
				// null.
				hash ^= ((this.group != null) ? (this.group.GetHashCode() + -1606663377) : -1606663377);
				// A zero result is replaced by TYPE_HASH so the cache check above keeps meaning
				// not yet computed.
				this.hash = (hash != 0)? hash: TYPE_HASH;
			}
			return this.hash;
		}
	}
}
