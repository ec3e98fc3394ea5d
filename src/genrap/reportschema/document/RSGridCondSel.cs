/*
 * Holds an immutable grid condition selection made of an int position and a required begin and end
 * RSGridSelPtr. Instances come only from create or the set* methods. Each of these builds a new
 * object instead of changing the receiver, so begin and end are non-null for every instance. eq
 * compares pos first, then begin and end through their own eq. GetHashCode mixes the same three
 * fields and caches the result after the first call.
 */
using System;
using com.ms.vjsharp.cor;

namespace genrap.reportschema.document
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSGridCondSel : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -123603279;
		/// <summary>
		/// Cached hash, where 0 means not yet computed; for that reason GetHashCode never stores 0.
		/// </summary>
		private int hash;
		private readonly int pos;
		private readonly RSGridSelPtr begin;
		private readonly RSGridSelPtr end;
		private RSGridCondSel(int pos, RSGridSelPtr begin, RSGridSelPtr end)
		{
			hash = 0;
			this.pos = pos;
			this.begin = begin;
			this.end = end;
		}
		/// <summary>
		/// Sole public entry point: begin and end must be non-null, and pos may be any int.
		/// </summary>
		public static RSGridCondSel create(int pos, RSGridSelPtr begin, RSGridSelPtr end)
		{
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(begin != null);
			schema.runtime.err.SchemaException.ensure(end != null);
			return new RSGridCondSel(pos, begin, end);
		}
		public virtual int getPos()
		{
			return pos;
		}
		public virtual RSGridSelPtr getBegin()
		{
			return begin;
		}
		public virtual RSGridSelPtr getEnd()
		{
			return end;
		}
		/// <summary>
		/// Returns a copy with only pos replaced; begin and end carry over from this instance, so
		/// they keep their non-null guarantee.
		/// </summary>
		public virtual RSGridCondSel setPos(int pos)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new RSGridCondSel(pos, begin, end);
		}
		public virtual RSGridCondSel setBegin(RSGridSelPtr begin)
		{
			schema.runtime.err.SchemaException.ensure(begin != null);
			return new RSGridCondSel(pos, begin, end);
		}
		public virtual RSGridCondSel setEnd(RSGridSelPtr end)
		{
			schema.runtime.err.SchemaException.ensure(end != null);
			return new RSGridCondSel(pos, begin, end);
		}
		public override bool Equals(object obj)
		{
			return (obj is RSGridCondSel) && eq((RSGridCondSel)obj);
		}
		public virtual bool eq(RSGridCondSel obj)
		{
			if (obj == null)
				return false;
			// When both sides are the same object, this returns before any field is compared.
			if (this == obj)
				return true;
			return eqPos(this, obj) && eqBegin(this, obj) && eqEnd(this, obj);
		}
		private static bool eqPos(RSGridCondSel o1, RSGridCondSel o2)
		{
			int value1 = o1.getPos();
			int value2 = o2.getPos();
			return value1 == value2;
		}
		private static bool eqBegin(RSGridCondSel o1, RSGridCondSel o2)
		{
			RSGridSelPtr value1 = o1.getBegin();
			RSGridSelPtr value2 = o2.getBegin();
			if (value1 == null)
				return value2 == null;
			else if (value2 == null)
				return false;
			else
				return value1.eq(value2);
		}
		private static bool eqEnd(RSGridCondSel o1, RSGridCondSel o2)
		{
			RSGridSelPtr value1 = o1.getEnd();
			RSGridSelPtr value2 = o2.getEnd();
			if (value1 == null)
				return value2 == null;
			else if (value2 == null)
				return false;
			else
				return value1.eq(value2);
		}
		public override System.String ToString()
		{
			var buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("pos="); buf.Append(getPos()); buf.Append(", ");
			buf.Append("begin="); buf.Append(getBegin()); buf.Append(", ");
			buf.Append("end="); buf.Append(getEnd());
			buf.Append("}");
			return buf.ToString();
		}
		public override int GetHashCode()
		{
			// Computed on the first call only, which holds because every field it reads is
			// readonly.
			if (hash == 0) {
				int hval = TYPE_HASH;
				// Each field gets its own added constant, so when begin and end hash alike their
				// terms do not cancel in the XOR, as two bare equal hashes would.
				hval ^= pos + 1227385604;
				// No null test is needed because create and setBegin reject a null begin.
				hval ^= (begin.GetHashCode() + -1611676327);
				hval ^= (end.GetHashCode() + 1227374987);
				// A result of exactly 0 is replaced by TYPE_HASH so the cache marker stays
				// unambiguous and the work is not repeated.
				hash = hval == 0 ? TYPE_HASH : hval;
			}
			return hash;
		}
	}
} // package genrap.reportschema.document;
