/*
 * Tagged union of three cases. Variant 0 carries a string payload, while variants 1 and 2 carry
 * nothing and are returned as shared constants. The variant number selects the case for every is
 * and as accessor, for ToString, for equality and for the hash. The as accessor checks the tag
 * before casting the stored object.
 */
using System;
using com.ms.vjsharp.lang;
using java.lang;
using genrap.odl.intf.types.fixer;
using schema.runtime.err;
using ocean.common;
namespace genrap.odl.intf.types.fixer {
	public class ParamFixerMsgType : schema.runtime.datatypes.ImmObject {
		/// <summary>
		/// Used only for the payload-free variants, which means the two static constants.
		/// </summary>
		private ParamFixerMsgType(int variant) {
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		/// <summary>
		/// Used for the payload variant; the value is checked non-null, which keeps null as the
		/// marker of a payload-free case.
		/// </summary>
		private ParamFixerMsgType(int variant, object value) {
			this.hash = 0;
			schema.runtime.err.SchemaException.ensure(value!=null);
			this.variant = variant;
			this.value = value;
		}
		public static genrap.odl.intf.types.fixer.ParamFixerMsgType createUnknownEntity(string value) {
			return new ParamFixerMsgType(0, value);
		}
		public static genrap.odl.intf.types.fixer.ParamFixerMsgType createUnknownValueParam() {
			return genrap.odl.intf.types.fixer.ParamFixerMsgType.CONST_UNKNOWNVALUEPARAM;
		}
		public static genrap.odl.intf.types.fixer.ParamFixerMsgType createUnknownEntityParam() {
			return genrap.odl.intf.types.fixer.ParamFixerMsgType.CONST_UNKNOWNENTITYPARAM;
		}
		public virtual bool isUnknownEntity() {
			return this.variant==0;
		}
		/// <summary>
		/// Only meaningful on variant 0; the tag is checked with ensure before the stored object is
		/// cast to string.
		/// </summary>
		public virtual string asUnknownEntity() {
			schema.runtime.err.SchemaException.ensure(this.isUnknownEntity());
			return ((string)(this.value));
		}
		public virtual bool isUnknownValueParam() {
			return this.variant==1;
		}
		public virtual bool isUnknownEntityParam() {
			return this.variant==2;
		}
		public virtual void match() {
			if (this.isUnknownEntity()) {
			}
			else if (this.isUnknownValueParam()) {
			}
			else if (this.isUnknownEntityParam()) {
			}
			else {
				throw ocean.common.Err.errM(this);
			}
		}
		/// <summary>
		/// Unlike match, this also reads the payload of variant 0 through its checked accessor and
		/// discards the result.
		/// </summary>
		public virtual void matchUnpack() {
			if (this.isUnknownEntity()) {
				this.asUnknownEntity();
			}
			else if (this.isUnknownValueParam()) {
			}
			else if (this.isUnknownEntityParam()) {
			}
			else {
				throw ocean.common.Err.errM(this);
			}
		}
		public override string ToString() {
			if (this.isUnknownEntity()) return new java.lang.StringBuffer().append("UnknownEntity(").append(this.asUnknownEntity()).append(")").ToString();
			if (this.isUnknownValueParam()) return "UnknownValueParam";
			if (this.isUnknownEntityParam()) return "UnknownEntityParam";
			throw schema.runtime.err.SchemaException.err();
		}
		public virtual bool eq(genrap.odl.intf.types.fixer.ParamFixerMsgType obj) {
			if (obj==null) {
				return false;
			}
			if (this==obj) {
				return true;
			}
			// Two instances are equal when their tags match and their payloads are either both
			// null or Equal, so UnknownEntity(a) equals a separately created UnknownEntity(a).
			return this.variant==obj.variant && (this.value==null ? obj.value==null : obj.value!=null && this.value.Equals(obj.value));
		}
		public override bool Equals(object obj) {
			return obj is ParamFixerMsgType && this.eq((ParamFixerMsgType)obj);
		}
		public override int GetHashCode() {
			if (this.hash==0) {
				// The seed comes from the tag: 1601 for variant 0 and 1523 for variant 1. It is
				// then mixed with the string hash of the payload, or with a fixed constant when
				// there is no payload. Zero is reserved as the not-yet-computed marker.
				int v = this.variant*(this.variant-79)+1601;
				if (this.value!=null) {
					v ^= this.value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)this.value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value);
				}
				else {
					v ^= -146350714;
				}
				this.hash = v!=0 ? v : -146350714;
			}
			return this.hash;
		}
		private int hash;
		private static readonly genrap.odl.intf.types.fixer.ParamFixerMsgType CONST_UNKNOWNVALUEPARAM = new genrap.odl.intf.types.fixer.ParamFixerMsgType(1);
		private static readonly genrap.odl.intf.types.fixer.ParamFixerMsgType CONST_UNKNOWNENTITYPARAM = new genrap.odl.intf.types.fixer.ParamFixerMsgType(2);
		private readonly int variant;
		private readonly object value;
	}
}
