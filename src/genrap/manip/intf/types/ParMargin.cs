/*
 * Bundles four optional Length values (left, right, top, bottom) into one immutable object, and
 * any of the four may be null. Instances come from create or from a setter. Each of these builds a
 * new object through the private constructor instead of changing the current one, so a caller must
 * keep the returned value. Equality checks the four sides in order through Length.eq, with null
 * equal only to null. The hash is computed on first request and cached in a mutable field.
 */
using genrap.reportschema.@base;
using java.lang;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.manip.intf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ParMargin : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Starting hash at 0 tells GetHashCode that no value has been computed yet.
		/// </summary>
		private ParMargin(Length left, Length right, Length top, Length bottom)
		{
			this.hash = 0;
			this.left = left;
			this.right = right;
			this.top = top;
			this.bottom = bottom;
		}

		/// <summary>
		/// Takes null for any side and checks nothing about the lengths given.
		/// </summary>
		public static ParMargin create(Length leftOrNull, Length rightOrNull, Length topOrNull, Length bottomOrNull)
		{
			return new ParMargin(leftOrNull, rightOrNull, topOrNull, bottomOrNull);
		}

		public virtual Length tryGetLeft()
		{
			return this.left;
		}

		public virtual Length tryGetRight()
		{
			return this.right;
		}

		public virtual Length tryGetTop()
		{
			return this.top;
		}

		public virtual Length tryGetBottom()
		{
			return this.bottom;
		}

		/// <summary>
		/// Returns a copy with only the left side replaced and leaves this instance as it was, so
		/// dropping the result loses the edit. The other three setters work the same way for their
		/// own side.
		/// </summary>
		public virtual ParMargin setLeft(Length leftOrNull)
		{
			return new ParMargin(leftOrNull, this.right, this.top, this.bottom);
		}

		public virtual ParMargin setRight(Length rightOrNull)
		{
			return new ParMargin(this.left, rightOrNull, this.top, this.bottom);
		}

		public virtual ParMargin setTop(Length topOrNull)
		{
			return new ParMargin(this.left, this.right, topOrNull, this.bottom);
		}

		public virtual ParMargin setBottom(Length bottomOrNull)
		{
			return new ParMargin(this.left, this.right, this.top, bottomOrNull);
		}

		public override bool Equals(object obj)
		{
			return obj is ParMargin && this.eq((ParMargin)obj);
		}

		/// <summary>
		/// A null argument gives false and the same reference gives true before any side is read.
		/// Otherwise the sides are checked left, right, top, bottom, and the first mismatch ends
		/// the check.
		/// </summary>
		public virtual bool eq(ParMargin obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return ParMargin.eqLeft(this, obj) && ParMargin.eqRight(this, obj) && ParMargin.eqTop(this, obj) && ParMargin.eqBottom(this, obj);
		}

		/// <summary>
		/// Null matches only null, and two non-null lengths are compared with Length.eq rather than
		/// by reference. The other three side comparers apply the same rule.
		/// </summary>
		private static bool eqLeft(ParMargin o1, ParMargin o2)
		{
			Length length = o1.tryGetLeft();
			Length length2 = o2.tryGetLeft();
			return length == null ? length2 == null : (length2 != null && length.eq(length2));
		}

		private static bool eqRight(ParMargin o1, ParMargin o2)
		{
			Length length = o1.tryGetRight();
			Length length2 = o2.tryGetRight();
			return length == null ? length2 == null : (length2 != null && length.eq(length2));
		}

		private static bool eqTop(ParMargin o1, ParMargin o2)
		{
			Length length = o1.tryGetTop();
			Length length2 = o2.tryGetTop();
			return length == null ? length2 == null : (length2 != null && length.eq(length2));
		}

		private static bool eqBottom(ParMargin o1, ParMargin o2)
		{
			Length length = o1.tryGetBottom();
			Length length2 = o2.tryGetBottom();
			return length == null ? length2 == null : (length2 != null && length.eq(length2));
		}

		/// <summary>
		/// Builds text of the form {left=..., right=..., top=..., bottom=...}, with each side
		/// written through the object overload of append.
		/// </summary>
		public override string ToString()
		{
			StringBuffer stringBuffer = new StringBuffer();
			stringBuffer.append("{");
			stringBuffer.append("left=");
			stringBuffer.append((object)this.tryGetLeft());
			stringBuffer.append(", ");
			stringBuffer.append("right=");
			stringBuffer.append((object)this.tryGetRight());
			stringBuffer.append(", ");
			stringBuffer.append("top=");
			stringBuffer.append((object)this.tryGetTop());
			stringBuffer.append(", ");
			stringBuffer.append("bottom=");
			stringBuffer.append((object)this.tryGetBottom());
			stringBuffer.append("}");
			return stringBuffer.ToString();
		}

		/// <summary>
		/// Each side has its own constant. A null side contributes that constant alone, and a
		/// non-null side contributes its hash plus the constant; all four are XORed into TYPE_HASH.
		/// Because 0 marks an empty cache, a computed 0 is stored as a nonzero constant, so later
		/// calls take the cached value.
		/// </summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int num = ParMargin.TYPE_HASH;
				num ^= ((this.left == null) ? -605881001 : (this.left.GetHashCode() + -605881001));
				num ^= ((this.right == null) ? -1596780852 : (this.right.GetHashCode() + -1596780852));
				num ^= ((this.top == null) ? 1227389445 : (this.top.GetHashCode() + 1227389445));
				num ^= ((this.bottom == null) ? 1587274619 : (this.bottom.GetHashCode() + 1587274619));
				this.hash = ((num == 0) ? -919829105 : num);
			}
			return this.hash;
		}

		/// <summary>
		/// Returns the shallow copy from base.MemberwiseClone after the ObjectImpl.clone call. The
		/// copy shares the same side references and the cached hash.
		/// </summary>
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		private const int TYPE_HASH = -919829105;
		/// <summary>
		/// Cache for GetHashCode, where 0 means not yet computed. It is not readonly because it is
		/// filled on first use.
		/// </summary>
		private int hash;
		private readonly Length left;
		private readonly Length right;
		private readonly Length top;
		private readonly Length bottom;
	}
}
