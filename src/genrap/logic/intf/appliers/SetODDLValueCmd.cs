/*
 * Packages a ServerState, an ODDLValue and a checkChangedUfn flag as an immutable value object.
 * create rejects a null state or value, and the flag accepts both values. The set methods return
 * copies with one field replaced. eq compares state, value and flag in that order; state and value
 * go through their own eq methods and the flag through ==. GetHashCode combines all three once and
 * caches the result.
 */
using System;
using schema.runtime.datatypes;
using com.ms.vjsharp.cor;
using java.lang;
using genrap.outlinecomp.types;
using genrap.odl.intf.types.query;
using genrap.reportschema.repository;
using genrap.reportschema.document;
using com.ms.vjsharp.lang;
using schema.runtime;
namespace genrap.logic.intf.appliers
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SetODDLValueCmd: schema.runtime.datatypes.ImmObject
	{
		
		private const int TYPE_HASH = -701231224;
		
		/// <summary>
		/// Cached hash code, where 0 marks it as not yet computed.
		/// </summary>
		private int hash;
		
		/// <summary>
		/// Unlike the ODDLState held by the state-value-args command, this state is a ServerState,
		/// and it is compared through ServerState.eq.
		/// </summary>
		private readonly ServerState state;
		
		private readonly ODDLValue value;
		
		private readonly bool checkChangedUfn;
		
		/// <summary>
		/// Performs no validation; the non-null rule for state and value comes from create and the
		/// setters.
		/// </summary>
		private SetODDLValueCmd(ServerState state, ODDLValue value, bool checkChangedUfn)
		{
			this.hash = 0;
			this.state = state;
			this.value = value;
			this.checkChangedUfn = checkChangedUfn;
		}
		
		public static genrap.logic.intf.appliers.SetODDLValueCmd create(ServerState state, ODDLValue value, bool checkChangedUfn)
		{
			schema.runtime.err.SchemaException.ensure((state != null));
			schema.runtime.err.SchemaException.ensure((value != null));
			// The boolean has no null case, so this check is always true.
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.logic.intf.appliers.SetODDLValueCmd(state, value, checkChangedUfn);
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
		/// Rechecks for non-null, then copies value and the flag into a new command.
		/// </summary>
		public virtual genrap.logic.intf.appliers.SetODDLValueCmd setState(ServerState state)
		{
			schema.runtime.err.SchemaException.ensure((state != null));
			return new genrap.logic.intf.appliers.SetODDLValueCmd(state, this.value, this.checkChangedUfn);
		}
		
		public virtual genrap.logic.intf.appliers.SetODDLValueCmd setValue(ODDLValue value)
		{
			schema.runtime.err.SchemaException.ensure((value != null));
			return new genrap.logic.intf.appliers.SetODDLValueCmd(this.state, value, this.checkChangedUfn);
		}
		
		public virtual genrap.logic.intf.appliers.SetODDLValueCmd setCheckChangedUfn(bool checkChangedUfn)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.logic.intf.appliers.SetODDLValueCmd(this.state, this.value, checkChangedUfn);
		}
		
		public override bool Equals(System.Object obj)
		{
			return (((obj is genrap.logic.intf.appliers.SetODDLValueCmd) && this.eq(((genrap.logic.intf.appliers.SetODDLValueCmd)obj)))?1:0) != 0;
		}
		
		/// <summary>
		/// Null gives false and the same reference gives true, both before any field is read.
		/// </summary>
		public virtual bool eq(genrap.logic.intf.appliers.SetODDLValueCmd obj)
		{
			if (obj == null)
			return false;
			if (this == obj)
			return true;
			return ((genrap.logic.intf.appliers.SetODDLValueCmd.eqState(this, obj) && genrap.logic.intf.appliers.SetODDLValueCmd.eqValue(this, obj) && genrap.logic.intf.appliers.SetODDLValueCmd.eqCheckChangedUfn(this, obj))?1:0) != 0;
		}
		
		private static bool eqState(genrap.logic.intf.appliers.SetODDLValueCmd o1, genrap.logic.intf.appliers.SetODDLValueCmd o2)
		{
			ServerState f1 = o1.getState();
			ServerState f2 = o2.getState();
			// Equal only if both states are null or ServerState.eq reports a match.
			return (((f1 == null)?(f2 == null):(f2 != null && f1.eq(f2)))?1:0) != 0;
		}
		
		private static bool eqValue(genrap.logic.intf.appliers.SetODDLValueCmd o1, genrap.logic.intf.appliers.SetODDLValueCmd o2)
		{
			ODDLValue f1 = o1.getValue();
			ODDLValue f2 = o2.getValue();
			return (((f1 == null)?(f2 == null):(f2 != null && f1.eq(f2)))?1:0) != 0;
		}
		
		private static bool eqCheckChangedUfn(genrap.logic.intf.appliers.SetODDLValueCmd o1, genrap.logic.intf.appliers.SetODDLValueCmd o2)
		{
			bool f1 = o1.getCheckChangedUfn();
			bool f2 = o2.getCheckChangedUfn();
			// Booleans need no null handling and compare directly.
			return ((f1 == f2)?1:0) != 0;
		}
		
		public override System.String ToString()
		{
			// Output looks like {state=S, value=V, checkChangedUfn=false}.
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append(new System.Char[]{'{'});
			sb.append("state=");
			sb.append(this.getState());
			sb.append(new System.Char[]{',', ' '});
			sb.append("value=");
			sb.append(this.getValue());
			sb.append(new System.Char[]{',', ' '});
			sb.append("checkChangedUfn=");
			sb.append(this.getCheckChangedUfn());
			sb.append(new System.Char[]{'}'});
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
			// The hash is computed on the first call only, and later calls return the cached
			// field.
			int hc = this.hash;
			if (hc == 0)
			{
				hc = TYPE_HASH;
				hc ^= this.state.GetHashCode() + -1595535039;
				hc ^= this.value.GetHashCode() + -1593319903;
				// Each flag value selects its own constant, so flipping the flag changes the
				// combined hash.
				hc ^= ((this.checkChangedUfn)?-1348680575:1348680574);
				// A zero result becomes TYPE_HASH, keeping 0 reserved for an uncomputed hash.
				hash = ((hc != 0)?hc:TYPE_HASH);
			}
			return this.hash;
		}
	}
}
