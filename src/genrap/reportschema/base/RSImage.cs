/*
 * Holds an image as an immutable value: two ints named width and heigth, a horizontal and a
 * vertical Length, and the binary data. create and the set methods check that the three reference
 * arguments are non-null, store any int for the two dimensions, and return a new instance.
 * Equality compares all five fields in declaration order. The hash is computed lazily and cached
 * per instance.
 */
namespace genrap.reportschema.@base
{
	using SchemaBinary = schema.runtime.datatypes.SchemaBinary;
	using SchemaException = schema.runtime.err.SchemaException;
	using JavaFlags = com.ms.vjsharp.cor.JavaFlags;
	using JavaInterfaces = com.ms.vjsharp.cor.JavaInterfaces;
	using JavaThrownExceptions = com.ms.vjsharp.cor.JavaThrownExceptions;
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSImage : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = - 2087129190;
		/// <summary>
		/// Cached hash that stays zero until the first GetHashCode call. Each new instance,
		/// including one built by a set method, starts at zero.
		/// </summary>
		private int hash;
		
		private RSImage(int width, int heigth, Length horizontalSize, Length verticalSize, SchemaBinary data)
		{
			{
				this.hash = 0;
				this.width = width;
				this.heigth = heigth;
				this.horizontalSize = horizontalSize;
				this.verticalSize = verticalSize;
				this.data = data;
			}
		}
		
		/// <summary>
		/// Only the Length and SchemaBinary arguments are checked against null. width and heigth
		/// are stored exactly as given, so zero or negative values are accepted.
		/// </summary>
		public static RSImage create(int width, int heigth, Length horizontalSize, Length verticalSize, SchemaBinary data)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(horizontalSize != null);
			SchemaException.ensure(verticalSize != null);
			SchemaException.ensure(data != null);
			return new RSImage(width, heigth, horizontalSize, verticalSize, data);
		}
		
		private readonly int width;
		
		private readonly int heigth;
		
		private readonly Length horizontalSize;
		
		private readonly Length verticalSize;
		
		private readonly SchemaBinary data;
		
		public virtual int getWidth()
		{
			return this.width;
		}
		
		public virtual int getHeigth()
		{
			return this.heigth;
		}
		
		public virtual Length getHorizontalSize()
		{
			return this.horizontalSize;
		}
		
		public virtual Length getVerticalSize()
		{
			return this.verticalSize;
		}
		
		public virtual SchemaBinary getData()
		{
			return this.data;
		}
		
		/// <summary>
		/// Returns a copy with only the width changed. The new value gets no range check, and the
		/// receiver keeps its own fields and cached hash.
		/// </summary>
		public virtual RSImage setWidth(int width)
		{
			SchemaException.ensure(true);
			return new RSImage(width, this.heigth, this.horizontalSize, this.verticalSize, this.data);
		}
		
		public virtual RSImage setHeigth(int heigth)
		{
			SchemaException.ensure(true);
			return new RSImage(this.width, heigth, this.horizontalSize, this.verticalSize, this.data);
		}
		
		public virtual RSImage setHorizontalSize(Length horizontalSize)
		{
			SchemaException.ensure(horizontalSize != null);
			return new RSImage(this.width, this.heigth, horizontalSize, this.verticalSize, this.data);
		}
		
		/// <summary>
		/// Returns a copy with the vertical size replaced. A null argument fails ensure before the
		/// copy is made.
		/// </summary>
		public virtual RSImage setVerticalSize(Length verticalSize)
		{
			SchemaException.ensure(verticalSize != null);
			return new RSImage(this.width, this.heigth, this.horizontalSize, verticalSize, this.data);
		}
		
		public virtual RSImage setData(SchemaBinary data)
		{
			SchemaException.ensure(data != null);
			return new RSImage(this.width, this.heigth, this.horizontalSize, this.verticalSize, data);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return obj is RSImage && eq((RSImage) obj);
		}
		
		public virtual bool eq(RSImage obj)
		{
			if (obj == null)
				return false;
			if ((System.Object) this == (System.Object) obj)
				return true;
			// Checks identity first, then compares the ints by value and the reference fields by
			// their own equality, stopping at the first mismatch. For example, images that differ
			// only in data still pass through the four earlier comparisons before returning false.
			return eqWidth(this, obj) && eqHeigth(this, obj) && eqHorizontalSize(this, obj) && eqVerticalSize(this, obj) && eqData(this, obj);
		}
		
		/// <summary>
		/// Plain int comparison. An int cannot be null, so no null branch is needed here.
		/// </summary>
		private static bool eqWidth(RSImage o1, RSImage o2)
		{
			int a = o1.getWidth();
			int b = o2.getWidth();
			return a == b;
		}
		
		private static bool eqHeigth(RSImage o1, RSImage o2)
		{
			int a = o1.getHeigth();
			int b = o2.getHeigth();
			return a == b;
		}
		
		/// <summary>
		/// Two nulls count as equal and a single null as unequal. When both are present, Length.eq
		/// decides.
		/// </summary>
		private static bool eqHorizontalSize(RSImage o1, RSImage o2)
		{
			Length a = o1.getHorizontalSize();
			Length b = o2.getHorizontalSize();
			if (a == null)
			{
				if (b != null)
					return false;
			}
			else if (!(b != null))
				return false;
			else if (!a.eq(b))
				return false;
			return true;
		}
		
		private static bool eqVerticalSize(RSImage o1, RSImage o2)
		{
			Length a = o1.getVerticalSize();
			Length b = o2.getVerticalSize();
			if (a == null)
			{
				if (b != null)
					return false;
			}
			else if (!(b != null))
				return false;
			else if (!a.eq(b))
				return false;
			return true;
		}
		
		/// <summary>
		/// SchemaBinary is compared with Equals rather than an eq method, so its Equals override
		/// decides whether two data values match.
		/// </summary>
		private static bool eqData(RSImage o1, RSImage o2)
		{
			SchemaBinary a = o1.getData();
			SchemaBinary b = o2.getData();
			if (a == null)
			{
				if (b != null)
					return false;
			}
			else if (!(b != null))
				return false;
			else if (!a.Equals(b))
				return false;
			return true;
		}
		
		/// <summary>
		/// The ints append as decimal text, so the result looks like {width=640, heigth=480,
		/// horizontalSize=..., verticalSize=..., data=...}.
		/// </summary>
		public  override System.String ToString()
		{
			System.Text.StringBuilder b = new System.Text.StringBuilder();
			b.Append("{");
			b.Append("width=");
			b.Append(getWidth());
			b.Append(", ");
			b.Append("heigth=");
			b.Append(getHeigth());
			b.Append(", ");
			b.Append("horizontalSize=");
			b.Append((System.Object) getHorizontalSize());
			b.Append(", ");
			b.Append("verticalSize=");
			b.Append((System.Object) getVerticalSize());
			b.Append(", ");
			b.Append("data=");
			b.Append((System.Object) getData());
			b.Append("}");
			return b.ToString();
		}
		
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// Each field is offset by its own constant before the XOR. The additions wrap
				// around on overflow in C#'s default unchecked context, so width int.MaxValue plus
				// the offset simply becomes a negative int.
				h ^= this.width + - 1592165770;
				h ^= this.heigth + 1749474271;
				h ^= (System.Int32) this.horizontalSize.GetHashCode() + 1128933269;
				h ^= (System.Int32) this.verticalSize.GetHashCode() + 1530732007;
				h ^= (System.Int32) this.data.GetHashCode() + - 606122758;
				// Zero is replaced by TYPE_HASH so that the cached value never looks uncomputed
				// and is not rebuilt on later calls.
				hash = h != 0?h:TYPE_HASH;
			}
			return hash;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual new System.Object MemberwiseClone()
		{
			// Runs the runtime clone hook before the shallow copy. The copy shares the length and
			// data objects and keeps the cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
