/*
 * Tagged union in which variant selects one of four cases: a string entity (0), a payload-free
 * unknown entity (1), a string fun (2), or a UFTValueNd value (3). Each create method fixes the
 * variant. The as methods check the variant before casting value, and eq and GetHashCode combine
 * variant and payload. The unknown-entity case is one shared instance with a null value; every
 * other variant requires a non-null value.
 */
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime;
using ocean.common;
using System;
using java;
using java.lang;


namespace genrap.ufscomp.types {


[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class UFTCtxElemKind : schema.runtime.datatypes.ImmObject {

	private const int TYPE_HASH = -381202649;
	/// <summary>
	/// Lazily cached hash, where 0 means not yet computed.
	/// </summary>
	private int hash;

	private static readonly UFTCtxElemKind CONST_UNKNOWNENTITY = new UFTCtxElemKind(1);

	private readonly int variant;

	private readonly object value;

	private UFTCtxElemKind(int variant) {
		this.hash = 0;
		this.variant = variant;
		this.value = null;
	}

	/// <summary>
	/// Used by every variant that carries a payload; a null value fails ensure, so
	/// createEntity(null) or createFun(null) throws here.
	/// </summary>
	private UFTCtxElemKind(int variant, object value) {
		this.hash = 0;
		schema.runtime.err.SchemaException.ensure(value != null);
		this.variant = variant;
		this.value = value;
	}

	public static UFTCtxElemKind createEntity(string value) {
		return new UFTCtxElemKind(0, value);
	}

	/// <summary>
	/// Returns the same instance on every call, so eq on two unknown entities ends at the reference
	/// check.
	/// </summary>
	public static UFTCtxElemKind createUnknownEntity() {
		return genrap.ufscomp.types.UFTCtxElemKind.CONST_UNKNOWNENTITY;
	}

	public static UFTCtxElemKind createFun(string value) {
		return new UFTCtxElemKind(2, value);
	}

	public static UFTCtxElemKind createValue(UFTValueNd value) {
		return new UFTCtxElemKind(3, value);
	}

	/// <summary>
	/// Wraps the SelValue in a UFTValueNd first, then builds a value variant from it.
	/// </summary>
	public static UFTCtxElemKind mkValue(SelValue selValue) {
		return genrap.ufscomp.types.UFTCtxElemKind.createValue(UFTValueNd.create(selValue));
	}

	public virtual bool isEntity() {
		return this.variant == 0;
	}

	public virtual string asEntity() {
		schema.runtime.err.SchemaException.ensure(this.isEntity());
		return com.ms.vjsharp.lang.VerifierFix.genCastToString(this.value);
	}

	public virtual bool isUnknownEntity() {
		return this.variant == 1;
	}

	public virtual bool isFun() {
		return this.variant == 2;
	}

	public virtual string asFun() {
		schema.runtime.err.SchemaException.ensure(this.isFun());
		return com.ms.vjsharp.lang.VerifierFix.genCastToString(this.value);
	}

	public virtual bool isValue() {
		return this.variant == 3;
	}

	public virtual UFTValueNd asValue() {
		schema.runtime.err.SchemaException.ensure(this.isValue());
		return (UFTValueNd) this.value;
	}

	/// <summary>
	/// Does nothing for variants 0 to 3 and throws Err.errM for any other variant number.
	/// </summary>
	public virtual void match() {
		if (this.isEntity()) {
		}
		else if (this.isUnknownEntity()) {
		}
		else if (this.isFun()) {
		}
		else if (this.isValue()) {
		}
		else {
			throw ocean.common.Err.errM(this);
		}
	}

	/// <summary>
	/// Makes the same check as match, but also calls each payload accessor, whose ensure confirms
	/// the variant before the cast.
	/// </summary>
	public virtual void matchUnpack() {
		if (this.isEntity()) {
			string vEntity = this.asEntity();
		}
		else if (this.isUnknownEntity()) {
		}
		else if (this.isFun()) {
			string vFun = this.asFun();
		}
		else if (this.isValue()) {
			UFTValueNd vValue = this.asValue();
		}
		else {
			throw ocean.common.Err.errM(this);
		}
	}

	public override string ToString() {
		if (this.isEntity()) {
			return new java.lang.StringBuffer().append("entity(").append(this.asEntity()).append(")").ToString();
		}
		else {
			if (this.isUnknownEntity()) {
				return "unknownEntity";
			}
			else {
				if (this.isFun()) {
					return new java.lang.StringBuffer().append("fun(").append(this.asFun()).append(")").ToString();
				}
				else {
					if (this.isValue()) {
						return new java.lang.StringBuffer().append("value(").append(this.asValue()).append(")").ToString();
					}
				}
			}
		}
		// Reached only if variant lies outside 0 to 3, which none of the factories here create.
		throw schema.runtime.err.SchemaException.err();
	}

	public virtual bool eq(UFTCtxElemKind obj) {
		bool result;
		if (obj == null) {
			result = false;
		}
		else {
			if (this == obj) {
				result = true;
			}
			else {
				// Variant is compared first, so an entity and a fun holding the same string
				// differ. Payloads compare with Equals, and null matches only null.
				result = this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value));
			}
		}
		return result;
	}

	public override bool Equals(object obj) {
		return obj is genrap.ufscomp.types.UFTCtxElemKind && this.eq((genrap.ufscomp.types.UFTCtxElemKind)(object) obj);
	}

	public override int GetHashCode() {
		if (this.hash == 0) {
			// The seed depends on variant: 0 gives 1601, 1 gives 1*(1-79)+1601 = 1523, 2 gives
			// 1447 and 3 gives 1373. It is then XORed with the payload's string or object hash, or
			// with TYPE_HASH when there is no payload.
			int res = this.variant * (this.variant - 79) + 1601;
			if (this.value != null) {
				res ^= this.value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) this.value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value);
			}
			else {
				res ^= -381202649;
			}
			this.hash = res != 0 ? res : -381202649;
		}
		return this.hash;
	}

	[com.ms.vjsharp.cor.JavaFlags(4227077)]
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual object MemberwiseClone() {
		ObjectImpl.clone((object) this);
		return base.MemberwiseClone();
	}
}
}
