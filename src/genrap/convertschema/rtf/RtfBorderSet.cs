/*
 * Immutable record of the five borders of a box: top, bottom, left, right and between. create and
 * every setter reject null borders, so all five fields are always set. A setter never changes this
 * object; it returns a new set that copies the other four borders. Equality compares field by
 * field through RtfBorder.eq, stopping at the first mismatch in the order top, bottom, left,
 * right, between. The hash mixes each border's hash with its own offset and is cached after the
 * first call.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using @base = genrap.reportschema.@base;
using StringBuffer = java.lang.StringBuffer;

namespace genrap.convertschema.rtf
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RtfBorderSet : ImmObject
	{
		/// <summary>
		/// Private, so construction goes through create or a setter, and those perform the null
		/// checks.
		/// </summary>
		private RtfBorderSet(RtfBorder top, RtfBorder bottom, RtfBorder left, RtfBorder right, RtfBorder between)
		{
			hash = 0;
			this.top = top;
			this.bottom = bottom;
			this.left = left;
			this.right = right;
			this.between = between;
		}
		
		public static RtfBorderSet create(RtfBorder top, RtfBorder bottom, RtfBorder left, RtfBorder right, RtfBorder between)
		{
			SchemaException.ensure(top != null);
			SchemaException.ensure(bottom != null);
			SchemaException.ensure(left != null);
			SchemaException.ensure(right != null);
			SchemaException.ensure(between != null);
			return new RtfBorderSet(top, bottom, left, right, between);
		}

		public virtual RtfBorder getTop()
		{
			return top;
		}

		public virtual RtfBorder getBottom()
		{
			return bottom;
		}

		public virtual RtfBorder getLeft()
		{
			return left;
		}

		public virtual RtfBorder getRight()
		{
			return right;
		}

		public virtual RtfBorder getBetween()
		{
			return between;
		}

		/// <summary>
		/// Example: setTop on a set keeps the same bottom, left, right and between objects and
		/// swaps only top.
		/// </summary>
		public virtual RtfBorderSet setTop(RtfBorder top)
		{
			SchemaException.ensure(top != null);
			return new RtfBorderSet(top, this.bottom, this.left, this.right, this.between);
		}

		public virtual RtfBorderSet setBottom(RtfBorder bottom)
		{
			SchemaException.ensure(bottom != null);
			return new RtfBorderSet(this.top, bottom, this.left, this.right, this.between);
		}

		public virtual RtfBorderSet setLeft(RtfBorder left)
		{
			SchemaException.ensure(left != null);
			return new RtfBorderSet(this.top, this.bottom, left, this.right, this.between);
		}

		public virtual RtfBorderSet setRight(RtfBorder right)
		{
			SchemaException.ensure(right != null);
			return new RtfBorderSet(this.top, this.bottom, this.left, right, this.between);
		}

		public virtual RtfBorderSet setBetween(RtfBorder between)
		{
			SchemaException.ensure(between != null);
			return new RtfBorderSet(this.top, this.bottom, this.left, this.right, between);
		}

		public override bool Equals(Object obj)
		{
			return (obj is RtfBorderSet) && eq((RtfBorderSet) obj);
		}

		public virtual bool eq(RtfBorderSet obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return (eqTop(this, obj) && eqBottom(this, obj) && eqLeft(this, obj) && eqRight(this, obj) && eqBetween(this, obj));
		}
		
		/// <summary>
		/// Tolerates null on either side, although the factories keep the fields non-null.
		/// </summary>
		private static bool eqTop(RtfBorderSet o1, RtfBorderSet o2)
		{
			RtfBorder m1 = o1.getTop();
			RtfBorder m2 = o2.getTop();
			return (m1 == null ? m2 == null : (m2 != null && m1.eq(m2)));
		}

		private static bool eqBottom(RtfBorderSet o1, RtfBorderSet o2)
		{
			RtfBorder m1 = o1.getBottom();
			RtfBorder m2 = o2.getBottom();
			return (m1 == null ? m2 == null : (m2 != null && m1.eq(m2)));
		}
		
		private static bool eqLeft(RtfBorderSet o1, RtfBorderSet o2)
		{
			RtfBorder m1 = o1.getLeft();
			RtfBorder m2 = o2.getLeft();
			return (m1 == null ? m2 == null : (m2 != null && m1.eq(m2)));
		}
		
		private static bool eqRight(RtfBorderSet o1, RtfBorderSet o2)
		{
			RtfBorder m1 = o1.getRight();
			RtfBorder m2 = o2.getRight();
			return (m1 == null ? m2 == null : (m2 != null && m1.eq(m2)));
		}
		
		private static bool eqBetween(RtfBorderSet o1, RtfBorderSet o2)
		{
			RtfBorder m1 = o1.getBetween();
			RtfBorder m2 = o2.getBetween();
			return (m1 == null ? m2 == null : (m2 != null && m1.eq(m2)));
		}
		
		/// <summary>
		/// Produces text like {top=none, bottom=..., left=..., right=..., between=...}, with each
		/// border formatted by its own ToString.
		/// </summary>
		public override System.String ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("top=");
			sb.append((Object) getTop());
			sb.append(", ");
			sb.append("bottom=");
			sb.append((Object) getBottom());
			sb.append(", ");
			sb.append("left=");
			sb.append((Object) getLeft());
			sb.append(", ");
			sb.append("right=");
			sb.append((Object) getRight());
			sb.append(", ");
			sb.append("between=");
			sb.append((Object) getBetween());
			sb.append("}");
			return sb.ToString();
		}
		
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				// Every field is dereferenced here, which relies on the non-null rule kept by
				// create and the setters. A distinct offset is added to each position's hash
				// before the XOR, so the same border contributes different bits in different
				// positions.
				int h = (int) TYPE_HASH;
				h ^= (int) (top.GetHashCode() + 1227389445);
				h ^= (int) (bottom.GetHashCode() + 1587274619);
				h ^= (int) (left.GetHashCode() + -605881001);
				h ^= (int) (right.GetHashCode() + -1596780852);
				h ^= (int) (between.GetHashCode() + 1674661048);
				// Zero means not yet computed, so a zero result is replaced by TYPE_HASH.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}
		
		[JavaFlags(0x408005)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		private int hash;
		private readonly RtfBorder top;
		private readonly RtfBorder bottom;
		private readonly RtfBorder left;
		private readonly RtfBorder right;
		private readonly RtfBorder between;
		private const int TYPE_HASH = -956204366;
	}
}
