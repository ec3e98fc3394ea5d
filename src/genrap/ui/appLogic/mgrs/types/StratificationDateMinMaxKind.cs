/*
 * Models a two-case choice, auto or date, as an int variant behind a private constructor.
 * createAuto and createDate hand out the two shared instances, and eq compares variants rather
 * than references.
 */
using System;
using java.lang;

namespace genrap.ui.appLogic.mgrs.types {

public class StratificationDateMinMaxKind : schema.runtime.datatypes.ImmObject {

	private static readonly StratificationDateMinMaxKind CONST_AUTO = new StratificationDateMinMaxKind(0);
	private static readonly StratificationDateMinMaxKind CONST_DATE = new StratificationDateMinMaxKind(1);
	private const int TYPE_HASH = -2016408018;
	private readonly int variant;

	private StratificationDateMinMaxKind(int variant) {
		this.variant = variant;
	}

	public static StratificationDateMinMaxKind createAuto() {
		return CONST_AUTO;
	}

	public static StratificationDateMinMaxKind createDate() {
		return CONST_DATE;
	}

	/// <summary>
	/// Throws only when the variant is neither 0 nor 1; for auto or date it does nothing.
	/// </summary>
	public virtual void match() {
		if (isAuto()) {} else if (isDate()) {}
		else { throw ocean.common.Err.errM(this); }
	}

	public virtual bool isAuto() {
		return this.variant == 0;
	}

	public virtual bool isDate() {
		return this.variant == 1;
	}

	public override String ToString() {
		if (isAuto()) {
			return "auto";
		} else if (isDate()) {
			return "date";
		} else {
			throw schema.runtime.err.SchemaException.err();
		}
	}

	public virtual bool eq(StratificationDateMinMaxKind obj) {

		if (obj == null) {
			return false;
		}

		return this.variant == obj.variant;
	}

	public override bool Equals(Object obj) {
		return (((obj is StratificationDateMinMaxKind))
			&& eq(((StratificationDateMinMaxKind)obj)));
	}

	/// <summary>
	/// Derives the hash from the variant. Auto gives 0*(0-79)+1601 = 1601 and date gives
	/// 1*(1-79)+1601 = 1523, each XORed with the type constant, so the two cases hash differently.
	/// </summary>
	public override int GetHashCode() {
		return ((this.variant * (this.variant - 79) + 1601) ^ -2016408018);
	}

	public new virtual Object MemberwiseClone() {
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}

} //end of namespace genrap.ui.appLogic.mgrs.types
