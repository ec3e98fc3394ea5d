/*
 * Holds the displayed state of an expression input as an immutable pair: an enabled flag and the
 * expression text. It follows the same rules as ExpressionInputState without env and type. The
 * text must be non-null, setters return modified copies, equality compares both fields, and the
 * hash is cached after first use.
 */
using System;
using java.lang;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.ui.appLogic.mgrs.prompting.types {
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ExpressionInputUI: ImmObject {
		
		private const int TYPE_HASH = -965721594;
		
		/// <summary>
		/// Lazily cached hash. The value 0 means it has not been computed yet, and GetHashCode
		/// never stores 0.
		/// </summary>
		private int hash;
		
		private readonly bool enabled;
		
		private readonly String expression;
		
		private ExpressionInputUI(bool enabled, String expression) {
			hash = 0;
			this.enabled = enabled;
			this.expression = expression;
		}
		
		/// <summary>
		/// Requires a non-null expression through SchemaException.ensure. The ensure(true) for the
		/// bool is a check that always passes.
		/// </summary>
		public static ExpressionInputUI create(bool enabled, String expression) {
			SchemaException.ensure(true);
			bool hasExpression;
			if (expression == null) {
				 hasExpression = false;
			}
			else {
				 hasExpression = true;
 			}
			SchemaException.ensure(hasExpression);
			return new ExpressionInputUI(enabled, expression);
		}
		
		public virtual bool getEnabled() {
			return enabled;
		}
		
		public virtual String getExpression() {
			return expression;
		}
		
		/// <summary>
		/// Returns a copy with only enabled changed. The original instance keeps its values.
		/// </summary>
		public virtual ExpressionInputUI setEnabled(bool enabled) {
			SchemaException.ensure(true);
			return new ExpressionInputUI(enabled, expression);
		}
		
		public virtual ExpressionInputUI setExpression(String expression) {
			bool hasExpression;
			if (expression == null) {
				 hasExpression = false;
			}
			else {
				 hasExpression = true;
 			}
			SchemaException.ensure(hasExpression);
			return new ExpressionInputUI(enabled, expression);
		}
		
		public override bool Equals(System.Object obj) {
			return obj is genrap.ui.appLogic.mgrs.prompting.types.ExpressionInputUI && eq((genrap.ui.appLogic.mgrs.prompting.types.ExpressionInputUI)obj);
		}
		
		/// <summary>
		/// Tries an identity shortcut first, then requires both enabled and expression to match,
		/// with the text compared by content.
		/// </summary>
		public virtual bool eq(ExpressionInputUI obj) {
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			if (eqEnabled(this, obj)) {
				if (eqExpression(this, obj)) {
					return true;
				}
			}
			return false;
		}
		
		private static bool eqEnabled(ExpressionInputUI o1, ExpressionInputUI o2) {
			bool enabled1;
			enabled1 = o1.getEnabled();
			bool enabled2;
			enabled2 = o2.getEnabled();
			return enabled1 == enabled2;
		}
		
		private static bool eqExpression(ExpressionInputUI o1, ExpressionInputUI o2) {
			System.String expression1;
			expression1 = o1.getExpression();
			System.String expression2;
			expression2 = o2.getExpression();
			return expression1 != null?expression2 != null && StringImpl.equals(expression1, expression2):expression2 == null;
		}
		
		public override String ToString() {
			StringBuffer buffer;
			buffer = new StringBuffer();
			// For example, enabled true with the text x renders as {enabled=true, expression=x}.
			return buffer.append("{").append("enabled=").append(getEnabled()).append(", ").append("expression=").append(getExpression()).append("}").ToString();
		}
		
		public override int GetHashCode() {
			if (hash == 0) {
				// Starts from TYPE_HASH and XORs in each field offset by a constant. Because +
				// binds before ^, the expression step is h ^ (hashCode(expression) + 405058536).
				int h = TYPE_HASH;
				h = h ^ (enabled ? 281701361 : -281701362);
				h = h ^ StringImpl.hashCode(expression) + 405058536;
				// A computed 0 becomes TYPE_HASH, so the cached value never equals the "not
				// computed" marker.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}
		
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
