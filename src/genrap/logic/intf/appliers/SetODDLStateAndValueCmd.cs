using com.ms.vjsharp.lang;

using java.lang;

using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.appliers
{
	/// <summary>
	/// Pairs an ODDLState with an ODDLValue as one immutable value. Instances come only from create
	/// and the setters, and each of these rejects null through SchemaException.ensure. A setter
	/// returns a new copy and keeps the other field as the same reference. eq compares state and
	/// then value through each type's own eq. The hash code is built once from both fields and
	/// cached.
	/// </summary>
	public class SetODDLStateAndValueCmd : ImmObject
	{
		
		private const int TYPE_HASH = 115689006;
		private int hash;

		private readonly ODDLState state;

		private readonly ODDLValue value;

		/// <summary>
		/// Stores its arguments unchecked, so only create and the setters, which check them, call
		/// it.
		/// </summary>
		private SetODDLStateAndValueCmd(ODDLState state, ODDLValue value)
		{
			
			hash = 0;
			this.state = state;
			this.value = value;
		}

		public static SetODDLStateAndValueCmd create(ODDLState state, ODDLValue value)
		{
			
			SchemaException.ensure(state != null);
			SchemaException.ensure(value != null);
			return new SetODDLStateAndValueCmd(state, value);
		}

		public virtual ODDLState getState()
		{
			
			return state;
		}

		public virtual ODDLValue getValue()
		{
			
			return value;
		}

		public virtual SetODDLStateAndValueCmd setState(ODDLState state)
		{
			
			SchemaException.ensure(state != null);
			return new SetODDLStateAndValueCmd(state, value);
		}

		/// <summary>
		/// Returns a new instance with the same state and the new value; this instance does not
		/// change.
		/// </summary>
		public virtual SetODDLStateAndValueCmd setValue(ODDLValue value)
		{
			
			SchemaException.ensure(value != null);
			return new SetODDLStateAndValueCmd(state, value);
		}

		public  override bool Equals(object obj)
		{
			
			return obj is SetODDLStateAndValueCmd && eq((SetODDLStateAndValueCmd) obj);
		}

		public virtual bool eq(SetODDLStateAndValueCmd obj)
		{
			
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// value is only compared when state already matches.
			return eqState(this, obj) && eqValue(this, obj);
		}

		private static bool eqState(SetODDLStateAndValueCmd o1, SetODDLStateAndValueCmd o2)
		{
			
			ODDLState x1 = o1.getState();
			ODDLState x2 = o2.getState();
			return x1 == null ? x2 == null : x2 != null && x1.eq(x2);
		}

		private static bool eqValue(SetODDLStateAndValueCmd o1, SetODDLStateAndValueCmd o2)
		{
			
			ODDLValue x1 = o1.getValue();
			ODDLValue x2 = o2.getValue();
			return x1 == null ? x2 == null : x2 != null && x1.eq(x2);
		}

		public  override string ToString()
		{
			
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("state=");
			sb.append(getState());
			sb.append(", ");
			sb.append("value=");
			sb.append(getValue());
			sb.append("}");
			return sb.ToString();
		}

		public  override int GetHashCode()
		{
			
			if (hash == 0)
			{
				// The constants added for state and value are the same ones used for those field
				// names in SetODDLAndUFSCmd, so TYPE_HASH is the part that differs by type. A zero
				// result is swapped for TYPE_HASH so the cached value stays non-zero.
				int ret = TYPE_HASH;
				ret ^= state.GetHashCode() + -1595535039;
				ret ^= value.GetHashCode() + -1593319903;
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
