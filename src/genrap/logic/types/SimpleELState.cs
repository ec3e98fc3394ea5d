/*
 * Holds an immutable pairing of an undo queue with a report state, both required to be non-null by
 * create and by each set method through SchemaException.ensure. Changing either part means calling
 * a set method, which returns a new instance and shares the other reference unchanged. Equality
 * delegates to each component's eq method, and the hash code is built once from both components
 * and cached.
 */
namespace genrap.logic.types
{
	
	using System;
	using StringBuffer = java.lang.StringBuffer;
	using ImmObject = schema.runtime.datatypes.ImmObject;
	using SchemaException = schema.runtime.err.SchemaException;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SimpleELState:ImmObject
	{
        /// <summary>
        /// Seeds the hash and replaces a computed hash of zero, keeping zero free to mark "not yet
        /// computed".
        /// </summary>
        private const int TYPE_HASH = 320155160;
		private int hash;
		private readonly genrap.logic.intf.types.UndoQueue undo;
		private readonly genrap.logic.intf.types.ReportState state;
		
		private SimpleELState(genrap.logic.intf.types.UndoQueue undo, genrap.logic.intf.types.ReportState state)
		{
			hash = 0;
			this.undo = undo;
			this.state = state;
		}
		
		/// <summary>
		/// Undo is checked before state, so a null undo fails without state being examined. The
		/// instance keeps the caller's references rather than copies.
		/// </summary>
		public static SimpleELState create(genrap.logic.intf.types.UndoQueue undo, genrap.logic.intf.types.ReportState state)
		{
			int dbcTmp1 = 0;
			if (undo == null)
				dbcTmp1 = 0;
			else
				dbcTmp1 = 1;
			SchemaException.ensure(dbcTmp1 != 0);
			int dbcTmp2 = 0;
			if (state == null)
				dbcTmp2 = 0;
			else
				dbcTmp2 = 1;
			SchemaException.ensure(dbcTmp2 != 0);
			return new SimpleELState(undo, state);
		}
		
		public virtual genrap.logic.intf.types.UndoQueue getUndo()
		{
			return undo;
		}
		
		public virtual genrap.logic.intf.types.ReportState getState()
		{
			return state;
		}
		
		/// <summary>
		/// Returns a new instance with a new undo queue and the existing state reference; this
		/// instance is unchanged.
		/// </summary>
		public virtual SimpleELState setUndo(genrap.logic.intf.types.UndoQueue undo)
		{
			int dbcTmp1 = 0;
			if (undo == null)
				dbcTmp1 = 0;
			else
				dbcTmp1 = 1;
			SchemaException.ensure(dbcTmp1 != 0);
			return new SimpleELState(undo, state);
		}
		
		/// <summary>
		/// Returns a new instance with a new report state and the existing undo reference; a null
		/// state fails the ensure check.
		/// </summary>
		public virtual SimpleELState setState(genrap.logic.intf.types.ReportState state)
		{
			int dbcTmp1 = 0;
			if (state == null)
				dbcTmp1 = 0;
			else
				dbcTmp1 = 1;
			SchemaException.ensure(dbcTmp1 != 0);
			return new SimpleELState(undo, state);
		}
		
		public  override bool Equals(System.Object obj)
		{
			int dbcTmp1 = 0;
			if ((obj is SimpleELState) && eq((SimpleELState) obj))
				dbcTmp1 = 1;
			else
				dbcTmp1 = 0;
			return dbcTmp1 != 0;
		}
		
		/// <summary>
		/// Null gives false and identity gives true; otherwise the undo queues are compared first,
		/// and the state only if they match.
		/// </summary>
		public virtual bool eq(SimpleELState obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			int dbcTmp1 = 0;
			if (eqUndo(this, obj) && eqState(this, obj))
				dbcTmp1 = 1;
			else
				dbcTmp1 = 0;
			return dbcTmp1 != 0;
		}
		
		/// <summary>
		/// Two null queues are equal and a single null is unequal; otherwise UndoQueue.eq decides.
		/// </summary>
		private static bool eqUndo(SimpleELState o1, SimpleELState o2)
		{
			genrap.logic.intf.types.UndoQueue tmp1 = o1.getUndo();
			genrap.logic.intf.types.UndoQueue tmp2 = o2.getUndo();
			int dbcTmp1 = 0;
			if (tmp1 == null)
			{
				if (tmp2 != null)
					dbcTmp1 = 0;
				else
					dbcTmp1 = 1;
			}
			else if (tmp2 == null || !tmp1.eq(tmp2))
				dbcTmp1 = 0;
			else
				dbcTmp1 = 1;
			return dbcTmp1 != 0;
		}
		
		private static bool eqState(SimpleELState o1, SimpleELState o2)
		{
			genrap.logic.intf.types.ReportState tmp1 = o1.getState();
			genrap.logic.intf.types.ReportState tmp2 = o2.getState();
			int dbcTmp1 = 0;
			if (tmp1 == null)
			{
				if (tmp2 != null)
					dbcTmp1 = 0;
				else
					dbcTmp1 = 1;
			}
			else if (tmp2 == null || !tmp1.eq(tmp2))
				dbcTmp1 = 0;
			else
				dbcTmp1 = 1;
			return dbcTmp1 != 0;
		}
		
        /// <summary>
        /// Produces text of the form {undo=..., state=...}, each part rendered through its own
        /// string form.
        /// </summary>
        public  override System.String ToString()
		{
			StringBuffer tmp = new StringBuffer();
			tmp.append("{");
			tmp.append("undo=");
			tmp.append((System.Object) getUndo());
			tmp.append(", ");
			tmp.append("state=");
			tmp.append((System.Object) getState());
			tmp.append("}");
            return tmp.ToString();
		}
		
		/// <summary>
		/// Calls GetHashCode on both components without null tests, relying on the non-null checks
		/// in create and the set methods. A zero result is stored as TYPE_HASH so the cache stays
		/// valid.
		/// </summary>
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				int dbcTmp1 = TYPE_HASH;
                dbcTmp1 = dbcTmp1 ^ (undo.GetHashCode() + - 605604300);
                dbcTmp1 = dbcTmp1 ^ (state.GetHashCode() + - 1595535039);
				hash = dbcTmp1 != 0?dbcTmp1:TYPE_HASH;
			}
			return hash;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
			return base.MemberwiseClone();
		}
	}
}
