/*
 * Immutable value naming an attribute by an EntityRef, an AttrRef, a string name and an optional
 * ExprFormat. Instances come only from create and the set* methods, which check ent, attr and name
 * for null, so only format can be null. Each set* call builds a new instance with one field
 * replaced. eq compares all four fields through null-safe helpers, and GetHashCode folds the same
 * four fields into a lazily cached value.
 */
namespace genrap.ufn.intf.types {
using System;
using EntityRef = genrap.odl.intf.types.expr.EntityRef;
using AttrRef = genrap.odl.intf.types.expr.AttrRef;
using ImmObject = schema.runtime.datatypes.ImmObject;
using StringBuffer = java.lang.StringBuffer;
using StringImpl = com.ms.vjsharp.lang.StringImpl;
using SchemaException = schema.runtime.err.SchemaException;
using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;

/// <summary>
/// immutable type
/// </summary>
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class UFAttrName : ImmObject {
	private const int TYPE_HASH = -873089587;

	private int hash;
	private readonly EntityRef ent;
	private readonly AttrRef attr;
	private readonly String name;
	private readonly ExprFormat format;

	/// <summary>
	/// Private, so every instance passes through the null checks in create or a setter; hash starts
	/// at 0, the uncomputed marker.
	/// </summary>
	private UFAttrName(EntityRef ent, AttrRef attr, String name,
	              ExprFormat format) {
		this.hash = 0;
		this.ent = ent;
		this.attr = attr;
		this.name = name;
		this.format = format;
	}

	public static UFAttrName create(EntityRef ent, AttrRef attr, String name,
	                                ExprFormat formatOrNull) {
		SchemaException.ensure(ent != null);
		SchemaException.ensure(attr != null);
		SchemaException.ensure(name != null);
		return new UFAttrName(ent, attr, name, formatOrNull);
	}

	public virtual EntityRef getEnt() {
		return ent;
	}

	public virtual AttrRef getAttr() {
		return attr;
	}

	public virtual String getName() {
		return name;
	}

	public virtual ExprFormat tryGetFormat() {
		return format;
	}

	public virtual UFAttrName setEnt(EntityRef ent) {
		SchemaException.ensure(ent != null);
		return new UFAttrName(ent, attr, name, format);
	}

	public virtual UFAttrName setAttr(AttrRef attr) {
		SchemaException.ensure(attr != null);
		return new UFAttrName(ent, attr, name, format);
	}

	public virtual UFAttrName setName(String name) {
		SchemaException.ensure(name != null);
		return new UFAttrName(ent, attr, name, format);
	}

	/// <summary>
	/// The one setter without a null check: passing null clears the format.
	/// </summary>
	public virtual UFAttrName setFormat(ExprFormat formatOrNull) {
		return new UFAttrName(ent, attr, name, formatOrNull);
	}

	override public bool Equals(Object obj) {
		return (obj is UFAttrName) && eq((UFAttrName) obj);
	}

	public virtual bool eq(UFAttrName obj) {
		if (obj == null) {
			return false;
		}
		if (this == obj) {
			return true;
		}
		// Fields are compared in the order ent, attr, name, format, and the chain stops at the
		// first mismatch.
		return (eqEnt(this, obj) && eqAttr(this, obj) && eqName(this, obj) && eqFormat(this, obj));
	}

	private static bool eqEnt(UFAttrName o1, UFAttrName o2) {
		EntityRef value1 = o1.getEnt();
		EntityRef value2 = o2.getEnt();
		return value1 == null ? value2 == null : value2 != null && value1.eq(value2);
	}

	private static bool eqAttr(UFAttrName o1, UFAttrName o2) {
		AttrRef value1 = o1.getAttr();
		AttrRef value2 = o2.getAttr();
		return value1 == null ? value2 == null : value2 != null && value1.eq(value2);
	}

	private static bool eqName(UFAttrName o1, UFAttrName o2) {
		String value1 = o1.getName();
		String value2 = o2.getName();
		return value1 == null ? value2 == null : value2 != null && StringImpl.equals(value1, value2);
	}

	private static bool eqFormat(UFAttrName o1, UFAttrName o2) {
		ExprFormat value1 = o1.tryGetFormat();
		ExprFormat value2 = o2.tryGetFormat();
		// Two null formats are equal; a null format and a non-null one are not.
		return value1 == null ? value2 == null : value2 != null && value1.eq(value2);
	}

	override public String ToString() {
		StringBuffer sb = new StringBuffer();
		sb.append("{");
		sb.append("ent=");
		sb.append(getEnt());
		sb.append(", ");
		sb.append("attr=");
		sb.append(getAttr());
		sb.append(", ");
		sb.append("name=");
		sb.append(getName());
		sb.append(", ");
		sb.append("format=");
		sb.append(tryGetFormat());
		sb.append("}");
		return sb.ToString();
	}

	override public int GetHashCode() {
		if (hash == 0) {
			int h = TYPE_HASH;
			// Each field's hash is offset by its own constant before the XOR. With distinct
			// offsets, equal hashes in two fields no longer XOR to zero.
			h ^= ent.GetHashCode() +1227375003;
			h ^= attr.GetHashCode() +-606193855;
			h ^= StringImpl.hashCode(name) +-605825061;
			// An absent format still contributes its offset, so a null format and a format whose
			// hash is 0 give the same term.
			h ^= (format != null ? format.GetHashCode() +1701724487 : 1701724487);
			// 0 stays reserved as the not-yet-computed marker, so a result of 0 is replaced by
			// TYPE_HASH.
			hash = (h!=0)? h : TYPE_HASH;
		}
		return hash;
	}

	/// <summary>
	/// ObjectImpl.clone(this) runs first, then a shallow copy is returned that shares ent, attr,
	/// name, format and the cached hash value.
	/// </summary>
	[com.ms.vjsharp.cor.JavaFlags(4227077)]
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	new public virtual Object MemberwiseClone()
	{ObjectImpl.clone(this);
	return base.MemberwiseClone();}

}


}
