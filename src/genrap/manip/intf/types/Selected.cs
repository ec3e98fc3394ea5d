/*
 * Holds a two-case choice: grid, which carries a non-null RSIterSelection, or none, which carries
 * no value and is shared as the CONST_NONE instance. The case is an integer variant (0 grid, 1
 * none), and asGrid, match, matchUnpack and ToString branch on it. Equality compares the variant
 * and then the carried value through its Equals, and the hash is cached after first use.
 */
using ocean.common;
using schema.runtime.err;
using java.lang;
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.manip.intf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Selected : schema.runtime.datatypes.ImmObject
	{
		private Selected(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}

		/// <summary>
		/// Rejects a null value, so a grid instance always carries a selection. None uses the
		/// one-argument constructor and has value null.
		/// </summary>
		private Selected(int variant, object value)
		{
			this.hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static Selected createGrid(RSIterSelection value)
		{
			return new Selected(0, value);
		}

		public static Selected createNone()
		{
			return Selected.CONST_NONE;
		}

		public virtual bool isGrid()
		{
			return this.variant == 0;
		}

		/// <summary>
		/// Fails through SchemaException.ensure when called on none, so a caller should check
		/// isGrid first.
		/// </summary>
		public virtual RSIterSelection asGrid()
		{
			SchemaException.ensure(this.isGrid());
			return (RSIterSelection)this.value;
		}

		public virtual bool isNone()
		{
			return this.variant == 1;
		}

		public virtual void match()
		{
			if (this.isGrid())
			{
				return;
			}
			if (this.isNone())
			{
				return;
			}
			throw Err.errM(this);
		}

		/// <summary>
		/// Works like match, but for grid it also calls asGrid, which unpacks the carried value and
		/// discards it.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (this.isGrid())
			{
				this.asGrid();
				return;
			}
			if (this.isNone())
			{
				return;
			}
			throw Err.errM(this);
		}

		public override string ToString()
		{
			if (this.isGrid())
			{
				return new StringBuffer().append("grid(").append((object)this.asGrid()).append(")")
					.ToString();
			}
			if (this.isNone())
			{
				return "none";
			}
			throw SchemaException.err();
		}

		/// <summary>
		/// Same reference gives true. Otherwise the variants must match and the values must both be
		/// null or be equal through Equals.
		/// </summary>
		public virtual bool eq(Selected obj)
		{
			return obj != null && (this == obj || (this.variant == obj.variant && ((this.value == null) ? (obj.value == null) : (obj.value != null && this.value.Equals(obj.value)))));
		}

		public override bool Equals(object obj)
		{
			return obj is Selected && this.eq((Selected)obj);
		}

		/// <summary>
		/// Starts from v*(v-79)+1601, which is 1601 for grid and 1523 for none. It then XORs in
		/// TYPE_HASH when there is no value, or the value's hash otherwise, using
		/// StringImpl.hashCode for strings and ObjectImpl.hashCode for other objects. A 0 result is
		/// stored as a nonzero constant because 0 marks an empty cache.
		/// </summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int num = this.variant * (this.variant - 79) + 1601;
				num = ((this.value == null) ? (num ^ Selected.TYPE_HASH) : (num ^ ((!(this.value is string)) ? ObjectImpl.hashCode(this.value) : StringImpl.hashCode((string)this.value))));
				this.hash = ((num == 0) ? 1256216251 : num);
			}
			return this.hash;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		private const int TYPE_HASH = 1256216251;
		private int hash;
		private readonly int variant;
		private readonly object value;
		private static readonly Selected CONST_NONE = new Selected(1);
	}
}
