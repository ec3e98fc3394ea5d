/*
 * Models an immutable record of a group name, a PrivilegeKind, a negative Privileges set and a
 * DangerousFuncs value. Instances come only from create, which rejects any null field, and from
 * the setX methods, which each return a copy with one field replaced under the same null check, so
 * no instance built here holds a null field. eq compares the four fields in order and stops at the
 * first mismatch, and GetHashCode mixes the four field hashes once and caches the result in hash.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
namespace genrap.odl.intf.types.erschema {
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PrivilegeGroup : schema.runtime.datatypes.ImmObject {

		/// <summary>
		/// Cached hash code; 0 means not yet computed, and GetHashCode never stores 0.
		/// </summary>
		private int hash = 0;

		/// <summary>
		/// Seed for GetHashCode and the value stored instead when the mixed result is 0.
		/// </summary>
		private const int TYPE_HASH = 1222468206;

		private readonly string groupName;
		private readonly genrap.odl.intf.types.erschema.PrivilegeKind privilegeKind;
		private readonly genrap.odl.intf.types.erschema.Privileges negativeP;
		private readonly genrap.odl.intf.types.erschema.DangerousFuncs forbidden;

		/// <summary>
		/// Private so that every instance is built through create or a setter and passes their null
		/// checks.
		/// </summary>
		private PrivilegeGroup(string groupName, genrap.odl.intf.types.erschema.PrivilegeKind privilegeKind, genrap.odl.intf.types.erschema.Privileges negativeP, genrap.odl.intf.types.erschema.DangerousFuncs forbidden) {
			this.groupName = groupName;
			this.privilegeKind = privilegeKind;
			this.negativeP = negativeP;
			this.forbidden = forbidden;
		}

		public static genrap.odl.intf.types.erschema.PrivilegeGroup create(string groupName, genrap.odl.intf.types.erschema.PrivilegeKind privilegeKind, genrap.odl.intf.types.erschema.Privileges negativeP, genrap.odl.intf.types.erschema.DangerousFuncs forbidden) {
			SchemaException.ensure(groupName != null);
			SchemaException.ensure(privilegeKind != null);
			SchemaException.ensure(negativeP != null);
			SchemaException.ensure(forbidden != null);

			return new PrivilegeGroup(groupName, privilegeKind, negativeP, forbidden);
		}

		public virtual string getGroupName() {
			return this.groupName;
		}

		public virtual genrap.odl.intf.types.erschema.PrivilegeKind getPrivilegeKind() {
			return this.privilegeKind;
		}

		public virtual genrap.odl.intf.types.erschema.Privileges getNegativeP() {
			return this.negativeP;
		}

		public virtual genrap.odl.intf.types.erschema.DangerousFuncs getForbidden() {
			return this.forbidden;
		}

		public virtual genrap.odl.intf.types.erschema.PrivilegeGroup setGroupName(string groupName) {
			SchemaException.ensure(groupName != null);

			return new PrivilegeGroup(groupName, this.privilegeKind, this.negativeP, this.forbidden);
		}

		public virtual genrap.odl.intf.types.erschema.PrivilegeGroup setPrivilegeKind(genrap.odl.intf.types.erschema.PrivilegeKind privilegeKind) {
			SchemaException.ensure(privilegeKind != null);

			return new PrivilegeGroup(this.groupName, privilegeKind, this.negativeP, this.forbidden);
		}

		public virtual genrap.odl.intf.types.erschema.PrivilegeGroup setNegativeP(genrap.odl.intf.types.erschema.Privileges negativeP) {
			SchemaException.ensure(negativeP != null);

			return new PrivilegeGroup(this.groupName, this.privilegeKind, negativeP, this.forbidden);
		}

		public virtual genrap.odl.intf.types.erschema.PrivilegeGroup setForbidden(genrap.odl.intf.types.erschema.DangerousFuncs forbidden) {
			SchemaException.ensure(forbidden != null);

			return new PrivilegeGroup(this.groupName, this.privilegeKind, this.negativeP, forbidden);
		}

		public override bool Equals(object obj) {
			return (obj is PrivilegeGroup && this.eq((PrivilegeGroup)obj));
		}

		/// <summary>
		/// A null argument is unequal and the same reference is equal at once; otherwise the fields
		/// are compared in declaration order, and &amp;&amp; stops at the first one that differs.
		/// </summary>
		public virtual bool eq(genrap.odl.intf.types.erschema.PrivilegeGroup obj) {
			if (obj == null)
				return false;
			if (this == obj)
				return true;

			return
				eqGroupName(this, obj)
				&& eqPrivilegeKind(this, obj)
				&& eqNegativeP(this, obj)
				&& eqForbidden(this, obj)
			;
		}

		/// <summary>
		/// Null-tolerant comparison: two nulls match, one null does not, and two names match when
		/// StringImpl.equals holds.
		/// </summary>
		private static bool eqGroupName(genrap.odl.intf.types.erschema.PrivilegeGroup o1, genrap.odl.intf.types.erschema.PrivilegeGroup o2) {
			string v1 = o1.getGroupName();
			string v2 = o2.getGroupName();

			return
				(v1 == null)
				? (v2 == null)
				: (v2 != null && StringImpl.equals(v1, v2))
			;
		}

		private static bool eqPrivilegeKind(genrap.odl.intf.types.erschema.PrivilegeGroup o1, genrap.odl.intf.types.erschema.PrivilegeGroup o2) {
			genrap.odl.intf.types.erschema.PrivilegeKind v1 = o1.getPrivilegeKind();
			genrap.odl.intf.types.erschema.PrivilegeKind v2 = o2.getPrivilegeKind();

			return
				(v1 == null)
				? (v2 == null)
				: (v2 != null && v1.eq(v2))
			;
		}

		private static bool eqNegativeP(genrap.odl.intf.types.erschema.PrivilegeGroup o1, genrap.odl.intf.types.erschema.PrivilegeGroup o2) {
			genrap.odl.intf.types.erschema.Privileges v1 = o1.getNegativeP();
			genrap.odl.intf.types.erschema.Privileges v2 = o2.getNegativeP();

			return
				(v1 == null)
				? (v2 == null)
				: (v2 != null && v1.eq(v2))
			;
		}

		private static bool eqForbidden(genrap.odl.intf.types.erschema.PrivilegeGroup o1, genrap.odl.intf.types.erschema.PrivilegeGroup o2) {
			genrap.odl.intf.types.erschema.DangerousFuncs v1 = o1.getForbidden();
			genrap.odl.intf.types.erschema.DangerousFuncs v2 = o2.getForbidden();

			return
				(v1 == null)
				? (v2 == null)
				: (v2 != null && v1.eq(v2))
			;
		}

		/// <summary>
		/// Produces {groupName=..., privilegeKind=..., negativeP=..., forbidden=...}, each field
		/// rendered through StringBuffer.append.
		/// </summary>
		public override String ToString() {
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");

			sb.append("groupName=");
			sb.append(this.getGroupName());
			sb.append(", ");

			sb.append("privilegeKind=");
			sb.append((object)(this.getPrivilegeKind()));
			sb.append(", ");

			sb.append("negativeP=");
			sb.append((object)(this.getNegativeP()));
			sb.append(", ");

			sb.append("forbidden=");
			sb.append((object)(this.getForbidden()));
			sb.append("}");

			return sb.ToString();
		}

		/// <summary>
		/// XORs TYPE_HASH with each field's hash plus a constant of its own, so the same hash in
		/// different fields mixes in differently. The result is kept in hash and reused on later
		/// calls; a mix that comes out as exactly 0 is replaced by TYPE_HASH, since 0 would read as
		/// not yet computed and force recomputation every time.
		/// </summary>
		public override int GetHashCode() {
			if (this.hash == 0) {
				int result = TYPE_HASH;

				result ^= (StringImpl.hashCode(this.groupName) + -719453606);
				result ^= (this.privilegeKind.GetHashCode() + -120749419);
				result ^= (this.negativeP.GetHashCode() + -746590357);
				result ^= (this.forbidden.GetHashCode() + -2027679575);

				this.hash = (result == 0 ? TYPE_HASH : result);
			}

			return this.hash;
		}

		/// <summary>
		/// Invokes ObjectImpl.clone on this, then returns the shallow copy from
		/// base.MemberwiseClone.
		/// </summary>
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual Object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
