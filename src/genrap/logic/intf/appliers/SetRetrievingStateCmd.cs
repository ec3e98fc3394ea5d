/*
 * Wraps one non-null RetrievingState in an immutable object. create and setRState reject null, and
 * setRState returns a new instance rather than changing this one. Equality compares the states
 * through RetrievingState.eq, and the hash is built from the state's hash and cached after the
 * first call.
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
	public class SetRetrievingStateCmd: schema.runtime.datatypes.ImmObject
	{
		
		private const int TYPE_HASH = -99714076;
		
		/// <summary>
		/// Cached hash code, where 0 marks it as not yet computed.
		/// </summary>
		private int hash;
		
		private readonly RetrievingState rState;
		
		/// <summary>
		/// Assigns without checks; create and setRState keep rState non-null.
		/// </summary>
		private SetRetrievingStateCmd(RetrievingState rState)
		{
			this.hash = 0;
			this.rState = rState;
		}
		
		public static genrap.logic.intf.appliers.SetRetrievingStateCmd create(RetrievingState rState)
		{
			schema.runtime.err.SchemaException.ensure((rState != null));
			return new genrap.logic.intf.appliers.SetRetrievingStateCmd(rState);
		}
		
		public virtual RetrievingState getRState()
		{
			return this.rState;
		}
		
		/// <summary>
		/// The only field is replaced, so nothing is copied from this instance.
		/// </summary>
		public virtual genrap.logic.intf.appliers.SetRetrievingStateCmd setRState(RetrievingState rState)
		{
			schema.runtime.err.SchemaException.ensure((rState != null));
			return new genrap.logic.intf.appliers.SetRetrievingStateCmd(rState);
		}
		
		public override bool Equals(System.Object obj)
		{
			return (((obj is genrap.logic.intf.appliers.SetRetrievingStateCmd) && this.eq(((genrap.logic.intf.appliers.SetRetrievingStateCmd)obj)))?1:0) != 0;
		}
		
		public virtual bool eq(genrap.logic.intf.appliers.SetRetrievingStateCmd obj)
		{
			if (obj == null)
			return false;
			if (this == obj)
			return true;
			// With a single field, equality is just the state comparison.
			return genrap.logic.intf.appliers.SetRetrievingStateCmd.eqRState(this, obj);
		}
		
		private static bool eqRState(genrap.logic.intf.appliers.SetRetrievingStateCmd o1, genrap.logic.intf.appliers.SetRetrievingStateCmd o2)
		{
			RetrievingState f1 = o1.getRState();
			RetrievingState f2 = o2.getRState();
			// Both null counts as equal and one null as unequal; otherwise RetrievingState.eq
			// decides.
			return (((f1 == null)?(f2 == null):(f2 != null && f1.eq(f2)))?1:0) != 0;
		}
		
		public override System.String ToString()
		{
			// Produces text of the form {rState=S}.
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append(new System.Char[]{'{'});
			sb.append("rState=");
			sb.append(this.getRState());
			sb.append(new System.Char[]{'}'});
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
			int hc = this.hash;
			if (hc == 0)
			{
				hc = TYPE_HASH;
				// The state's hash plus a fixed constant is XOR-ed into the seed, and no null
				// guard is needed because rState is never null.
				hc ^= this.rState.GetHashCode() + 2019464335;
				// A zero result is stored as TYPE_HASH so the cache does not look empty.
				hash = ((hc != 0)?hc:TYPE_HASH);
			}
			return this.hash;
		}
	}
}
