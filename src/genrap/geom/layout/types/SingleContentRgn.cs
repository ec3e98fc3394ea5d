/*
 * Immutable value holding a ContentRgn, the LBreak that follows it and the nextFromNewPage flag.
 * Objects come only from create or the set methods, and each of these rejects a null reference
 * argument through SchemaException.ensure and builds a new instance. Equality runs each field
 * through its own eq, and GetHashCode works out its value once and caches it.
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
	public class SingleContentRgn : ImmObject
	{
		private const int TYPE_HASH = -2062518232;
		/// <summary>
		/// Cached hash code, where zero means not yet computed; it is filled on the first
		/// GetHashCode call.
		/// </summary>
		private int hash;
		private readonly ContentRgn content;
		private readonly LBreak nextBreak;
		private readonly bool nextFromNewPage;
		private SingleContentRgn(ContentRgn content, LBreak nextBreak, bool nextFromNewPage)
		{
			hash = 0;
			this.content = content;
			this.nextBreak = nextBreak;
			this.nextFromNewPage = nextFromNewPage;
		}
		/// <summary>
		/// This is the only public way to build an instance; a null content or nextBreak makes
		/// ensure fail before the private constructor runs.
		/// </summary>
		public static SingleContentRgn create(ContentRgn content, LBreak nextBreak, bool nextFromNewPage)
		{
			SchemaException.ensure(content != null);
			SchemaException.ensure(nextBreak != null);
			SchemaException.ensure(true);
			return new SingleContentRgn(content, nextBreak, nextFromNewPage);
		}
		public virtual ContentRgn getContent()
		{
			return content;
		}
		public virtual LBreak getNextBreak()
		{
			return nextBreak;
		}
		public virtual bool getNextFromNewPage()
		{
			return nextFromNewPage;
		}
		/// <summary>
		/// Returns a copy with only content replaced; the receiver keeps its value, and the copy's
		/// hash cache starts again at zero.
		/// </summary>
		public virtual SingleContentRgn setContent(ContentRgn content)
		{
			SchemaException.ensure(content != null);
			return new SingleContentRgn(content, nextBreak, nextFromNewPage);
		}
		public virtual SingleContentRgn setNextBreak(LBreak nextBreak)
		{
			SchemaException.ensure(nextBreak != null);
			return new SingleContentRgn(content, nextBreak, nextFromNewPage);
		}
		public virtual SingleContentRgn setNextFromNewPage(bool nextFromNewPage)
		{
			SchemaException.ensure(true);
			return new SingleContentRgn(content, nextBreak, nextFromNewPage);
		}
		public  override bool Equals(object obj)
		{
			// Anything that is not a SingleContentRgn, null included, compares unequal; otherwise
			// the typed eq decides.
			return !(obj is SingleContentRgn) || !eq((SingleContentRgn)obj) ? false : true;
		}
		public virtual bool eq(SingleContentRgn obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return !eqContent(this, obj) || !eqNextBreak(this, obj) || !eqNextFromNewPage(this, obj) ? false : true;
		}
		private static bool eqContent(SingleContentRgn o1, SingleContentRgn o2)
		{
			ContentRgn x = o1.getContent();
			ContentRgn y = o2.getContent();
			// Two nulls count as equal and one null as unequal, so ContentRgn.eq is only called on
			// a non-null pair.
			return x == null ? y == null : y != null && x.eq(y) ? true : false;
		}
		private static bool eqNextBreak(SingleContentRgn o1, SingleContentRgn o2)
		{
			LBreak x = o1.getNextBreak();
			LBreak y = o2.getNextBreak();
			return x == null ? y == null : y != null && x.eq(y) ? true : false;
		}
		private static bool eqNextFromNewPage(SingleContentRgn o1, SingleContentRgn o2)
		{
			bool x = o1.getNextFromNewPage();
			bool y = o2.getNextFromNewPage();
			return x == y;
		}
		public  override string ToString()
		{
			StringBuffer s = new StringBuffer();
			s.append("{");
			s.append("content=");
			s.append(getContent());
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
			// Computed only while the cache reads zero: start from TYPE_HASH, XOR in each field's
			// hash plus its own offset, then one of two constants for the flag.
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h ^= content.GetHashCode() + -1452141271;
				h ^= nextBreak.GetHashCode() + 1954099836;
				h ^= !nextFromNewPage ? 1097521917 : -1097521918;
				// A mix that lands exactly on zero is stored as TYPE_HASH, so a filled cache is
				// never mistaken for an empty one and recomputed.
				hash = h == 0 ? TYPE_HASH : h;
			}
			return hash;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			// ObjectImpl.clone is called and its result dropped; the returned object is the
			// shallow base copy, cached hash included.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
