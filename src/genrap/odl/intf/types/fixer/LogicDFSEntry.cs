/*
 * Immutable pair of a string id and a LogicDFSState, created through create and changed only by
 * copying. setId and setState each return a fresh entry and leave the receiver as it was, so an
 * entry can be shared and used as a hash key. Equality compares both fields by value. The hash is
 * computed on first request and cached in a mutable field.
 */
using System;
using com.ms.vjsharp.lang;
using java.lang;
using genrap.odl.intf.types.fixer;
using schema.runtime.err;
namespace genrap.odl.intf.types.fixer {
	public class LogicDFSEntry : schema.runtime.datatypes.ImmObject {
		private LogicDFSEntry(string id, LogicDFSState state) {
			this.hash = 0;
			this.id = id;
			this.state = state;
		}
		/// <summary>
		/// The private constructor checks nothing itself. This factory is where the non-null rule
		/// for id and state is applied, and setId and setState repeat the check for the one field
		/// each replaces.
		/// </summary>
		public static LogicDFSEntry create(string id, genrap.odl.intf.types.fixer.LogicDFSState state) {
			schema.runtime.err.SchemaException.ensure(id!=null);
			schema.runtime.err.SchemaException.ensure(state!=null);
			return new LogicDFSEntry(id, state);
		}
		public virtual string getId() {
			return this.id;
		}
		public virtual genrap.odl.intf.types.fixer.LogicDFSState getState() {
			return this.state;
		}
		public virtual genrap.odl.intf.types.fixer.LogicDFSEntry setId(string id) {
			schema.runtime.err.SchemaException.ensure(id!=null);
			return new LogicDFSEntry(id, this.state);
		}
		public virtual genrap.odl.intf.types.fixer.LogicDFSEntry setState(genrap.odl.intf.types.fixer.LogicDFSState state) {
			schema.runtime.err.SchemaException.ensure(state!=null);
			return new LogicDFSEntry(this.id, state);
		}
		public override bool Equals(object obj) {
			return obj is LogicDFSEntry && this.eq((LogicDFSEntry)obj);
		}
		public virtual bool eq(genrap.odl.intf.types.fixer.LogicDFSEntry obj) {
			if (obj==null) {
				return false;
			}
			if (this==obj) {
				return true;
			}
			// Ids must be equal strings and states must have the same variant; an identical
			// reference has already returned true above.
			return genrap.odl.intf.types.fixer.LogicDFSEntry.eqId(this, obj) && genrap.odl.intf.types.fixer.LogicDFSEntry.eqState(this, obj);
		}
		private static bool eqId(genrap.odl.intf.types.fixer.LogicDFSEntry o1, genrap.odl.intf.types.fixer.LogicDFSEntry o2) {
			string v1 = o1.getId();
			string v2 = o2.getId();
			return v1==null ? v2==null : v2!=null && v1.Equals(v2);
		}
		private static bool eqState(genrap.odl.intf.types.fixer.LogicDFSEntry o1, genrap.odl.intf.types.fixer.LogicDFSEntry o2) {
			genrap.odl.intf.types.fixer.LogicDFSState v1 = o1.getState();
			genrap.odl.intf.types.fixer.LogicDFSState v2 = o2.getState();
			return v1==null ? v2==null : v2!=null && v1.eq(v2);
		}
		/// <summary>
		/// The output looks like {id=n1, state=onPath}, with the state rendered by
		/// LogicDFSState.ToString.
		/// </summary>
		public override string ToString() {
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("id=");
			sb.append(this.getId());
			sb.append(", ");
			sb.append("state=");
			sb.append(this.getState());
			sb.append("}");
			return sb.ToString();
		}
		public override int GetHashCode() {
			// A hash of zero means it has not been computed yet. A result that happens to be zero
			// is replaced by the seed, so the cache still holds and the value is not recomputed on
			// every call.
			if (this.hash==0) {
				int v = 904746015;
				v ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.id) + -1345880469;
				v ^= this.state.GetHashCode() + -1595535039;
				this.hash = v!=0 ? v : 904746015;
			}
			return this.hash;
		}
		private int hash;
		private readonly string id;
		private readonly genrap.odl.intf.types.fixer.LogicDFSState state;
	}
}
