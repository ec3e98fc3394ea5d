/*
 * Records the details side of a grouping as an immutable value made of a Core, an EntityRefOption,
 * a CoreTblRef and a CEnvFullGroupInfo. create checks all four for null with
 * SchemaException.ensure. Each setter checks its one new value and returns a new instance that
 * carries over the other three references. Equality compares the four fields through their own eq
 * methods, and the hash mixes the four field hashes once and caches the result.
 */
using System;
using System.Text;
using genrap.odl.intf.types.query;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.odl_sql.engine.planner.types {
	public class CEnvGroupInfo : ImmObject {
		const int TYPE_HASH = 0x3253d143;
		int hash = 0;
		readonly Core detailsCore;
		readonly EntityRefOption detailsEntity;
		readonly CoreTblRef detailsEntityTblRef;
		readonly CEnvFullGroupInfo fullInfo;

		/// <summary>
		/// Private; only create and the four setters call it, and each checks its new arguments
		/// first.
		/// </summary>
		CEnvGroupInfo(Core detailsCore, EntityRefOption detailsEntity, CoreTblRef detailsEntityTblRef, CEnvFullGroupInfo fullInfo) {
			this.detailsCore = detailsCore;
			this.detailsEntity = detailsEntity;
			this.detailsEntityTblRef = detailsEntityTblRef;
			this.fullInfo = fullInfo;
		}

		public static CEnvGroupInfo create(Core detailsCore, EntityRefOption detailsEntity, CoreTblRef detailsEntityTblRef, CEnvFullGroupInfo fullInfo) {
			SchemaException.ensure(detailsCore != null);
			SchemaException.ensure(detailsEntity != null);
			SchemaException.ensure(detailsEntityTblRef != null);
			SchemaException.ensure(fullInfo != null);
			return new CEnvGroupInfo(detailsCore, detailsEntity, detailsEntityTblRef, fullInfo);
		}

		public virtual Core getDetailsCore() {
			return detailsCore;
		}

		public virtual EntityRefOption getDetailsEntity() {
			return detailsEntity;
		}

		public virtual CoreTblRef getDetailsEntityTblRef() {
			return detailsEntityTblRef;
		}

		public virtual CEnvFullGroupInfo getFullInfo() {
			return fullInfo;
		}

		/// <summary>
		/// Builds a new object and leaves this one unchanged, so callers must keep the returned
		/// value; the other setters work the same way.
		/// </summary>
		public virtual CEnvGroupInfo setDetailsCore(Core detailsCore) {
			SchemaException.ensure(detailsCore != null);
			return new CEnvGroupInfo(detailsCore, detailsEntity, detailsEntityTblRef, fullInfo);
		}

		public virtual CEnvGroupInfo setDetailsEntity(EntityRefOption detailsEntity) {
			SchemaException.ensure(detailsEntity != null);
			return new CEnvGroupInfo(detailsCore, detailsEntity, detailsEntityTblRef, fullInfo);
		}

		public virtual CEnvGroupInfo setDetailsEntityTblRef(CoreTblRef detailsEntityTblRef) {
			SchemaException.ensure(detailsEntityTblRef != null);
			return new CEnvGroupInfo(detailsCore, detailsEntity, detailsEntityTblRef, fullInfo);
		}

		public virtual CEnvGroupInfo setFullInfo(CEnvFullGroupInfo fullInfo) {
			SchemaException.ensure(fullInfo != null);
			return new CEnvGroupInfo(detailsCore, detailsEntity, detailsEntityTblRef, fullInfo);
		}

		public override bool Equals(Object obj) {
			return ((obj is CEnvGroupInfo)&&eq((CEnvGroupInfo)obj));
		}

		public virtual bool eq(CEnvGroupInfo obj) {
			if(obj == null) {
				return false;
			}
			if(this == obj) {
				return true;
			}
			// All four fields must match; the && chain stops at the first mismatch, checking core,
			// then entity, then table reference, then full info.
			if(eqDetailsCore(this, obj)
			   &&eqDetailsEntity(this, obj)
				&&eqDetailsEntityTblRef(this, obj)
				&&eqFullInfo(this, obj)
			) {
				return true;
			}
			return false;
		}

		static bool eqDetailsCore(CEnvGroupInfo o1, CEnvGroupInfo o2) {
			Core f1 = o1.getDetailsCore(),
			f2 = o2.getDetailsCore();
			// Two nulls count as equal here; otherwise the field's own eq decides, with f1 as the
			// receiver.
			return ((f1 == null)? f2 == null:f1.eq(f2));
		}

		static bool eqDetailsEntity(CEnvGroupInfo o1, CEnvGroupInfo o2) {
			EntityRefOption f1 = o1.getDetailsEntity(),
			f2 = o2.getDetailsEntity();
			return ((f1 == null)? f2 == null:f1.eq(f2));
		}

		static bool eqDetailsEntityTblRef(CEnvGroupInfo o1, CEnvGroupInfo o2) {
			CoreTblRef f1 = o1.getDetailsEntityTblRef(),
			f2 = o2.getDetailsEntityTblRef();
			return ((f1 == null)? f2 == null:f1.eq(f2));
		}

		static bool eqFullInfo(CEnvGroupInfo o1, CEnvGroupInfo o2) {
			CEnvFullGroupInfo f1 = o1.getFullInfo(),
			f2 = o2.getFullInfo();
			return ((f1 == null)? f2 == null:f1.eq(f2));
		}

		public override String ToString() {
			var sb = new StringBuilder();
			sb.Append("{");
			sb.Append("detailsCore=");
			sb.Append(getDetailsCore());
			sb.Append(", ");
			sb.Append("detailsEntity=");
			sb.Append(getDetailsEntity());
			sb.Append(", ");
			sb.Append("detailsEntityTblRef=");
			sb.Append(getDetailsEntityTblRef());
			sb.Append(", ");
			sb.Append("fullInfo=");
			sb.Append(getFullInfo());
			sb.Append("}");
			return sb.ToString();
		}

		public override int GetHashCode() {
			// Computed on the first call only; 0 means not yet cached.
			if(hash == 0) {
				int h = TYPE_HASH;
				// Each field hash gets its own fixed offset before the XOR, so the same hash in
				// two different fields contributes differently. The fields are dereferenced
				// without null checks, which relies on the checks in create and the setters.
				h ^= detailsCore.GetHashCode()+0x68cd2db1;
				h ^= detailsEntity.GetHashCode()+0x6d952575;
				h ^= detailsEntityTblRef.GetHashCode()+0x328ce5ca;
				h ^= fullInfo.GetHashCode()-168668883;
				// A 0 result is replaced by TYPE_HASH so that it cannot be mistaken for an empty
				// cache.
				hash = ((h != 0)? h:TYPE_HASH);
			}
			return hash;
		}
	}
}
