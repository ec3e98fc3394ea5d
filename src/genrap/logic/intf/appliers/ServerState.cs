/*
 * Bundles a Server, an ODDLState and a RetrievingState into one immutable value. All three are
 * required: create and each set… method refuse null before reaching the private constructor. A
 * set… method returns a new object that reuses the other two component references. Equality and
 * the hash are composed from the components' own eq and GetHashCode, and the hash is cached after
 * the first call.
 */
using com.ms.vjsharp.cor;
using java.lang;
using genrap.odl.intf.types.server;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
namespace genrap.logic.intf.appliers {
[JavaInterfaces( "1;schema/runtime/datatypes/ImmObject;" )]
public class ServerState: ImmObject {
	/*****************************************************************************
	 * type hash code
	 ****************************************************************************/
	private const     int     TYPE_HASH = 898195182;
	/// <summary>
	/// Cached hash, where 0 means not yet computed. GetHashCode substitutes TYPE_HASH for a zero
	/// result.
	/// </summary>
	private            int     hash;
	
	/*****************************************************************************
	 * properties
	 ****************************************************************************/
	private readonly     genrap.odl.intf.types.server.Server     server;

	private readonly     ODDLState     oddlState;

	private readonly     RetrievingState     retrState;
	
	/// <summary>
	/// Private, so every instance passes through the null checks in create or the set… methods.
	/// Components are stored by reference, not copied.
	/// </summary>
	private ServerState(genrap.odl.intf.types.server.Server server, ODDLState oddlState, RetrievingState retrState) {
		this.hash = 0;
		this.server = server;
		this.oddlState = oddlState;
		this.retrState = retrState;
	}
	
	
	/*****************************************************************************
	 * Factory 
	 ****************************************************************************/
	public static ServerState create(genrap.odl.intf.types.server.Server server, ODDLState oddlState, RetrievingState retrState) {
		// All three components must be non-null. The checks run in parameter order: server, then
		// oddlState, then retrState.
		SchemaException.ensure(server != null);
		SchemaException.ensure(oddlState != null);
		SchemaException.ensure(retrState != null);
		return new ServerState(server, oddlState, retrState);
	}

	/*****************************************************************************
	 * Accessors
	 ****************************************************************************/
	public virtual genrap.odl.intf.types.server.Server getServer() {
		return this.server;
	}

	public virtual ODDLState getOddlState() {
		return this.oddlState;
	}

	public virtual RetrievingState getRetrState() {
		return this.retrState;
	}
	
	/// <summary>
	/// The unchanged oddlState and retrState references go into the new object, so both instances
	/// share those components.
	/// </summary>
	public virtual ServerState setServer(genrap.odl.intf.types.server.Server server) {
		SchemaException.ensure(server != null);
		return new ServerState(server, this.oddlState, this.retrState);
	}
	
	public virtual ServerState setOddlState(ODDLState oddlState) {
		SchemaException.ensure(oddlState != null);
		return new ServerState(this.server, oddlState, this.retrState);
	}
	
	public virtual ServerState setRetrState(RetrievingState retrState) {
		SchemaException.ensure(retrState != null);
		return new ServerState(this.server, this.oddlState, retrState);
	}
	
	/*****************************************************************************
	 * methods
	 ****************************************************************************/
	public override bool Equals(object obj) {
		return (
			obj is ServerState &&
			eq((ServerState)obj)
		);
	}
	/// <summary>
	/// Compares server, then oddlState, then retrState, each through its own eq, and stops at the
	/// first mismatch. A null argument gives false, and the same reference gives true.
	/// </summary>
	public virtual bool eq(ServerState obj) {
		if (obj == null) return false;
		if (this == obj) return true;
		return (
			eqServer(this, obj) &&
			eqOddlState(this, obj) &&
			eqRetrState(this, obj)
		);
	}
	private static bool eqServer(ServerState o1, ServerState o2) {
		genrap.odl.intf.types.server.Server v1 = o1.getServer();
		genrap.odl.intf.types.server.Server v2 = o2.getServer();
		// Two nulls are equal and one null is unequal. Non-null servers are compared with their
		// eq.
		return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
	}
	private static bool eqOddlState(ServerState o1, ServerState o2) {
		ODDLState v1 = o1.getOddlState();
		ODDLState v2 = o2.getOddlState();
		return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
	}
	private static bool eqRetrState(ServerState o1, ServerState o2) {
		RetrievingState v1 = o1.getRetrState();
		RetrievingState v2 = o2.getRetrState();
		return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
	}
	public override string ToString() {
		StringBuffer sb = new StringBuffer();
		sb.append("{");
		sb.append("server=");
		// Each component is written through its own string form, in the order server, oddlState,
		// retrState.
		sb.append(getServer());
		sb.append(", ");
		sb.append("oddlState=");
		sb.append(getOddlState());
		sb.append(", ");
		sb.append("retrState=");
		sb.append(getRetrState());
		sb.append("}");
		return sb.ToString();
	}
	public override int GetHashCode() {
		if (hash == 0) {
			int val = TYPE_HASH;
			// Calls each component's GetHashCode directly, which relies on the non-null invariant.
			// Each slot has its own offset, so the same object in different slots gives different
			// terms.
			val = val ^ (this.server.GetHashCode() + 2064677011);
			val = val ^ (this.oddlState.GetHashCode() + 1915320868);
			val = val ^ (this.retrState.GetHashCode() + -277300272);
			// Storing TYPE_HASH instead of 0 keeps a zero result from being recomputed on every
			// call.
			hash = val == 0 ? TYPE_HASH : val;
		}
		return hash;
	}
	/// <summary>
	/// The shallow copy shares all three components and the cached hash with the original. The hash
	/// stays valid because the components are the same references.
	/// </summary>
	[JavaFlags(4227077)]
	[JavaThrownExceptions( "1;java/lang/CloneNotSupportedException;" )]
	public virtual object MemberwiseClone() {
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}
}
