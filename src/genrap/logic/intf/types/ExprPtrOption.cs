/*
 * Represents an optional expression pointer as an immutable tagged value, where variant 0 is the
 * shared none singleton and variant 1 wraps a non-null RSExprPtr. The is methods test the variant,
 * asPtr unwraps after a check, and eq, GetHashCode and ToString branch on the variant.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using genrap.reportschema.selAndPtrs;
using genrap.logic.intf.types;

namespace genrap.logic.intf.types {

	/**
	 * An optional expression pointer: either none
	 * or a pointer to an expression.
	 */
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ExprPtrOption : ImmObject {
	
		private ExprPtrOption(int variant) {
			hash=0;
			this.variant=variant;this.value=null;
		}


		private ExprPtrOption(int variant, Object value) {
			hash=0;
			SchemaException.ensure(value != null);
			this.variant=variant;this.value=value;
		}




		public static ExprPtrOption createNone() {
			return CONST_NONE;
		}

		/// <summary>
		/// Allocates a new instance on each call; a null pointer fails the constructor's ensure, so
		/// absence must be expressed with createNone.
		/// </summary>
		public static ExprPtrOption createPtr(RSExprPtr value) {
			return new ExprPtrOption(1, value);
		}

	
		public virtual  bool isNone() {
			return variant == 0;
		}

		public virtual  bool isPtr() {
			return variant == 1;
		}

		/// <summary>
		/// Throws through ensure when called on none, so callers test isPtr first.
		/// </summary>
		public virtual RSExprPtr asPtr() {
			SchemaException.ensure(isPtr());
			return (RSExprPtr)value;
		}

		public virtual void match() {
		if(isNone()) {
		} else if(isPtr()) {
		} else { 
			throw ocean.common.Err.errM(this);
		}}

		public virtual void matchUnpack() {
		if(isNone()) {
		} else if(isPtr()) {
				asPtr();
		} else { 
			throw ocean.common.Err.errM(this);
		}}


		public override  String ToString() {
			if(isNone()) {
				return "none";
			} else if(isPtr()) {
				return "ptr("
				+asPtr()
				+")";
			} else {
            		throw SchemaException.err();
           	}
		}

		public virtual  bool eq(ExprPtrOption obj) {
			if(obj==null) {
				return false;
			}
			if(this==obj) {
				return true;
			}
			if(variant==obj.variant&&(value==null
			?obj.value==null
			:obj.value!=null&&this.value.Equals(obj.value))) {
				return true;
			}
			return false;
		}

		public override bool Equals(Object obj) {
			return obj is ExprPtrOption&&eq((ExprPtrOption)obj);
		}
	
		/// <summary>
		/// None hashes to 1601 XOR TYPE_HASH; a pointer starts from 1*(-78)+1601 = 1523, which is
		/// then XORed with the pointer's hash.
		/// </summary>
		public override int GetHashCode() {
			if(hash==0) {
				int hashCode=(variant*(variant-79))+1601;
				if(value!=null) { 
				    Object val=value;
				    hashCode^=val is String?com.ms.vjsharp.lang.StringImpl.hashCode((String)val)
					         :com.ms.vjsharp.lang.ObjectImpl.hashCode(val);
				      } else {
						  hashCode^=TYPE_HASH;
				      }
				hash=hashCode==0?TYPE_HASH:hashCode;
			}
			return hash;
		}
	
		private const int TYPE_HASH = 1417262702;
		private int hash;
	
		private static readonly ExprPtrOption
		    CONST_NONE = new ExprPtrOption(0);
	
		private readonly int variant;
		private readonly Object value;
	}


}
