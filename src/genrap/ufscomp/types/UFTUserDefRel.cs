/*
 * Holds an immutable record of a UFUserDefRel, two optional name strings (entFromUFName and
 * entToUFName) and a required EqCondsUFNames. Outside code builds it only through create, which
 * rejects a null rel or condition set. Each set method builds a fresh instance with one field
 * replaced and leaves the receiver as it was. Equals and eq compare all four fields through the
 * static per-field helpers. GetHashCode combines per-field terms by XOR and caches the result in
 * the one mutable field.
 */
namespace genrap.ufscomp.types {
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime;
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UFTUserDefRel : schema.runtime.datatypes.ImmObject {
		/// <summary>
		/// Starting value of the XOR mix in GetHashCode.
		/// </summary>
		private const int TYPE_HASH = -496698814;
		/// <summary>
		/// Not readonly because GetHashCode fills it on first use; every new instance, including
		/// those from the setters, starts at 0, so a replaced field never leaves a stale hash
		/// behind.
		/// </summary>
		private int hash;
		private readonly genrap.ufn.intf.types.UFUserDefRel rel;
		private readonly String entFromUFName;
		private readonly String entToUFName;
		private readonly EqCondsUFNames eqCondsUFNames;
		/// <summary>
		/// Does no validation itself; create and the setters carry the null checks before calling
		/// it.
		/// </summary>
		private UFTUserDefRel(genrap.ufn.intf.types.UFUserDefRel rel, String entFromUFName, String entToUFName, EqCondsUFNames eqCondsUFNames) {
			this.hash = 0;
			this.rel = rel;
			this.entFromUFName = entFromUFName;
			this.entToUFName = entToUFName;
			this.eqCondsUFNames = eqCondsUFNames;
		}

		/// <summary>
		/// rel and eqCondsUFNames are required; both entity names may be null.
		/// </summary>
		public static UFTUserDefRel create(genrap.ufn.intf.types.UFUserDefRel rel, String entFromUFNameOrNull, String entToUFNameOrNull, EqCondsUFNames eqCondsUFNames) {
			// A null rel stops construction here, before any instance exists.
			schema.runtime.err.SchemaException.ensure(rel != null);
			schema.runtime.err.SchemaException.ensure(eqCondsUFNames != null);
			return new UFTUserDefRel(rel, entFromUFNameOrNull, entToUFNameOrNull, eqCondsUFNames);
		}

		public virtual genrap.ufn.intf.types.UFUserDefRel getRel() {
			return this.rel;
		}

		public virtual String tryGetEntFromUFName() {
			return this.entFromUFName;
		}

		public virtual String tryGetEntToUFName() {
			return this.entToUFName;
		}

		public virtual EqCondsUFNames getEqCondsUFNames() {
			return this.eqCondsUFNames;
		}

		/// <summary>
		/// Returns a new instance that shares the other three field values; the receiver is
		/// unchanged. The null check mirrors create's.
		/// </summary>
		public virtual UFTUserDefRel setRel(genrap.ufn.intf.types.UFUserDefRel rel) {
			schema.runtime.err.SchemaException.ensure(rel != null);
			return new UFTUserDefRel(rel, this.entFromUFName, this.entToUFName, this.eqCondsUFNames);
		}

		/// <summary>
		/// Null is accepted, as in create, since both names are optional.
		/// </summary>
		public virtual UFTUserDefRel setEntFromUFName(String entFromUFNameOrNull) {
			return new UFTUserDefRel(this.rel, entFromUFNameOrNull, this.entToUFName, this.eqCondsUFNames);
		}

		public virtual UFTUserDefRel setEntToUFName(String entToUFNameOrNull) {
			return new UFTUserDefRel(this.rel, this.entFromUFName, entToUFNameOrNull, this.eqCondsUFNames);
		}

		public virtual UFTUserDefRel setEqCondsUFNames(EqCondsUFNames eqCondsUFNames) {
			schema.runtime.err.SchemaException.ensure(eqCondsUFNames != null);
			return new UFTUserDefRel(this.rel, this.entFromUFName, this.entToUFName, eqCondsUFNames);
		}

		/// <summary>
		/// A null argument or an object of another type fails the is test, so eq is never called
		/// with it.
		/// </summary>
		public override bool Equals(Object obj) {
			if (obj is UFTUserDefRel && this.eq((UFTUserDefRel)obj))
				return Convert.ToBoolean(1);
			else
				return Convert.ToBoolean(0);
		}

		public virtual bool eq(UFTUserDefRel obj) {
			if (obj == null)
				return Convert.ToBoolean(0);

			// Identical references match without comparing fields.
			if (((object)this) == obj)
				return Convert.ToBoolean(1);

			// All four fields must match; the name fields count two nulls as equal.
			if (eqRel(this, obj) && eqEntFromUFName(this, obj) && eqEntToUFName(this, obj) && eqEqCondsUFNames(this, obj))
				return Convert.ToBoolean(1);

			return Convert.ToBoolean(0);
		}

		/// <summary>
		/// Uses the relation type's own eq rather than Equals; two null values would also count as
		/// equal.
		/// </summary>
		private static bool eqRel(UFTUserDefRel o1, UFTUserDefRel o2) {
			genrap.ufn.intf.types.UFUserDefRel val1 = o1.getRel();
			genrap.ufn.intf.types.UFUserDefRel val2 = o2.getRel();
			if (val1 == null && val2 == null || val1 != null && val2 != null && val1.eq(val2))
				return Convert.ToBoolean(1);

			return Convert.ToBoolean(0);
		}

		private static bool eqEntFromUFName(UFTUserDefRel o1, UFTUserDefRel o2) {
			String val1 = o1.tryGetEntFromUFName();
			String val2 = o2.tryGetEntFromUFName();
			// One null and one non-null name never match; two non-null names go to the Java-style
			// string equality.
			if (val1 == null && val2 == null || val1 != null && val2 != null && com.ms.vjsharp.lang.StringImpl.equals(val1, val2))
				return Convert.ToBoolean(1);

			return Convert.ToBoolean(0);
		}

		private static bool eqEntToUFName(UFTUserDefRel o1, UFTUserDefRel o2) {
			String val1 = o1.tryGetEntToUFName();
			String val2 = o2.tryGetEntToUFName();
			if (val1 == null && val2 == null || val1 != null && val2 != null && com.ms.vjsharp.lang.StringImpl.equals(val1, val2))
				return Convert.ToBoolean(1);

			return Convert.ToBoolean(0);
		}

		private static bool eqEqCondsUFNames(UFTUserDefRel o1, UFTUserDefRel o2) {
			EqCondsUFNames val1 = o1.getEqCondsUFNames();
			EqCondsUFNames val2 = o2.getEqCondsUFNames();
			if (val1 == null && val2 == null || val1 != null && val2 != null && val1.eq(val2))
				return Convert.ToBoolean(1);

			return Convert.ToBoolean(0);
		}

		/// <summary>
		/// Prints the four fields in declaration order inside braces, read through the getters, as
		/// {rel=..., entFromUFName=..., entToUFName=..., eqCondsUFNames=...}.
		/// </summary>
		public override String ToString() {
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("rel=");
			sb.append(this.getRel());
			sb.append(", ");
			sb.append("entFromUFName=");
			sb.append(this.tryGetEntFromUFName());
			sb.append(", ");
			sb.append("entToUFName=");
			sb.append(this.tryGetEntToUFName());
			sb.append(", ");
			sb.append("eqCondsUFNames=");
			sb.append(this.getEqCondsUFNames());
			sb.append("}");
			return sb.ToString();
		}

		/// <summary>
		/// The name fields add a fixed offset even when null, so a null name and an empty name hash
		/// differently. rel and eqCondsUFNames are read without null checks, which relies on create
		/// and the setters refusing null for them.
		/// </summary>
		public override int GetHashCode() {
			// The value is computed once per instance; the other fields are readonly, so the
			// cached value stays valid.
			if (this.hash == 0) {
				int hash = TYPE_HASH;
				// Each field adds its own constant before the XOR, so two fields whose hashes are
				// identical do not simply cancel out.
				hash ^= this.rel.GetHashCode() + 1227387209;
				int val1 = 0;
				// A null name contributes just the constant; a non-null name adds its Java string
				// hash to that constant.
				val1 = this.entFromUFName != null ? com.ms.vjsharp.lang.StringImpl.hashCode(this.entFromUFName) + 658936033 : 658936033;
				hash ^= val1;
				int val2 = 0;
				val2 = this.entToUFName != null ? com.ms.vjsharp.lang.StringImpl.hashCode(this.entToUFName) + 1636313522 : 1636313522;
				hash ^= val2;
				hash ^= this.eqCondsUFNames.GetHashCode() + 736435362;
				// A computed 0 is replaced with TYPE_HASH so that 0 can keep meaning "not cached".
				this.hash = (hash != 0) ? hash : TYPE_HASH;
			}

			return this.hash;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual Object MemberwiseClone() {
			// The result of ObjectImpl.clone is discarded. The returned copy comes from
			// base.MemberwiseClone, a shallow copy that keeps the same field references and the
			// cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
