/*
 * Holds the immutable state of an expression input: an enabled flag, the expression text, an
 * ExtendedEnv and an ExprType. create and each setter require non-null references through
 * SchemaException.ensure. Each setter returns a new instance with one field replaced and leaves
 * the original untouched. Equality compares all four fields, and the hash is computed once and
 * cached.
 */
using System;
using java.lang;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.odl.intf.types.query;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.ui.appLogic.mgrs.prompting.types {
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ExpressionInputState: ImmObject {
		
		private const int TYPE_HASH = -2121527361;
		
		/// <summary>
		/// Lazily cached hash. The value 0 means it has not been computed yet, and GetHashCode
		/// never stores 0.
		/// </summary>
		private int hash;
		
		private readonly bool enabled;
		
		private readonly String expression;
		
		private readonly ExtendedEnv env;
		
		private readonly ExprType type;
		
		private ExpressionInputState(bool enabled, String expression, ExtendedEnv env, ExprType type) {
			hash = 0;
			this.enabled = enabled;
			this.expression = expression;
			this.env = env;
			this.type = type;
		}
		
		/// <summary>
		/// Checks that expression, env and type are non-null before building. The ensure(true) for
		/// the bool field is a check that always passes.
		/// </summary>
		public static ExpressionInputState create(bool enabled, String expression, ExtendedEnv env, ExprType type) {
			SchemaException.ensure(true);
			bool hasExpression;
			if (expression == null) {
				 hasExpression = false;
			}
			else {
				 hasExpression = true;
 			}
			SchemaException.ensure(hasExpression);
			bool hasEnv;
			if (env == null) {
				 hasEnv = false;
			}
			else {
				 hasEnv = true;
 			}
			SchemaException.ensure(hasEnv);
			bool hasType;
			if (type == null) {
				 hasType = false;
			}
			else {
				 hasType = true;
 			}
			SchemaException.ensure(hasType);
			return new ExpressionInputState(enabled, expression, env, type);
		}
		
		public virtual bool getEnabled() {
			return enabled;
		}
		
		public virtual String getExpression() {
			return expression;
		}
		
		public virtual ExtendedEnv getEnv() {
			return env;
		}
		
		public virtual ExprType getType() {
			return type;
		}
		
		/// <summary>
		/// Copies every other field into the new instance unchanged.
		/// </summary>
		public virtual ExpressionInputState setEnabled(bool enabled) {
			SchemaException.ensure(true);
			return new ExpressionInputState(enabled, expression, env, type);
		}
		
		public virtual ExpressionInputState setExpression(String expression) {
			bool hasExpression;
			if (expression == null) {
				 hasExpression = false;
			}
			else {
				 hasExpression = true;
 			}
			SchemaException.ensure(hasExpression);
			return new ExpressionInputState(enabled, expression, env, type);
		}
		
		public virtual ExpressionInputState setEnv(ExtendedEnv env) {
			bool hasEnv;
			if (env == null) {
				 hasEnv = false;
			}
			else {
				 hasEnv = true;
 			}
			SchemaException.ensure(hasEnv);
			return new ExpressionInputState(enabled, expression, env, type);
		}
		
		public virtual ExpressionInputState setType(ExprType type) {
			bool hasType;
			if (type == null) {
				 hasType = false;
			}
			else {
				 hasType = true;
 			}
			SchemaException.ensure(hasType);
			return new ExpressionInputState(enabled, expression, env, type);
		}
		
		public override bool Equals(System.Object obj) {
			return obj is genrap.ui.appLogic.mgrs.prompting.types.ExpressionInputState && eq((genrap.ui.appLogic.mgrs.prompting.types.ExpressionInputState)obj);
		}
		
		/// <summary>
		/// Tries an identity shortcut first, then compares field by field in the order enabled,
		/// expression, env, type, stopping at the first mismatch.
		/// </summary>
		public virtual bool eq(ExpressionInputState obj) {
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			if (eqEnabled(this, obj)) {
				if (eqExpression(this, obj)) {
					if (eqEnv(this, obj)) {
						if (eqType(this, obj)) {
							return true;
						}
					}
				}
			}
			return false;
		}
		
		private static bool eqEnabled(ExpressionInputState o1, ExpressionInputState o2) {
			bool enabled1;
			enabled1 = o1.getEnabled();
			bool enabled2;
			enabled2 = o2.getEnabled();
			return enabled1 == enabled2;
		}
		
		private static bool eqExpression(ExpressionInputState o1, ExpressionInputState o2) {
			System.String expression1;
			expression1 = o1.getExpression();
			System.String expression2;
			expression2 = o2.getExpression();
			// Strings are compared by content through StringImpl.equals, not by reference.
			return expression1 != null?expression2 != null && StringImpl.equals(expression1, expression2):expression2 == null;
		}
		
		private static bool eqEnv(ExpressionInputState o1, ExpressionInputState o2) {
			ExtendedEnv env1;
			env1 = o1.getEnv();
			ExtendedEnv env2;
			env2 = o2.getEnv();
			// env and type are compared with their own eq methods, not by reference.
			return env1 != null?env2 != null && env1.eq(env2):env2 == null;
		}
		
		private static bool eqType(ExpressionInputState o1, ExpressionInputState o2) {
			ExprType type1;
			type1 = o1.getType();
			ExprType type2;
			type2 = o2.getType();
			return type1 != null?type2 != null && type1.eq(type2):type2 == null;
		}
		
		public override String ToString() {
			StringBuffer buffer;
			buffer = new StringBuffer();
			// Appends env and type as objects, so their own ToString output appears inside the
			// braces.
			return buffer.append("{").append("enabled=").append(getEnabled()).append(", ").append("expression=").append(getExpression()).append(", ").append("env=").append((System.Object)getEnv()).append(", ").append("type=").append((System.Object)getType()).append("}").ToString();
		}
		
		/// <summary>
		/// Each field's hash is offset by a constant and XORed in. Because + binds tighter than ^,
		/// the expression step is h ^ (hashCode(expression) + 405058536).
		/// </summary>
		public override int GetHashCode() {
			if (hash == 0) {
				int h = TYPE_HASH;
				h = h ^ (enabled ? 281701361 : -281701362);
				h = h ^ StringImpl.hashCode(expression) + 405058536;
				// env and type are dereferenced without a null check. This relies on the non-null
				// rule that create and the setters enforce.
				h = h ^ env.GetHashCode() + 1227375005;
				h = h ^ type.GetHashCode() + -605623158;
				// A computed 0 is swapped for TYPE_HASH so the cache check above keeps working.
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
