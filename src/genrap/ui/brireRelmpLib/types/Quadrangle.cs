/*
 * Defines three immutable value types on ImmObject: Quadrangle holds eight double coordinates,
 * Rect holds four (x, y, w, h), and SupportedPaperSizes wraps an ObjectArray of PaperSize
 * elements. No method changes an instance; every set, add, put, insert, remove or move call builds
 * and returns a new instance and leaves the receiver as it was. Equals checks the runtime type and
 * then calls a typed eq method, which compares field by field or hands off to the wrapped array,
 * and GetHashCode follows the same fields. Quadrangle and Rect store their hash lazily in a
 * non-readonly field, the only state that changes after construction.
 */
namespace genrap.ui.brireRelmpLib.types
{
	using System;
	using StringBuffer = java.lang.StringBuffer;
	using SchemaException = schema.runtime.err.SchemaException;
	using ImmObject = schema.runtime.datatypes.ImmObject;
	public class Quadrangle : ImmObject
	{
		/// <summary>
		/// Seed for the hash mix, and the value stored instead when the mix comes out as zero.
		/// </summary>
		private const int TYPE_HASH = -589849656;
		/// <summary>
		/// Lazy hash store. Zero means not yet computed, which is why GetHashCode never stores
		/// zero.
		/// </summary>
		private int hash;
		
		private readonly double x_tl;
		private readonly double y_tl;
		
		private readonly double x_tr;
		private readonly double y_tr;
		
		private readonly double x_br;
		private readonly double y_br;
		
		private readonly double x_bl;
		private readonly double y_bl;
		
		/// <summary>
		/// Only create and the setters call this. Each new instance starts with hash 0, so a copy
		/// never reuses the hash of the instance it came from.
		/// </summary>
		private Quadrangle(double x_tl, double y_tl, double x_tr, double y_tr, double x_br, double y_br, double x_bl, double y_bl):base()
		{
			this.hash = 0;
			this.x_tl = x_tl;
			this.y_tl = y_tl;
			this.x_tr = x_tr;
			this.y_tr = y_tr;
			this.x_br = x_br;
			this.y_br = y_br;
			this.x_bl = x_bl;
			this.y_bl = y_bl;
		}
		
		/// <summary>
		/// Arguments are taken as x then y for each corner, in the order tl, tr, br, bl. The
		/// constructor and every setter pass them in that same order.
		/// </summary>
		public static Quadrangle create(double x_tl, double y_tl, double x_tr, double y_tr, double x_br, double y_br, double x_bl, double y_bl)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new Quadrangle(x_tl, y_tl, x_tr, y_tr, x_br, y_br, x_bl, y_bl);
		}
		
		public virtual double getX_tl()
		{
			return x_tl;
		}
		public virtual double getY_tl()
		{
			return y_tl;
		}
		public virtual double getX_tr()
		{
			return x_tr;
		}
		public virtual double getY_tr()
		{
			return y_tr;
		}
		public virtual double getX_br()
		{
			return x_br;
		}
		public virtual double getY_br()
		{
			return y_br;
		}
		public virtual double getX_bl()
		{
			return x_bl;
		}
		public virtual double getY_bl()
		{
			return y_bl;
		}
		
		/// <summary>
		/// Returns a copy with only x_tl replaced. The parameter shadows the field, so it supplies
		/// the new value and the other seven come from this instance. The seven setters below
		/// follow the same pattern.
		/// </summary>
		public virtual Quadrangle setX_tl(double x_tl)
		{
			SchemaException.ensure(true);
			return new Quadrangle(x_tl, y_tl, x_tr, y_tr, x_br, y_br, x_bl, y_bl);
		}
		public virtual Quadrangle setY_tl(double y_tl)
		{
			SchemaException.ensure(true);
			return new Quadrangle(x_tl, y_tl, x_tr, y_tr, x_br, y_br, x_bl, y_bl);
		}
		public virtual Quadrangle setX_tr(double x_tr)
		{
			SchemaException.ensure(true);
			return new Quadrangle(x_tl, y_tl, x_tr, y_tr, x_br, y_br, x_bl, y_bl);
		}
		public virtual Quadrangle setY_tr(double y_tr)
		{
			SchemaException.ensure(true);
			return new Quadrangle(x_tl, y_tl, x_tr, y_tr, x_br, y_br, x_bl, y_bl);
		}
		public virtual Quadrangle setX_br(double x_br)
		{
			SchemaException.ensure(true);
			return new Quadrangle(x_tl, y_tl, x_tr, y_tr, x_br, y_br, x_bl, y_bl);
		}
		public virtual Quadrangle setY_br(double y_br)
		{
			SchemaException.ensure(true);
			return new Quadrangle(x_tl, y_tl, x_tr, y_tr, x_br, y_br, x_bl, y_bl);
		}
		public virtual Quadrangle setX_bl(double x_bl)
		{
			SchemaException.ensure(true);
			return new Quadrangle(x_tl, y_tl, x_tr, y_tr, x_br, y_br, x_bl, y_bl);
		}
		public virtual Quadrangle setY_bl(double y_bl)
		{
			SchemaException.ensure(true);
			return new Quadrangle(x_tl, y_tl, x_tr, y_tr, x_br, y_br, x_bl, y_bl);
		}
		
		public  override bool Equals(System.Object obj)
		{
			// The is test is false for null and for other types, so eq only ever receives a
			// Quadrangle from here.
			return obj is Quadrangle && eq((Quadrangle) obj);
		}
		public  virtual bool eq(Quadrangle obj)
		{
			if (obj == null)
				return false;
			// A reference match returns true at once and skips the eight coordinate comparisons.
			if (this == obj)
				return true;
			// Uses double ==, so 0.0 and -0.0 compare equal. A NaN coordinate makes two distinct
			// instances unequal even when every field matches, but the reference check above still
			// makes an instance equal to itself.
			return eqX_tl(this, obj) && eqY_tl(this, obj) && eqX_tr(this, obj) && eqY_tr(this, obj) && eqX_br(this, obj) && eqY_br(this, obj) && eqX_bl(this, obj) && eqY_bl(this, obj);
		}
		/// <summary>
		/// The helpers read through the virtual getters, so a subclass that overrides a getter also
		/// changes what eq compares.
		/// </summary>
		private static bool eqX_tl(Quadrangle o1, Quadrangle o2)
		{
			double v1 = o1.getX_tl();
			double v2 = o2.getX_tl();
			return (v1 == v2);
		}
		private static bool eqY_tl(Quadrangle o1, Quadrangle o2)
		{
			double v1 = o1.getY_tl();
			double v2 = o2.getY_tl();
			return (v1 == v2);
		}
		private static bool eqX_tr(Quadrangle o1, Quadrangle o2)
		{
			double v1 = o1.getX_tr();
			double v2 = o2.getX_tr();
			return (v1 == v2);
		}
		private static bool eqY_tr(Quadrangle o1, Quadrangle o2)
		{
			double v1 = o1.getY_tr();
			double v2 = o2.getY_tr();
			return (v1 == v2);
		}
		private static bool eqX_br(Quadrangle o1, Quadrangle o2)
		{
			double v1 = o1.getX_br();
			double v2 = o2.getX_br();
			return (v1 == v2);
		}
		private static bool eqY_br(Quadrangle o1, Quadrangle o2)
		{
			double v1 = o1.getY_br();
			double v2 = o2.getY_br();
			return (v1 == v2);
		}
		private static bool eqX_bl(Quadrangle o1, Quadrangle o2)
		{
			double v1 = o1.getX_bl();
			double v2 = o2.getX_bl();
			return (v1 == v2);
		}
		private static bool eqY_bl(Quadrangle o1, Quadrangle o2)
		{
			double v1 = o1.getY_bl();
			double v2 = o2.getY_bl();
			return (v1 == v2);
		}
		
		public override System.String ToString()
		{
			// Builds "{x_tl=…, y_tl=…, …, y_bl=…}" in field order. Each number is formatted by
			// StringBuffer.append(double).
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("x_tl=");
			sb.append(getX_tl());
			sb.append(", ");
			sb.append("y_tl=");
			sb.append(getY_tl());
			sb.append(", ");
			sb.append("x_tr=");
			sb.append(getX_tr());
			sb.append(", ");
			sb.append("y_tr=");
			sb.append(getY_tr());
			sb.append(", ");
			sb.append("x_br=");
			sb.append(getX_br());
			sb.append(", ");
			sb.append("y_br=");
			sb.append(getY_br());
			sb.append(", ");
			sb.append("x_bl=");
			sb.append(getX_bl());
			sb.append(", ");
			sb.append("y_bl=");
			sb.append(getY_bl());
			sb.append("}");
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
			// The first call computes the hash and later calls return the stored value. Two
			// threads making the first call at once compute the same value from readonly fields,
			// so the race only repeats work.
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				// Each coordinate adds doubleToInt of the value XORed with doubleToInt of the
				// value times Int32.MinValue, plus a per-field constant, and XORs the sum into h.
				// Because the constants differ, equal values in two fields give different sums and
				// do not cancel each other out.
				h ^= (com.ms.vjsharp.util.Utilities.doubleToInt(this.x_tl) ^ com.ms.vjsharp.util.Utilities.doubleToInt(this.x_tl * System.Int32.MinValue)) + - 605528849;
				h ^= (com.ms.vjsharp.util.Utilities.doubleToInt(this.y_tl) ^ com.ms.vjsharp.util.Utilities.doubleToInt(this.y_tl * System.Int32.MinValue)) + - 605499058;
				h ^= (com.ms.vjsharp.util.Utilities.doubleToInt(this.x_tr) ^ com.ms.vjsharp.util.Utilities.doubleToInt(this.x_tr * System.Int32.MinValue)) + - 605528843;
				h ^= (com.ms.vjsharp.util.Utilities.doubleToInt(this.y_tr) ^ com.ms.vjsharp.util.Utilities.doubleToInt(this.y_tr * System.Int32.MinValue)) + - 605499052;
				h ^= (com.ms.vjsharp.util.Utilities.doubleToInt(this.x_br) ^ com.ms.vjsharp.util.Utilities.doubleToInt(this.x_br * System.Int32.MinValue)) + - 605529401;
				h ^= (com.ms.vjsharp.util.Utilities.doubleToInt(this.y_br) ^ com.ms.vjsharp.util.Utilities.doubleToInt(this.y_br * System.Int32.MinValue)) + - 605499610;
				h ^= (com.ms.vjsharp.util.Utilities.doubleToInt(this.x_bl) ^ com.ms.vjsharp.util.Utilities.doubleToInt(this.x_bl * System.Int32.MinValue)) + - 605529407;
				h ^= (com.ms.vjsharp.util.Utilities.doubleToInt(this.y_bl) ^ com.ms.vjsharp.util.Utilities.doubleToInt(this.y_bl * System.Int32.MinValue)) + - 605499616;
				// A zero result is replaced by TYPE_HASH so the stored value is never the zero
				// marker. Otherwise a quadrangle that hashes to zero would be recomputed on every
				// call.
				this.hash = (h != 0 ? h:TYPE_HASH);
			}
			return this.hash;
		}
		
		
	}
}
namespace genrap.ui.brireRelmpLib.types
{
	using System;
	using StringBuffer = java.lang.StringBuffer;
	using SchemaException = schema.runtime.err.SchemaException;
	using ImmObject = schema.runtime.datatypes.ImmObject;
	public class Rect : ImmObject
	{
		/// <summary>
		/// Seed for the hash mix, and the value stored instead when the mix comes out as zero.
		/// </summary>
		private const int TYPE_HASH = 2543108;
		private int hash;
		
		private readonly double x;
		private readonly double y;
		private readonly double w;
		private readonly double h;
		
		/// <summary>
		/// Only create and the setters call this. The hash starts at 0 and is filled on the first
		/// GetHashCode call.
		/// </summary>
		private Rect(double x, double y, double w, double h):base()
		{
			this.hash = 0;
			this.x = x;
			this.y = y;
			this.w = w;
			this.h = h;
		}
		
		/// <summary>
		/// Arguments are taken in the order x, y, w, h, the same order every setter passes to the
		/// constructor.
		/// </summary>
		public static Rect create(double x, double y, double w, double h)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new Rect(x, y, w, h);
		}
		
		public virtual double getX()
		{
			return x;
		}
		public virtual double getY()
		{
			return y;
		}
		public virtual double getW()
		{
			return w;
		}
		public virtual double getH()
		{
			return h;
		}
		
		/// <summary>
		/// Returns a copy with only x replaced. setY, setW and setH work the same way for their own
		/// field.
		/// </summary>
		public virtual Rect setX(double x)
		{
			SchemaException.ensure(true);
			return new Rect(x, y, w, h);
		}
		public virtual Rect setY(double y)
		{
			SchemaException.ensure(true);
			return new Rect(x, y, w, h);
		}
		public virtual Rect setW(double w)
		{
			SchemaException.ensure(true);
			return new Rect(x, y, w, h);
		}
		public virtual Rect setH(double h)
		{
			SchemaException.ensure(true);
			return new Rect(x, y, w, h);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return obj is Rect && eq((Rect) obj);
		}
		/// <summary>
		/// Null returns false and a reference match returns true. Otherwise all four fields must be
		/// equal under double ==, with the same NaN and signed-zero cases as Quadrangle.
		/// </summary>
		public  virtual bool eq(Rect obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			return eqX(this, obj) && eqY(this, obj) && eqW(this, obj) && eqH(this, obj);
		}
		private static bool eqX(Rect o1, Rect o2)
		{
			double v1 = o1.getX();
			double v2 = o2.getX();
			return (v1 == v2);
		}
		private static bool eqY(Rect o1, Rect o2)
		{
			double v1 = o1.getY();
			double v2 = o2.getY();
			return (v1 == v2);
		}
		private static bool eqW(Rect o1, Rect o2)
		{
			double v1 = o1.getW();
			double v2 = o2.getW();
			return (v1 == v2);
		}
		private static bool eqH(Rect o1, Rect o2)
		{
			double v1 = o1.getH();
			double v2 = o2.getH();
			return (v1 == v2);
		}
		
		public override System.String ToString()
		{
			// Builds "{x=…, y=…, w=…, h=…}" in field order.
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("x=");
			sb.append(getX());
			sb.append(", ");
			sb.append("y=");
			sb.append(getY());
			sb.append(", ");
			sb.append("w=");
			sb.append(getW());
			sb.append(", ");
			sb.append("h=");
			sb.append(getH());
			sb.append("}");
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// The local h shadows the field of the same name, so the last mixing step reads
				// the field as this.h.
				int h = TYPE_HASH;
				h ^= (com.ms.vjsharp.util.Utilities.doubleToInt(this.x) ^ com.ms.vjsharp.util.Utilities.doubleToInt(this.x * System.Int32.MinValue)) + - 874699480;
				h ^= (com.ms.vjsharp.util.Utilities.doubleToInt(this.y) ^ com.ms.vjsharp.util.Utilities.doubleToInt(this.y * System.Int32.MinValue)) + - 874699479;
				h ^= (com.ms.vjsharp.util.Utilities.doubleToInt(this.w) ^ com.ms.vjsharp.util.Utilities.doubleToInt(this.w * System.Int32.MinValue)) + - 874699481;
				h ^= (com.ms.vjsharp.util.Utilities.doubleToInt(this.h) ^ com.ms.vjsharp.util.Utilities.doubleToInt(this.h * System.Int32.MinValue)) + - 874699496;
				// Zero is swapped for TYPE_HASH so the stored value never matches the
				// not-yet-computed marker.
				this.hash = (h != 0 ? h:TYPE_HASH);
			}
			return this.hash;
		}
	}
}
namespace genrap.ui.brireRelmpLib.types
{
	using System;
	using StringBuffer = java.lang.StringBuffer;
	using ObjectArray = schema.runtime.@internal.datatypes.ObjectArray;
	using SchemaException = schema.runtime.err.SchemaException;
	using ImmObject = schema.runtime.datatypes.ImmObject;
	
	/// <summary>
	/// An ordered list of PaperSize values. Each change wraps a new ObjectArray produced by the
	/// matching arr method.
	/// </summary>
	public class SupportedPaperSizes : ImmObject
	{
		
		/// <summary>
		/// Set only by the private constructor, which receives either ObjectArray.ZERO or the
		/// result of an arr operation.
		/// </summary>
		private readonly ObjectArray arr;
		
		private SupportedPaperSizes(ObjectArray arr):base()
		{
			this.arr = arr;
		}
		public SupportedPaperSizes():this(ObjectArray.ZERO)
		{
		}
		/// <summary>
		/// Shared empty list built on ObjectArray.ZERO. Adding to it returns a new instance and
		/// leaves EMPTY unchanged.
		/// </summary>
		public static readonly SupportedPaperSizes EMPTY = new SupportedPaperSizes();
		
		/// <summary>
		/// Has no null check, unlike Quadrangle.eq, so the argument must be non-null because
		/// obj.arr is read directly. Equals only calls it after the is test.
		/// </summary>
		public  virtual bool eq(SupportedPaperSizes obj)
		{
			return arr.Equals(obj.arr);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return obj is SupportedPaperSizes && eq((SupportedPaperSizes) obj);
		}
		
		public virtual int size()
		{
			return arr.size();
		}
		/// <summary>
		/// Requires a non-null element through SchemaException.ensure before the array is extended.
		/// </summary>
		public virtual SupportedPaperSizes add(PaperSize elem)
		{
			SchemaException.ensure(elem != null);
			return new SupportedPaperSizes(arr.add(elem));
		}
		public virtual SupportedPaperSizes put(int i, PaperSize elem)
		{
			SchemaException.ensure(elem != null);
			return new SupportedPaperSizes(arr.put(i, elem));
		}
		public virtual SupportedPaperSizes insert(int pos, PaperSize elem)
		{
			SchemaException.ensure(elem != null);
			return new SupportedPaperSizes(arr.insert(pos, elem));
		}
		/// <summary>
		/// remove and move only reorder or drop existing entries, so the list still holds only
		/// PaperSize values.
		/// </summary>
		public virtual SupportedPaperSizes remove(int index)
		{
			return new SupportedPaperSizes(arr.remove(index));
		}
		public virtual SupportedPaperSizes move(int oldpos, int newpos)
		{
			return new SupportedPaperSizes(arr.move(oldpos, newpos));
		}
		/// <summary>
		/// Adds each element of obj in order, building one new instance per element. For example,
		/// [A, B].concat([C]) returns [A, B, C]. If obj is empty the loop never runs and this same
		/// instance is returned.
		/// </summary>
		public virtual SupportedPaperSizes concat(SupportedPaperSizes obj)
		{
			SupportedPaperSizes r = this;
			for (int i = 0; i < obj.size(); i++)
			{
				r = r.add(obj.get(i));
			}
			return r;
		}
		
		/// <summary>
		/// The cast holds because elements enter only through add, put and insert, and each of
		/// these takes a PaperSize.
		/// </summary>
		public virtual PaperSize get(int ix)
		{
			PaperSize result;
			result = (PaperSize) arr.get(ix);
			return result;
		}
		
		public virtual int find(PaperSize elem)
		{
			return arr.find(elem);
		}
		
		/// <summary>
		/// Writes "[a, b, c]", with a separator only between elements. An empty list gives "[]".
		/// </summary>
		public override System.String ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("[");
			for (int i = 0; i < size(); i++)
			{
				sb.append(get(i));
				if (i < size() - 1)
					sb.append(", ");
			}
			sb.append("]");
			return sb.ToString();
		}
		
		/// <summary>
		/// Delegates to the array, matching eq, which also compares only arr.
		/// </summary>
		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}
	}
}
