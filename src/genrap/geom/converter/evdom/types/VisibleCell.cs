/*
 * Holds one table cell's layout values (borders, width, column and row span, vertical alignment,
 * margin and background) as an immutable value. Instances come only from create or from a setter
 * called on an existing cell, and both paths reject null references before the private constructor
 * stores them. Each setter copies the other six fields into a fresh instance and leaves the
 * receiver untouched. Equals and eq compare field by field through each field type's own eq, while
 * GetHashCode mixes the field hashes once and caches the result in the hash field.
 */
namespace genrap.geom.converter.evdom.types {
	/// <summary>
	/// Immutable cell of a visible table. Borders, width, vAlign, margin and backgroundStyle must
	/// be non-null; colspan and rowspan are plain ints with no range check.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class VisibleCell : schema.runtime.datatypes.ImmObject {
		/// <summary>
		/// Seed for GetHashCode, and also the value stored when the mixed code comes out as 0.
		/// </summary>
		private const int TYPE_HASH = 1797917908;
		/// <summary>
		/// Lazily cached hash code, where 0 means not computed yet. GetHashCode never stores 0.
		/// </summary>
		private int hash;
		/// <summary>
		/// Compared with TableCellBorders.eq in eqBorders and hashed directly in GetHashCode, so it
		/// must never be null.
		/// </summary>
		private readonly TableCellBorders borders;
		private readonly genrap.reportschema.@base.Length width;
		/// <summary>
		/// The two spans take part in equality by plain int comparison and in the hash by addition
		/// to a constant.
		/// </summary>
		private readonly int colspan;
		private readonly int rowspan;
		private readonly genrap.reportschema.document.RSVAlign vAlign;
		private readonly genrap.reportschema.document.RSMargin margin;
		private readonly genrap.reportschema.document.BackgroundStyle backgroundStyle;
		/// <summary>
		/// Sets hash to 0 so that the first GetHashCode call computes it. The arguments are stored
		/// as given because every caller has already checked them.
		/// </summary>
		private VisibleCell(TableCellBorders borders, genrap.reportschema.@base.Length width, int colspan, int rowspan, genrap.reportschema.document.RSVAlign vAlign, genrap.reportschema.document.RSMargin margin, genrap.reportschema.document.BackgroundStyle backgroundStyle) {
			hash = 0;
			this.borders = borders;
			this.width = width;
			this.colspan = colspan;
			this.rowspan = rowspan;
			this.vAlign = vAlign;
			this.margin = margin;
			this.backgroundStyle = backgroundStyle;
		}
		/// <summary>
		/// Throws SchemaException if any reference argument is null. Any int is accepted for
		/// colspan and rowspan, including 0 or negative values.
		/// </summary>
		public static VisibleCell create(TableCellBorders borders, genrap.reportschema.@base.Length width, int colspan, int rowspan, genrap.reportschema.document.RSVAlign vAlign, genrap.reportschema.document.RSMargin margin, genrap.reportschema.document.BackgroundStyle backgroundStyle) {
			// Each reference argument becomes a 0/1 flag that is passed to SchemaException.ensure
			// in parameter order. When several arguments are null, the check on the earliest one,
			// borders before width and so on, throws first.
			int bordersSet;
			if (borders == null) {
				bordersSet = 0;
			} else {
				bordersSet = 1;
			}
			schema.runtime.err.SchemaException.ensure(bordersSet != 0);
			int widthSet;
			if (width == null) {
				widthSet = 0;
			} else {
				widthSet = 1;
			}
			schema.runtime.err.SchemaException.ensure(widthSet != 0);
			// These two placeholder checks for colspan and rowspan always pass.
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			int vAlignSet;
			if (vAlign == null) {
				vAlignSet = 0;
			} else {
				vAlignSet = 1;
			}
			schema.runtime.err.SchemaException.ensure(vAlignSet != 0);
			int marginSet;
			if (margin == null) {
				marginSet = 0;
			} else {
				marginSet = 1;
			}
			schema.runtime.err.SchemaException.ensure(marginSet != 0);
			int backgroundStyleSet;
			if (backgroundStyle == null) {
				backgroundStyleSet = 0;
			} else {
				backgroundStyleSet = 1;
			}
			schema.runtime.err.SchemaException.ensure(backgroundStyleSet != 0);
			// Reached only when all five reference arguments are non-null.
			return new VisibleCell(borders, width, colspan, rowspan, vAlign, margin, backgroundStyle);
		}
		/// <summary>
		/// The getters return the stored references directly, so a cell and every copy made from it
		/// by a setter share the same field objects.
		/// </summary>
		public virtual TableCellBorders getBorders() {
			return borders;
		}
		public virtual genrap.reportschema.@base.Length getWidth() {
			return width;
		}
		public virtual int getColspan() {
			return colspan;
		}
		public virtual int getRowspan() {
			return rowspan;
		}
		public virtual genrap.reportschema.document.RSVAlign getVAlign() {
			return vAlign;
		}
		public virtual genrap.reportschema.document.RSMargin getMargin() {
			return margin;
		}
		public virtual genrap.reportschema.document.BackgroundStyle getBackgroundStyle() {
			return backgroundStyle;
		}
		/// <summary>
		/// Like every setter here, this builds a new cell with one field replaced and hash set to
		/// 0, so the copy computes its own hash and the receiver keeps its cached value.
		/// </summary>
		public virtual VisibleCell setBorders(TableCellBorders borders) {
			int valueSet;
			if (borders == null) {
				valueSet = 0;
			} else {
				valueSet = 1;
			}
			schema.runtime.err.SchemaException.ensure(valueSet != 0);
			return new VisibleCell(borders, width, colspan, rowspan, vAlign, margin, backgroundStyle);
		}
		public virtual VisibleCell setWidth(genrap.reportschema.@base.Length width) {
			int valueSet;
			if (width == null) {
				valueSet = 0;
			} else {
				valueSet = 1;
			}
			schema.runtime.err.SchemaException.ensure(valueSet != 0);
			return new VisibleCell(borders, width, colspan, rowspan, vAlign, margin, backgroundStyle);
		}
		/// <summary>
		/// No range check is made; any int is kept as given.
		/// </summary>
		public virtual VisibleCell setColspan(int colspan) {
			// The ensure call is given a constant true and cannot throw.
			schema.runtime.err.SchemaException.ensure(true);
			return new VisibleCell(borders, width, colspan, rowspan, vAlign, margin, backgroundStyle);
		}
		/// <summary>
		/// No range check is made; any int is kept as given.
		/// </summary>
		public virtual VisibleCell setRowspan(int rowspan) {
			schema.runtime.err.SchemaException.ensure(true);
			return new VisibleCell(borders, width, colspan, rowspan, vAlign, margin, backgroundStyle);
		}
		public virtual VisibleCell setVAlign(genrap.reportschema.document.RSVAlign vAlign) {
			int valueSet;
			if (vAlign == null) {
				valueSet = 0;
			} else {
				valueSet = 1;
			}
			schema.runtime.err.SchemaException.ensure(valueSet != 0);
			return new VisibleCell(borders, width, colspan, rowspan, vAlign, margin, backgroundStyle);
		}
		public virtual VisibleCell setMargin(genrap.reportschema.document.RSMargin margin) {
			int valueSet;
			if (margin == null) {
				valueSet = 0;
			} else {
				valueSet = 1;
			}
			schema.runtime.err.SchemaException.ensure(valueSet != 0);
			return new VisibleCell(borders, width, colspan, rowspan, vAlign, margin, backgroundStyle);
		}
		public virtual VisibleCell setBackgroundStyle(genrap.reportschema.document.BackgroundStyle backgroundStyle) {
			int valueSet;
			if (backgroundStyle == null) {
				valueSet = 0;
			} else {
				valueSet = 1;
			}
			schema.runtime.err.SchemaException.ensure(valueSet != 0);
			return new VisibleCell(borders, width, colspan, rowspan, vAlign, margin, backgroundStyle);
		}
		public override bool Equals(object obj) {
			int result;
			// Delegates to eq after a type test, so null or another type gives false.
			if (!(obj is VisibleCell) || !eq((VisibleCell)obj)) {
				result = 0;
			} else {
				result = 1;
			}
			return result != 0;
		}
		/// <summary>
		/// Null is checked first and then reference identity, so comparing a cell with itself does
		/// no field work.
		/// </summary>
		public virtual bool eq(VisibleCell obj) {
			if (obj == null) {
				return false;
			}
			if ((object)this == (object)obj) {
				return true;
			}
			int result;
			// The comparison stops at the first field that differs, in declaration order.
			if (!eqBorders(this, obj) || !eqWidth(this, obj) || !eqColspan(this, obj) || !eqRowspan(this, obj) || !eqVAlign(this, obj) || !eqMargin(this, obj) || !eqBackgroundStyle(this, obj)) {
				result = 0;
			} else {
				result = 1;
			}
			return result != 0;
		}
		/// <summary>
		/// Each reference field is compared the same way: two nulls match, one null does not, and
		/// otherwise the field type's eq decides. eqWidth, eqVAlign, eqMargin and eqBackgroundStyle
		/// repeat this shape.
		/// </summary>
		private static bool eqBorders(VisibleCell o1, VisibleCell o2) {
			TableCellBorders first = o1.getBorders();
			TableCellBorders second = o2.getBorders();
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
		private static bool eqWidth(VisibleCell o1, VisibleCell o2) {
			genrap.reportschema.@base.Length first = o1.getWidth();
			genrap.reportschema.@base.Length second = o2.getWidth();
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
		/// The spans are compared with ==. Because create accepts any int, 0 and negative spans
		/// compare like any other value.
		/// </summary>
		private static bool eqColspan(VisibleCell o1, VisibleCell o2) {
			int first = o1.getColspan();
			int second = o2.getColspan();
			return (first == second ? 1 : 0) != 0;
		}
		private static bool eqRowspan(VisibleCell o1, VisibleCell o2) {
			int first = o1.getRowspan();
			int second = o2.getRowspan();
			return (first == second ? 1 : 0) != 0;
		}
		private static bool eqVAlign(VisibleCell o1, VisibleCell o2) {
			genrap.reportschema.document.RSVAlign first = o1.getVAlign();
			genrap.reportschema.document.RSVAlign second = o2.getVAlign();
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
		private static bool eqMargin(VisibleCell o1, VisibleCell o2) {
			genrap.reportschema.document.RSMargin first = o1.getMargin();
			genrap.reportschema.document.RSMargin second = o2.getMargin();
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
		private static bool eqBackgroundStyle(VisibleCell o1, VisibleCell o2) {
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
		/// Builds a brace-wrapped list of name=value pairs in field order. The spans print as
		/// numbers, for example colspan=2 and rowspan=1, and the reference fields print through
		/// their own ToString.
		/// </summary>
		public override string ToString() {
			java.lang.StringBuffer buffer = new java.lang.StringBuffer();
			buffer.append("{");
			buffer.append("borders=");
			buffer.append((object)getBorders());
			buffer.append(", ");
			buffer.append("width=");
			buffer.append((object)getWidth());
			buffer.append(", ");
			buffer.append("colspan=");
			buffer.append(getColspan());
			buffer.append(", ");
			buffer.append("rowspan=");
			buffer.append(getRowspan());
			buffer.append(", ");
			buffer.append("vAlign=");
			buffer.append((object)getVAlign());
			buffer.append(", ");
			buffer.append("margin=");
			buffer.append((object)getMargin());
			buffer.append(", ");
			buffer.append("backgroundStyle=");
			buffer.append((object)getBackgroundStyle());
			buffer.append("}");
			return buffer.ToString();
		}
		/// <summary>
		/// The reference fields are dereferenced directly, which is sound only because create and
		/// the setters reject null. The spans are added to constants, so wrapping overflow is
		/// harmless.
		/// </summary>
		public override int GetHashCode() {
			// The fields are readonly and the constructor starts hash at 0, so a value computed
			// here holds for the instance's whole life. Equal cells get equal hashes only while
			// each field type's GetHashCode agrees with its eq.
			if (hash == 0) {
				int code = TYPE_HASH;
				// Each field gets its own additive constant before the XOR, so two fields with
				// equal hashes in different slots do not cancel each other out.
				code ^= borders.GetHashCode() + 1958539895;
				code ^= width.GetHashCode() + -1592165770;
				// Example: a colspan of 2 adds 2 to the constant before it is XORed into the code.
				code ^= colspan + -1454007942;
				// Example: a rowspan of 1 gives 1 + -1016195884 = -1016195883, which is then XORed
				// into the running code.
				code ^= rowspan + -1016195884;
				code ^= vAlign.GetHashCode() + 2117126527;
				code ^= margin.GetHashCode() + 1889193726;
				// The constant here is the same one TableStyle uses for backgroundStyle. That is
				// harmless because each type starts from its own TYPE_HASH.
				code ^= backgroundStyle.GetHashCode() + 881006035;
				// Keeps 0 as the "not computed" marker.
				hash = code != 0 ? code : TYPE_HASH;
			}
			// Later calls return the cached value without reading the fields again.
			return hash;
		}
		/// <summary>
		/// Hides object.MemberwiseClone with a public virtual method of the same name.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			// Runs the runtime clone check first. The shallow copy that follows shares the field
			// references and carries the cached hash, which stays valid because the fields are
			// identical.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
