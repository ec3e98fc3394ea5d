/*
 * Immutable pair of an entity name and its PKColumns, built by create and changed only through
 * setEntName and setCols, which return new instances. Both fields are checked for null on every
 * path into the private constructor, so equality and hashing treat them as always present. The
 * hash is computed once and cached.
 */
namespace genrap.ufn.intf.types {
using System;
using PKColumns = genrap.odl.intf.types.erschema.PKColumns;
using ImmObject = schema.runtime.datatypes.ImmObject;
using StringBuffer = java.lang.StringBuffer;
using StringImpl = com.ms.vjsharp.lang.StringImpl;
using SchemaException = schema.runtime.err.SchemaException;
using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;

/// <summary>
/// immutable type
/// </summary>
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class UFDefKey : ImmObject {
	private const int TYPE_HASH = 1853910539;

	private int hash;
	private readonly String entName;
	private readonly PKColumns cols;

	private UFDefKey(String entName, PKColumns cols) {
		this.hash = 0;
		this.entName = entName;
		this.cols = cols;
	}

	public static UFDefKey create(String entName, PKColumns cols) {
		SchemaException.ensure(entName != null);
		SchemaException.ensure(cols != null);
		return new UFDefKey(entName, cols);
	}

	public virtual String getEntName() {
		return entName;
	}

	public virtual PKColumns getCols() {
		return cols;
	}

	public virtual UFDefKey setEntName(String entName) {
		SchemaException.ensure(entName != null);
		return new UFDefKey(entName, cols);
	}

	public virtual UFDefKey setCols(PKColumns cols) {
		SchemaException.ensure(cols != null);
		return new UFDefKey(entName, cols);
	}

	override public bool Equals(Object obj) {
		return (obj is UFDefKey) && eq((UFDefKey) obj);
	}

	public virtual bool eq(UFDefKey obj) {
		if (obj == null) {
			return false;
		}
		if (this == obj) {
			return true;
		}
		// eqEntName compares the strings by value through StringImpl.equals, and eqCols delegates
		// to PKColumns.eq.
		return (eqEntName(this, obj) && eqCols(this, obj));
	}

	private static bool eqEntName(UFDefKey o1, UFDefKey o2) {
		String value1 = o1.getEntName();
		String value2 = o2.getEntName();
		return value1 == null ? value2 == null : value2 != null && StringImpl.equals(value1, value2);
	}

	private static bool eqCols(UFDefKey o1, UFDefKey o2) {
		PKColumns value1 = o1.getCols();
		PKColumns value2 = o2.getCols();
		return value1 == null ? value2 == null : value2 != null && value1.eq(value2);
	}

	override public String ToString() {
		StringBuffer sb = new StringBuffer();
		sb.append("{");
		sb.append("entName=");
		sb.append(getEntName());
		sb.append(", ");
		sb.append("cols=");
		sb.append(getCols());
		sb.append("}");
		return sb.ToString();
	}

	override public int GetHashCode() {
		if (hash == 0) {
			int h = TYPE_HASH;
			// Both field hashes are offset by distinct constants and XORed into TYPE_HASH. cols is
			// dereferenced without a null test, which the create and setter checks allow.
			h ^= StringImpl.hashCode(entName) +298642118;
			h ^= cols.GetHashCode() +-606139325;
			// A computed 0 is swapped for TYPE_HASH so that the cache test above stays meaningful.
			hash = (h!=0)? h : TYPE_HASH;
		}
		return hash;
	}
	
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	[com.ms.vjsharp.cor.JavaFlags(4227077)]
	new public virtual Object MemberwiseClone()
	{ObjectImpl.clone(this);
	return base.MemberwiseClone();}
	
}


}
