/*
 * Immutable record of eleven optional values, any of which may be null, including a
 * ChartStyleModifyLegend that itself holds a position and a series list. Instances come only from
 * create or from the set methods, and each set method copies every field into a fresh object with
 * one value swapped, so no value changes after construction. Equality walks the eleven fields in
 * declaration order through per-field helpers that treat two nulls as equal and otherwise call the
 * field type's own eq. The hash code is built from all fields on first use and cached in the one
 * mutable field.
 */
using System;

namespace genrap.reportschema.document {
	using java.lang;
	using com.ms.vjsharp.lang;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ChartStyleModify : ImmObject {
		/// <summary>
		/// Seed for GetHashCode, and also the value stored in place of a zero XOR result, so once
		/// computed the cache never holds 0.
		/// </summary>
		private const int TYPE_HASH = 427546413;
		/// <summary>
		/// Lazily filled hash cache and the only field that is not readonly; 0 means not yet
		/// computed, which is why GetHashCode never stores 0.
		/// </summary>
		private int hash = 0;
		/// <summary>
		/// Every value field below is readonly and set once by the private constructor; null means
		/// the value is absent, and no field is checked at construction.
		/// </summary>
		private readonly genrap.reportschema.document.ChartElemPtr elemToModify;
		private readonly genrap.reportschema.document.RSStyleModifier modifyTextStyle;
		private readonly string modifyText;
		/// <summary>
		/// A java.lang.Boolean reference rather than a bool, so null, true and false are three
		/// distinct states; eqModifyVisible and GetHashCode test it against null through an object
		/// cast.
		/// </summary>
		private readonly java.lang.Boolean modifyVisible;
		private readonly genrap.reportschema.document.RSStyleBorderLine modifyBorderLine;
		private readonly genrap.reportschema.document.RSChartBackground modifyBackground;
		private readonly genrap.reportschema.document.RSChartWallColor modifyWallBackground;
		private readonly genrap.reportschema.document.RSChartRange modifyRange;
		private readonly genrap.reportschema.document.RSSerieStyle modifySerieBackground;
		private readonly genrap.reportschema.document.ChartStyleModifyLegend legend;
		private readonly ExprFormatKind modifyExprFormat;
		/// <summary>
		/// Private, so instances only come from create and the set methods; it stores the arguments
		/// as given, with no null or range checks.
		/// </summary>
		private ChartStyleModify(genrap.reportschema.document.ChartElemPtr elemToModify, genrap.reportschema.document.RSStyleModifier modifyTextStyle, string modifyText, java.lang.Boolean modifyVisible, genrap.reportschema.document.RSStyleBorderLine modifyBorderLine, genrap.reportschema.document.RSChartBackground modifyBackground, genrap.reportschema.document.RSChartWallColor modifyWallBackground, genrap.reportschema.document.RSChartRange modifyRange, genrap.reportschema.document.RSSerieStyle modifySerieBackground, genrap.reportschema.document.ChartStyleModifyLegend legend, ExprFormatKind modifyExprFormat) : base() {
			this.elemToModify = elemToModify;
			this.modifyTextStyle = modifyTextStyle;
			this.modifyText = modifyText;
			this.modifyVisible = modifyVisible;
			this.modifyBorderLine = modifyBorderLine;
			this.modifyBackground = modifyBackground;
			this.modifyWallBackground = modifyWallBackground;
			this.modifyRange = modifyRange;
			this.modifySerieBackground = modifySerieBackground;
			this.legend = legend;
			this.modifyExprFormat = modifyExprFormat;
		}

		/// <summary>
		/// Passes all eleven arguments straight to the constructor in the same order; any of them
		/// may be null, so an all-null call gives a valid instance whose getters all return null
		/// and which equals any other all-null instance.
		/// </summary>
		public static genrap.reportschema.document.ChartStyleModify create(genrap.reportschema.document.ChartElemPtr elemToModifyOrNull, genrap.reportschema.document.RSStyleModifier modifyTextStyleOrNull, string modifyTextOrNull, java.lang.Boolean modifyVisibleOrNull, genrap.reportschema.document.RSStyleBorderLine modifyBorderLineOrNull, genrap.reportschema.document.RSChartBackground modifyBackgroundOrNull, genrap.reportschema.document.RSChartWallColor modifyWallBackgroundOrNull, genrap.reportschema.document.RSChartRange modifyRangeOrNull, genrap.reportschema.document.RSSerieStyle modifySerieBackgroundOrNull, genrap.reportschema.document.ChartStyleModifyLegend legendOrNull, ExprFormatKind modifyExprFormatOrNull) {
			return new genrap.reportschema.document.ChartStyleModify(elemToModifyOrNull, modifyTextStyleOrNull, modifyTextOrNull, modifyVisibleOrNull, modifyBorderLineOrNull, modifyBackgroundOrNull, modifyWallBackgroundOrNull, modifyRangeOrNull, modifySerieBackgroundOrNull, legendOrNull, modifyExprFormatOrNull);
		}

		/// <summary>
		/// Each tryGet method returns the stored reference unchanged, so callers must expect null
		/// for any value that was never set.
		/// </summary>
		public virtual genrap.reportschema.document.ChartElemPtr tryGetElemToModify() {
			return this.elemToModify;
		}

		public virtual genrap.reportschema.document.RSStyleModifier tryGetModifyTextStyle() {
			return this.modifyTextStyle;
		}

		public virtual string tryGetModifyText() {
			return this.modifyText;
		}

		public virtual java.lang.Boolean tryGetModifyVisible() {
			return this.modifyVisible;
		}

		public virtual genrap.reportschema.document.RSStyleBorderLine tryGetModifyBorderLine() {
			return this.modifyBorderLine;
		}

		public virtual genrap.reportschema.document.RSChartBackground tryGetModifyBackground() {
			return this.modifyBackground;
		}

		public virtual genrap.reportschema.document.RSChartWallColor tryGetModifyWallBackground() {
			return this.modifyWallBackground;
		}

		public virtual genrap.reportschema.document.RSChartRange tryGetModifyRange() {
			return this.modifyRange;
		}

		public virtual genrap.reportschema.document.RSSerieStyle tryGetModifySerieBackground() {
			return this.modifySerieBackground;
		}

		public virtual genrap.reportschema.document.ChartStyleModifyLegend tryGetLegend() {
			return this.legend;
		}

		public virtual ExprFormatKind tryGetModifyExprFormat() {
			return this.modifyExprFormat;
		}

		/// <summary>
		/// Each set method returns a new instance carrying the receiver's other ten values and the
		/// given value in one slot; the receiver is left as it was, and the new object starts with
		/// hash 0 so it computes its own code. For example, a.setModifyText(null) yields a copy
		/// with no text while a.tryGetModifyText() still returns the old text.
		/// </summary>
		public virtual genrap.reportschema.document.ChartStyleModify setElemToModify(genrap.reportschema.document.ChartElemPtr elemToModifyOrNull) {
			return new genrap.reportschema.document.ChartStyleModify(elemToModifyOrNull, this.modifyTextStyle, this.modifyText, this.modifyVisible, this.modifyBorderLine, this.modifyBackground, this.modifyWallBackground, this.modifyRange, this.modifySerieBackground, this.legend, this.modifyExprFormat);
		}

		public virtual genrap.reportschema.document.ChartStyleModify setModifyTextStyle(genrap.reportschema.document.RSStyleModifier modifyTextStyleOrNull) {
			return new genrap.reportschema.document.ChartStyleModify(this.elemToModify, modifyTextStyleOrNull, this.modifyText, this.modifyVisible, this.modifyBorderLine, this.modifyBackground, this.modifyWallBackground, this.modifyRange, this.modifySerieBackground, this.legend, this.modifyExprFormat);
		}

		public virtual genrap.reportschema.document.ChartStyleModify setModifyText(string modifyTextOrNull) {
			return new genrap.reportschema.document.ChartStyleModify(this.elemToModify, this.modifyTextStyle, modifyTextOrNull, this.modifyVisible, this.modifyBorderLine, this.modifyBackground, this.modifyWallBackground, this.modifyRange, this.modifySerieBackground, this.legend, this.modifyExprFormat);
		}

		public virtual genrap.reportschema.document.ChartStyleModify setModifyVisible(java.lang.Boolean modifyVisibleOrNull) {
			return new genrap.reportschema.document.ChartStyleModify(this.elemToModify, this.modifyTextStyle, this.modifyText, modifyVisibleOrNull, this.modifyBorderLine, this.modifyBackground, this.modifyWallBackground, this.modifyRange, this.modifySerieBackground, this.legend, this.modifyExprFormat);
		}

		public virtual genrap.reportschema.document.ChartStyleModify setModifyBorderLine(genrap.reportschema.document.RSStyleBorderLine modifyBorderLineOrNull) {
			return new genrap.reportschema.document.ChartStyleModify(this.elemToModify, this.modifyTextStyle, this.modifyText, this.modifyVisible, modifyBorderLineOrNull, this.modifyBackground, this.modifyWallBackground, this.modifyRange, this.modifySerieBackground, this.legend, this.modifyExprFormat);
		}

		public virtual genrap.reportschema.document.ChartStyleModify setModifyBackground(genrap.reportschema.document.RSChartBackground modifyBackgroundOrNull) {
			return new genrap.reportschema.document.ChartStyleModify(this.elemToModify, this.modifyTextStyle, this.modifyText, this.modifyVisible, this.modifyBorderLine, modifyBackgroundOrNull, this.modifyWallBackground, this.modifyRange, this.modifySerieBackground, this.legend, this.modifyExprFormat);
		}

		public virtual genrap.reportschema.document.ChartStyleModify setModifyWallBackground(genrap.reportschema.document.RSChartWallColor modifyWallBackgroundOrNull) {
			return new genrap.reportschema.document.ChartStyleModify(this.elemToModify, this.modifyTextStyle, this.modifyText, this.modifyVisible, this.modifyBorderLine, this.modifyBackground, modifyWallBackgroundOrNull, this.modifyRange, this.modifySerieBackground, this.legend, this.modifyExprFormat);
		}

		public virtual genrap.reportschema.document.ChartStyleModify setModifyRange(genrap.reportschema.document.RSChartRange modifyRangeOrNull) {
			return new genrap.reportschema.document.ChartStyleModify(this.elemToModify, this.modifyTextStyle, this.modifyText, this.modifyVisible, this.modifyBorderLine, this.modifyBackground, this.modifyWallBackground, modifyRangeOrNull, this.modifySerieBackground, this.legend, this.modifyExprFormat);
		}

		public virtual genrap.reportschema.document.ChartStyleModify setModifySerieBackground(genrap.reportschema.document.RSSerieStyle modifySerieBackgroundOrNull) {
			return new genrap.reportschema.document.ChartStyleModify(this.elemToModify, this.modifyTextStyle, this.modifyText, this.modifyVisible, this.modifyBorderLine, this.modifyBackground, this.modifyWallBackground, this.modifyRange, modifySerieBackgroundOrNull, this.legend, this.modifyExprFormat);
		}

		public virtual genrap.reportschema.document.ChartStyleModify setLegend(genrap.reportschema.document.ChartStyleModifyLegend legendOrNull) {
			return new genrap.reportschema.document.ChartStyleModify(this.elemToModify, this.modifyTextStyle, this.modifyText, this.modifyVisible, this.modifyBorderLine, this.modifyBackground, this.modifyWallBackground, this.modifyRange, this.modifySerieBackground, legendOrNull, this.modifyExprFormat);
		}

		/// <summary>
		/// Last of the set methods; like the others it accepts null, which clears the expression
		/// format on the copy only.
		/// </summary>
		public virtual genrap.reportschema.document.ChartStyleModify setModifyExprFormat(ExprFormatKind modifyExprFormatOrNull) {
			return new genrap.reportschema.document.ChartStyleModify(this.elemToModify, this.modifyTextStyle, this.modifyText, this.modifyVisible, this.modifyBorderLine, this.modifyBackground, this.modifyWallBackground, this.modifyRange, this.modifySerieBackground, this.legend, modifyExprFormatOrNull);
		}

		/// <summary>
		/// Any object that is not a ChartStyleModify, including null, gives false before eq is
		/// reached, so eq only sees a value of this type from here.
		/// </summary>
		public override bool Equals(object obj) {
			return (((obj) is genrap.reportschema.document.ChartStyleModify) && this.eq((genrap.reportschema.document.ChartStyleModify)(obj)));
		}

		/// <summary>
		/// Public typed equality, also used by Equals; a null argument gives false rather than
		/// throwing.
		/// </summary>
		public virtual bool eq(genrap.reportschema.document.ChartStyleModify obj) {
			if (obj == null) {
				return false;
			}
			// The same reference skips all eleven field comparisons.
			if ((object)this == (object)obj) {
				return true;
			}
			// Checks run in field declaration order and stop at the first mismatch, so the eq
			// methods of later fields are not called once an earlier field differs.
			return (genrap.reportschema.document.ChartStyleModify.eqElemToModify(this, obj) && (genrap.reportschema.document.ChartStyleModify.eqModifyTextStyle(this, obj) && (genrap.reportschema.document.ChartStyleModify.eqModifyText(this, obj) && (genrap.reportschema.document.ChartStyleModify.eqModifyVisible(this, obj) && (genrap.reportschema.document.ChartStyleModify.eqModifyBorderLine(this, obj) && (genrap.reportschema.document.ChartStyleModify.eqModifyBackground(this, obj) && (genrap.reportschema.document.ChartStyleModify.eqModifyWallBackground(this, obj) && (genrap.reportschema.document.ChartStyleModify.eqModifyRange(this, obj) && (genrap.reportschema.document.ChartStyleModify.eqModifySerieBackground(this, obj) && (genrap.reportschema.document.ChartStyleModify.eqLegend(this, obj) && genrap.reportschema.document.ChartStyleModify.eqModifyExprFormat(this, obj)))))))))));
		}

		/// <summary>
		/// Pattern shared by every per-field helper: null equals only null, and the field type's eq
		/// is called only when both sides are non-null, so eq is never handed a null.
		/// </summary>
		private static bool eqElemToModify(genrap.reportschema.document.ChartStyleModify o1, genrap.reportschema.document.ChartStyleModify o2) {
			genrap.reportschema.document.ChartElemPtr v1 = o1.tryGetElemToModify();
			genrap.reportschema.document.ChartElemPtr v2 = o2.tryGetElemToModify();
			if (v1 == null) return v2 == null;
			return v2 != null && v1.eq(v2);
		}

		private static bool eqModifyTextStyle(genrap.reportschema.document.ChartStyleModify o1, genrap.reportschema.document.ChartStyleModify o2) {
			genrap.reportschema.document.RSStyleModifier v1 = o1.tryGetModifyTextStyle();
			genrap.reportschema.document.RSStyleModifier v2 = o2.tryGetModifyTextStyle();
			if (v1 == null) return v2 == null;
			return v2 != null && v1.eq(v2);
		}

		private static bool eqModifyText(genrap.reportschema.document.ChartStyleModify o1, genrap.reportschema.document.ChartStyleModify o2) {
			string v1 = o1.tryGetModifyText();
			string v2 = o2.tryGetModifyText();
			if (v1 == null) return v2 == null;
			// Strings have no eq method here, so the text goes through StringImpl.equals once both
			// sides are non-null.
			return v2 != null && StringImpl.equals(v1, (object)v2);
		}

		private static bool eqModifyVisible(genrap.reportschema.document.ChartStyleModify o1, genrap.reportschema.document.ChartStyleModify o2) {
			java.lang.Boolean v1 = o1.tryGetModifyVisible();
			java.lang.Boolean v2 = o2.tryGetModifyVisible();
			// The object casts make these plain reference tests against null, bypassing any
			// equality operator the type may define; the values themselves are compared with
			// Equals rather than eq.
			if ((object)v1 == null) return (object)v2 == null;
			return (object)v2 != null && v1.Equals((object)v2);
		}

		private static bool eqModifyBorderLine(genrap.reportschema.document.ChartStyleModify o1, genrap.reportschema.document.ChartStyleModify o2) {
			genrap.reportschema.document.RSStyleBorderLine v1 = o1.tryGetModifyBorderLine();
			genrap.reportschema.document.RSStyleBorderLine v2 = o2.tryGetModifyBorderLine();
			if (v1 == null) return v2 == null;
			return v2 != null && v1.eq(v2);
		}

		private static bool eqModifyBackground(genrap.reportschema.document.ChartStyleModify o1, genrap.reportschema.document.ChartStyleModify o2) {
			genrap.reportschema.document.RSChartBackground v1 = o1.tryGetModifyBackground();
			genrap.reportschema.document.RSChartBackground v2 = o2.tryGetModifyBackground();
			if (v1 == null) return v2 == null;
			return v2 != null && v1.eq(v2);
		}

		private static bool eqModifyWallBackground(genrap.reportschema.document.ChartStyleModify o1, genrap.reportschema.document.ChartStyleModify o2) {
			genrap.reportschema.document.RSChartWallColor v1 = o1.tryGetModifyWallBackground();
			genrap.reportschema.document.RSChartWallColor v2 = o2.tryGetModifyWallBackground();
			if (v1 == null) return v2 == null;
			return v2 != null && v1.eq(v2);
		}

		private static bool eqModifyRange(genrap.reportschema.document.ChartStyleModify o1, genrap.reportschema.document.ChartStyleModify o2) {
			genrap.reportschema.document.RSChartRange v1 = o1.tryGetModifyRange();
			genrap.reportschema.document.RSChartRange v2 = o2.tryGetModifyRange();
			if (v1 == null) return v2 == null;
			return v2 != null && v1.eq(v2);
		}

		private static bool eqModifySerieBackground(genrap.reportschema.document.ChartStyleModify o1, genrap.reportschema.document.ChartStyleModify o2) {
			genrap.reportschema.document.RSSerieStyle v1 = o1.tryGetModifySerieBackground();
			genrap.reportschema.document.RSSerieStyle v2 = o2.tryGetModifySerieBackground();
			if (v1 == null) return v2 == null;
			return v2 != null && v1.eq(v2);
		}

		private static bool eqLegend(genrap.reportschema.document.ChartStyleModify o1, genrap.reportschema.document.ChartStyleModify o2) {
			genrap.reportschema.document.ChartStyleModifyLegend v1 = o1.tryGetLegend();
			genrap.reportschema.document.ChartStyleModifyLegend v2 = o2.tryGetLegend();
			if (v1 == null) return v2 == null;
			return v2 != null && v1.eq(v2);
		}

		private static bool eqModifyExprFormat(genrap.reportschema.document.ChartStyleModify o1, genrap.reportschema.document.ChartStyleModify o2) {
			ExprFormatKind v1 = o1.tryGetModifyExprFormat();
			ExprFormatKind v2 = o2.tryGetModifyExprFormat();
			if (v1 == null) return v2 == null;
			return v2 != null && v1.eq(v2);
		}

		/// <summary>
		/// Renders every field in declaration order as {name=value, ...}; a null field prints as
		/// null through StringBuffer.append.
		/// </summary>
		public override string ToString() {
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("elemToModify=");
			sb.append((object)this.tryGetElemToModify());
			sb.append(", ");
			sb.append("modifyTextStyle=");
			sb.append((object)this.tryGetModifyTextStyle());
			sb.append(", ");
			sb.append("modifyText=");
			// No object cast here, so the string overload of append is used for the text.
			sb.append(this.tryGetModifyText());
			sb.append(", ");
			sb.append("modifyVisible=");
			sb.append((object)this.tryGetModifyVisible());
			sb.append(", ");
			sb.append("modifyBorderLine=");
			sb.append((object)this.tryGetModifyBorderLine());
			sb.append(", ");
			sb.append("modifyBackground=");
			sb.append((object)this.tryGetModifyBackground());
			sb.append(", ");
			sb.append("modifyWallBackground=");
			sb.append((object)this.tryGetModifyWallBackground());
			sb.append(", ");
			sb.append("modifyRange=");
			sb.append((object)this.tryGetModifyRange());
			sb.append(", ");
			sb.append("modifySerieBackground=");
			sb.append((object)this.tryGetModifySerieBackground());
			sb.append(", ");
			sb.append("legend=");
			sb.append((object)this.tryGetLegend());
			sb.append(", ");
			sb.append("modifyExprFormat=");
			sb.append((object)this.tryGetModifyExprFormat());
			sb.append("}");
			return sb.ToString();
		}

		/// <summary>
		/// Computes the hash on the first call and caches it; later calls return the cached value
		/// without reading the fields again.
		/// </summary>
		public override int GetHashCode() {
			if (this.hash == 0) {
				int x = genrap.reportschema.document.ChartStyleModify.TYPE_HASH;
				// Each field contributes its own hash plus a fixed per-field offset, or just the
				// offset when null, and every contribution is XORed into the seed; a non-null
				// value whose hash is 0 thus contributes the same as null, which equality still
				// tells apart.
				x = x ^ (((this.elemToModify != null)) ? (this.elemToModify.GetHashCode() + 1216047380) : (1216047380));
				x = x ^ (((this.modifyTextStyle != null)) ? (this.modifyTextStyle.GetHashCode() + 1850746266) : (1850746266));
				x = x ^ (((this.modifyText != null)) ? (StringImpl.hashCode(this.modifyText) + -883071401) : (-883071401));
				x = x ^ ((((object)this.modifyVisible != null)) ? (this.modifyVisible.GetHashCode() + 979257096) : (979257096));
				x = x ^ (((this.modifyBorderLine != null)) ? (this.modifyBorderLine.GetHashCode() + 1511177194) : (1511177194));
				x = x ^ (((this.modifyBackground != null)) ? (this.modifyBackground.GetHashCode() + -1645711656) : (-1645711656));
				x = x ^ (((this.modifyWallBackground != null)) ? (this.modifyWallBackground.GetHashCode() + -1014185150) : (-1014185150));
				x = x ^ (((this.modifyRange != null)) ? (this.modifyRange.GetHashCode() + -1607385773) : (-1607385773));
				x = x ^ (((this.modifySerieBackground != null)) ? (this.modifySerieBackground.GetHashCode() + 1843075168) : (1843075168));
				x = x ^ (((this.legend != null)) ? (this.legend.GetHashCode() + 1863929181) : (1863929181));
				x = x ^ (((this.modifyExprFormat != null)) ? (this.modifyExprFormat.GetHashCode() + 1294773238) : (1294773238));
				// A zero result would look like an empty cache and be recomputed on every call, so
				// TYPE_HASH is stored instead.
				this.hash = ((x != 0)) ? x : genrap.reportschema.document.ChartStyleModify.TYPE_HASH;
			}
			return this.hash;
		}

		/// <summary>
		/// ObjectImpl.clone runs first, so anything it throws stops the copy, and the attribute
		/// records CloneNotSupportedException as thrown; the returned object is whatever
		/// base.MemberwiseClone produces.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
