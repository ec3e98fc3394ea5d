/*
 * Immutable triple of an RSContentElemPtr for a grid and two RSGridSelPtr values, begin and end.
 * create requires all three to be non-null. Each set method checks its argument and returns a copy
 * with only that field replaced. No relation between begin and end is checked here, so either
 * order is accepted. Equality compares grid, begin and end in that order, and the hash mixes all
 * three once and caches the result.
 */
namespace genrap.reportschema.selAndPtrs
{
	using java.lang;

	using genrap.reportschema.document;

	public class RSGridSel : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH =  - 1606001229;
		/// <summary>
		/// Cached hash; 0 means not yet computed.
		/// </summary>
		private int hash;
		private readonly RSContentElemPtr gridPtr;
		private readonly RSGridSelPtr begin;
		private readonly RSGridSelPtr end;

		/// <summary>
		/// Unchecked; create and the set methods run the null checks before reaching it.
		/// </summary>
		private RSGridSel(
					RSContentElemPtr gridPtr, 
                    RSGridSelPtr begin, 
                    RSGridSelPtr end
		)
		{
			this.hash = 0;
			this.gridPtr = gridPtr;
			this.begin = begin;
			this.end = end;
		}

		public static RSGridSel create(
					RSContentElemPtr gridPtr, 
                    RSGridSelPtr begin, 
                    RSGridSelPtr end
		)
		{
			schema.runtime.err.SchemaException.ensure((gridPtr != null) ? 
                           true : false);
			schema.runtime.err.SchemaException.ensure((begin != null) ? true : 
                           false);
			schema.runtime.err.SchemaException.ensure((end != null) ? true : 
                           false);
			return new RSGridSel(gridPtr, begin, end);
		}

		public virtual RSContentElemPtr getGridPtr()
		{
			return this.gridPtr;
		}

		public virtual RSGridSelPtr getBegin()
		{
			return this.begin;
		}

		public virtual RSGridSelPtr getEnd()
		{
			return this.end;
		}

		public virtual RSGridSel setGridPtr(RSContentElemPtr gridPtr)
		{
			schema.runtime.err.SchemaException.ensure((gridPtr != null) ? 
                           true : false);
			return new RSGridSel(gridPtr, this.begin, this.end);
		}

		public virtual RSGridSel setBegin(RSGridSelPtr begin)
		{
			schema.runtime.err.SchemaException.ensure((begin != null) ? true : 
                           false);
			// Carries over gridPtr and end. The new instance computes its own hash when first
			// asked.
			return new RSGridSel(this.gridPtr, begin, this.end);
		}

		public virtual RSGridSel setEnd(RSGridSelPtr end)
		{
			schema.runtime.err.SchemaException.ensure((end != null) ? true : 
                           false);
			return new RSGridSel(this.gridPtr, this.begin, end);
		}

		public override bool Equals(object obj)
		{
			return ((! (obj is RSGridSel)) ||(! this.eq((RSGridSel) 
                        obj))) ? false : true;
		}

		public virtual bool eq(RSGridSel obj)
		{
			// Returns true at once for identical references. Otherwise it stops at the first of
			// grid, begin or end that differs.
			return ((obj == null) ? false : (((this == obj) ? true : 
                    ((eqGridPtr(this, obj) && eqBegin(this, obj) && 
                    eqEnd(this, obj)))) ? true : false));
		}

		private static bool eqGridPtr(RSGridSel o1, RSGridSel o2)
		{
			RSContentElemPtr a = o1.getGridPtr();
			RSContentElemPtr b = o2.getGridPtr();
			return ((a == null) ? (b == null) : ((b != null) && 
                    a.eq(b))) ? true : false;
		}

		private static bool eqBegin(RSGridSel o1, RSGridSel o2)
		{
			RSGridSelPtr a = o1.getBegin();
			RSGridSelPtr b = o2.getBegin();
			return ((a == null) ? (b == null) : ((b != null) && 
                    a.eq(b))) ? true : false;
		}

		private static bool eqEnd(RSGridSel o1, RSGridSel o2)
		{
			RSGridSelPtr a = o1.getEnd();
			RSGridSelPtr b = o2.getEnd();
			// The null branch treats two missing ends as equal, while create and setEnd require
			// end to be non-null.
			return ((a == null) ? (b == null) : ((b != null) && a.eq(b))) ? 
                    true : false;
		}

		public override string ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("gridPtr=");
			buf.append((object) this.getGridPtr());
			buf.append(", ");
			buf.append("begin=");
			buf.append((object) this.getBegin());
			buf.append(", ");
			// Output has the form {gridPtr=..., begin=..., end=...}, with each part in its own
			// ToString form.
			buf.append("end=");
			buf.append((object) this.getEnd());
			buf.append("}");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int retVal = RSGridSel.TYPE_HASH;
				// Component hashes are offset by per-field constants before the XOR. gridPtr uses
				// the same offset as in RSGridPlace.
				retVal ^= this.gridPtr.GetHashCode() + (- 2116320648);
				retVal ^= this.begin.GetHashCode() + (- 1611676327);
				retVal ^= this.end.GetHashCode() + 1227374987;
				// Zero is swapped for TYPE_HASH, so a computed hash is never mistaken for the "not
				// yet computed" marker.
				this.hash = (retVal != 0) ? retVal : RSGridSel.TYPE_HASH;
			}
			return this.hash;
		}
	}
}
