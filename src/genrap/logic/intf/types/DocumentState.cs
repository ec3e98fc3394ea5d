/*
 * Holds an undo queue paired with a report state as one immutable value. create and both setters
 * reject a null part, and each setter returns a new instance that shares the other field. Equality
 * compares both parts through their own eq. The hash is computed on the first request and then
 * kept.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.types
{
	public class DocumentState : ImmObject
	{
		private const int TYPE_HASH = -1921537002;
		/// <summary>
		/// Cached hash, where 0 means not yet computed so that GetHashCode fills it in lazily; this
		/// is why it is the one field not marked readonly.
		/// </summary>
		private int hash;
		private readonly UndoQueue undo;
		private readonly ReportState state;

		private DocumentState (UndoQueue undo, ReportState state)
		{
			this.hash = 0;
			this.undo = undo;
			this.state = state;
		}

		public static DocumentState create(UndoQueue undo, ReportState state)
		{
			SchemaException.ensure(undo != null);
			SchemaException.ensure(state != null);

			return new DocumentState(undo, state);
		}

		public virtual UndoQueue getUndo ()
		{
			return undo;
		}

		public virtual ReportState getState ()
		{
			return state;
		}

		public virtual DocumentState setUndo (UndoQueue undo)
		{
			SchemaException.ensure(undo != null);

			return new DocumentState(undo, state);
		}

		public virtual DocumentState setState (ReportState state)
		{
			SchemaException.ensure(state != null);

			return new DocumentState(undo, state);
		}

		public override bool Equals(object obj)
		{
			// Any DocumentState passes the type test, subclass instances included, because it uses
			// is rather than an exact type match.
			return obj is DocumentState && eq((DocumentState)obj);
		}

		public virtual bool eq(DocumentState obj)
		{
			if (obj == null)
				return false;

			if ((object)this == (object)obj)
				return true;

			return eqUndo(this, obj) && eqState(this, obj);
		}

		private static bool eqUndo(DocumentState o1, DocumentState o2)
		{
			UndoQueue tmp1 = o1.getUndo();
			UndoQueue tmp2 = o2.getUndo();

			return (tmp1 == null) ? tmp2 == null : tmp2 != null && tmp1.eq(tmp2);
		}

		private static bool eqState(DocumentState o1, DocumentState o2)
		{
			ReportState tmp1 = o1.getState();
			ReportState tmp2 = o2.getState();

			return (tmp1 == null) ? tmp2 == null : tmp2 != null && tmp1.eq(tmp2);
		}

		public override string ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();

			sb.append("{");
			sb.append("undo=");
			sb.append((object)getUndo());
			sb.append(", ");
			sb.append("state=");
			sb.append((object)getState());
			sb.append("}");

			return sb.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;

				h ^= undo.GetHashCode() + -605604300;
				h ^= state.GetHashCode() + -1595535039;

				// A combined value of 0 would look uncomputed and be recalculated on every call,
				// so the type seed is stored instead.
				hash = (h == 0) ? TYPE_HASH : h;
			}

			return hash;
		}
	}
}
