/*
 * Holds a left, right, top and bottom Length as one immutable value whose fields cannot change
 * after construction. Instances come from create, which checks every side for null. Each setter
 * builds a fresh instance with one side replaced. eq compares the four sides pairwise through
 * Length.eq, and GetHashCode derives a hash from the same four sides and caches it after its first
 * call.
 */
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.reportschema.document
{
	public class RSMargin : ImmObject
	{

		private const int TYPE_HASH = -172554417;
		/// <summary>
		/// Cached hash, where 0 means not yet computed; GetHashCode never stores 0, so a computed
		/// value is never mistaken for the unset state.
		/// </summary>
		private int hash;
		private readonly genrap.reportschema.@base.Length left;
		private readonly genrap.reportschema.@base.Length right;
		private readonly genrap.reportschema.@base.Length top;
		private readonly genrap.reportschema.@base.Length bottom;

		private RSMargin(genrap.reportschema.@base.Length left, genrap.reportschema.@base.Length right, genrap.reportschema.@base.Length top, genrap.reportschema.@base.Length bottom)
		{
			hash = 0;
			this.left = left;
			this.right = right;
			this.top = top;
			this.bottom = bottom;
		}

		/// <summary>
		/// The only public way to build a margin: each side goes through a SchemaException.ensure
		/// non-null test before the private constructor runs.
		/// </summary>
		public static RSMargin create(genrap.reportschema.@base.Length left, genrap.reportschema.@base.Length right, genrap.reportschema.@base.Length top, genrap.reportschema.@base.Length bottom)
		{
			SchemaException.ensure(left != null);
			SchemaException.ensure(right != null);
			SchemaException.ensure(top != null);
			SchemaException.ensure(bottom != null);
			return new RSMargin(left, right, top, bottom);
		}

		public virtual genrap.reportschema.@base.Length getLeft()
		{
			return left;
		}

		public virtual genrap.reportschema.@base.Length getRight()
		{
			return right;
		}

		public virtual genrap.reportschema.@base.Length getTop()
		{
			return top;
		}

		public virtual genrap.reportschema.@base.Length getBottom()
		{
			return bottom;
		}

		/// <summary>
		/// Returns a new margin with only left replaced and the other three sides carried over;
		/// this instance is unchanged and the new one starts with an empty hash cache. The other
		/// three setters follow the same pattern.
		/// </summary>
		public virtual RSMargin setLeft(genrap.reportschema.@base.Length left)
		{
			SchemaException.ensure(left != null);
			return new RSMargin(left, right, top, bottom);
		}

		public virtual RSMargin setRight(genrap.reportschema.@base.Length right)
		{
			SchemaException.ensure(right != null);
			return new RSMargin(left, right, top, bottom);
		}

		public virtual RSMargin setTop(genrap.reportschema.@base.Length top)
		{
			SchemaException.ensure(top != null);
			return new RSMargin(left, right, top, bottom);
		}

		public virtual RSMargin setBottom(genrap.reportschema.@base.Length bottom)
		{
			SchemaException.ensure(bottom != null);
			return new RSMargin(left, right, top, bottom);
		}

		public override bool Equals(object obj)
		{
			// Null and objects of other types fail the is test, so they give false without
			// reaching eq.
			return (obj is RSMargin && eq((RSMargin)obj));
		}

		public virtual bool eq(RSMargin obj)
		{
			if (obj == null)
				return false;
			// Reference shortcut: an instance always equals itself, so the four side comparisons
			// are skipped.
			if (this == obj)
				return true;
			return eqLeft(this, obj) && eqRight(this, obj) && eqTop(this, obj) && eqBottom(this, obj);
		}

		/// <summary>
		/// Two null sides count as equal, and a single null side is unequal; otherwise Length.eq
		/// decides. The right, top and bottom helpers repeat this pattern.
		/// </summary>
		private static bool eqLeft(RSMargin o1, RSMargin o2)
		{
			genrap.reportschema.@base.Length arg1 = o1.getLeft();
			genrap.reportschema.@base.Length arg2 = o2.getLeft();
			if (arg1 == null)
			{
				if (arg2 != null)
					return false;
			}
			else if (arg2 == null || !arg1.eq(arg2))
				return false;
			return true;
		}

		private static bool eqRight(RSMargin o1, RSMargin o2)
		{
			genrap.reportschema.@base.Length arg1 = o1.getRight();
			genrap.reportschema.@base.Length arg2 = o2.getRight();
			if (arg1 == null)
			{
				if (arg2 != null)
					return false;
			}
			else if (arg2 == null || !arg1.eq(arg2))
				return false;
			return true;
		}

		private static bool eqTop(RSMargin o1, RSMargin o2)
		{
			genrap.reportschema.@base.Length arg1 = o1.getTop();
			genrap.reportschema.@base.Length arg2 = o2.getTop();
			if (arg1 == null)
			{
				if (arg2 != null)
					return false;
			}
			else if (arg2 == null || !arg1.eq(arg2))
				return false;
			return true;
		}

		private static bool eqBottom(RSMargin o1, RSMargin o2)
		{
			genrap.reportschema.@base.Length arg1 = o1.getBottom();
			genrap.reportschema.@base.Length arg2 = o2.getBottom();
			if (arg1 == null)
			{
				if (arg2 != null)
					return false;
			}
			else if (arg2 == null || !arg1.eq(arg2))
				return false;
			return true;
		}

		/// <summary>
		/// Produces text of the form {left=..., right=..., top=..., bottom=...}, with each side
		/// rendered by appending its Length to the buffer.
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuffer res = new java.lang.StringBuffer();
			res.append("{");
			res.append("left=");
			res.append(getLeft());
			res.append(", ");
			res.append("right=");
			res.append(getRight());
			res.append(", ");
			res.append("top=");
			res.append(getTop());
			res.append(", ");
			res.append("bottom=");
			res.append(getBottom());
			res.append("}");
			return res.ToString();
		}

		public override int GetHashCode()
		{
			// Each side's hash is shifted by its own constant before the XOR, so swapping two
			// sides with different hashes usually changes the result. If the XOR comes out as 0,
			// TYPE_HASH is stored instead, so the cache test does not redo the work on every call.
			if (hash == 0)
			{
				int result = TYPE_HASH;
				result ^= left.GetHashCode() + -605881001;
				result ^= right.GetHashCode() + -1596780852;
				result ^= top.GetHashCode() + 1227389445;
				result ^= bottom.GetHashCode() + 1587274619;
				hash = result != 0 ? result : TYPE_HASH;
			}
			return hash;
		}
	}
}
