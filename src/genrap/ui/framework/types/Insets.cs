/*
 * Stores four integer edge offsets as an immutable value. create and each setter build a new
 * instance, and a setter copies the three untouched fields while replacing one. Equality compares
 * all four fields by value. The hash mixes each field with its own constant offset and is cached
 * after the first call. The parameter order is top, bottom, left, right, which is not clockwise
 * order.
 */
using com.ms.vjsharp.lang;

namespace genrap.ui.framework.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Insets : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -2099925226;
	
		/// <summary>
		/// Lazily filled hash cache; the fields are readonly, so once it is computed the cached
		/// value stays valid.
		/// </summary>
		private int hash;
		private readonly int top;
		private readonly int bottom;
		private readonly int left;
		private readonly int right;
		private Insets(int top, int bottom, int left, int right)
		{
			hash = 0;
			this.top = top;
			this.bottom = bottom;
			this.left = left;
			this.right = right;
		}
		/// <summary>
		/// There is no range check, so negative or zero offsets are stored as given. For example,
		/// create(1, 2, 3, 4) gives top 1, bottom 2, left 3 and right 4.
		/// </summary>
		public static genrap.ui.framework.types.Insets create(int top, int bottom, int left, int right)
		{
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.ui.framework.types.Insets(top, bottom, left, right);
		}
	
		public virtual int getTop()
		{
			return top;
		}
	
		public virtual int getBottom()
		{
			return bottom;
		}
	
		public virtual int getLeft()
		{
			return left;
		}
	
		public virtual int getRight()
		{
			return right;
		}
	
		/// <summary>
		/// Returns a copy with only top replaced; the receiver keeps its old value, so the result
		/// must be used.
		/// </summary>
		public virtual genrap.ui.framework.types.Insets setTop(int top)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.ui.framework.types.Insets(top, bottom, left, right);
		}
	
		public virtual genrap.ui.framework.types.Insets setBottom(int bottom)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.ui.framework.types.Insets(top, bottom, left, right);
		}
	
		public virtual genrap.ui.framework.types.Insets setLeft(int left)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.ui.framework.types.Insets(top, bottom, left, right);
		}
	
		public virtual genrap.ui.framework.types.Insets setRight(int right)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.ui.framework.types.Insets(top, bottom, left, right);
		}
	
		public override bool Equals(System.Object obj)
		{
			return ((obj is genrap.ui.framework.types.Insets) && eq((genrap.ui.framework.types.Insets) (genrap.ui.framework.types.Insets) obj))?true:false;
		}
	
		/// <summary>
		/// Stops at the first differing field, checking top, bottom, left and right in that order.
		/// </summary>
		public virtual bool eq(genrap.ui.framework.types.Insets obj)
		{
			if (((System.Object)obj) == null)
				return false;
			if (this == obj)
				return true;
			if (!eqTop(this, obj))
				return false;
			if (!eqBottom(this, obj))
				return false;
			if (!eqLeft(this, obj))
				return false;
			if (!eqRight(this, obj))
				return false;
			return true;
		}
	
		private static bool eqTop(genrap.ui.framework.types.Insets o1, genrap.ui.framework.types.Insets o2)
		{
			int f1 = o1.getTop();
			int f2 = o2.getTop();
			return (f1 == f2)?true:false;
		}
	
		private static bool eqBottom(genrap.ui.framework.types.Insets o1, genrap.ui.framework.types.Insets o2)
		{
			int f1 = o1.getBottom();
			int f2 = o2.getBottom();
			return (f1 == f2)?true:false;
		}
	
		private static bool eqLeft(genrap.ui.framework.types.Insets o1, genrap.ui.framework.types.Insets o2)
		{
			int f1 = o1.getLeft();
			int f2 = o2.getLeft();
			return (f1 == f2)?true:false;
		}
	
		private static bool eqRight(genrap.ui.framework.types.Insets o1, genrap.ui.framework.types.Insets o2)
		{
			int f1 = o1.getRight();
			int f2 = o2.getRight();
			return (f1 == f2)?true:false;
		}
	
		public override System.String ToString()
		{
			// Prints the fields in constructor order, for example {top=1, bottom=2, left=3,
			// right=4}.
			java.lang.StringBuffer b = new java.lang.StringBuffer();
			b.append("{");
			b.append("top=");
			b.append(getTop());
			b.append(", ");
			b.append("bottom=");
			b.append(getBottom());
			b.append(", ");
			b.append("left=");
			b.append(getLeft());
			b.append(", ");
			b.append("right=");
			b.append(getRight());
			b.append("}");
			return b.ToString();
		}
		public override int GetHashCode()
		{
			if (hash == 0) 
			{
				// Each field gets a different additive constant before the XOR, so insets whose
				// values are swapped between edges, such as (1, 2, 0, 0) and (2, 1, 0, 0),
				// generally hash differently.
				int val = TYPE_HASH;
				val ^= top + 1227389445;
				val ^= bottom + 1587274619;
				val ^= left + -605881001;
				val ^= right + -1596780852;
				// A zero result is replaced with TYPE_HASH because 0 is the marker for a hash not
				// yet computed.
				hash = val != 0?val:TYPE_HASH;
			}
			return hash;
		}
		[com.ms.vjsharp.cor.JavaFlags(0x408005)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
