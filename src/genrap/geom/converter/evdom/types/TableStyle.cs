/*
 * Holds one table's formatting values: horizontal alignment, indent, an optional repeated-row
 * number, a border-thickness flag and a background style. The constructor is private, so instances
 * come from create, from a set method or from MemberwiseClone. Each set method builds a new object
 * and leaves the receiver untouched. hAlign, indent and backgroundStyle must be non-null, while
 * repeatedRow may be null. Equals, eq and the eqX helpers compare field by field, and GetHashCode
 * relies on the non-null rule and caches its result in the one field not marked readonly.
 */
namespace genrap.geom.converter.evdom.types {
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class TableStyle : schema.runtime.datatypes.ImmObject {
		private const int TYPE_HASH = 477953699;
		/// <summary>
		/// Cached hash code, where 0 means not yet computed. GetHashCode never stores 0, so once
		/// this is filled it is not recomputed.
		/// </summary>
		private int hash;
		private readonly genrap.reportschema.document.RSHAlign hAlign;
		private readonly genrap.reportschema.@base.Length indent;
		/// <summary>
		/// Boxed so that null can stand for no repeated row. It is the only field that may hold
		/// null once built through create or a set method.
		/// </summary>
		private readonly java.lang.Integer repeatedRow;
		private readonly bool addBorderThickness;
		private readonly genrap.reportschema.document.BackgroundStyle backgroundStyle;
		/// <summary>
		/// Stores the values without checks. Its callers here, create and the set methods, enforce
		/// the non-null rules first.
		/// </summary>
		private TableStyle(genrap.reportschema.document.RSHAlign hAlign, genrap.reportschema.@base.Length indent, java.lang.Integer repeatedRow, bool addBorderThickness, genrap.reportschema.document.BackgroundStyle backgroundStyle) {
			hash = 0;
			this.hAlign = hAlign;
			this.indent = indent;
			this.repeatedRow = repeatedRow;
			this.addBorderThickness = addBorderThickness;
			this.backgroundStyle = backgroundStyle;
		}
		/// <summary>
		/// Checks in field order that hAlign, indent and backgroundStyle are non-null.
		/// repeatedRowOrNull and addBorderThickness take any value, so their checks are given a
		/// constant true.
		/// </summary>
		public static TableStyle create(genrap.reportschema.document.RSHAlign hAlign, genrap.reportschema.@base.Length indent, java.lang.Integer repeatedRowOrNull, bool addBorderThickness, genrap.reportschema.document.BackgroundStyle backgroundStyle) {
			int hAlignSet;
			if (hAlign == null) {
				hAlignSet = 0;
			} else {
				hAlignSet = 1;
			}
			schema.runtime.err.SchemaException.ensure(hAlignSet != 0);
			int indentSet;
			if (indent == null) {
				indentSet = 0;
			} else {
				indentSet = 1;
			}
			schema.runtime.err.SchemaException.ensure(indentSet != 0);
			schema.runtime.err.SchemaException.ensure(true);
			int backgroundStyleSet;
			if (backgroundStyle == null) {
				backgroundStyleSet = 0;
			} else {
				backgroundStyleSet = 1;
			}
			schema.runtime.err.SchemaException.ensure(backgroundStyleSet != 0);
			return new TableStyle(hAlign, indent, repeatedRowOrNull, addBorderThickness, backgroundStyle);
		}
		public virtual genrap.reportschema.document.RSHAlign getHAlign() {
			return hAlign;
		}
		public virtual genrap.reportschema.@base.Length getIndent() {
			return indent;
		}
		public virtual java.lang.Integer tryGetRepeatedRow() {
			return repeatedRow;
		}
		public virtual bool getAddBorderThickness() {
			return addBorderThickness;
		}
		public virtual genrap.reportschema.document.BackgroundStyle getBackgroundStyle() {
			return backgroundStyle;
		}
		/// <summary>
		/// Every set method copies the other four fields unchanged into a new instance. The three
		/// required fields refuse null as in create, and setRepeatedRow accepts null to clear the
		/// row.
		/// </summary>
		public virtual TableStyle setHAlign(genrap.reportschema.document.RSHAlign hAlign) {
			int valueSet;
			if (hAlign == null) {
				valueSet = 0;
			} else {
				valueSet = 1;
			}
			schema.runtime.err.SchemaException.ensure(valueSet != 0);
			return new TableStyle(hAlign, indent, repeatedRow, addBorderThickness, backgroundStyle);
		}
		public virtual TableStyle setIndent(genrap.reportschema.@base.Length indent) {
			int valueSet;
			if (indent == null) {
				valueSet = 0;
			} else {
				valueSet = 1;
			}
			schema.runtime.err.SchemaException.ensure(valueSet != 0);
			return new TableStyle(hAlign, indent, repeatedRow, addBorderThickness, backgroundStyle);
		}
		public virtual TableStyle setRepeatedRow(java.lang.Integer repeatedRowOrNull) {
			return new TableStyle(hAlign, indent, repeatedRowOrNull, addBorderThickness, backgroundStyle);
		}
		public virtual TableStyle setAddBorderThickness(bool addBorderThickness) {
			schema.runtime.err.SchemaException.ensure(true);
			return new TableStyle(hAlign, indent, repeatedRow, addBorderThickness, backgroundStyle);
		}
		public virtual TableStyle setBackgroundStyle(genrap.reportschema.document.BackgroundStyle backgroundStyle) {
			int valueSet;
			if (backgroundStyle == null) {
				valueSet = 0;
			} else {
				valueSet = 1;
			}
			schema.runtime.err.SchemaException.ensure(valueSet != 0);
			return new TableStyle(hAlign, indent, repeatedRow, addBorderThickness, backgroundStyle);
		}
		/// <summary>
		/// A null or non-TableStyle argument fails the type test and yields false without calling
		/// eq.
		/// </summary>
		public override bool Equals(object obj) {
			int result;
			if (!(obj is TableStyle) || !eq((TableStyle)obj)) {
				result = 0;
			} else {
				result = 1;
			}
			return result != 0;
		}
		/// <summary>
		/// Returns false for null and true for the same reference. Otherwise it compares fields in
		/// declaration order and stops at the first mismatch.
		/// </summary>
		public virtual bool eq(TableStyle obj) {
			if (obj == null) {
				return false;
			}
			if ((object)this == (object)obj) {
				return true;
			}
			int result;
			if (!eqHAlign(this, obj) || !eqIndent(this, obj) || !eqRepeatedRow(this, obj) || !eqAddBorderThickness(this, obj) || !eqBackgroundStyle(this, obj)) {
				result = 0;
			} else {
				result = 1;
			}
			return result != 0;
		}
		/// <summary>
		/// Null-aware pattern shared by the three object fields: two nulls match, one null does
		/// not, and otherwise the field type's eq decides.
		/// </summary>
		private static bool eqHAlign(TableStyle o1, TableStyle o2) {
			genrap.reportschema.document.RSHAlign first = o1.getHAlign();
			genrap.reportschema.document.RSHAlign second = o2.getHAlign();
			int result;
			if (first == null) {
				if (second != null) {
					result = 0;
				} else {
					result = 1;
				}
			} else if (second == null || !first.eq(second)) {
				result = 0;
			} else {
				result = 1;
			}
			return result != 0;
		}
		private static bool eqIndent(TableStyle o1, TableStyle o2) {
			genrap.reportschema.@base.Length first = o1.getIndent();
			genrap.reportschema.@base.Length second = o2.getIndent();
			int result;
			if (first == null) {
				if (second != null) {
					result = 0;
				} else {
					result = 1;
				}
			} else if (second == null || !first.eq(second)) {
				result = 0;
			} else {
				result = 1;
			}
			return result != 0;
		}
		/// <summary>
		/// Compares with Integer.Equals, so two separate boxes both holding 3 match, while null
		/// matches only null.
		/// </summary>
		private static bool eqRepeatedRow(TableStyle o1, TableStyle o2) {
			java.lang.Integer first = o1.tryGetRepeatedRow();
			java.lang.Integer second = o2.tryGetRepeatedRow();
			int result;
			if ((object)first == null) {
				if ((object)second != null) {
					result = 0;
				} else {
					result = 1;
				}
			} else if ((object)second == null || !first.Equals((object)second)) {
				result = 0;
			} else {
				result = 1;
			}
			return result != 0;
		}
		private static bool eqAddBorderThickness(TableStyle o1, TableStyle o2) {
			bool first = o1.getAddBorderThickness();
			bool second = o2.getAddBorderThickness();
			return (first == second ? 1 : 0) != 0;
		}
		private static bool eqBackgroundStyle(TableStyle o1, TableStyle o2) {
			genrap.reportschema.document.BackgroundStyle first = o1.getBackgroundStyle();
			genrap.reportschema.document.BackgroundStyle second = o2.getBackgroundStyle();
			int result;
			if (first == null) {
				if (second != null) {
					result = 0;
				} else {
					result = 1;
				}
			} else if (second == null || !first.eq(second)) {
				result = 0;
			} else {
				result = 1;
			}
			return result != 0;
		}
		/// <summary>
		/// Gives text like {hAlign=..., indent=..., repeatedRow=null, addBorderThickness=true,
		/// backgroundStyle=...}, with object fields written through StringBuffer.append(Object).
		/// </summary>
		public override string ToString() {
			java.lang.StringBuffer buffer = new java.lang.StringBuffer();
			buffer.append("{");
			buffer.append("hAlign=");
			buffer.append((object)getHAlign());
			buffer.append(", ");
			buffer.append("indent=");
			buffer.append((object)getIndent());
			buffer.append(", ");
			buffer.append("repeatedRow=");
			buffer.append((object)tryGetRepeatedRow());
			buffer.append(", ");
			buffer.append("addBorderThickness=");
			buffer.append(getAddBorderThickness());
			buffer.append(", ");
			buffer.append("backgroundStyle=");
			buffer.append((object)getBackgroundStyle());
			buffer.append("}");
			return buffer.ToString();
		}
		/// <summary>
		/// Starts from TYPE_HASH and XORs in each field's hash plus a per-field constant. The
		/// unguarded GetHashCode calls on hAlign, indent and backgroundStyle depend on the non-null
		/// rule.
		/// </summary>
		public override int GetHashCode() {
			if (hash == 0) {
				int code = TYPE_HASH;
				code ^= hAlign.GetHashCode() + 1716318413;
				code ^= indent.GetHashCode() + 1786264060;
				// A null repeatedRow contributes the bare constant, as if its hash were 0.
				code ^= (object)repeatedRow != null ? repeatedRow.GetHashCode() + 1098916016 : 1098916016;
				// The true value is the bitwise complement of the false value, since ~1606209768
				// equals -1606209769.
				code ^= !addBorderThickness ? 1606209768 : -1606209769;
				code ^= backgroundStyle.GetHashCode() + 881006035;
				// A result of exactly 0 is replaced by TYPE_HASH, so that 0 keeps meaning not
				// computed.
				hash = code != 0 ? code : TYPE_HASH;
			}
			return hash;
		}
		/// <summary>
		/// Returns a shallow copy from object.MemberwiseClone, so the copy shares the field objects
		/// and carries over the cached hash.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
