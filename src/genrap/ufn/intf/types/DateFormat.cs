/*
 * Groups a date-time pattern string with a CalendarKind and a NumberFormat. create and each of the
 * three set methods check their argument for null and return a new object that keeps the other two
 * fields unchanged. eq compares the string with StringImpl.equals and the other two fields through
 * their own eq. The hash is built from all three fields, computed on first use and cached.
 */
using genrap.ufn.intf.types;
using schema.runtime.err;
using schema.runtime.datatypes;
using com.ms.vjsharp.lang;
using java.lang;

namespace genrap.ufn.intf.types {

public class DateFormat : ImmObject {

	public static DateFormat create(string datetime, CalendarKind calendar, NumberFormat numberFormat) {
		SchemaException.ensure(datetime != null);
		SchemaException.ensure(calendar != null);
		SchemaException.ensure(numberFormat != null);
		return new  DateFormat(datetime, calendar, numberFormat);
	}

	/// <summary>
	/// Reached only from create and the set methods, which check their arguments first, so no field
	/// is null afterwards.
	/// </summary>
	private  DateFormat(string datetime, CalendarKind calendar, NumberFormat numberFormat) {
		hash = 0;
		this.datetime = datetime;
		this.calendar = calendar;
		this.numberFormat = numberFormat;
	}

	private const int TYPE_HASH = -2146257563;

	/// <summary>
	/// Zero means not yet computed.
	/// </summary>
	private int hash;

	public virtual string getDatetime() {
		return datetime;
	}

	private readonly string datetime;

	public virtual CalendarKind getCalendar() {
		return calendar;
	}

	private readonly CalendarKind calendar;

	public virtual NumberFormat getNumberFormat() {
		return numberFormat;
	}

	private readonly NumberFormat numberFormat;

	/// <summary>
	/// Only datetime changes; calendar and numberFormat are reused as they are.
	/// </summary>
	public virtual DateFormat setDatetime(string datetime) {
		SchemaException.ensure(datetime != null);
		return new DateFormat(datetime, calendar, numberFormat);
	}

	public virtual DateFormat setCalendar(CalendarKind calendar) {
		SchemaException.ensure(calendar != null);
		return new DateFormat(datetime, calendar, numberFormat);
	}

	public virtual DateFormat setNumberFormat(NumberFormat numberFormat) {
		SchemaException.ensure(numberFormat != null);
		return new DateFormat(datetime, calendar, numberFormat);
	}

	public override bool Equals(object obj) {
		return obj is DateFormat && eq((DateFormat)obj);
	}

	public virtual bool eq(DateFormat obj) {
		if (obj == null) {
			return false;
		}
		if (this == obj) {
			return true;
		}
		// Short-circuits, so a differing datetime skips the calendar and number format checks.
		return
			eqDatetime(this, obj) &&
			eqCalendar(this, obj) &&
			eqNumberFormat(this, obj);
	}

	private static bool eqDatetime(DateFormat o1, DateFormat o2) {
		string a = o1.getDatetime();
		string b = o2.getDatetime();
		if ((object)(a) == null) {
			if ((object)(b) != null) {
				return false;
			}
		} else {
			if ((object)(b) == null || !StringImpl.equals(a, b)) {
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Null on both sides counts as equal; otherwise CalendarKind.eq decides.
	/// </summary>
	private static bool eqCalendar(DateFormat o1, DateFormat o2) {
		CalendarKind a = o1.getCalendar();
		CalendarKind b = o2.getCalendar();
		if ((object)(a) == null) {
			if ((object)(b) != null) {
				return false;
			}
		} else {
			if ((object)(b) == null || !(a.eq(b))) {
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Null on both sides counts as equal; otherwise NumberFormat.eq decides.
	/// </summary>
	private static bool eqNumberFormat(DateFormat o1, DateFormat o2) {
		NumberFormat a = o1.getNumberFormat();
		NumberFormat b = o2.getNumberFormat();
		if ((object)(a) == null) {
			if ((object)(b) != null) {
				return false;
			}
		} else {
			if ((object)(b) == null || !(a.eq(b))) {
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Produces {datetime=..., calendar=..., numberFormat=...}, with the last two rendered by their
	/// own ToString.
	/// </summary>
	public override string ToString() {
		StringBuffer b = new StringBuffer();
		b.append("{");
		b.append("datetime=");
		b.append(getDatetime());
		b.append(", ");
		b.append("calendar=");
		b.append((object)getCalendar());
		b.append(", ");
		b.append("numberFormat=");
		b.append((object)getNumberFormat());
		b.append("}");
		return b.ToString();
	}

	/// <summary>
	/// Each field hash gets its own offset before being XORed into the TYPE_HASH seed. A zero
	/// result is stored as TYPE_HASH so that zero keeps meaning "unset".
	/// </summary>
	public override int GetHashCode() {
		if (hash == 0) {
			int h = TYPE_HASH;
			h ^= StringImpl.hashCode((string)datetime) + 294318283;
			h ^= (calendar).GetHashCode() + -1677709170;
			h ^= (numberFormat).GetHashCode() + -2049281552;
			hash = ((h) != 0 ? (h) : TYPE_HASH);
		}
		return hash;
	}

	/// <summary>
	/// The copy comes from base.MemberwiseClone and shares all fields, cached hash included.
	/// </summary>
	public new virtual object MemberwiseClone() {
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}

}

}
