/*
 * Pairs an integer input for the interval length with a StratificationDateIntervalUnit as an
 * immutable value. create and each setter check both fields for null, and each setter returns a
 * new instance with one field replaced. Equality compares both fields through their own eq
 * methods. The hash code comes from the same two fields; it is computed on first use and then
 * cached.
 */
using System;
using java.lang;

namespace genrap.ui.appLogic.mgrs.types {

public class StratificationDateInterval : schema.runtime.datatypes.ImmObject {

	private const int TYPE_HASH = 1993814157;
	/// <summary>
	/// Cached hash code, with 0 meaning not yet computed.
	/// </summary>
	private int hash;
	private readonly genrap.ui.appLogic.dialog.types.IntInput interval;
	private readonly genrap.logic.intf.types.StratificationDateIntervalUnit unit;

	private StratificationDateInterval(
		genrap.ui.appLogic.dialog.types.IntInput interval,
		genrap.logic.intf.types.StratificationDateIntervalUnit unit) {
		this.hash = 0;
		this.interval = interval;
		this.unit = unit;
	}

	public static StratificationDateInterval create(genrap.ui.appLogic.dialog.types.IntInput interval, genrap.logic.intf.types.StratificationDateIntervalUnit unit) {
		schema.runtime.err.SchemaException.ensure(interval != null);
		schema.runtime.err.SchemaException.ensure(unit != null);

		return new StratificationDateInterval(interval, unit);
	}

	public virtual genrap.ui.appLogic.dialog.types.IntInput getInterval() {

		return this.interval;
	}

	public virtual genrap.logic.intf.types.StratificationDateIntervalUnit getUnit() {

		return this.unit;
	}

	public virtual StratificationDateInterval setInterval(genrap.ui.appLogic.dialog.types.IntInput interval) {
		schema.runtime.err.SchemaException.ensure(interval != null);
		return new StratificationDateInterval(interval, this.unit);
	}

	public virtual StratificationDateInterval setUnit(genrap.logic.intf.types.StratificationDateIntervalUnit unit) {
		schema.runtime.err.SchemaException.ensure(unit != null);
		return new StratificationDateInterval(this.interval, unit);
	}

	public override bool Equals(Object obj) {
		return (((obj is StratificationDateInterval))
			&& eq(((StratificationDateInterval)obj)));
	}

	/// <summary>
	/// A null argument gives false, and the same reference gives true without comparing any fields.
	/// Otherwise interval is compared first, and unit is compared only if interval matches.
	/// </summary>
	public virtual bool eq(StratificationDateInterval obj) {

		if (obj == null) {
			return false;
		}
		if (this == obj) {
			return true;
		}

		return eqInterval(this, obj)
			&& eqUnit(this, obj);
	}

	private static bool eqInterval(StratificationDateInterval o1, StratificationDateInterval o2) {
		genrap.ui.appLogic.dialog.types.IntInput interval1 = o1.getInterval();
		genrap.ui.appLogic.dialog.types.IntInput interval2 = o2.getInterval();

		return (interval1 == null)
			? (interval2 == null)
			: ((interval2 != null)
				&& interval1.eq(interval2));
	}

	private static bool eqUnit(StratificationDateInterval o1, StratificationDateInterval o2) {
		genrap.logic.intf.types.StratificationDateIntervalUnit unit1 = o1.getUnit();
		genrap.logic.intf.types.StratificationDateIntervalUnit unit2 = o2.getUnit();

		return (unit1 == null)
			? (unit2 == null)
			: ((unit2 != null)
				&& unit1.eq(unit2));
	}

	public override String ToString() {
		StringBuffer buf = new StringBuffer();
		buf.append("{");
		buf.append("interval=");
		buf.append(getInterval());
		buf.append(", ");
		buf.append("unit=");
		buf.append(getUnit());
		buf.append("}");
		return buf.ToString();
	}

	/// <summary>
	/// XORs the start constant with each field's hash plus a fixed offset. The fields are non-null
	/// by construction, so no null test is made here. A zero result is replaced by the start
	/// constant, so the cache is never left at 0 and later calls return the stored value.
	/// </summary>
	public override int GetHashCode() {
		if (this.hash == 0) {
			int h = 1993814157;
			h ^= this.interval.GetHashCode() + -928966123;
			h ^= this.unit.GetHashCode() + -605604140;
			this.hash = h != 0 ? h : 1993814157;
		}
		return this.hash;
	}

	public new virtual Object MemberwiseClone() {
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}

} //end of namespace genrap.ui.appLogic.mgrs.types
