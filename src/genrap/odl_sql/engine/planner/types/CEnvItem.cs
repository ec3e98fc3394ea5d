/*
 * Represents one environment entry as a tagged union of two cases: an entity, held as a CoreTblRef
 * (tag 0), or a value, held as a CoreValRef (tag 1). Entries come from createEntity/createValue,
 * or from mkEntity/mkValue, which first build the reference from a core number and a name.
 * isEntity/isValue report the case, and asEntity/asValue check it before casting. Equality and the
 * cached hash combine the tag with the reference.
 */
using System;
using System.Text;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;

namespace genrap.odl_sql.engine.planner.types {
	public class CEnvItem : ImmObject {
		const int TYPE_HASH = 0x34538fdd;
		int hash = 0;
		readonly int variant;
		readonly Object value;

		/// <summary>
		/// Private, so only the two create factories call it and the tag is 0 or 1.
		/// </summary>
		CEnvItem(int variant, Object value) {
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static CEnvItem createEntity(CoreTblRef value) {
			return new CEnvItem(0, value);
		}

		public static CEnvItem createValue(CoreValRef value) {
			return new CEnvItem(1, value);
		}

		///
		///   @return true if this is entity
		///
		public virtual bool isEntity() {
			return (variant == 0);
		}

		///
		///   @return The value as entity
		///
		public virtual CoreTblRef asEntity() {
			SchemaException.ensure(isEntity());
			return ((CoreTblRef)value);
		}

		///
		///   @return true if this is value
		///
		public virtual bool isValue() {
			return (variant == 1);
		}

		///
		///   @return The value as value
		///
		public virtual CoreValRef asValue() {
			SchemaException.ensure(isValue());
			return ((CoreValRef)value);
		}

		///
		///   Match over all possible cases, however can not access the value.
		///
		public virtual void match() {
			if(isEntity()) {
				return;
			}
			if(isValue()) {
				return;
			}
			throw Err.errM(this);
		}

		///
		///   Match over all possible cases and unapply the value.
		///
		public virtual void matchUnpack() {
			if(isEntity()) {
				asEntity();
				return;
			}
			if(isValue()) {
				asValue();
				return;
			}
			throw Err.errM(this);
		}

		public static CEnvItem mkEntity(int core, String tbl) {
			return createEntity(CoreTblRef.create(core, tbl));
		}

		public static CEnvItem mkValue(int core, String val) {
			return createValue(CoreValRef.create(core, val));
		}

		public override String ToString() {
			if(isEntity()) {
				return new StringBuilder("entity(").Append(asEntity()).Append(")").ToString();
			}
			if(isValue()) {
				return new StringBuilder("value(").Append(asValue()).Append(")").ToString();
			}
			throw SchemaException.err();
		}

		public virtual bool eq(CEnvItem obj) {
			if(obj == null) {
				return false;
			}
			if(this == obj) {
				return true;
			}
			// The tag and the reference must both match, so an entity entry never equals a value
			// entry.
			if((variant == obj.variant)&&(
				(value == null)? (obj.value == null):value.Equals(obj.value))
			) {
				return true;
			}
			return false;
		}

		public override bool Equals(Object obj) {
			return ((obj is CEnvItem)&&eq((CEnvItem)obj));
		}

		public override int GetHashCode() {
			if(hash == 0) {
				// Seed per tag: entity gives 1601, value gives 1*(1-79)+1601 = 1523; the
				// reference's hash is then XORed in.
				int h = variant*(variant-79)+1601;
				if(value != null) {
					h ^= ((value is String)? ((String)value).GetHashCode():value.GetHashCode());
				} else {
					h ^= TYPE_HASH;
				}
				// 0 is reserved to mean not yet computed, so a 0 result is stored as TYPE_HASH
				// instead.
				hash = ((h != 0)? h:TYPE_HASH);
			}
			return hash;
		}
	}
}
