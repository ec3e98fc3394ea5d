/*
 * Wraps a single ODDLState as an immutable value. It has the same null checks through
 * SchemaException.ensure, the same copy-returning setter, and the same eq, equality and
 * cached-hash scheme as the other command classes here.
 */
using com.ms.vjsharp.lang;

using java.lang;

using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.appliers
{
	public class SetODDLStateCmd : ImmObject
	{
		
		private const int TYPE_HASH = 2027128936;
		private int hash;
		private readonly ODDLState state;
		/// <summary>
		/// Private so that the only ways in are create and setState, both of which check state for
		/// null.
		/// </summary>
		private SetODDLStateCmd(ODDLState state)
		{
			hash = 0;
			this.state = state;
		}
		public static SetODDLStateCmd create(ODDLState state)
		{
			SchemaException.ensure(state != null);
			return new SetODDLStateCmd(state);
		}
		public virtual ODDLState getState()
		{
			
			return state;
		}
		/// <summary>
		/// Returns a new instance instead of changing this one.
		/// </summary>
		public virtual SetODDLStateCmd setState(ODDLState state)
		{
			SchemaException.ensure(state != null);
			return new SetODDLStateCmd(state);
		}
		public  override bool Equals(object obj)
		{
			return obj is SetODDLStateCmd && eq((SetODDLStateCmd) obj);
		}
		public virtual bool eq(SetODDLStateCmd obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqState(this, obj);
		}
		private static bool eqState(SetODDLStateCmd o1, SetODDLStateCmd o2)
		{
			ODDLState x1 = o1.getState();
			ODDLState x2 = o2.getState();
			
		    // With create rejecting null, this comes down to x1.eq(x2).
		    return x1 == null ? x2 == null : x2 != null && x1.eq(x2);
		}
		public  override string ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("state=");
			sb.append(getState());
			sb.append("}");
			return sb.ToString();
		}
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				// TYPE_HASH XOR (state's hash plus the constant that other classes here also use
				// for a state field); a zero result is stored as TYPE_HASH so the cache stays
				// filled.
				int ret = TYPE_HASH;
				ret ^= state.GetHashCode() + -1595535039;
				hash = ret != 0 ? ret : TYPE_HASH;
			}
			return hash;
		}
		
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
