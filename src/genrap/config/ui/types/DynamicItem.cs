/*
 * Names one of four payload-free items (grs history, ufn history, language, toolbars) as a shared
 * immutable instance with variant 0 to 3. Factories return those instances, predicates compare the
 * variant, and equality and hashing depend on the variant alone.
 */
using System;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.config.ui.types {
	
	public class DynamicItem : ImmObject {
		
		private const System.Int32 TYPE_HASH = 1408876498;
		private static readonly DynamicItem CONST_GRSHISTORY = new DynamicItem(0);
		
		private static readonly DynamicItem CONST_UFNHISTORY = new DynamicItem(1);
		
		private static readonly DynamicItem CONST_LANG = new DynamicItem(2);
		
		private static readonly DynamicItem CONST_TOOLBARS = new DynamicItem(3);
		/// <summary>
		/// The numbering differs from DynamicActionType, where lang is 1 and ufnHistory is 3, so
		/// variants of the two types cannot be matched up by number.
		/// </summary>
		private readonly System.Int32 variant;
		private DynamicItem(System.Int32 variant) : 
				base() {
			this.variant = variant;
		} // DynamicItem
		
		public static DynamicItem createGrsHistory() {
			return CONST_GRSHISTORY;
		} // createGrsHistory
		
		public static DynamicItem createUfnHistory() {
			return CONST_UFNHISTORY;
		} // createUfnHistory
		
		public static DynamicItem createLang() {
			return CONST_LANG;
		} // createLang
		
		public static DynamicItem createToolbars() {
			return CONST_TOOLBARS;
		} // createToolbars
		
		/// <summary>
		/// Every known variant falls into an empty branch, so the call has no effect unless the
		/// variant lies outside 0 to 3.
		/// </summary>
		public virtual void  match() {
			if (isGrsHistory()) {
			}
			else if (isUfnHistory()) {
			}
			else if (isLang()) {
			}
			else if (isToolbars()) {
			}
			else {
				throw ocean.common.Err.errM(this);
			}
		} // match
		
		public virtual System.Boolean isGrsHistory() {
			return variant == 0;
		} // isGrsHistory
		
		public virtual System.Boolean isUfnHistory() {
			return variant == 1;
		} // isUfnHistory
		
		public virtual System.Boolean isLang() {
			return variant == 2;
		} // isLang
		
		public virtual System.Boolean isToolbars() {
			return variant == 3;
		} // isToolbars
		
		public override System.String ToString() {
			if (isGrsHistory()) {
				return "grsHistory";
			}
			else if (isUfnHistory()) {
				return "ufnHistory";
			}
			else if (isLang()) {
				return "lang";
			}
			else if (isToolbars()) {
				return "toolbars";
			}
			else {
				throw SchemaException.err();
			}
		} // toString
		
		public virtual System.Boolean eq(DynamicItem obj) {
			if (obj == null) {
				return false;
			}
			return variant == obj.variant;
		} // eq
		
		public override System.Boolean Equals(System.Object obj) {
			return obj is DynamicItem && eq((DynamicItem) obj);
		} // equals
		
		public override System.Int32 GetHashCode() {
			// The part before the XOR is 1601, 1523, 1447 and 1373 for variants 0 to 3, so all
			// four hashes differ.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		} // hashCode
		
		/// <exception cref="java.lang.CloneNotSupportedException"/>
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone() {
			// The copy keeps the variant, so it equals the shared instance it came from.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		} // MemberwiseClone
	} // DynamicItem
}
