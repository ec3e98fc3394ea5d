/*
 * Immutable chart axis range with three RSChartRangeValue parts: min, max and unit. Instances come
 * only from create or from the setters. Each of these rejects null and builds a fresh object
 * instead of changing the current one, so the three fields are never null. Equality compares the
 * parts one by one through their own eq, and the hash is computed on first request and then
 * cached.
 */
#pragma warning disable 108

using java.lang;
using java.util;

using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

using ocean.common;

using schema.runtime.err;

namespace genrap.reportschema.document
{
	
	/// <summary>schema RSChartRange = { min of RSChartRangeValue | max of RSChartRangeValue | unit of RSChartRangeValue } </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSChartRange : schema.runtime.datatypes.ImmObject
	{
		
		/// <summary>
		/// Seed for the hash. It is also stored in place of a computed zero, so that zero keeps
		/// meaning "not yet computed".
		/// </summary>
		private const int TYPE_HASH = -1651608288;
		
		/// <summary>
		/// Cached hash, zero until GetHashCode first runs. It can be cached because every field it
		/// depends on is readonly.
		/// </summary>
		private int hash;

		private readonly RSChartRangeValue min;
		
		private readonly RSChartRangeValue max;
		
		private readonly RSChartRangeValue unit;
		
		private RSChartRange(RSChartRangeValue min, RSChartRangeValue max, RSChartRangeValue unit)
			: base()
		{
			this.hash = 0;
			
			this.min = min;
			this.max = max;
			this.unit = unit;
		}
		
		
		/// <summary>
		/// The only public way to build a range. A null part fails SchemaException.ensure before
		/// any object exists.
		/// </summary>
		public static RSChartRange create(RSChartRangeValue min, RSChartRangeValue max, RSChartRangeValue unit)
		{
			SchemaException.ensure(min != null);
			SchemaException.ensure(max != null);
			SchemaException.ensure(unit != null);
			return new RSChartRange(min, max, unit);;
		}  // create
		
		
		public virtual RSChartRangeValue getMin()
		{
			return min;
		}  // getMin
		
		public virtual RSChartRangeValue getMax()
		{
			return max;
		}  // getMax
		
		public virtual RSChartRangeValue getUnit()
		{
			return unit;
		}  // getUnit
		
		
		/// <summary>
		/// Returns a copy with min replaced and leaves this instance unchanged. The copy starts
		/// with hash 0, so its hash is recomputed.
		/// </summary>
		public virtual RSChartRange setMin(RSChartRangeValue min)
		{
			SchemaException.ensure(min != null);
			return new RSChartRange(min, max, unit);;
		}  // setMin

		public virtual RSChartRange setMax(RSChartRangeValue max)
		{
			SchemaException.ensure(max != null);
			return new RSChartRange(min, max, unit);;
		}  // setMax

		public virtual RSChartRange setUnit(RSChartRangeValue unit)
		{
			SchemaException.ensure(unit != null);
			return new RSChartRange(min, max, unit);;
		}  // setUnit

		public override bool Equals(object obj)
		{
			return obj is RSChartRange && eq((RSChartRange)obj);
		}  // Equals
		
		/// <summary>
		/// Null is unequal and the same reference is equal. Otherwise all three parts must match,
		/// checked in the order min, max, unit and stopping at the first mismatch.
		/// </summary>
		public virtual bool eq(RSChartRange obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object)this == (object)obj)
			{
				return true;
			}
			return eqMin(this, obj) && eqMax(this, obj) && eqUnit(this, obj);;
		}
		
		/// <summary>
		/// The null branches treat two nulls as equal. Instances built through create never reach
		/// them.
		/// </summary>
		private static bool eqMin(RSChartRange o1, RSChartRange o2)
		{
			RSChartRangeValue m1 = o1.getMin();
			RSChartRangeValue m2 = o2.getMin();
			if (m1 == null)
			{
				return m2 == null;
			}
			return m2 != null && m1.eq(m2);
		}  // eqMin

		private static bool eqMax(RSChartRange o1, RSChartRange o2)
		{
			RSChartRangeValue m1 = o1.getMax();
			RSChartRangeValue m2 = o2.getMax();
			if (m1 == null)
			{
				return m2 == null;
			}
			return m2 != null && m1.eq(m2);
		}  // eqMax

		private static bool eqUnit(RSChartRange o1, RSChartRange o2)
		{
			RSChartRangeValue m1 = o1.getUnit();
			RSChartRangeValue m2 = o2.getUnit();
			if (m1 == null)
			{
				return m2 == null;
			}
			return m2 != null && m1.eq(m2);
		}  // eqUnit

		/// <summary>
		/// Produces text of the form {min=..., max=..., unit=...}, using each part's ToString.
		/// </summary>
		public override string ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("min=");
			buf.append(getMin());
			buf.append(", ");
			buf.append("max=");
			buf.append(getMax());
			buf.append(", ");
			buf.append("unit=");
			buf.append(getUnit());
			buf.append("}");
			return buf.ToString();
		}  // ToString
		
		/// <summary>
		/// XORs the seed with each part's hash plus that part's own fixed offset. It dereferences
		/// all three fields and relies on create having rejected nulls. If the XOR ends at zero,
		/// the seed is stored instead so the zero check above still works.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int hc = TYPE_HASH;
				hc ^= min.GetHashCode() + 1227382530;
				hc ^= max.GetHashCode() + 1227382292;
				hc ^= unit.GetHashCode() + -605604140;
				hash = (hc != 0) ? hc : TYPE_HASH;
			}
			return hash;
		}  // GetHashCode

		/// <summary>
		/// Hides the inherited MemberwiseClone, which is why warning 108 is disabled. It runs
		/// ObjectImpl.clone on this before taking the base copy, and is declared to throw
		/// CloneNotSupportedException.
		/// </summary>
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}  // clone
	}  // RSChartRange
}  // namespace genrap.reportschema.document
