/*
 * Holds an immutable record about one expression: an id, its text, a type kind, and optionally an
 * error kind and a FormatExpr. The create method and each set method check that id, text and kind
 * are non-null; the error and the format expression may be null. Each set method returns a new
 * record with one field replaced, so a shared instance is never changed. Equality goes field by
 * field. The hash mixes every field and is cached after the first call.
 */
using genrap.reportschema.document;
using schema.runtime.err;

namespace genrap.logic.intf.types
{
    [System.Serializable]
	public class ExprInfo : schema.runtime.datatypes.ImmObject
	{
		private readonly string id;

		private readonly string text;

		private readonly genrap.logic.intf.types.ExprTypeKind kind;

		/// <summary>
		/// Null means the expression has no error recorded; tryGetError returns it as it is.
		/// </summary>
		private readonly genrap.logic.intf.types.ExprErrorKind error;

		private readonly genrap.reportschema.document.FormatExpr formatExpr;

		/// <summary>
		/// Private, so every instance comes through create or a set method. Those paths keep id,
		/// text and kind non-null, and GetHashCode depends on that.
		/// </summary>
		private ExprInfo(string id, string text, genrap.logic.intf.types.ExprTypeKind kind
			, genrap.logic.intf.types.ExprErrorKind error, genrap.reportschema.document.FormatExpr formatExpr)
		{
			this.id = id;
			this.text = text;
			this.kind = kind;
			this.error = error;
			this.formatExpr = formatExpr;
		}

		/// <summary>
		/// Throws through SchemaException.ensure when id, text or kind is null; errorOrNull and
		/// formatExprOrNull may be null.
		/// </summary>
		public static genrap.logic.intf.types.ExprInfo create(string id, string text, genrap.logic.intf.types.ExprTypeKind
			 kind, genrap.logic.intf.types.ExprErrorKind errorOrNull, genrap.reportschema.document.FormatExpr formatExprOrNull)
		{
			SchemaException.ensure(id != null);
			SchemaException.ensure(text != null);
			SchemaException.ensure(kind != null);
			return new genrap.logic.intf.types.ExprInfo(id, text, kind, errorOrNull, formatExprOrNull);
		}

		public virtual string getId()
		{
			return id;
		}

		public virtual string getText()
		{
			return text;
		}

		public virtual genrap.logic.intf.types.ExprTypeKind getKind()
		{
			return kind;
		}

		public virtual genrap.logic.intf.types.ExprErrorKind tryGetError()
		{
			return error;
		}

		public virtual genrap.reportschema.document.FormatExpr tryGetFormatExpr()
		{
			return formatExpr;
		}

		/// <summary>
		/// Gives back a copy with only id replaced; the receiver keeps its old id.
		/// </summary>
		public virtual genrap.logic.intf.types.ExprInfo setId(string id)
		{
			SchemaException.ensure(id != null);
			return new genrap.logic.intf.types.ExprInfo(id, text, kind, error, formatExpr
				);
		}

		public virtual genrap.logic.intf.types.ExprInfo setText(string text)
		{
			SchemaException.ensure(text != null);
			return new genrap.logic.intf.types.ExprInfo(id, text, kind, error, formatExpr
				);
		}

		public virtual genrap.logic.intf.types.ExprInfo setKind(genrap.logic.intf.types.ExprTypeKind
			 kind)
		{
			SchemaException.ensure(kind != null);
			return new genrap.logic.intf.types.ExprInfo(id, text, kind, error, formatExpr
				);
		}

		/// <summary>
		/// Accepts null, which gives a copy with no error recorded.
		/// </summary>
		public virtual genrap.logic.intf.types.ExprInfo setError(genrap.logic.intf.types.ExprErrorKind
			 errorOrNull)
		{
			return new genrap.logic.intf.types.ExprInfo(id, text, kind, errorOrNull, 
				formatExpr);
		}

		public virtual genrap.logic.intf.types.ExprInfo setFormatExpr(genrap.reportschema.document.FormatExpr
			 formatExprOrNull)
		{
			return new genrap.logic.intf.types.ExprInfo(id, text, kind, error, formatExprOrNull
				);
		}

		public override bool Equals(object obj)
		{
			return obj is genrap.logic.intf.types.ExprInfo && eq((genrap.logic.intf.types.ExprInfo
				)obj);
		}

		public virtual bool eq(genrap.logic.intf.types.ExprInfo obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Fields are compared in declaration order, and the check stops at the first field
			// that differs.
			return (eqId(this, obj) && eqText(this, obj) && eqKind(this, obj) && eqError(this
				, obj) && eqFormatExpr(this, obj));
		}

		private static bool eqId(genrap.logic.intf.types.ExprInfo o1, genrap.logic.intf.types.ExprInfo
			 o2)
		{
			string vo1 = o1.getId();
			string vo2 = o2.getId();
			// Handles null on either side, although the create and set checks keep id non-null.
			return (vo1 == null ? vo2 == null : (vo2 != null && vo1.Equals(vo2)));
		}

		private static bool eqText(genrap.logic.intf.types.ExprInfo o1, genrap.logic.intf.types.ExprInfo
			 o2)
		{
			string vo1 = o1.getText();
			string vo2 = o2.getText();
			return (vo1 == null ? vo2 == null : (vo2 != null && vo1.Equals(vo2)));
		}

		private static bool eqKind(genrap.logic.intf.types.ExprInfo o1, genrap.logic.intf.types.ExprInfo
			 o2)
		{
			genrap.logic.intf.types.ExprTypeKind vo1 = o1.getKind();
			genrap.logic.intf.types.ExprTypeKind vo2 = o2.getKind();
			// Uses the kind's own eq rather than Equals; eqError and eqFormatExpr follow the same
			// pattern.
			return (vo1 == null ? vo2 == null : (vo2 != null && vo1.eq(vo2)));
		}

		private static bool eqError(genrap.logic.intf.types.ExprInfo o1, genrap.logic.intf.types.ExprInfo
			 o2)
		{
			genrap.logic.intf.types.ExprErrorKind vo1 = o1.tryGetError();
			genrap.logic.intf.types.ExprErrorKind vo2 = o2.tryGetError();
			return (vo1 == null ? vo2 == null : (vo2 != null && vo1.eq(vo2)));
		}

		private static bool eqFormatExpr(genrap.logic.intf.types.ExprInfo o1, genrap.logic.intf.types.ExprInfo
			 o2)
		{
			genrap.reportschema.document.FormatExpr vo1 = o1.tryGetFormatExpr();
			genrap.reportschema.document.FormatExpr vo2 = o2.tryGetFormatExpr();
			return (vo1 == null ? vo2 == null : (vo2 != null && vo1.eq(vo2)));
		}

		public override string ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("id=");
			sb.Append(this.getId());
			sb.Append(", ");
			sb.Append("text=");
			sb.Append(this.getText());
			sb.Append(", ");
			sb.Append("kind=");
			sb.Append(this.getKind());
			sb.Append(", ");
			sb.Append("error=");
			// An absent optional field is printed as the literal text null, for example {id=a,
			// text=x+1, kind=..., error=null, formatExpr=null}.
			sb.Append((object)this.tryGetError() ?? "null");
			sb.Append(", ");
			sb.Append("formatExpr=");
			sb.Append((object)this.tryGetFormatExpr() ?? "null");
			sb.Append("}");
			return sb.ToString();
		}

		/// <summary>
		/// Cached hash code; 0 means it has not been computed yet.
		/// </summary>
		private int hash = 0;

		private const int TYPE_HASH = -1859849117;

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int result = TYPE_HASH;
				// Each field's hash is offset by its own constant before being XORed in. This
				// keeps two fields with equal values from cancelling each other out. An absent
				// optional field contributes only its constant.
				result ^= (com.ms.vjsharp.lang.StringImpl.hashCode(id) + -1345880469);
				result ^= (com.ms.vjsharp.lang.StringImpl.hashCode(text) + -605642115);
				result ^= (kind.GetHashCode() + -605906716);
				result ^= (error != null ? error.GetHashCode() + -1608507720
					 : -1608507720);
				result ^= (formatExpr != null ? formatExpr.GetHashCode() +
					 -1771080740 : -1771080740);
				// A result of 0 would look like "not computed", so TYPE_HASH is stored in its
				// place.
				this.hash = result != 0 ? result : TYPE_HASH;
			}
			return hash;
		}
	}
}
