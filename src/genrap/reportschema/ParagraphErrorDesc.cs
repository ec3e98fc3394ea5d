/*
 * Records a paragraph error as an integer position plus a ParagraphErrorKind, held as an immutable
 * value. The kind must be non-null for create and setKind, but the position is not checked.
 * Setters produce new instances, equality compares the position and then the kind, and the hash is
 * built from both once and then cached.
 */
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.reportschema
{
	using  java.lang;
	using  schema.runtime.datatypes;
	using  schema.runtime.err;

	public class ParagraphErrorDesc : ImmObject
	{
		private const int TYPE_HASH = 1793314571;
		/// <summary>
		/// Cache for GetHashCode; zero stands for not yet computed.
		/// </summary>
		private int hash;

		private readonly int pos;
		private readonly ParagraphErrorKind kind;

		private ParagraphErrorDesc(int pos, ParagraphErrorKind kind)
		{
			hash = 0;
			this.pos = pos;
			this.kind = kind;
		}

		/// <summary>
		/// Only the kind is validated; any int, including a negative one, is accepted as the
		/// position.
		/// </summary>
		public static ParagraphErrorDesc create(int pos, ParagraphErrorKind kind)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(kind != null);
			return new ParagraphErrorDesc(pos, kind);
		}

		public virtual int getPos()
		{
			return pos;
		}

		public virtual ParagraphErrorKind getKind()
		{
			return kind;
		}

		public virtual ParagraphErrorDesc setPos(int pos)
		{
			SchemaException.ensure(true);
			return new ParagraphErrorDesc(pos, kind);
		}

		public virtual ParagraphErrorDesc setKind(ParagraphErrorKind kind)
		{
			SchemaException.ensure(kind != null);
			return new ParagraphErrorDesc(pos, kind);
		}

		public override bool Equals(object obj)
		{
			return obj is ParagraphErrorDesc && eq((ParagraphErrorDesc) obj);
		}

		public virtual bool eq(ParagraphErrorDesc obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// The position is compared first, so the kind is consulted only when the positions
			// match.
			return eqPos(this, obj) && eqKind(this, obj);
		}

		private static bool eqPos(ParagraphErrorDesc o1, ParagraphErrorDesc o2)
		{
			int t1 = o1.getPos();
			int t2 = o2.getPos();
			return t1 == t2;
		}

		private static bool eqKind(ParagraphErrorDesc o1, ParagraphErrorDesc o2)
		{
			ParagraphErrorKind t1 = o1.getKind();
			ParagraphErrorKind t2 = o2.getKind();
			// ParagraphErrorKind.eq compares variants, so a kind from createFont equals any other
			// font kind.
			return t1 == null ? t2 == null : t2 != null && t1.eq(t2);
		}

		public override string ToString()
		{
			StringBuffer s = new StringBuffer();
			s.append("{");
			s.append("pos=");
			s.append(getPos());
			s.append(", ");
			s.append("kind=");
			s.append(getKind());
			s.append("}");
			return s.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h ^= pos + 1227385604;
				h ^= kind.GetHashCode() + -605906716;
				// A zero result is stored as TYPE_HASH to keep the sentinel meaningful.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}
	}
}
