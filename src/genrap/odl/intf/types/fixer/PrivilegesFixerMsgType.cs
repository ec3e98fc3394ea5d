/*
 * Tagged union of six cases, which QueryFixerMsg wraps as its privileges variant. Variants 0 and 1
 * have no payload and are shared constants. Variants 2, 3 and 5 carry a string, and variant 4
 * carries an AttributeFixerMsg. The integer variant drives every accessor, ToString, equality and
 * the hash, and each as accessor checks the tag before casting the stored object.
 */
using System;
using com.ms.vjsharp.lang;
using java.lang;
using genrap.odl.intf.types.fixer;
using schema.runtime.err;
using ocean.common;
namespace genrap.odl.intf.types.fixer {
	public class PrivilegesFixerMsgType : schema.runtime.datatypes.ImmObject {
		/// <summary>
		/// Used only for the two payload-free constants.
		/// </summary>
		private PrivilegesFixerMsgType(int variant) {
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		/// <summary>
		/// Every factory for variants 2 to 5 passes through here, with the payload checked non-null
		/// by ensure.
		/// </summary>
		private PrivilegesFixerMsgType(int variant, object value) {
			this.hash = 0;
			schema.runtime.err.SchemaException.ensure(value!=null);
			this.variant = variant;
			this.value = value;
		}
		public static genrap.odl.intf.types.fixer.PrivilegesFixerMsgType createNoSQLAccess() {
			return genrap.odl.intf.types.fixer.PrivilegesFixerMsgType.CONST_NOSQLACCESS;
		}
		public static genrap.odl.intf.types.fixer.PrivilegesFixerMsgType createNoSQLWhereAccess() {
			return genrap.odl.intf.types.fixer.PrivilegesFixerMsgType.CONST_NOSQLWHEREACCESS;
		}
		/// <summary>
		/// Variants 2, 3 and 5 all store a plain string, so only the tag tells them apart. Two
		/// payloads with equal text but different tags are unequal.
		/// </summary>
		public static genrap.odl.intf.types.fixer.PrivilegesFixerMsgType createNoFuncAccess(string value) {
			return new PrivilegesFixerMsgType(2, value);
		}
		public static genrap.odl.intf.types.fixer.PrivilegesFixerMsgType createNoEntityAccess(string value) {
			return new PrivilegesFixerMsgType(3, value);
		}
		public static genrap.odl.intf.types.fixer.PrivilegesFixerMsgType createNoAttrAccess(genrap.odl.intf.types.fixer.AttributeFixerMsg value) {
			return new PrivilegesFixerMsgType(4, value);
		}
		public static genrap.odl.intf.types.fixer.PrivilegesFixerMsgType createNoGroupDefinition(string value) {
			return new PrivilegesFixerMsgType(5, value);
		}
		/// <summary>
		/// Convenience wrapper: it builds the AttributeFixerMsg from the two names with its create
		/// method, so any argument checks there run first.
		/// </summary>
		public static genrap.odl.intf.types.fixer.PrivilegesFixerMsgType mkNoAttrAccess(string entity, string attribute) {
			return genrap.odl.intf.types.fixer.PrivilegesFixerMsgType.createNoAttrAccess(genrap.odl.intf.types.fixer.AttributeFixerMsg.create(entity, attribute));
		}
		public virtual bool isNoSQLAccess() {
			return this.variant==0;
		}
		public virtual bool isNoSQLWhereAccess() {
			return this.variant==1;
		}
		public virtual bool isNoFuncAccess() {
			return this.variant==2;
		}
		public virtual string asNoFuncAccess() {
			schema.runtime.err.SchemaException.ensure(this.isNoFuncAccess());
			return ((string)(this.value));
		}
		public virtual bool isNoEntityAccess() {
			return this.variant==3;
		}
		public virtual string asNoEntityAccess() {
			schema.runtime.err.SchemaException.ensure(this.isNoEntityAccess());
			return ((string)(this.value));
		}
		public virtual bool isNoAttrAccess() {
			return this.variant==4;
		}
		/// <summary>
		/// The tag is checked before the cast. The payload is the object passed to
		/// createNoAttrAccess or built by mkNoAttrAccess.
		/// </summary>
		public virtual genrap.odl.intf.types.fixer.AttributeFixerMsg asNoAttrAccess() {
			schema.runtime.err.SchemaException.ensure(this.isNoAttrAccess());
			return ((genrap.odl.intf.types.fixer.AttributeFixerMsg)(this.value));
		}
		public virtual bool isNoGroupDefinition() {
			return this.variant==5;
		}
		public virtual string asNoGroupDefinition() {
			schema.runtime.err.SchemaException.ensure(this.isNoGroupDefinition());
			return ((string)(this.value));
		}
		public virtual void match() {
			if (this.isNoSQLAccess()) {
			}
			else if (this.isNoSQLWhereAccess()) {
			}
			else if (this.isNoFuncAccess()) {
			}
			else if (this.isNoEntityAccess()) {
			}
			else if (this.isNoAttrAccess()) {
			}
			else if (this.isNoGroupDefinition()) {
			}
			else {
				throw ocean.common.Err.errM(this);
			}
		}
		/// <summary>
		/// Same dispatch as match, but for the payload variants it also runs the checked as
		/// accessor and discards its result.
		/// </summary>
		public virtual void matchUnpack() {
			if (this.isNoSQLAccess()) {
			}
			else if (this.isNoSQLWhereAccess()) {
			}
			else if (this.isNoFuncAccess()) {
				this.asNoFuncAccess();
			}
			else if (this.isNoEntityAccess()) {
				this.asNoEntityAccess();
			}
			else if (this.isNoAttrAccess()) {
				this.asNoAttrAccess();
			}
			else if (this.isNoGroupDefinition()) {
				this.asNoGroupDefinition();
			}
			else {
				throw ocean.common.Err.errM(this);
			}
		}
		public override string ToString() {
			if (this.isNoSQLAccess()) return "NoSQLAccess";
			if (this.isNoSQLWhereAccess()) return "NoSQLWhereAccess";
			if (this.isNoFuncAccess()) return new java.lang.StringBuffer().append("NoFuncAccess(").append(this.asNoFuncAccess()).append(")").ToString();
			if (this.isNoEntityAccess()) return new java.lang.StringBuffer().append("NoEntityAccess(").append(this.asNoEntityAccess()).append(")").ToString();
			// The attribute payload is appended as an object, so its own ToString supplies the
			// text inside NoAttrAccess(...).
			if (this.isNoAttrAccess()) return new java.lang.StringBuffer().append("NoAttrAccess(").append(((object)(this.asNoAttrAccess()))).append(")").ToString();
			if (this.isNoGroupDefinition()) return new java.lang.StringBuffer().append("NoGroupDefinition(").append(this.asNoGroupDefinition()).append(")").ToString();
			throw schema.runtime.err.SchemaException.err();
		}
		public virtual bool eq(genrap.odl.intf.types.fixer.PrivilegesFixerMsgType obj) {
			if (obj==null) {
				return false;
			}
			if (this==obj) {
				return true;
			}
			// Payloads compare with their own Equals, so attribute variants are equal only as far
			// as AttributeFixerMsg.Equals says.
			return this.variant==obj.variant && (this.value==null ? obj.value==null : obj.value!=null && this.value.Equals(obj.value));
		}
		public override bool Equals(object obj) {
			return obj is PrivilegesFixerMsgType && this.eq((PrivilegesFixerMsgType)obj);
		}
		public override int GetHashCode() {
			if (this.hash==0) {
				// Tag seeds for variants 0 to 5 are 1601, 1523, 1447, 1373, 1301 and 1231. String
				// payloads mix in StringImpl.hashCode, the attribute payload mixes in
				// ObjectImpl.hashCode, and payload-free variants use a fixed constant.
				int v = this.variant*(this.variant-79)+1601;
				if (this.value!=null) {
					v ^= this.value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)this.value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value);
				}
				else {
					v ^= -1511671397;
				}
				// Zero stays reserved for the not-yet-computed state of the cache.
				this.hash = v!=0 ? v : -1511671397;
			}
			return this.hash;
		}
		private int hash;
		private static readonly genrap.odl.intf.types.fixer.PrivilegesFixerMsgType CONST_NOSQLACCESS = new genrap.odl.intf.types.fixer.PrivilegesFixerMsgType(0);
		private static readonly genrap.odl.intf.types.fixer.PrivilegesFixerMsgType CONST_NOSQLWHEREACCESS = new genrap.odl.intf.types.fixer.PrivilegesFixerMsgType(1);
		private readonly int variant;
		private readonly object value;
	}
}
