/*
 * Holds three boolean storage flags as an immutable record: storeServerPasswdInUfn,
 * storeServerPasswdInGrs and storeODDLInUfn. create accepts any combination, and each set method
 * returns a copy with one flag replaced. Equality compares the three flags in order, and ToString
 * spells each flag as lowercase true or false. As in the other records here, the hash is computed
 * on first use and cached.
 */
namespace genrap.logic.intf.appliers {
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class InfoStoringStruct : schema.runtime.datatypes.ImmObject {
		const int TYPE_HASH = 574320805;
		int hash;
		readonly bool storeServerPasswdInUfn;
		readonly bool storeServerPasswdInGrs;
		readonly bool storeODDLInUfn;
		
		InfoStoringStruct(bool storeServerPasswdInUfn, bool storeServerPasswdInGrs, bool storeODDLInUfn) {
			this.hash = 0;
			this.storeServerPasswdInUfn = storeServerPasswdInUfn;
			this.storeServerPasswdInGrs = storeServerPasswdInGrs;
			this.storeODDLInUfn = storeODDLInUfn;
		}
		public static InfoStoringStruct create(bool storeServerPasswdInUfn, bool storeServerPasswdInGrs, bool storeODDLInUfn) {
			// All eight combinations of flags are valid, so there is nothing to check.
			schema.runtime.err.SchemaException.ensure((true));
			schema.runtime.err.SchemaException.ensure((true));
			schema.runtime.err.SchemaException.ensure((true));
			return new InfoStoringStruct(storeServerPasswdInUfn, storeServerPasswdInGrs, storeODDLInUfn);
		}
		public virtual bool getStoreServerPasswdInUfn() {
			return storeServerPasswdInUfn;
		}
		public virtual bool getStoreServerPasswdInGrs() {
			return storeServerPasswdInGrs;
		}
		public virtual bool getStoreODDLInUfn() {
			return storeODDLInUfn;
		}
		/// <summary>
		/// Returns a new struct, and the receiver keeps its old flag value and hash cache.
		/// </summary>
		public virtual InfoStoringStruct setStoreServerPasswdInUfn(bool storeServerPasswdInUfn) {
			schema.runtime.err.SchemaException.ensure((true));
			return new InfoStoringStruct(storeServerPasswdInUfn, storeServerPasswdInGrs, storeODDLInUfn);
		}
		public virtual InfoStoringStruct setStoreServerPasswdInGrs(bool storeServerPasswdInGrs) {
			schema.runtime.err.SchemaException.ensure((true));
			return new InfoStoringStruct(storeServerPasswdInUfn, storeServerPasswdInGrs, storeODDLInUfn);
		}
		public virtual InfoStoringStruct setStoreODDLInUfn(bool storeODDLInUfn) {
			schema.runtime.err.SchemaException.ensure((true));
			return new InfoStoringStruct(storeServerPasswdInUfn, storeServerPasswdInGrs, storeODDLInUfn);
		}
		public override bool Equals(object obj) {
			return ((obj is InfoStoringStruct) && (eq((InfoStoringStruct)(obj))));
		}
		public virtual bool eq(InfoStoringStruct obj) {
			if (obj == null) return false;
			if (((InfoStoringStruct)this == (InfoStoringStruct)(obj))) return true;
			// Flags are compared in declaration order, stopping at the first difference.
			return ((eqStoreServerPasswdInUfn(this, obj)) && (eqStoreServerPasswdInGrs(this, obj)) && (eqStoreODDLInUfn(this, obj)));
		}
		static bool eqStoreServerPasswdInUfn(InfoStoringStruct o1, InfoStoringStruct o2) {
			bool v1 = o1.getStoreServerPasswdInUfn();
			bool v2 = o2.getStoreServerPasswdInUfn();
			return ((v1 == v2));
		}
		static bool eqStoreServerPasswdInGrs(InfoStoringStruct o1, InfoStoringStruct o2) {
			bool v1 = o1.getStoreServerPasswdInGrs();
			bool v2 = o2.getStoreServerPasswdInGrs();
			return ((v1 == v2));
		}
		static bool eqStoreODDLInUfn(InfoStoringStruct o1, InfoStoringStruct o2) {
			bool v1 = o1.getStoreODDLInUfn();
			bool v2 = o2.getStoreODDLInUfn();
			return ((v1 == v2));
		}
		public override string ToString() {
			System.Text.StringBuilder _sb = new System.Text.StringBuilder();
			_sb.Append("{");
			_sb.Append("storeServerPasswdInUfn=");
			// Written out explicitly in lowercase, giving for example
			// {storeServerPasswdInUfn=true, storeServerPasswdInGrs=false, storeODDLInUfn=false},
			// where bool's own ToString would give True and False.
			_sb.Append(getStoreServerPasswdInUfn() ? "true" : "false");
			_sb.Append(", ");
			_sb.Append("storeServerPasswdInGrs=");
			_sb.Append(getStoreServerPasswdInGrs() ? "true" : "false");
			_sb.Append(", ");
			_sb.Append("storeODDLInUfn=");
			_sb.Append(getStoreODDLInUfn() ? "true" : "false");
			_sb.Append("}");
			return _sb.ToString();
		}
		public override int GetHashCode() {
			if ((hash == 0)) {
				int h = TYPE_HASH;
				// For each flag, the true constant is the bitwise complement of the false one
				// (~1629663289 is -1629663290), so switching a single flag turns the hash into its
				// bitwise complement before the zero check.
				h = h ^ (!(storeServerPasswdInUfn) ? 1629663289 : -1629663290);
				h = h ^ (!(storeServerPasswdInGrs) ? 1629676366 : -1629676367);
				h = h ^ (!(storeODDLInUfn) ? -384739083 : 384739082);
				// 0 marks an empty cache, so a zero result becomes the seed.
				hash = ((h != 0) ? h : TYPE_HASH);
			}
			return hash;
		}
		public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
