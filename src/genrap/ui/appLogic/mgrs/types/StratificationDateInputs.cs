/*
 * Groups the inputs for a date stratification into one immutable value: an interval, a minimum
 * bound, a maximum bound and a fromMin flag. create checks that the three object fields are
 * non-null. Each set method checks the object field it replaces and copies the other fields into a
 * new instance, so an instance built through them never holds a null field. eq compares field by
 * field through the static helpers and stops at the first difference. GetHashCode mixes the same
 * four fields and caches the result.
 */
using System;
using java.lang;

namespace genrap.ui.appLogic.mgrs.types {

public class StratificationDateInputs : schema.runtime.datatypes.ImmObject {

	private const int TYPE_HASH = 28786609;
	/// <summary>
	/// Cached hash code, with 0 meaning not yet computed; it is not readonly because GetHashCode
	/// fills it in lazily.
	/// </summary>
	private int hash;
	private readonly StratificationDateInterval interval;
	private readonly StratificationDateMinMax minValue;
	private readonly StratificationDateMinMax maxValue;
	private readonly bool fromMin;

	private StratificationDateInputs(
		StratificationDateInterval interval,
		StratificationDateMinMax minValue,
		StratificationDateMinMax maxValue,
		bool fromMin) {
		this.hash = 0;
		this.interval = interval;
		this.minValue = minValue;
		this.maxValue = maxValue;
		this.fromMin = fromMin;
	}

	public static StratificationDateInputs create(StratificationDateInterval interval, StratificationDateMinMax minValue, StratificationDateMinMax maxValue
	, bool fromMin) {
		schema.runtime.err.SchemaException.ensure(interval != null);
		schema.runtime.err.SchemaException.ensure(minValue != null);
		schema.runtime.err.SchemaException.ensure(maxValue != null);

		schema.runtime.err.SchemaException.ensure(true);
		return new StratificationDateInputs(interval, minValue, maxValue, fromMin);
	}

	public virtual StratificationDateInterval getInterval() {

		return this.interval;
	}

	public virtual StratificationDateMinMax getMinValue() {

		return this.minValue;
	}

	public virtual StratificationDateMinMax getMaxValue() {

		return this.maxValue;
	}

	public virtual bool getFromMin() {

		return this.fromMin;
	}

	public virtual StratificationDateInputs setInterval(StratificationDateInterval interval) {
		schema.runtime.err.SchemaException.ensure(interval != null);
		return new StratificationDateInputs(interval, this.minValue, this.maxValue, this.fromMin);
	}

	public virtual StratificationDateInputs setMinValue(StratificationDateMinMax minValue) {
		schema.runtime.err.SchemaException.ensure(minValue != null);
		return new StratificationDateInputs(this.interval, minValue, this.maxValue, this.fromMin);
	}

	public virtual StratificationDateInputs setMaxValue(StratificationDateMinMax maxValue) {
		schema.runtime.err.SchemaException.ensure(maxValue != null);
		return new StratificationDateInputs(this.interval, this.minValue, maxValue, this.fromMin);
	}

	public virtual StratificationDateInputs setFromMin(bool fromMin) {

		schema.runtime.err.SchemaException.ensure(true);
		return new StratificationDateInputs(this.interval, this.minValue, this.maxValue, fromMin);
	}

	public override bool Equals(Object obj) {
		return (((obj is StratificationDateInputs))
			&& eq(((StratificationDateInputs)obj)));
	}

	/// <summary>
	/// Returns false for null and true at once for the same reference. Otherwise the helpers run in
	/// field order, and &amp;&amp; stops at the first field that differs.
	/// </summary>
	public virtual bool eq(StratificationDateInputs obj) {

		if (obj == null) {
			return false;
		}
		if (this == obj) {
			return true;
		}

		return eqInterval(this, obj)
			&& eqMinValue(this, obj)
			&& eqMaxValue(this, obj)
			&& eqFromMin(this, obj);
	}

	/// <summary>
	/// Treats two nulls as equal and a single null as unequal before calling the field's own eq, so
	/// this comparison doesn't depend on the non-null rule that create enforces.
	/// </summary>
	private static bool eqInterval(StratificationDateInputs o1, StratificationDateInputs o2) {
		StratificationDateInterval interval1 = o1.getInterval();
		StratificationDateInterval interval2 = o2.getInterval();

		return (interval1 == null)
			? (interval2 == null)
			: ((interval2 != null)
				&& interval1.eq(interval2));
	}

	private static bool eqMinValue(StratificationDateInputs o1, StratificationDateInputs o2) {
		StratificationDateMinMax minValue1 = o1.getMinValue();
		StratificationDateMinMax minValue2 = o2.getMinValue();

		return (minValue1 == null)
			? (minValue2 == null)
			: ((minValue2 != null)
				&& minValue1.eq(minValue2));
	}

	private static bool eqMaxValue(StratificationDateInputs o1, StratificationDateInputs o2) {
		StratificationDateMinMax maxValue1 = o1.getMaxValue();
		StratificationDateMinMax maxValue2 = o2.getMaxValue();

		return (maxValue1 == null)
			? (maxValue2 == null)
			: ((maxValue2 != null)
				&& maxValue1.eq(maxValue2));
	}

	private static bool eqFromMin(StratificationDateInputs o1, StratificationDateInputs o2) {
		bool fromMin1 = o1.getFromMin();
		bool fromMin2 = o2.getFromMin();

		return fromMin1 == fromMin2;
	}

	public override String ToString() {
		StringBuffer buf = new StringBuffer();
		buf.append("{");
		buf.append("interval=");
		buf.append(getInterval());
		buf.append(", ");
		buf.append("minValue=");
		buf.append(getMinValue());
		buf.append(", ");
		buf.append("maxValue=");
		buf.append(getMaxValue());
		buf.append(", ");
		buf.append("fromMin=");
		buf.append(getFromMin());
		buf.append("}");
		return buf.ToString();
	}

	/// <summary>
	/// Calls GetHashCode on the three object fields without null checks, relying on create and the
	/// setters having rejected nulls. Each term is XORed into the start constant with its own
	/// offset, and the two fromMin values are bitwise complements of each other. A result of 0 is
	/// swapped for the start constant, so the 0 in hash keeps meaning not yet computed.
	/// </summary>
	public override int GetHashCode() {
		if (this.hash == 0) {
			int h = 28786609;
			h ^= this.interval.GetHashCode() + -928966123;
			h ^= this.minValue.GetHashCode() + 1418613647;
			h ^= this.maxValue.GetHashCode() + -1100156995;
			h ^= !this.fromMin ? -1296948985 : 1296948984;
			this.hash = h != 0 ? h : 28786609;
		}
		return this.hash;
	}

	public new virtual Object MemberwiseClone() {
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}

} //end of namespace genrap.ui.appLogic.mgrs.types
