/*
 * Holds four ints as an immutable value. The private constructor is reached only through create
 * and the four set methods, and each set method returns a new AFMBox with one coordinate replaced
 * while the receiver stays as it was. Equality runs through eq and its per-field helpers, and
 * GetHashCode mixes the same four fields, so boxes that are eq also hash alike. The hash is
 * computed on first request and cached in the only mutable field.
 */
using genrap.pdfgenerator.types;
using java.lang;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using schema.runtime.err;

using com;
namespace genrap.pdfgenerator.types
{
	public class AFMBox : ImmObject
	{
		private readonly int llx;

		private readonly int lly;

		private readonly int urx;

		private readonly int ury;
		
		/// <summary>
		/// Seed for GetHashCode, and also the value stored when the mixed result comes out as zero.
		/// </summary>
		private const int TYPE_HASH = 1927902179;

		private AFMBox(int llx, int lly, int urx, int ury)
		{
			// Zero means the hash has not been computed yet; GetHashCode fills it in on first use.
			this.hash = 0;
			this.llx = llx;
			this.lly = lly;
			this.urx = urx;
			this.ury = ury;
		}

		/// <summary>
		/// Any four int values are accepted and no ordering between them is enforced, so a box
		/// whose urx is below its llx is still built.
		/// </summary>
		public static AFMBox create(int llx, int lly, int urx, int ury)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new AFMBox(llx, lly, urx, ury);
		}

		public virtual int getLlx()
		{
			return this.llx;
		}

		public virtual int getLly()
		{
			return this.lly;
		}

		public virtual int getUrx()
		{
			return this.urx;
		}

		public virtual int getUry()
		{
			return this.ury;
		}

		public virtual AFMBox setLlx(int llx)
		{
			SchemaException.ensure(true);
			return new AFMBox(llx, this.lly, this.urx, this.ury);
		}

		public virtual AFMBox setLly(int lly)
		{
			SchemaException.ensure(true);
			return new AFMBox(this.llx, lly, this.urx, this.ury);
		}

		public virtual AFMBox setUrx(int urx)
		{
			SchemaException.ensure(true);
			return new AFMBox(this.llx, this.lly, urx, this.ury);
		}

		public virtual AFMBox setUry(int ury)
		{
			SchemaException.ensure(true);
			return new AFMBox(this.llx, this.lly, this.urx, ury);
		}


		/// <summary>
		/// Null and any non-AFMBox object give false, because the is test fails before eq is
		/// reached.
		/// </summary>
		public override bool Equals(object obj)
		{
			int num;
			if (!(obj is AFMBox) || !this.eq((AFMBox)obj))
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			return num != 0;
		}

		/// <summary>
		/// The same reference returns true without reading any fields; otherwise all four
		/// coordinates must match, and the test stops at the first one that differs.
		/// </summary>
		public virtual bool eq(AFMBox obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			int num;
			if (!AFMBox.eqLlx(this, obj) || !AFMBox.eqLly(this, obj) || !AFMBox.eqUrx(this, obj) || !AFMBox.eqUry(this, obj))
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			return num != 0;
		}

		private static bool eqLlx(AFMBox o1, AFMBox o2)
		{
			int num = o1.getLlx();
			int num2 = o2.getLlx();
			return (num == num2 ? 1 : 0) != 0;
		}

		private static bool eqLly(AFMBox o1, AFMBox o2)
		{
			int num = o1.getLly();
			int num2 = o2.getLly();
			return (num == num2 ? 1 : 0) != 0;
		}

		private static bool eqUrx(AFMBox o1, AFMBox o2)
		{
			int num = o1.getUrx();
			int num2 = o2.getUrx();
			return (num == num2 ? 1 : 0) != 0;
		}

		private static bool eqUry(AFMBox o1, AFMBox o2)
		{
			int num = o1.getUry();
			int num2 = o2.getUry();
			return (num == num2 ? 1 : 0) != 0;
		}

		/// <summary>
		/// Prints the fields in declaration order: create(0, -10, 500, 700) gives {llx=0, lly=-10,
		/// urx=500, ury=700}.
		/// </summary>
		public override string ToString()
		{
			StringBuffer stringBuffer = new StringBuffer();
			stringBuffer.append("{");
			stringBuffer.append("llx");
			stringBuffer.append("=");
			stringBuffer.append(this.getLlx());
			stringBuffer.append(", ");
			stringBuffer.append("lly");
			stringBuffer.append("=");
			stringBuffer.append(this.getLly());
			stringBuffer.append(", ");
			stringBuffer.append("urx");
			stringBuffer.append("=");
			stringBuffer.append(this.getUrx());
			stringBuffer.append(", ");
			stringBuffer.append("ury");
			stringBuffer.append("=");
			stringBuffer.append(this.getUry());
			stringBuffer.append("}");
			return stringBuffer.ToString();
		}



		public override int GetHashCode()
		{
			// If the mixed value were stored as zero, the cache would look empty and be rebuilt on
			// every call, so a zero result is replaced by the seed.
			if (this.hash == 0)
			{
				int num = 1927902179;
				num ^= this.llx + 1227381672;
				num ^= this.lly + 1227381673;
				num ^= this.urx + 1227390507;
				num ^= this.ury + 1227390508;
				this.hash = ((num != 0) ? num : 1927902179);
			}
			return this.hash;
		}
		private int hash;
	}
}
