/*
 * Pairs a begin and an end RSSelPtr in an immutable object built through create, which checks both
 * for null. The setters return new instances with one end replaced. eq compares both ends through
 * RSSelPtr.eq, and GetHashCode caches a hash mixed from both ends with separate offsets.
 */
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.reportschema.document
{
	public class RSNormalCondSel : ImmObject
	{

		private const int TYPE_HASH = -216720848;
		/// <summary>
		/// Lazy hash cache, with 0 meaning unset; GetHashCode replaces a zero result, so a filled
		/// cache is never 0.
		/// </summary>
		private int hash;
		private readonly RSSelPtr begin;
		private readonly RSSelPtr end;

		private RSNormalCondSel(RSSelPtr begin, RSSelPtr end)
		{
			hash = 0;
			this.begin = begin;
			this.end = end;
		}

		public static RSNormalCondSel create(RSSelPtr begin, RSSelPtr end)
		{
			SchemaException.ensure(begin != null);
			SchemaException.ensure(end != null);
			return new RSNormalCondSel(begin, end);
		}

		public virtual RSSelPtr getBegin()
		{
			return begin;
		}

		public virtual RSSelPtr getEnd()
		{
			return end;
		}

		/// <summary>
		/// Builds a new selection that keeps the current end; this instance stays as it was. setEnd
		/// mirrors this for the other end.
		/// </summary>
		public virtual RSNormalCondSel setBegin(RSSelPtr begin)
		{
			SchemaException.ensure(begin != null);
			return new RSNormalCondSel(begin, end);
		}

		public virtual RSNormalCondSel setEnd(RSSelPtr end)
		{
			SchemaException.ensure(end != null);
			return new RSNormalCondSel(begin, end);
		}

		public override bool Equals(object obj)
		{
			// Null or any non-RSNormalCondSel object fails the is test and yields false.
			return (obj is RSNormalCondSel && eq((RSNormalCondSel)obj));
		}

		public virtual bool eq(RSNormalCondSel obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// Short-circuits, so end is compared only when begin already matches.
			return eqBegin(this, obj) && eqEnd(this, obj);
		}

		/// <summary>
		/// Null-tolerant comparison: both null counts as equal, and exactly one null is unequal;
		/// otherwise RSSelPtr.eq decides. eqEnd repeats this for the end pointer.
		/// </summary>
		private static bool eqBegin(RSNormalCondSel o1, RSNormalCondSel o2)
		{
			RSSelPtr arg1 = o1.getBegin();
			RSSelPtr arg2 = o2.getBegin();
			if (arg1 == null)
			{
				if (arg2 != null)
					return false;
			}
			else if (arg2 == null || !arg1.eq(arg2))
				return false;
			return true;
		}

		private static bool eqEnd(RSNormalCondSel o1, RSNormalCondSel o2)
		{
			RSSelPtr arg1 = o1.getEnd();
			RSSelPtr arg2 = o2.getEnd();
			if (arg1 == null)
			{
				if (arg2 != null)
					return false;
			}
			else if (arg2 == null || !arg1.eq(arg2))
				return false;
			return true;
		}

		public override string ToString()
		{
			java.lang.StringBuffer res = new java.lang.StringBuffer();
			res.append("{");
			res.append("begin=");
			res.append(getBegin());
			res.append(", ");
			res.append("end=");
			res.append(getEnd());
			res.append("}");
			return res.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// The two offsets differ, so values swapped between begin and end usually hash
				// differently. A zero result becomes TYPE_HASH so the cached value stays nonzero.
				int result = TYPE_HASH;
				result ^= begin.GetHashCode() + -1611676327;
				result ^= end.GetHashCode() + 1227374987;
				hash = result != 0 ? result : TYPE_HASH;
			}
			return hash;
		}
	}
}
