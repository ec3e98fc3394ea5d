/*
 * Bundles what a manipulation produces: the report schema, a caret result, a ManipShape, an
 * optional clipboard and an expression result. It is immutable, and create and the set methods
 * each return a fresh instance after checking that every field except the clipboard is non-null.
 * Equality compares all five fields in declaration order, and the hash code mixes all five with a
 * cached result. The clipboard is the one field allowed to be null, and eq, ToString and
 * GetHashCode each handle that case.
 */
using com.ms.vjsharp.cor;
using genrap.manip.intf.types;
using genrap.reportschema.clipboard;
using genrap.reportschema.document;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using StringBuffer = java.lang.StringBuffer;

namespace genrap.manip.impl.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class NewManipResult : ImmObject
	{
		/// <summary>
		/// Holds the computed hash, with 0 meaning it has not been worked out yet.
		/// </summary>
		private int hash;

		private readonly ReportSchema report;

		private readonly CaretResult caret;

		private readonly ManipShape shape;

		/// <summary>
		/// Optional, and null means the result has no clipboard content.
		/// </summary>
		private readonly RSClipboard clipboard;

		private readonly ExprResult exprResult;

		private const int TYPE_HASH = -559531554;

		private NewManipResult(ReportSchema report, CaretResult caret, ManipShape shape, RSClipboard clipboard,
			ExprResult exprResult)
		{
			hash = 0;

			this.report = report;
			this.caret = caret;
			this.shape = shape;
			this.clipboard = clipboard;
			this.exprResult = exprResult;
		}

		/// <summary>
		/// Four arguments must be non-null, and clipboardOrNull is passed through without a check.
		/// </summary>
		public static NewManipResult create(ReportSchema report, CaretResult caret, ManipShape shape,
			RSClipboard clipboardOrNull, ExprResult exprResult)
		{
			SchemaException.ensure(report != null);
			SchemaException.ensure(caret != null);
			SchemaException.ensure(shape != null);
			SchemaException.ensure(exprResult != null);
			return new NewManipResult(report, caret, shape, clipboardOrNull, exprResult);
		}

		public virtual ReportSchema getReport()
		{
			return report;
		}

		public virtual CaretResult getCaret()
		{
			return caret;
		}

		public virtual ManipShape getShape()
		{
			return shape;
		}

		/// <summary>
		/// The try prefix marks that this can return null, so callers must check before use.
		/// </summary>
		public virtual RSClipboard tryGetClipboard()
		{
			return clipboard;
		}

		public virtual ExprResult getExprResult()
		{
			return exprResult;
		}

		public virtual NewManipResult setReport(ReportSchema report)
		{
			SchemaException.ensure(report != null);
			return new NewManipResult(report, caret, shape, clipboard, exprResult);
		}

		public virtual NewManipResult setCaret(CaretResult caret)
		{
			SchemaException.ensure(caret != null);
			return new NewManipResult(report, caret, shape, clipboard, exprResult);
		}

		public virtual NewManipResult setShape(ManipShape shape)
		{
			SchemaException.ensure(shape != null);
			return new NewManipResult(report, caret, shape, clipboard, exprResult);
		}

		/// <summary>
		/// Has no null check, so passing null makes a copy without a clipboard.
		/// </summary>
		public virtual NewManipResult setClipboard(RSClipboard clipboardOrNull)
		{
			return new NewManipResult(report, caret, shape, clipboardOrNull, exprResult);
		}

		public virtual NewManipResult setExprResult(ExprResult exprResult)
		{
			SchemaException.ensure(exprResult != null);
			return new NewManipResult(report, caret, shape, clipboard, exprResult);
		}

		public override bool Equals(object obj)
		{
			return obj is NewManipResult && eq((NewManipResult)obj);
		}

		/// <summary>
		/// Compares report, caret, shape, clipboard and exprResult in that order, and a mismatch in
		/// an early field skips the later comparisons.
		/// </summary>
		public virtual bool eq(NewManipResult obj)
		{
			if (obj == null)
			{
				return false;
			}

			if ((object)this == obj)
			{
				return true;
			}

			bool result = eqReport(this, obj) && eqCaret(this, obj) && eqShape(this, obj) &&
			              eqClipboard(this, obj) && eqExprResult(this, obj);
			return result;
		}

		private static bool eqReport(NewManipResult o1, NewManipResult o2)
		{
			ReportSchema v1 = o1.getReport();
			ReportSchema v2 = o2.getReport();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}

		private static bool eqCaret(NewManipResult o1, NewManipResult o2)
		{
			CaretResult v1 = o1.getCaret();
			CaretResult v2 = o2.getCaret();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}

		private static bool eqShape(NewManipResult o1, NewManipResult o2)
		{
			ManipShape v1 = o1.getShape();
			ManipShape v2 = o2.getShape();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}

		private static bool eqClipboard(NewManipResult o1, NewManipResult o2)
		{
			RSClipboard v1 = o1.tryGetClipboard();
			RSClipboard v2 = o2.tryGetClipboard();
			// Two missing clipboards are equal, while one present and one missing are not.
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}

		private static bool eqExprResult(NewManipResult o1, NewManipResult o2)
		{
			ExprResult v1 = o1.getExprResult();
			ExprResult v2 = o2.getExprResult();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}

		public override string ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("report=");
			sb.append(getReport());
			sb.append(", ");
			sb.append("caret=");
			sb.append(getCaret());
			sb.append(", ");
			sb.append("shape=");
			sb.append(getShape());
			sb.append(", ");
			sb.append("clipboard=");
			sb.append(tryGetClipboard());
			sb.append(", ");
			sb.append("exprResult=");
			sb.append(getExprResult());
			sb.append("}");
			return sb.ToString();
		}

		/// <summary>
		/// Each field is XORed in with its own offset. With no clipboard only that field's offset
		/// is XORed in, so a null clipboard still changes the result in a fixed way. A zero total
		/// is stored as TYPE_HASH, so the cache test stays valid.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int r = TYPE_HASH;
				r ^= report.GetHashCode() + 2035981956;
				r ^= caret.GetHashCode() + -1610861517;
				r ^= shape.GetHashCode() + -1595892655;
				r ^= clipboard != null ? clipboard.GetHashCode() + -836677050 : -836677050;
				r ^= exprResult.GetHashCode() + -151813182;
				hash = r == 0 ? TYPE_HASH : r;
			}

			return hash;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			// Runs the clone hook on this before taking the shallow copy, so the copy shares every
			// field reference and the cached hash.
			global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
