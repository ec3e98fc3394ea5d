/*
 * Holds eight paragraph-formatting inputs that never change after creation: two
 * TextAlignFormatOrNone alignments, before, after, left and right StringInputs, a Spacing and an
 * Indentation. Outside code gets instances from create, from a set method or from a clone. create
 * and the set methods reject null, so every field is always non-null. A set method returns a new
 * object and leaves the old one as it was. eq compares the fields in declaration order through
 * each field type's own eq, and GetHashCode combines the fields' hash codes once and caches the
 * result in hash.
 */
using com.ms.vjsharp;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using schema.runtime.types;
using schema.runtime.err;
using schema.runtime.datatypes;
using genrap.odl;
using genrap.odl.intf;
using genrap.odl.intf.types;
using genrap.logic;
using genrap.logic.intf;
using genrap.logic.intf.types;
using genrap.ui;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.dialog;
using genrap.ui.appLogic.mgrs.types;
using genrap.ui.appLogic.mgrs;
using genrap.odl.intf.types.query;
using StringBuffer = java.lang.StringBuffer;


namespace genrap.ui.appLogic.mgrs.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ParSetInputs : ImmObject
	{
		/// <summary>
		/// Starting value for GetHashCode. It is also the value stored when the combined result
		/// comes out as zero, so the cached hash is never zero.
		/// </summary>
		private const int TYPE_HASH = 604889450;
		/// <summary>
		/// Cached hash code, where 0 means not yet computed. It is not readonly because GetHashCode
		/// fills it on first use.
		/// </summary>
		private int hash;
		/// <summary>
		/// These fields are readonly and set only by the private constructor. create and the set
		/// methods check every one for null, and GetHashCode relies on that when it calls
		/// GetHashCode on each field without a check.
		/// </summary>
		private readonly TextAlignFormatOrNone initialAlign;
		private readonly TextAlignFormatOrNone selectedAlign;
		private readonly StringInput before;
		private readonly StringInput after;
		private readonly Spacing lineSpacing;
		private readonly StringInput left;
		private readonly StringInput right;
		private readonly Indentation indentation;

		/// <summary>
		/// Stores the arguments as given, with no checks. Its callers in this class must verify
		/// non-null first, as create and every set method do. hash starts at 0 so that it is
		/// computed on first request.
		/// </summary>
		private ParSetInputs(TextAlignFormatOrNone initialAlign, TextAlignFormatOrNone selectedAlign, StringInput before, StringInput after, Spacing lineSpacing, StringInput left, StringInput right, Indentation indentation)
		{
			this.hash = 0;
			this.initialAlign = initialAlign;
			this.selectedAlign = selectedAlign;
			this.before = before;
			this.after = after;
			this.lineSpacing = lineSpacing;
			this.left = left;
			this.right = right;
			this.indentation = indentation;
		}

		/// <summary>
		/// Checks all eight arguments in parameter order with SchemaException.ensure and constructs
		/// the object only after every check has run. A null in any position stops creation before
		/// an object exists.
		/// </summary>
		public static ParSetInputs create(TextAlignFormatOrNone initialAlign, TextAlignFormatOrNone selectedAlign, StringInput before, StringInput after, Spacing lineSpacing, StringInput left, StringInput right, Indentation indentation)
		{
			SchemaException.ensure(initialAlign != null);
			SchemaException.ensure(selectedAlign != null);
			SchemaException.ensure(before != null);
			SchemaException.ensure(after != null);
			SchemaException.ensure(lineSpacing != null);
			SchemaException.ensure(left != null);
			SchemaException.ensure(right != null);
			SchemaException.ensure(indentation != null);
			return new ParSetInputs(initialAlign, selectedAlign, before, after, lineSpacing, left, right, indentation);
		}

		/// <summary>
		/// The getters return the stored references directly, with no copy.
		/// </summary>
		public virtual TextAlignFormatOrNone getInitialAlign()
		{
			return this.initialAlign;
		}

		public virtual TextAlignFormatOrNone getSelectedAlign()
		{
			return this.selectedAlign;
		}

		public virtual StringInput getBefore()
		{
			return this.before;
		}

		public virtual StringInput getAfter()
		{
			return this.after;
		}

		public virtual Spacing getLineSpacing()
		{
			return this.lineSpacing;
		}

		public virtual StringInput getLeft()
		{
			return this.left;
		}

		public virtual StringInput getRight()
		{
			return this.right;
		}

		public virtual Indentation getIndentation()
		{
			return this.indentation;
		}

		/// <summary>
		/// Each set method applies the same null check as create, then returns a new instance that
		/// differs from this one only in the named field. This instance is unchanged, so callers
		/// must keep the returned value. For example, p.setLeft(x) leaves p.getLeft() as it was and
		/// returns a copy whose getLeft() is x.
		/// </summary>
		public virtual ParSetInputs setInitialAlign(TextAlignFormatOrNone initialAlign)
		{
			SchemaException.ensure(initialAlign != null);
			return new ParSetInputs(initialAlign, this.selectedAlign, this.before, this.after, this.lineSpacing, this.left, this.right, this.indentation);
		}

		public virtual ParSetInputs setSelectedAlign(TextAlignFormatOrNone selectedAlign)
		{
			SchemaException.ensure(selectedAlign != null);
			return new ParSetInputs(this.initialAlign, selectedAlign, this.before, this.after, this.lineSpacing, this.left, this.right, this.indentation);
		}

		public virtual ParSetInputs setBefore(StringInput before)
		{
			SchemaException.ensure(before != null);
			return new ParSetInputs(this.initialAlign, this.selectedAlign, before, this.after, this.lineSpacing, this.left, this.right, this.indentation);
		}

		public virtual ParSetInputs setAfter(StringInput after)
		{
			SchemaException.ensure(after != null);
			return new ParSetInputs(this.initialAlign, this.selectedAlign, this.before, after, this.lineSpacing, this.left, this.right, this.indentation);
		}

		public virtual ParSetInputs setLineSpacing(Spacing lineSpacing)
		{
			SchemaException.ensure(lineSpacing != null);
			return new ParSetInputs(this.initialAlign, this.selectedAlign, this.before, this.after, lineSpacing, this.left, this.right, this.indentation);
		}

		public virtual ParSetInputs setLeft(StringInput left)
		{
			SchemaException.ensure(left != null);
			return new ParSetInputs(this.initialAlign, this.selectedAlign, this.before, this.after, this.lineSpacing, left, this.right, this.indentation);
		}

		public virtual ParSetInputs setRight(StringInput right)
		{
			SchemaException.ensure(right != null);
			return new ParSetInputs(this.initialAlign, this.selectedAlign, this.before, this.after, this.lineSpacing, this.left, right, this.indentation);
		}

		public virtual ParSetInputs setIndentation(Indentation indentation)
		{
			SchemaException.ensure(indentation != null);
			return new ParSetInputs(this.initialAlign, this.selectedAlign, this.before, this.after, this.lineSpacing, this.left, this.right, indentation);
		}
		
		/// <summary>
		/// Gives false for null and for objects that are not ParSetInputs, and otherwise defers to
		/// eq. A subclass instance passes the type test.
		/// </summary>
		public override bool Equals(object obj)
		{
			return obj is ParSetInputs && this.eq((ParSetInputs) obj);
		}
		
		/// <summary>
		/// Null gives false and the same reference gives true without reading any field. Otherwise
		/// the eight field comparisons run in declaration order and stop at the first mismatch.
		/// </summary>
		public virtual bool eq(ParSetInputs obj)
		{
			if (obj == null)
			{
				return false;
			}

			if (this == obj)
			{
				return true;
			}
			return eqInitialAlign(this, obj) && eqSelectedAlign(this, obj) && eqBefore(this, obj) && eqAfter(this, obj) && eqLineSpacing(this, obj) && eqLeft(this, obj) && eqRight(this, obj) && eqIndentation(this, obj);
		}

		/// <summary>
		/// Per-field helper for eq. Two nulls count as equal and one null as unequal, and two
		/// non-null values are compared with the field type's eq, not Equals. The helpers for the
		/// other seven fields repeat this pattern for their own fields.
		/// </summary>
		private static bool eqInitialAlign(ParSetInputs o1, ParSetInputs o2)
		{
			TextAlignFormatOrNone thisInitialAlign = o1.getInitialAlign();
			TextAlignFormatOrNone thatInitialAlign = o2.getInitialAlign();
			if (thisInitialAlign == null)
			{
				if (thatInitialAlign != null)
				{
					return false;
				}
			}
			else if (thatInitialAlign == null || !thisInitialAlign.eq(thatInitialAlign))
			{
				return false;
			}
			return true;
		}

		private static bool eqSelectedAlign(ParSetInputs o1, ParSetInputs o2)
		{
			TextAlignFormatOrNone thisSelectedAlign = o1.getSelectedAlign();
			TextAlignFormatOrNone thatSelectedAlign = o2.getSelectedAlign();
			if (thisSelectedAlign == null)
			{
				if (thatSelectedAlign != null)
				{
					return false;
				}
			}
			else if (thatSelectedAlign == null || !thisSelectedAlign.eq(thatSelectedAlign))
			{
				return false;
			}
			return true;
		}

		private static bool eqBefore(ParSetInputs o1, ParSetInputs o2)
		{
			StringInput thisBefore = o1.getBefore();
			StringInput thatBefore = o2.getBefore();
			if (thisBefore == null)
			{
				if (thatBefore != null)
				{
					return false;
				}
			}
			else if (thatBefore == null || !thisBefore.eq(thatBefore))
			{
				return false;
			}
			return true;
		}

		private static bool eqAfter(ParSetInputs o1, ParSetInputs o2)
		{
			StringInput thisAfter = o1.getAfter();
			StringInput thatAfter = o2.getAfter();
			if (thisAfter == null)
			{
				if (thatAfter != null)
				{
					return false;
				}
			}
			else if (thatAfter == null || !thisAfter.eq(thatAfter))
			{
				return false;
			}
			return true;
		}

		private static bool eqLineSpacing(ParSetInputs o1, ParSetInputs o2)
		{
			Spacing thisLineSpacing = o1.getLineSpacing();
			Spacing thatLineSpacing = o2.getLineSpacing();
			if (thisLineSpacing == null)
			{
				if (thatLineSpacing != null)
				{
					return false;
				}
			}
			else if (thatLineSpacing == null || !thisLineSpacing.eq(thatLineSpacing))
			{
				return false;
			}
			return true;
		}

		private static bool eqLeft(ParSetInputs o1, ParSetInputs o2)
		{
			StringInput thisLeft = o1.getLeft();
			StringInput thatLeft = o2.getLeft();
			if (thisLeft == null)
			{
				if (thatLeft != null)
				{
					return false;
				}
			}
			else if (thatLeft == null || !thisLeft.eq(thatLeft))
			{
				return false;
			}
			return true;
		}

		private static bool eqRight(ParSetInputs o1, ParSetInputs o2)
		{
			StringInput thisRight = o1.getRight();
			StringInput thatRight = o2.getRight();
			if (thisRight == null)
			{
				if (thatRight != null)
				{
					return false;
				}
			}
			else if (thatRight == null || !thisRight.eq(thatRight))
			{
				return false;
			}
			return true;
		}

		private static bool eqIndentation(ParSetInputs o1, ParSetInputs o2)
		{
			Indentation thisIndentation = o1.getIndentation();
			Indentation thatIndentation = o2.getIndentation();
			if (thisIndentation == null)
			{
				if (thatIndentation != null)
				{
					return false;
				}
			}
			else if (thatIndentation == null || !thisIndentation.eq(thatIndentation))
			{
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Produces text of the form {initialAlign=..., selectedAlign=..., before=..., after=...,
		/// lineSpacing=..., left=..., right=..., indentation=...}. Each value is written through
		/// StringBuffer.append, which uses the field object's own string form.
		/// </summary>
		public override string ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("initialAlign=");
			sb.append(this.getInitialAlign());
			sb.append(", ");
			sb.append("selectedAlign=");
			sb.append(this.getSelectedAlign());
			sb.append(", ");
			sb.append("before=");
			sb.append(this.getBefore());
			sb.append(", ");
			sb.append("after=");
			sb.append(this.getAfter());
			sb.append(", ");
			sb.append("lineSpacing=");
			sb.append(this.getLineSpacing());
			sb.append(", ");
			sb.append("left=");
			sb.append(this.getLeft());
			sb.append(", ");
			sb.append("right=");
			sb.append(this.getRight());
			sb.append(", ");
			sb.append("indentation=");
			sb.append(this.getIndentation());
			sb.append("}");
			return sb.ToString();
		}

		/// <summary>
		/// Computed on the first call only. It starts from TYPE_HASH and XORs in each field's hash
		/// plus a constant specific to that field, so the same value in two different fields
		/// usually changes the result differently. The value is then kept in hash for later calls.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int tmp = TYPE_HASH;
				tmp ^= this.initialAlign.GetHashCode() + 1129531249;
				tmp ^= this.selectedAlign.GetHashCode() + -1534936614;
				tmp ^= this.before.GetHashCode() + 1577617615;
				tmp ^= this.after.GetHashCode() + -1612557684;
				tmp ^= this.lineSpacing.GetHashCode() + -2128758177;
				tmp ^= this.left.GetHashCode() + -605881001;
				tmp ^= this.right.GetHashCode() + -1596780852;
				tmp ^= this.indentation.GetHashCode() + 1482022521;
				// Zero marks "not computed", so a combined value of 0 is stored as TYPE_HASH
				// instead. Without this, every later call would compute the value again. For
				// example, if the eight XOR steps cancel to 0, GetHashCode returns 604889450.
				hash = tmp != 0 ? tmp : TYPE_HASH;
			}
			return this.hash;
		}

		/// <summary>
		/// Makes a shallow copy. base.MemberwiseClone copies the field references and the cached
		/// hash, so the clone shares the same field objects and the same hash.
		/// ObjectImpl.clone(this) runs first, and the attributes list CloneNotSupportedException as
		/// a possible exception.
		/// </summary>
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
