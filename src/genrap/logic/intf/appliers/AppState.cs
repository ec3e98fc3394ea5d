/*
 * Immutable record of run state: a closing flag, a pending-operation count, and the
 * registrationData, infoStoring and runFlags objects. create and the set methods are the only ways
 * to build one. They reject null for the three object values, but take the bool and the int as
 * given, with no range check on the count. Each set method returns a new instance with one value
 * replaced. Equality and the cached hash code both come from all five values, so two states built
 * separately from equal parts compare equal.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;

namespace genrap.logic.intf.appliers
{
	
	
	public class AppState : ImmObject {
		private const int TYPE_HASH = 1221389072;
		/// <summary>
		/// Cached hash code, where 0 means not yet computed. It is filled in by the first
		/// GetHashCode call and starts at 0 in every new instance.
		/// </summary>
		private int hash;
		
		private readonly bool closing;
		
		private readonly int pendingOps;
		
		private readonly genrap.registration.types.RegistrationDataOrError registrationData;
		
		private readonly genrap.logic.intf.appliers.InfoStoringStruct infoStoring;
		
		private readonly genrap.logic.intf.appliers.RunFlags runFlags;
		
		/// <summary>
		/// Private, so all instances pass through create or a setter, which do the null checks.
		/// </summary>
		private AppState(bool closing, int pendingOps, genrap.registration.types.RegistrationDataOrError registrationData, genrap.logic.intf.appliers.InfoStoringStruct infoStoring, genrap.logic.intf.appliers.RunFlags runFlags) {
			hash = 0;
			this.closing = closing;
			this.pendingOps = pendingOps;
			this.registrationData = registrationData;
			this.infoStoring = infoStoring;
			this.runFlags = runFlags;
		}
		
		/// <summary>
		/// The first two checks, for closing and pendingOps, always pass, so any bool and any int
		/// are accepted, including a negative count. Only the three object arguments can make this
		/// fail.
		/// </summary>
		public static genrap.logic.intf.appliers.AppState create(bool closing, int pendingOps, genrap.registration.types.RegistrationDataOrError registrationData, genrap.logic.intf.appliers.InfoStoringStruct infoStoring, genrap.logic.intf.appliers.RunFlags runFlags) {
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure((registrationData != null));
			SchemaException.ensure((infoStoring != null));
			SchemaException.ensure((runFlags != null));
			return new AppState(closing, pendingOps, registrationData, infoStoring, runFlags);
		}
		
		public virtual bool getClosing() {
			return this.closing;
		}
		
		public virtual int getPendingOps() {
			return this.pendingOps;
		}
		
		public virtual genrap.registration.types.RegistrationDataOrError getRegistrationData() {
			return this.registrationData;
		}
		
		public virtual genrap.logic.intf.appliers.InfoStoringStruct getInfoStoring() {
			return this.infoStoring;
		}
		
		public virtual genrap.logic.intf.appliers.RunFlags getRunFlags() {
			return this.runFlags;
		}
		
		public virtual genrap.logic.intf.appliers.AppState setClosing(bool closing) {
			SchemaException.ensure(true);
			return new AppState(closing, this.pendingOps, this.registrationData, this.infoStoring, this.runFlags);
		}
		
		/// <summary>
		/// Stores the count exactly as given; for example, setPendingOps(-1) yields a state whose
		/// getPendingOps returns -1.
		/// </summary>
		public virtual genrap.logic.intf.appliers.AppState setPendingOps(int pendingOps) {
			SchemaException.ensure(true);
			return new AppState(this.closing, pendingOps, this.registrationData, this.infoStoring, this.runFlags);
		}
		
		public virtual genrap.logic.intf.appliers.AppState setRegistrationData(genrap.registration.types.RegistrationDataOrError registrationData) {
			SchemaException.ensure((registrationData != null));
			return new AppState(this.closing, this.pendingOps, registrationData, this.infoStoring, this.runFlags);
		}
		
		public virtual genrap.logic.intf.appliers.AppState setInfoStoring(genrap.logic.intf.appliers.InfoStoringStruct infoStoring) {
			SchemaException.ensure((infoStoring != null));
			return new AppState(this.closing, this.pendingOps, this.registrationData, infoStoring, this.runFlags);
		}
		
		public virtual genrap.logic.intf.appliers.AppState setRunFlags(genrap.logic.intf.appliers.RunFlags runFlags) {
			SchemaException.ensure((runFlags != null));
			return new AppState(this.closing, this.pendingOps, this.registrationData, this.infoStoring, runFlags);
		}

		public override bool Equals(object obj) {
			return ((obj is genrap.logic.intf.appliers.AppState) && eq((genrap.logic.intf.appliers.AppState)obj));
		}
		
		/// <summary>
		/// Returns true at once for the same reference. Otherwise the five comparisons run in order
		/// and stop at the first field that differs.
		/// </summary>
		public virtual bool eq(genrap.logic.intf.appliers.AppState obj) {
			if ((obj == null)) return false;
			if ((((object)this) == ((object)obj))) return true;
			return (
			genrap.logic.intf.appliers.AppState.eqClosing(this, obj) && 
			genrap.logic.intf.appliers.AppState.eqPendingOps(this, obj) && 
			genrap.logic.intf.appliers.AppState.eqRegistrationData(this, obj) && 
			genrap.logic.intf.appliers.AppState.eqInfoStoring(this, obj) && 
			genrap.logic.intf.appliers.AppState.eqRunFlags(this, obj)
		);
		}
		
		/// <summary>
		/// The bool and int fields compare directly with ==, unlike the object fields, which go
		/// through their eq methods.
		/// </summary>
		private static bool eqClosing(genrap.logic.intf.appliers.AppState o1, genrap.logic.intf.appliers.AppState o2) {
			bool v1 = o1.getClosing();
			bool v2 = o2.getClosing();
			return (v1 == v2);
		}
		
		private static bool eqPendingOps(genrap.logic.intf.appliers.AppState o1, genrap.logic.intf.appliers.AppState o2) {
			int v1 = o1.getPendingOps();
			int v2 = o2.getPendingOps();
			return (v1 == v2);
		}
		
		/// <summary>
		/// Both null gives true and exactly one null gives false; otherwise the registration data's
		/// own eq decides. The two helpers below follow the same rule.
		/// </summary>
		private static bool eqRegistrationData(genrap.logic.intf.appliers.AppState o1, genrap.logic.intf.appliers.AppState o2) {
			genrap.registration.types.RegistrationDataOrError v1 = o1.getRegistrationData();
			genrap.registration.types.RegistrationDataOrError v2 = o2.getRegistrationData();
			return (
			(v1 != null) ? (
				(v2 != null) ? (
					v1.eq(v2)
				) : 
				false
			) : 
			(v2 == null)
		);
		}
		
		private static bool eqInfoStoring(genrap.logic.intf.appliers.AppState o1, genrap.logic.intf.appliers.AppState o2) {
			genrap.logic.intf.appliers.InfoStoringStruct v1 = o1.getInfoStoring();
			genrap.logic.intf.appliers.InfoStoringStruct v2 = o2.getInfoStoring();
			return (
			(v1 != null) ? (
				(v2 != null) ? (
					v1.eq(v2)
				) : 
				false
			) : 
			(v2 == null)
		);
		}
		
		private static bool eqRunFlags(genrap.logic.intf.appliers.AppState o1, genrap.logic.intf.appliers.AppState o2) {
			genrap.logic.intf.appliers.RunFlags v1 = o1.getRunFlags();
			genrap.logic.intf.appliers.RunFlags v2 = o2.getRunFlags();
			return (
			(v1 != null) ? (
				(v2 != null) ? (
					v1.eq(v2)
				) : 
				false
			) : 
			(v2 == null)
		);
		}

		/// <summary>
		/// Produces, for example, {closing=false, pendingOps=2, registrationData=...,
		/// infoStoring=..., runFlags=...}; the bool and the int go through StringBuffer's typed
		/// append overloads.
		/// </summary>
		public override string ToString() {
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("closing=");
			sb.append(this.getClosing());
			sb.append(", ");
			sb.append("pendingOps=");
			sb.append(this.getPendingOps());
			sb.append(", ");
			sb.append("registrationData=");
			sb.append(((object)this.getRegistrationData()));
			sb.append(", ");
			sb.append("infoStoring=");
			sb.append(((object)this.getInfoStoring()));
			sb.append(", ");
			sb.append("runFlags=");
			sb.append(((object)this.getRunFlags()));
			sb.append("}");
			return sb.ToString();
		}

		/// <summary>
		/// The closing flag adds one of two fixed constants rather than its own hash. pendingOps is
		/// added straight to its offset, so counts of 3 and 4 feed values one apart into the XOR.
		/// Object hashes are read without null checks, which relies on create and the setters.
		/// </summary>
		public override int GetHashCode() {
			if ((this.hash == 0)) {
				int i = TYPE_HASH;
				i ^= ((this.closing) ? -1537131163 : 1537131162);
				i ^= (this.pendingOps + -395980053);
				i ^= (this.registrationData.GetHashCode() + -73519789);
				i ^= (this.infoStoring.GetHashCode() + -64578176);
				i ^= (this.runFlags.GetHashCode() + -706586612);
				// A result of 0 falls back to TYPE_HASH, because 0 would leave the cache looking
				// empty and cause a recomputation on every call.
				this.hash = ((i != 0) ? i : TYPE_HASH);
			}
			return this.hash;
		}
		
		/// <summary>
		/// Declared through the attributes to throw CloneNotSupportedException. It returns
		/// base.MemberwiseClone's shallow copy, which shares every field object and keeps the
		/// cached hash.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(((object)this));
			return base.MemberwiseClone();
		}
	}
}
