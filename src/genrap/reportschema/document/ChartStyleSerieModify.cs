/*
 * Immutable triple of a name, an expression string and an RSSerieStyle, stored as the elements of
 * ChartStyleSeriesModify. Unlike the other types here, none of its fields is optional: create and
 * every set method pass a non-null test to SchemaException.ensure before building an instance.
 * Equality compares name, expression and style in that order, and the hash is cached after the
 * first call.
 */
namespace genrap.reportschema.document {
	using java.lang;
	using com.ms.vjsharp.lang;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ChartStyleSerieModify : ImmObject {
		private const int TYPE_HASH = 1588083395;
		private int hash = 0;
		private readonly string name;
		private readonly string expr;
		private readonly genrap.reportschema.document.RSSerieStyle color;
		private ChartStyleSerieModify(string name, string expr, genrap.reportschema.document.RSSerieStyle color) : base() {
			this.name = name;
			this.expr = expr;
			this.color = color;
		}

		/// <summary>
		/// All three tests run before construction, in argument order, so the private constructor
		/// is only reached after each value has been checked.
		/// </summary>
		public static genrap.reportschema.document.ChartStyleSerieModify create(string name, string expr, genrap.reportschema.document.RSSerieStyle color) {
			SchemaException.ensure(name != null);
			SchemaException.ensure(expr != null);
			SchemaException.ensure(color != null);
			return new genrap.reportschema.document.ChartStyleSerieModify(name, expr, color);
		}

		public virtual string getName() {
			return this.name;
		}

		public virtual string getExpr() {
			return this.expr;
		}

		public virtual genrap.reportschema.document.RSSerieStyle getColor() {
			return this.color;
		}

		/// <summary>
		/// Each setter tests only the value it replaces; the other two are copied from the
		/// receiver, which was checked when it was built.
		/// </summary>
		public virtual genrap.reportschema.document.ChartStyleSerieModify setName(string name) {
			SchemaException.ensure(name != null);
			return new genrap.reportschema.document.ChartStyleSerieModify(name, this.expr, this.color);
		}

		public virtual genrap.reportschema.document.ChartStyleSerieModify setExpr(string expr) {
			SchemaException.ensure(expr != null);
			return new genrap.reportschema.document.ChartStyleSerieModify(this.name, expr, this.color);
		}

		public virtual genrap.reportschema.document.ChartStyleSerieModify setColor(genrap.reportschema.document.RSSerieStyle color) {
			SchemaException.ensure(color != null);
			return new genrap.reportschema.document.ChartStyleSerieModify(this.name, this.expr, color);
		}

		public override bool Equals(object obj) {
			return (((obj) is genrap.reportschema.document.ChartStyleSerieModify) && this.eq((genrap.reportschema.document.ChartStyleSerieModify)(obj)));
		}

		public virtual bool eq(genrap.reportschema.document.ChartStyleSerieModify obj) {
			if (obj == null) {
				return false;
			}
			if ((object)this == (object)obj) {
				return true;
			}
			return (genrap.reportschema.document.ChartStyleSerieModify.eqName(this, obj) && (genrap.reportschema.document.ChartStyleSerieModify.eqExpr(this, obj) && genrap.reportschema.document.ChartStyleSerieModify.eqColor(this, obj)));
		}

		/// <summary>
		/// Names are compared through StringImpl.equals once both are non-null; a null on only one
		/// side gives false.
		/// </summary>
		private static bool eqName(genrap.reportschema.document.ChartStyleSerieModify o1, genrap.reportschema.document.ChartStyleSerieModify o2) {
			string v1 = o1.getName();
			string v2 = o2.getName();
			if (v1 == null) return v2 == null;
			return v2 != null && StringImpl.equals(v1, (object)v2);
		}

		private static bool eqExpr(genrap.reportschema.document.ChartStyleSerieModify o1, genrap.reportschema.document.ChartStyleSerieModify o2) {
			string v1 = o1.getExpr();
			string v2 = o2.getExpr();
			if (v1 == null) return v2 == null;
			return v2 != null && StringImpl.equals(v1, (object)v2);
		}

		/// <summary>
		/// Styles are compared with the RSSerieStyle eq method, after the same null handling as the
		/// string fields.
		/// </summary>
		private static bool eqColor(genrap.reportschema.document.ChartStyleSerieModify o1, genrap.reportschema.document.ChartStyleSerieModify o2) {
			genrap.reportschema.document.RSSerieStyle v1 = o1.getColor();
			genrap.reportschema.document.RSSerieStyle v2 = o2.getColor();
			if (v1 == null) return v2 == null;
			return v2 != null && v1.eq(v2);
		}

		public override string ToString() {
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("name=");
			// Name and expression use the string overload of append, while the style is appended
			// as an object.
			sb.append(this.getName());
			sb.append(", ");
			sb.append("expr=");
			sb.append(this.getExpr());
			sb.append(", ");
			sb.append("color=");
			sb.append((object)this.getColor());
			sb.append("}");
			return sb.ToString();
		}

		public override int GetHashCode() {
			if (this.hash == 0) {
				int x = genrap.reportschema.document.ChartStyleSerieModify.TYPE_HASH;
				// No null guard, unlike the other hash methods here: it calls hashCode on name and
				// expr and GetHashCode on color directly, relying on the ensure checks on every
				// construction path.
				x = x ^ (StringImpl.hashCode(this.name) + -605825061);
				x = x ^ (StringImpl.hashCode(this.expr) + -606070971);
				x = x ^ (this.color.GetHashCode() + -1610449901);
				// Zero is replaced by TYPE_HASH so the cache test above does not fire on every
				// later call.
				this.hash = ((x != 0)) ? x : genrap.reportschema.document.ChartStyleSerieModify.TYPE_HASH;
			}
			return this.hash;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
