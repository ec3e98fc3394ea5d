/*
 * Holds one of five alternatives, identified by variant 0 to 4: a grs history entry, a language,
 * toolbar properties, a ufn history entry, or an empty list. The first four carry a non-null
 * payload, passed to a createX factory or built first by an mkX helper. The empty list carries
 * none and is a single shared instance. Callers test with isX and then read the payload with the
 * matching asX. The hash is computed lazily and cached in the only mutable field.
 */
using System;
using com.ms.vjsharp.lang;
using genrap.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.config.ui.types {
	
	public class DynamicActionType : ImmObject {
		
		private const System.Int32 TYPE_HASH = 1806495759;
		private static readonly DynamicActionType CONST_EMPTYLIST = new DynamicActionType(4);
		/// <summary>
		/// Cached hash, where 0 means not yet computed; for that reason GetHashCode never stores 0.
		/// </summary>
		private System.Int32 hash;
		private readonly System.Int32 variant;
		/// <summary>
		/// Typed only as object, so the variant records which cast asX may apply. It is null only
		/// for the empty list.
		/// </summary>
		private readonly System.Object value;
		
		private DynamicActionType(System.Int32 variant) : 
				base() {
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		} // DynamicActionType
		
		private DynamicActionType(System.Int32 variant, System.Object value) : 
				base() {
			this.hash = 0;
			// Payload variants refuse null here, so for them value is always non-null and asX
			// never returns null.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		} // DynamicActionType
		
		public static DynamicActionType createGrsHistory(HistoryEntry value) {
			return new DynamicActionType(0, value);
		} // createGrsHistory
		
		public static DynamicActionType createLang(Lang value) {
			return new DynamicActionType(1, value);
		} // createLang
		
		public static DynamicActionType createToolbar(ToolbarProperties value) {
			return new DynamicActionType(2, value);
		} // createToolbar
		
		/// <summary>
		/// Ufn and grs history share the HistoryEntry payload type and differ only in variant, 3
		/// against 0.
		/// </summary>
		public static DynamicActionType createUfnHistory(HistoryEntry value) {
			return new DynamicActionType(3, value);
		} // createUfnHistory
		
		public static DynamicActionType createEmptyList() {
			return CONST_EMPTYLIST;
		} // createEmptyList
		
		public static DynamicActionType mkGrsHistory(System.String path, System.String desc) {
			return createGrsHistory(HistoryEntry.create(path, desc));
		} // mkGrsHistory
		
		public static DynamicActionType mkToolbar(DictLabelKey name, DictLabelKey appMenuName, ToolbarType toolbarType, ToolbarNonAvailableConditions available) {
			return createToolbar(ToolbarProperties.create(name, appMenuName, toolbarType, available));
		} // mkToolbar
		
		public static DynamicActionType mkUfnHistory(System.String path, System.String desc) {
			return createUfnHistory(HistoryEntry.create(path, desc));
		} // mkUfnHistory
		
		public virtual System.Boolean isGrsHistory() {
			return variant == 0;
		} // isGrsHistory
		
		/// <summary>
		/// The ensure check guards the cast. Only createGrsHistory and mkGrsHistory produce variant
		/// 0, so the stored object is a HistoryEntry.
		/// </summary>
		public virtual HistoryEntry asGrsHistory() {
			SchemaException.ensure(isGrsHistory());
			return (HistoryEntry) value;
		} // asGrsHistory
		
		public virtual System.Boolean isLang() {
			return variant == 1;
		} // isLang
		
		public virtual Lang asLang() {
			SchemaException.ensure(isLang());
			return (Lang) value;
		} // asLang
		
		public virtual System.Boolean isToolbar() {
			return variant == 2;
		} // isToolbar
		
		public virtual ToolbarProperties asToolbar() {
			SchemaException.ensure(isToolbar());
			return (ToolbarProperties) value;
		} // asToolbar
		
		public virtual System.Boolean isUfnHistory() {
			return variant == 3;
		} // isUfnHistory
		
		public virtual HistoryEntry asUfnHistory() {
			SchemaException.ensure(isUfnHistory());
			return (HistoryEntry) value;
		} // asUfnHistory
		
		public virtual System.Boolean isEmptyList() {
			return variant == 4;
		} // isEmptyList
		
		public virtual void  match() {
			if (isGrsHistory()) {
			}
			else if (isLang()) {
			}
			else if (isToolbar()) {
			}
			else if (isUfnHistory()) {
			}
			else if (isEmptyList()) {
			}
			else {
				throw ocean.common.Err.errM(this);
			}
		} // match
		
		/// <summary>
		/// Calls asX for each payload variant and discards the result, so only the variant checks
		/// run. The empty list has nothing to unpack.
		/// </summary>
		public virtual void  matchUnpack() {
			if (isGrsHistory()) {
				asGrsHistory();
			}
			else if (isLang()) {
				asLang();
			}
			else if (isToolbar()) {
				asToolbar();
			}
			else if (isUfnHistory()) {
				asUfnHistory();
			}
			else if (isEmptyList()) {
			}
			else {
				throw ocean.common.Err.errM(this);
			}
		} // matchUnpack
		
		public override System.String ToString() {
			if (isGrsHistory()) {
				return new System.Text.StringBuilder().Append("grsHistory(").Append(
						(System.Object) asGrsHistory()).Append(")").ToString();
			}
			else if (isLang()) {
				return new System.Text.StringBuilder().Append("lang(").Append(
						(System.Object) asLang()).Append(")").ToString();
			}
			else if (isToolbar()) {
				return new System.Text.StringBuilder().Append("toolbar(").
						 Append((System.Object) asToolbar()).Append(")").
						 ToString();
			}
			else if (isUfnHistory()) {
				return new System.Text.StringBuilder().Append("ufnHistory(").
						 Append((System.Object) asUfnHistory()).Append(")").
						 ToString();
			}
			else if (isEmptyList()) {
				return "emptyList";
			}
			else {
				throw SchemaException.err();
			}
		} // toString
		
		public virtual System.Boolean eq(DynamicActionType obj) {
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			// The variant is compared first, so a grs and a ufn history holding equal HistoryEntry
			// values stay unequal. Payloads are then compared with Equals, and two empty lists
			// match through their null values.
			return variant == obj.variant && (value == null
					? obj.value == null
					: (obj.value != null && value.Equals(obj.value)));
		} // eq
		
		public override System.Boolean Equals(System.Object obj) {
			return obj is DynamicActionType && eq((DynamicActionType) obj);
		} // equals
		
		public override System.Int32 GetHashCode() {
			System.Int32 h;
			if (hash == 0) {
				// Variant 0 starts at 1601, and the empty list starts at 4 * -75 + 1601 = 1301.
				// The payload's hash is XORed in, and the payload-free empty list takes TYPE_HASH
				// instead.
				h = variant * (variant - 79) + 1601;
				if (value != null) {
					System.Object o = value;
					h ^= o is System.String
							? StringImpl.hashCode((System.String) o)
							: ObjectImpl.hashCode(o);
				}
				else {
					h ^= TYPE_HASH;
				}
				// A result of 0 becomes TYPE_HASH, so the cache test above does not recompute on
				// every call.
				hash = h == 0 ? TYPE_HASH : h;
			}
			return hash;
		} // hashCode
		
		/// <exception cref="java.lang.CloneNotSupportedException"/>
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone() {
			// The copy keeps the variant, the payload reference and the cached hash, so eq and
			// GetHashCode agree with the source.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		} // MemberwiseClone
	} // DynamicActionType
}
