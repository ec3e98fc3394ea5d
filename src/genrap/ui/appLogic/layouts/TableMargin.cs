/*
 * Holds four integers (left, top, horizontal, vertical) as an immutable record with value equality
 * and a lazily cached hash. create accepts any ints, and each set method returns a new instance
 * with one field replaced. eq compares the four fields in order. GetHashCode XORs each field, plus
 * its own fixed offset, into a seed and caches the result.
 */
using com.ms.vjsharp.cor;
using genrap.ui.appLogic.layouts;
using java.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.appLogic.layouts
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class TableMargin : ImmObject
	{
		/// <summary>
		/// Cached hash code, where 0 means not yet computed. It is mutable only so that GetHashCode
		/// can store it.
		/// </summary>
		private int hash;

		private const int TYPE_HASH = 1742127868;

		private readonly int left;

		private readonly int top;

		private readonly int horizontal;

		private readonly int vertical;

		/// <summary>
		/// Private, so instances come only from create and the set methods.
		/// </summary>
		private TableMargin(int left, int top, int horizontal, int vertical)
		{
			hash = 0;
			this.left = left;
			this.top = top;
			this.horizontal = horizontal;
			this.vertical = vertical;
		}

		public static TableMargin create(int left, int top, int horizontal, int vertical)
		{
			// All four checks are constant true, so negative or zero margins are accepted
			// unchanged.
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new TableMargin(left, top, horizontal, vertical);
		}

		public virtual int getLeft()
		{
			return left;
		}

		public virtual int getTop()
		{
			return top;
		}

		public virtual int getHorizontal()
		{
			return horizontal;
		}

		public virtual int getVertical()
		{
			return vertical;
		}

		/// <summary>
		/// The receiver is left unchanged, and callers must use the returned instance.
		/// </summary>
		public virtual TableMargin setLeft(int left)
		{
			SchemaException.ensure(true);
			return new TableMargin(left, top, horizontal, vertical);
		}

		public virtual TableMargin setTop(int top)
		{
			SchemaException.ensure(true);
			return new TableMargin(left, top, horizontal, vertical);
		}

		public virtual TableMargin setHorizontal(int horizontal)
		{
			SchemaException.ensure(true);
			return new TableMargin(left, top, horizontal, vertical);
		}

		public virtual TableMargin setVertical(int vertical)
		{
			SchemaException.ensure(true);
			return new TableMargin(left, top, horizontal, vertical);
		}

		public override bool Equals(object obj)
		{
			return obj is TableMargin && eq((TableMargin)obj);
		}

		/// <summary>
		/// Returns false for null and true for the same reference. Otherwise all four fields must
		/// match.
		/// </summary>
		public virtual bool eq(TableMargin obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Short-circuits at the first differing field.
			return eqLeft(this, obj) && eqTop(this, obj) && eqHorizontal(this, obj) && eqVertical(this, obj);
		}

		private static bool eqLeft(TableMargin o1, TableMargin o2)
		{
			return o1.getLeft() == o2.getLeft();
		}

		private static bool eqTop(TableMargin o1, TableMargin o2)
		{
			return o1.getTop() == o2.getTop();
		}

		private static bool eqHorizontal(TableMargin o1, TableMargin o2)
		{
			return o1.getHorizontal() == o2.getHorizontal();
		}

		private static bool eqVertical(TableMargin o1, TableMargin o2)
		{
			return o1.getVertical() == o2.getVertical();
		}

		public override string ToString()
		{
			StringBuffer stringBuffer = new StringBuffer();
			// Produces text like {left=2, top=4, horizontal=1, vertical=0}.
			stringBuffer.append("{");
			stringBuffer.append("left=");
			stringBuffer.append(getLeft());
			stringBuffer.append(", ");
			stringBuffer.append("top=");
			stringBuffer.append(getTop());
			stringBuffer.append(", ");
			stringBuffer.append("horizontal=");
			stringBuffer.append(getHorizontal());
			stringBuffer.append(", ");
			stringBuffer.append("vertical=");
			stringBuffer.append(getVertical());
			stringBuffer.append("}");
			return stringBuffer.ToString();
		}

		public override int GetHashCode()
		{
			// Computed once from the readonly fields and then reused.
			if (hash == 0)
			{
				int num = 1742127868;
				// Each field is offset by its own constant before the XOR. Because of the offsets,
				// swapping two equal-valued fields such as left and top changes the hash.
				num ^= left + -605881001;
				num ^= top + 1227389445;
				num ^= horizontal + -706826892;
				num ^= vertical + 811441350;
				// A zero result falls back to the seed, which keeps 0 free as the uncomputed
				// marker.
				hash = ((num != 0) ? num : 1742127868);
			}
			return hash;
		}
	}
}
