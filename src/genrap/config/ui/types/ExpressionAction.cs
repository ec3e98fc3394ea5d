/*
 * Represents one of four expression commands as a shared immutable instance with variant 0 to 3.
 * Callers obtain the instances through the factories and test them with the isX predicates.
 * Equality and hashing use the variant alone, so copies compare equal to the shared constants.
 */
using System;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.config.ui.types {
	
	public class ExpressionAction : ImmObject {
		
		private const System.Int32 TYPE_HASH = -1517162738;
		private static readonly ExpressionAction CONST_SHOWEXPRFORMATDIALOG = new ExpressionAction(0);
		
		private static readonly ExpressionAction CONST_ACCEPTEXPRESSION = new ExpressionAction(1);
		
		private static readonly ExpressionAction CONST_CREATEEXPRESSION = new ExpressionAction(2);
		
		private static readonly ExpressionAction CONST_CANCELEXPRESSION = new ExpressionAction(3);
		/// <summary>
		/// Fixed at construction; the private constructor and the four constants keep it within 0
		/// to 3.
		/// </summary>
		private readonly System.Int32 variant;
		private ExpressionAction(System.Int32 variant) : 
				base() {
			this.variant = variant;
		} // ExpressionAction
		
		public static ExpressionAction createShowExprFormatDialog() {
			return CONST_SHOWEXPRFORMATDIALOG;
		} // createShowExprFormatDialog
		
		public static ExpressionAction createAcceptExpression() {
			return CONST_ACCEPTEXPRESSION;
		} // createAcceptExpression
		
		public static ExpressionAction createCreateExpression() {
			return CONST_CREATEEXPRESSION;
		} // createCreateExpression
		
		public static ExpressionAction createCancelExpression() {
			return CONST_CANCELEXPRESSION;
		} // createCancelExpression
		
		/// <summary>
		/// Each valid variant hits an empty branch and returns. Only a variant outside 0 to 3
		/// reaches the error, and ToString would also throw for such a value.
		/// </summary>
		public virtual void  match() {
			if (isShowExprFormatDialog()) {
			}
			else if (isAcceptExpression()) {
			}
			else if (isCreateExpression()) {
			}
			else if (isCancelExpression()) {
			}
			else {
				throw ocean.common.Err.errM(this);
			}
		} // match
		
		public virtual System.Boolean isShowExprFormatDialog() {
			return variant == 0;
		} // isShowExprFormatDialog
		
		public virtual System.Boolean isAcceptExpression() {
			return variant == 1;
		} // isAcceptExpression
		
		public virtual System.Boolean isCreateExpression() {
			return variant == 2;
		} // isCreateExpression
		
		public virtual System.Boolean isCancelExpression() {
			return variant == 3;
		} // isCancelExpression
		
		public override System.String ToString() {
			if (isShowExprFormatDialog()) {
				return "showExprFormatDialog";
			}
			else if (isAcceptExpression()) {
				return "acceptExpression";
			}
			else if (isCreateExpression()) {
				return "createExpression";
			}
			else if (isCancelExpression()) {
				return "cancelExpression";
			}
			else {
				throw SchemaException.err();
			}
		} // toString
		
		/// <summary>
		/// Null gives false; otherwise two instances are equal exactly when their variants match,
		/// whatever their references.
		/// </summary>
		public virtual System.Boolean eq(ExpressionAction obj) {
			if (obj == null) {
				return false;
			}
			return variant == obj.variant;
		} // eq
		
		public override System.Boolean Equals(System.Object obj) {
			return obj is ExpressionAction && eq((ExpressionAction) obj);
		} // equals
		
		public override System.Int32 GetHashCode() {
			// Before the XOR with TYPE_HASH, the values are 1601, 1523, 1447 and 1373 for variants
			// 0 to 3; for example, variant 2 gives 2 * -77 + 1601.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		} // hashCode
		
		/// <exception cref="java.lang.CloneNotSupportedException"/>
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone() {
			// A clone keeps the variant and so stays equal to its source.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		} // MemberwiseClone
	} // ExpressionAction
}
