/*
 * Pairs an ODDLValue called oddl with an ODDLState called oddlState as one immutable value. create
 * and both setters check their arguments for null through SchemaException.ensure. A setter hands
 * back a new instance and leaves the original untouched. Equality runs through eq, which compares
 * oddl and then oddlState using each type's own eq. The hash code is computed once from both
 * fields and kept in hash.
 */
using com.ms.vjsharp.lang;

using java.lang;

using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.appliers
{
	public class SetODDLInUFSCompCmd : ImmObject
	{
		
		/// <summary>
		/// Seed of the hash code; it also replaces a zero result so that hash never stays at its
		/// not-yet-computed value of 0.
		/// </summary>
		private const int TYPE_HASH = 767983181;
		private int hash;

		private readonly ODDLValue oddl;

		private readonly ODDLState oddlState;

		/// <summary>
		/// Private so that construction always goes through the null checks in create or the
		/// setters.
		/// </summary>
		private SetODDLInUFSCompCmd(ODDLValue oddl, ODDLState oddlState)
		{
			
			hash = 0;
			this.oddl = oddl;
			this.oddlState = oddlState;
		}

		public static SetODDLInUFSCompCmd create(ODDLValue oddl, ODDLState oddlState)
		{
			
			SchemaException.ensure(oddl != null);
			SchemaException.ensure(oddlState != null);
			return new SetODDLInUFSCompCmd(oddl, oddlState);
		}

		public virtual ODDLValue getOddl()
		{
			
			return oddl;
		}

		public virtual ODDLState getOddlState()
		{
			
			return oddlState;
		}

		public virtual SetODDLInUFSCompCmd setOddl(ODDLValue oddl)
		{
			
			SchemaException.ensure(oddl != null);
			return new SetODDLInUFSCompCmd(oddl, oddlState);
		}

		/// <summary>
		/// Keeps the same oddl reference and starts the new instance with an empty hash cache.
		/// </summary>
		public virtual SetODDLInUFSCompCmd setOddlState(ODDLState oddlState)
		{
			
			SchemaException.ensure(oddlState != null);
			return new SetODDLInUFSCompCmd(oddl, oddlState);
		}

		public  override bool Equals(object obj)
		{
			
			return obj is SetODDLInUFSCompCmd && eq((SetODDLInUFSCompCmd) obj);
		}

		public virtual bool eq(SetODDLInUFSCompCmd obj)
		{
			
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// The oddlState comparison only runs when oddl already matches.
			return eqOddl(this, obj) && eqOddlState(this, obj);
		}

		private static bool eqOddl(SetODDLInUFSCompCmd o1, SetODDLInUFSCompCmd o2)
		{
			
			ODDLValue x1 = o1.getOddl();
			ODDLValue x2 = o2.getOddl();
			return x1 == null ? x2 == null : x2 != null && x1.eq(x2);
		}

		private static bool eqOddlState(SetODDLInUFSCompCmd o1, SetODDLInUFSCompCmd o2)
		{
			
			ODDLState x1 = o1.getOddlState();
			ODDLState x2 = o2.getOddlState();
			return x1 == null ? x2 == null : x2 != null && x1.eq(x2);
		}

		public  override string ToString()
		{
			
			// Produces text in the form {oddl=..., oddlState=...}.
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("oddl=");
			sb.append(getOddl());
			sb.append(", ");
			sb.append("oddlState=");
			sb.append(getOddlState());
			sb.append("}");
			return sb.ToString();
		}

		public  override int GetHashCode()
		{
			
			if (hash == 0)
			{
				// Each field's hash plus a fixed constant is XORed into TYPE_HASH. A zero outcome
				// is stored as TYPE_HASH, because zero would make the next call compute it again.
				int ret = TYPE_HASH;
				ret ^= oddl.GetHashCode() + -605792659;
				ret ^= oddlState.GetHashCode() + 1915320868;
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
