/*
 * Holds a ServerState, an ODDLValue and a UFSchema as one immutable value that callers build
 * through create. Each setter returns a new copy with one field replaced instead of changing this
 * one. Every argument to create and to the setters goes through SchemaException.ensure as a
 * non-null check, so each instance holds three set fields. Equality compares the fields one by one
 * with each field type's own eq. The hash code is worked out once from all three fields and then
 * kept in hash.
 */
using com.ms.vjsharp.lang;

using java.lang;

using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.appliers
{
	using UFSchema = genrap.ufn.intf.types.UFSchema;

	public class SetODDLAndUFSCmd : ImmObject
	{
		
		/// <summary>
		/// Seed of the hash code, and also the fallback when the mixed result is zero, because a
		/// zero in hash means not yet computed.
		/// </summary>
		private const int TYPE_HASH = 765784304;
		private int hash;

		private readonly ServerState state;

		private readonly ODDLValue value;

		private readonly UFSchema ufs;

		/// <summary>
		/// Private, so create and the checking setters are the only ways to build one; hash starts
		/// at 0 to mark the code as not yet worked out.
		/// </summary>
		private SetODDLAndUFSCmd(ServerState state, ODDLValue value, UFSchema ufs)
		{
			
			hash = 0;
			this.state = state;
			this.value = value;
			this.ufs = ufs;
		}

		public static SetODDLAndUFSCmd create(ServerState state, ODDLValue value, UFSchema ufs)
		{
			
			SchemaException.ensure(state != null);
			SchemaException.ensure(value != null);
			SchemaException.ensure(ufs != null);
			return new SetODDLAndUFSCmd(state, value, ufs);
		}

		public virtual ServerState getState()
		{
			
			return state;
		}

		public virtual ODDLValue getValue()
		{
			
			return value;
		}

		public virtual UFSchema getUfs()
		{
			
			return ufs;
		}

		/// <summary>
		/// Gives a new instance with only state replaced; value and ufs are shared, not rebuilt,
		/// and the new instance computes its own hash later.
		/// </summary>
		public virtual SetODDLAndUFSCmd setState(ServerState state)
		{
			
			SchemaException.ensure(state != null);
			return new SetODDLAndUFSCmd(state, value, ufs);
		}

		public virtual SetODDLAndUFSCmd setValue(ODDLValue value)
		{
			
			SchemaException.ensure(value != null);
			return new SetODDLAndUFSCmd(state, value, ufs);
		}

		public virtual SetODDLAndUFSCmd setUfs(UFSchema ufs)
		{
			
			SchemaException.ensure(ufs != null);
			return new SetODDLAndUFSCmd(state, value, ufs);
		}

		public  override bool Equals(object obj)
		{
			
			return obj is SetODDLAndUFSCmd && eq((SetODDLAndUFSCmd) obj);
		}

		public virtual bool eq(SetODDLAndUFSCmd obj)
		{
			
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Short-circuits in field order, so a state mismatch skips the comparisons of value
			// and ufs.
			return eqState(this, obj) && eqValue(this, obj) && eqUfs(this, obj);
		}

		private static bool eqState(SetODDLAndUFSCmd o1, SetODDLAndUFSCmd o2)
		{
			
			ServerState x1 = o1.getState();
			ServerState x2 = o2.getState();
			return x1 == null ? x2 == null : x2 != null && x1.eq(x2);
		}

		private static bool eqValue(SetODDLAndUFSCmd o1, SetODDLAndUFSCmd o2)
		{
			
			ODDLValue x1 = o1.getValue();
			ODDLValue x2 = o2.getValue();
			return x1 == null ? x2 == null : x2 != null && x1.eq(x2);
		}

		private static bool eqUfs(SetODDLAndUFSCmd o1, SetODDLAndUFSCmd o2)
		{
			
			UFSchema x1 = o1.getUfs();
			UFSchema x2 = o2.getUfs();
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
			sb.append(", ");
			sb.append("ufs=");
			sb.append(getUfs());
			sb.append("}");
			return sb.ToString();
		}

		public  override int GetHashCode()
		{
			
			// XORs each field's hash plus a fixed per-field constant into TYPE_HASH. The same
			// constants appear for fields named state and value in other classes here, so
			// TYPE_HASH is what keeps the types apart. A zero result is replaced by TYPE_HASH so
			// it is not worked out again on each call.
			if (hash == 0)
			{
				int ret = TYPE_HASH;
				ret ^= state.GetHashCode() + -1595535039;
				ret ^= value.GetHashCode() + -1593319903;
				ret ^= ufs.GetHashCode() + 1227390130;
				hash = ret != 0 ? ret : TYPE_HASH;
			}
			return hash;
		}

		public virtual object MemberwiseClone()
		{
		    ObjectImpl.clone(this);
		    // Returns the shallow copy from base.MemberwiseClone, which shares the field objects
		    // and carries over the cached hash.
		    return base.MemberwiseClone();
		}
	}
}
