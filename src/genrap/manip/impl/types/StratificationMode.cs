/*
 * Holds a stratification identifier string and a ValueExpr as an immutable pair. create and both
 * setters check both values with SchemaException.ensure before calling the private constructor,
 * and the setters return new instances. Equality compares ident with string Equals and expr with
 * ValueExpr.eq. The cached hash combines the identifier's string hash with expr.GetHashCode.
 */
using System;
using genrap.manip.impl.types;
using genrap.odl.intf.types.expr;
using com.ms.vjsharp.cor;

namespace genrap.manip.impl.types {
	/**
		Tryb stratyfikacji.
	*/
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class StratificationMode : schema.runtime.datatypes.ImmObject {
		private readonly string ident;

		private readonly genrap.odl.intf.types.expr.ValueExpr expr;

		private const int TYPE_HASH = 1150769565;

		private int hash;

		/// <summary>
		/// Performs no checks of its own. It is reached only through create, setIdent and setExpr,
		/// and each of those checks the value it supplies first.
		/// </summary>
		private StratificationMode(string ident, ValueExpr expr) {
			this.hash = 0;
			this.ident = ident;
			this.expr = expr;
		}

		public static StratificationMode create(string ident, ValueExpr expr) {
			schema.runtime.err.SchemaException.ensure(ident != null);
			schema.runtime.err.SchemaException.ensure(expr != null);
			return new StratificationMode(ident, expr);
		}

		public virtual string getIdent() {
			return ident;
		}

		public virtual ValueExpr getExpr() {
			return expr;
		}

		/// <summary>
		/// Returns a new mode with the replacement identifier and the same expression object.
		/// </summary>
		public virtual StratificationMode setIdent(System.String ident) {
			schema.runtime.err.SchemaException.ensure(ident != null);
			return new StratificationMode(ident, expr);
		}

		public virtual StratificationMode setExpr(ValueExpr expr) {
			schema.runtime.err.SchemaException.ensure(expr != null);
			return new StratificationMode(ident, expr);
		}

		public override bool Equals(System.Object obj) {
			return obj is StratificationMode && eq((StratificationMode)obj);
		}

		public virtual bool eq(StratificationMode obj) {
			if (obj == null) {return false;}
			if (object.ReferenceEquals(this, obj)) {return true;}
			return eqIdent(this, obj) && eqExpr(this, obj);
		}

		private static bool eqIdent(StratificationMode o1, StratificationMode o2) {
			System.String x1 = o1.getIdent();
			System.String x2 = o2.getIdent();
			
			// Identifiers are compared by content with string Equals, not by reference.
			if (x1 == null) {return x2 == null;} else {return x2 != null && x1.Equals(x2);}
		}

		private static bool eqExpr(StratificationMode o1, StratificationMode o2) {
			ValueExpr x1 = o1.getExpr();
			ValueExpr x2 = o2.getExpr();
			
			// Expressions are compared with ValueExpr.eq rather than Equals.
			if (x1 == null) {return x2 == null;} else {return x2 != null && x1.eq(x2);}
		}

		public override System.String ToString() {
			System.Text.StringBuilder str = new System.Text.StringBuilder();
			str.Append("{");
			str.Append("ident=");
			str.Append(getIdent());
			str.Append(", ");
			str.Append("expr=");
			str.Append(getExpr());
			str.Append("}");
			return str.ToString();
		}

		/// <summary>
		/// The result is TYPE_HASH ^ (hash(ident) + -1605243232) ^ (expr.GetHashCode() +
		/// -606070971). expr is dereferenced directly here, with no null test. A zero result is
		/// stored as TYPE_HASH.
		/// </summary>
		public override int GetHashCode() {
			if (hash == 0) {
				int r = TYPE_HASH;
				r ^= com.ms.vjsharp.lang.StringImpl.hashCode(ident) + -1605243232;
				r ^= expr.GetHashCode() + -606070971;
				hash = r != 0 ? r : TYPE_HASH;
			}
			return hash;
		}

		[JavaThrownExceptions ("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags (4227077)]
		public virtual System.Object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
