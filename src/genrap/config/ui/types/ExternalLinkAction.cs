/*
 * Represents the add, edit or delete command as a shared immutable instance with variant 0 to 2.
 * Factories return the instances, predicates compare the variant, and equality and hashing depend
 * on it alone.
 */
using System;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.config.ui.types {
	
	public class ExternalLinkAction : ImmObject {
		
		private const System.Int32 TYPE_HASH = -907628261;
		private static readonly ExternalLinkAction CONST_ADD = new ExternalLinkAction(0);
		
		private static readonly ExternalLinkAction CONST_EDIT = new ExternalLinkAction(1);
		
		private static readonly ExternalLinkAction CONST_DELETE = new ExternalLinkAction(2);
		/// <summary>
		/// Only 0, 1 and 2 occur, because the constructor is private and only the three constants
		/// call it.
		/// </summary>
		private readonly System.Int32 variant;
		private ExternalLinkAction(System.Int32 variant) : 
				base() {
			this.variant = variant;
		} // ExternalLinkAction
		
		public static ExternalLinkAction createAdd() {
			return CONST_ADD;
		} // createAdd
		
		public static ExternalLinkAction createEdit() {
			return CONST_EDIT;
		} // createEdit
		
		public static ExternalLinkAction createDelete() {
			return CONST_DELETE;
		} // createDelete
		
		/// <summary>
		/// Every valid variant returns through an empty branch; the error is reached only outside 0
		/// to 2.
		/// </summary>
		public virtual void  match() {
			if (isAdd()) {
			}
			else if (isEdit()) {
			}
			else if (isDelete()) {
			}
			else {
				throw ocean.common.Err.errM(this);
			}
		} // match
		
		public virtual System.Boolean isAdd() {
			return variant == 0;
		} // isAdd
		
		public virtual System.Boolean isEdit() {
			return variant == 1;
		} // isEdit
		
		public virtual System.Boolean isDelete() {
			return variant == 2;
		} // isDelete
		
		public override System.String ToString() {
			if (isAdd()) {
				return "add";
			}
			else if (isEdit()) {
				return "edit";
			}
			else if (isDelete()) {
				return "delete";
			}
			else {
				throw SchemaException.err();
			}
		} // toString
		
		/// <summary>
		/// Null gives false; otherwise equality is a variant comparison, so copies equal the shared
		/// constants.
		/// </summary>
		public virtual System.Boolean eq(ExternalLinkAction obj) {
			if (obj == null) {
				return false;
			}
			return variant == obj.variant;
		} // eq
		
		public override System.Boolean Equals(System.Object obj) {
			return obj is ExternalLinkAction && eq((ExternalLinkAction) obj);
		} // equals
		
		public override System.Int32 GetHashCode() {
			// Before the XOR with TYPE_HASH, the values are 1601, 1523 and 1447 for add, edit and
			// delete.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		} // hashCode
		
		/// <exception cref="java.lang.CloneNotSupportedException"/>
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone() {
			// The copy keeps the variant, so eq and GetHashCode treat it as the same command.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		} // MemberwiseClone
	} // ExternalLinkAction
}
