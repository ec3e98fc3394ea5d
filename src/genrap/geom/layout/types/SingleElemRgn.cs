/*
 * Immutable record pairing an RCElemRgnOpt with the LBreak that follows it and the nextFromNewPage
 * flag. create and every set method check their reference argument through SchemaException.ensure
 * and return a new object, so no instance holds a null elem or nextBreak. Equality compares the
 * fields through their own eq, and GetHashCode mixes them once and caches the result.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.geom.geom_doc;
using genrap.geom.intf.cache.layout.types;
using genrap.geom.intf.types;
using genrap.reportschema;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
namespace genrap.geom.layout.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SingleElemRgn : ImmObject
	{
		private const int TYPE_HASH = 1224358210;
		/// <summary>
		/// Lazily filled hash, where zero marks it as not computed yet; copies made by the set
		/// methods start at zero again.
		/// </summary>
		private int hash;
		private readonly RCElemRgnOpt elem;
		private readonly LBreak nextBreak;
		private readonly bool nextFromNewPage;
		private SingleElemRgn(RCElemRgnOpt elem, LBreak nextBreak, bool nextFromNewPage)
		{
			hash = 0;
			this.elem = elem;
			this.nextBreak = nextBreak;
			this.nextFromNewPage = nextFromNewPage;
		}
		public static SingleElemRgn create(RCElemRgnOpt elem, LBreak nextBreak, bool nextFromNewPage)
		{
			SchemaException.ensure(elem != null);
			SchemaException.ensure(nextBreak != null);
			SchemaException.ensure(true);
			return new SingleElemRgn(elem, nextBreak, nextFromNewPage);
		}
		public virtual RCElemRgnOpt getElem()
		{
			return elem;
		}
		public virtual LBreak getNextBreak()
		{
			return nextBreak;
		}
		public virtual bool getNextFromNewPage()
		{
			return nextFromNewPage;
		}
		public virtual SingleElemRgn setElem(RCElemRgnOpt elem)
		{
			SchemaException.ensure(elem != null);
			return new SingleElemRgn(elem, nextBreak, nextFromNewPage);
		}
		public virtual SingleElemRgn setNextBreak(LBreak nextBreak)
		{
			SchemaException.ensure(nextBreak != null);
			return new SingleElemRgn(elem, nextBreak, nextFromNewPage);
		}
		/// <summary>
		/// Returns a copy in which only the flag changes; elem and nextBreak carry over as they
		/// are.
		/// </summary>
		public virtual SingleElemRgn setNextFromNewPage(bool nextFromNewPage)
		{
			SchemaException.ensure(true);
			return new SingleElemRgn(elem, nextBreak, nextFromNewPage);
		}
		public  override bool Equals(object obj)
		{
			return !(obj is SingleElemRgn) || !eq((SingleElemRgn)obj) ? false : true;
		}
		public virtual bool eq(SingleElemRgn obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// All three field tests must hold, and || stops at the first one that fails, so later
			// fields are not compared.
			return !eqElem(this, obj) || !eqNextBreak(this, obj) || !eqNextFromNewPage(this, obj) ? false : true;
		}
		private static bool eqElem(SingleElemRgn o1, SingleElemRgn o2)
		{
			RCElemRgnOpt x = o1.getElem();
			RCElemRgnOpt y = o2.getElem();
			// Both null counts as equal and one null as unequal; otherwise RCElemRgnOpt.eq
			// decides.
			return x == null ? y == null : y != null && x.eq(y) ? true : false;
		}
		private static bool eqNextBreak(SingleElemRgn o1, SingleElemRgn o2)
		{
			LBreak x = o1.getNextBreak();
			LBreak y = o2.getNextBreak();
			return x == null ? y == null : y != null && x.eq(y) ? true : false;
		}
		private static bool eqNextFromNewPage(SingleElemRgn o1, SingleElemRgn o2)
		{
			bool x = o1.getNextFromNewPage();
			bool y = o2.getNextFromNewPage();
			return x == y;
		}
		public  override string ToString()
		{
			StringBuffer s = new StringBuffer();
			s.append("{");
			s.append("elem=");
			s.append(getElem());
			s.append(", ");
			s.append("nextBreak=");
			s.append(getNextBreak());
			s.append(", ");
			s.append("nextFromNewPage=");
			s.append(getNextFromNewPage());
			s.append("}");
			return s.ToString();
		}
		public  override int GetHashCode()
		{
			// Computed only while the cache reads zero; each field's hash is offset by its own
			// constant before being XORed into the TYPE_HASH seed.
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h ^= elem.GetHashCode() + -606082849;
				h ^= nextBreak.GetHashCode() + 1954099836;
				h ^= !nextFromNewPage ? 1097521917 : -1097521918;
				// A result of zero is replaced by TYPE_HASH; otherwise the cache would still read
				// as empty and be recomputed on every call.
				hash = h == 0 ? TYPE_HASH : h;
			}
			return hash;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			// Shallow copy: ObjectImpl.clone is called first and its return value is unused, then
			// the base copy, which shares elem and nextBreak, is returned.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
