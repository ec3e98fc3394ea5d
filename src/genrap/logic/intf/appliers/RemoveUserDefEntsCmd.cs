/*
 * RemoveUserDefEntsCmd bundles a StringArray of names, a ServerState, an ODDLValue and a
 * checkChangedUfn flag into one immutable value. create and the three reference setters reject
 * null through SchemaException.ensure, so an instance built through them holds three non-null
 * references. Equality delegates to each component's own eq method. The cached hash combines the
 * components' GetHashCode values with the flag.
 */
using System;
using System.Runtime.CompilerServices;
using genrap.logic.intf.appliers;
using genrap.logic.intf.types;
using java.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.logic.intf.appliers
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RemoveUserDefEntsCmd : ImmObject
	{
		private const int TYPE_HASH = - 1281136804;
		private int hash;
		/// <summary>
		/// The constructor keeps the reference it is given; equality and hashing read through to
		/// this array.
		/// </summary>
		private readonly StringArray names;
		private readonly ServerState state;
		private readonly ODDLValue value;
		private readonly bool checkChangedUfn;
		
		private RemoveUserDefEntsCmd(StringArray names, ServerState state, ODDLValue value, bool checkChangedUfn)
		{
			this.hash = 0;
			this.names = names;
			this.state = state;
			this.value = value;
			this.checkChangedUfn = checkChangedUfn;
		}
		
		/// <summary>
		/// Each of the three reference arguments must be non-null, or ensure rejects the call
		/// before any object is built.
		/// </summary>
		public static RemoveUserDefEntsCmd create(StringArray names, ServerState state, ODDLValue value, bool checkChangedUfn)
		{
			SchemaException.ensure(null != names);
			SchemaException.ensure(null != state);
			SchemaException.ensure(null != value);
			SchemaException.ensure(true);
			return new RemoveUserDefEntsCmd(names, state, value, checkChangedUfn);
		}
		
		public virtual StringArray getNames()
		{
			return this.names;
		}
		
		public virtual ServerState getState()
		{
			return this.state;
		}
		
		public virtual ODDLValue getValue()
		{
			return this.value;
		}
		
		public virtual bool getCheckChangedUfn()
		{
			return this.checkChangedUfn;
		}
		
		/// <summary>
		/// Null is rejected here as in create, so the non-null rule also holds for copies made
		/// through this setter.
		/// </summary>
		public virtual RemoveUserDefEntsCmd setNames(StringArray names)
		{
			SchemaException.ensure(null != names);
			return new RemoveUserDefEntsCmd(names, this.state, this.value, this.checkChangedUfn);
		}
		
		public virtual RemoveUserDefEntsCmd setState(ServerState state)
		{
			SchemaException.ensure(null != state);
			return new RemoveUserDefEntsCmd(this.names, state, this.value, this.checkChangedUfn);
		}
		
		public virtual RemoveUserDefEntsCmd setValue(ODDLValue value)
		{
			SchemaException.ensure(null != value);
			return new RemoveUserDefEntsCmd(this.names, this.state, value, this.checkChangedUfn);
		}
		
		public virtual RemoveUserDefEntsCmd setCheckChangedUfn(bool checkChangedUfn)
		{
			SchemaException.ensure(true);
			return new RemoveUserDefEntsCmd(this.names, this.state, this.value, checkChangedUfn);
		}
		
		public override bool Equals(object obj)
		{
			return obj is RemoveUserDefEntsCmd && this.eq((RemoveUserDefEntsCmd)obj);
		}
		
		public virtual bool eq(RemoveUserDefEntsCmd obj)
		{
			if (null == obj)
			{
				return false;
			}
			else if (this == obj)
			{
				return true;
			}
			return RemoveUserDefEntsCmd.eqNames(this, obj) && RemoveUserDefEntsCmd.eqState(this, obj) && RemoveUserDefEntsCmd.eqValue(this, obj) && RemoveUserDefEntsCmd.eqCheckChangedUfn(this, obj);
		}
		
		/// <summary>
		/// Treats two nulls as equal and one null as unequal before calling eq. Since create and
		/// the setters keep names non-null, in practice this reaches names_o1.eq.
		/// </summary>
		private static bool eqNames(RemoveUserDefEntsCmd o1, RemoveUserDefEntsCmd o2)
		{
			StringArray names_o1 = o1.getNames();
			StringArray names_o2 = o2.getNames();
			return null == names_o1?null == names_o2:null != names_o2 && names_o1.eq(names_o2);
		}
		
		private static bool eqState(RemoveUserDefEntsCmd o1, RemoveUserDefEntsCmd o2)
		{
			ServerState state_o1 = o1.getState();
			ServerState state_o2 = o2.getState();
			return null == state_o1?null == state_o2:null != state_o2 && state_o1.eq(state_o2);
		}
		
		private static bool eqValue(RemoveUserDefEntsCmd o1, RemoveUserDefEntsCmd o2)
		{
			ODDLValue value_o1 = o1.getValue();
			ODDLValue value_o2 = o2.getValue();
			return null == value_o1?null == value_o2:null != value_o2 && value_o1.eq(value_o2);
		}
		
		private static bool eqCheckChangedUfn(RemoveUserDefEntsCmd o1, RemoveUserDefEntsCmd o2)
		{
			bool o1CheckChangedUfn = o1.getCheckChangedUfn();
			bool o2CheckChangedUfn = o2.getCheckChangedUfn();
			return o1CheckChangedUfn == o2CheckChangedUfn;
		}
		
		public override System.String ToString()
		{
			StringBuffer strBuf = new StringBuffer();
			strBuf.append("{");
			strBuf.append("names=");
			strBuf.append(this.getNames());
			strBuf.append(", ");
			strBuf.append("state=");
			strBuf.append(this.getState());
			strBuf.append(", ");
			strBuf.append("value=");
			strBuf.append(this.getValue());
			strBuf.append(", ");
			strBuf.append("checkChangedUfn=");
			strBuf.append(this.getCheckChangedUfn());
			strBuf.append("}");
			return strBuf.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int hash = TYPE_HASH;
				// Dereferences names, state and value without a null check. This relies on the
				// non-null rule that create and the setters keep.
				hash ^= names.GetHashCode() + - 1600707592;
				hash ^= state.GetHashCode() + - 1595535039;
				hash ^= value.GetHashCode() + - 1593319903;
				// The true and false constants are bitwise complements (~1348680574 is
				// -1348680575), so changing only the flag changes every bit of its term.
				hash ^= this.checkChangedUfn?- 1348680575:1348680574;
				this.hash = hash != 0?hash:TYPE_HASH;
			}
			return this.hash;
		}
	}
}
