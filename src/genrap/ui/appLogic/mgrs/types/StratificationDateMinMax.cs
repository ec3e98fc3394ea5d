/*
 * Describes one bound of a date range as an immutable pair: a string input holding the value and a
 * StratificationDateMinMaxKind that is either auto or date. create and the two setters reject null
 * and return a new instance, leaving the receiver unchanged. eq, Equals and GetHashCode all use
 * both fields, so equal bounds give equal hash codes.
 */
using System;
using java.lang;

namespace genrap.ui.appLogic.mgrs.types {

public class StratificationDateMinMax : schema.runtime.datatypes.ImmObject {

	private const int TYPE_HASH = 138587002;
	private int hash;
	private readonly genrap.ui.appLogic.dialog.types.StringInput value;
	/// <summary>
	/// Shared kind instance. It is compared with eq, which looks at the variant and not the
	/// reference.
	/// </summary>
	private readonly StratificationDateMinMaxKind kind;

	private StratificationDateMinMax(genrap.ui.appLogic.dialog.types.StringInput value, StratificationDateMinMaxKind kind) {
		this.hash = 0;
		this.value = value;
		this.kind = kind;
	}

	public static StratificationDateMinMax create(genrap.ui.appLogic.dialog.types.StringInput value, StratificationDateMinMaxKind kind) {
		schema.runtime.err.SchemaException.ensure(value != null);
		schema.runtime.err.SchemaException.ensure(kind != null);

		return new StratificationDateMinMax(value, kind);
	}

	public virtual genrap.ui.appLogic.dialog.types.StringInput getValue() {

		return this.value;
	}

	public virtual StratificationDateMinMaxKind getKind() {

		return this.kind;
	}

	public virtual StratificationDateMinMax setValue(genrap.ui.appLogic.dialog.types.StringInput value) {
		schema.runtime.err.SchemaException.ensure(value != null);
		return new StratificationDateMinMax(value, this.kind);
	}

	public virtual StratificationDateMinMax setKind(StratificationDateMinMaxKind kind) {
		schema.runtime.err.SchemaException.ensure(kind != null);
		return new StratificationDateMinMax(this.value, kind);
	}

	public override bool Equals(Object obj) {
		return (((obj is StratificationDateMinMax))
			&& eq(((StratificationDateMinMax)obj)));
	}

	public virtual bool eq(StratificationDateMinMax obj) {

		if (obj == null) {
			return false;
		}
		if (this == obj) {
			return true;
		}

		return eqValue(this, obj)
			&& eqKind(this, obj);
	}

	/// <summary>
	/// Handles a null on either side itself, then defers to the string input's own eq.
	/// </summary>
	private static bool eqValue(StratificationDateMinMax o1, StratificationDateMinMax o2) {
		genrap.ui.appLogic.dialog.types.StringInput value1 = o1.getValue();
		genrap.ui.appLogic.dialog.types.StringInput value2 = o2.getValue();

		return (value1 == null)
			? (value2 == null)
			: ((value2 != null)
				&& value1.eq(value2));
	}

	private static bool eqKind(StratificationDateMinMax o1, StratificationDateMinMax o2) {
		StratificationDateMinMaxKind kind1 = o1.getKind();
		StratificationDateMinMaxKind kind2 = o2.getKind();

		return (kind1 == null)
			? (kind2 == null)
			: ((kind2 != null)
				&& kind1.eq(kind2));
	}

	public override String ToString() {
		StringBuffer buf = new StringBuffer();
		buf.append("{");
		buf.append("value=");
		buf.append(getValue());
		buf.append(", ");
		buf.append("kind=");
		buf.append(getKind());
		buf.append("}");
		return buf.ToString();
	}

	/// <summary>
	/// Caches the result in hash after the first call. Both fields are non-null by construction, so
	/// their GetHashCode is called directly. A result of 0 is stored as the start constant instead,
	/// because 0 marks the cache as empty.
	/// </summary>
	public override int GetHashCode() {
		if (this.hash == 0) {
			int h = 138587002;
			h ^= this.value.GetHashCode() + -1593319903;
			h ^= this.kind.GetHashCode() + -605906716;
			this.hash = h != 0 ? h : 138587002;
		}
		return this.hash;
	}

	public new virtual Object MemberwiseClone() {
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}

} //end of namespace genrap.ui.appLogic.mgrs.types
