/*
 * Immutable pair of a ParLine and an LParLinePtr to what follows it. create, setLine and setNext
 * all reject null via SchemaException.ensure and return new instances, and Equals, eq and
 * GetHashCode each cover both fields.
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
	public class SingleParLine : ImmObject
	{
		private const int TYPE_HASH = 2093088429;
		/// <summary>
		/// Lazy hash cache, where zero is the unset marker.
		/// </summary>
		private int hash;
		private readonly ParLine line;
		private readonly LParLinePtr next;
		private SingleParLine(ParLine line, LParLinePtr next)
		{
			hash = 0;
			this.line = line;
			this.next = next;
		}
		public static SingleParLine create(ParLine line, LParLinePtr next)
		{
			SchemaException.ensure(line != null);
			SchemaException.ensure(next != null);
			return new SingleParLine(line, next);
		}
		public virtual ParLine getLine()
		{
			return line;
		}
		public virtual LParLinePtr getNext()
		{
			return next;
		}
		/// <summary>
		/// Copy with a new line and the same next; the receiver is unchanged.
		/// </summary>
		public virtual SingleParLine setLine(ParLine line)
		{
			SchemaException.ensure(line != null);
			return new SingleParLine(line, next);
		}
		public virtual SingleParLine setNext(LParLinePtr next)
		{
			SchemaException.ensure(next != null);
			return new SingleParLine(line, next);
		}
		public  override bool Equals(object obj)
		{
			return !(obj is SingleParLine) || !eq((SingleParLine)obj) ? false : true;
		}
		public virtual bool eq(SingleParLine obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Both line and next must match, and the second test is skipped when the first fails.
			return !eqLine(this, obj) || !eqNext(this, obj) ? false : true;
		}
		private static bool eqLine(SingleParLine o1, SingleParLine o2)
		{
			ParLine x = o1.getLine();
			ParLine y = o2.getLine();
			// Null on both sides is equal and null on one side is unequal; non-null pairs use
			// ParLine.eq.
			return x == null ? y == null : y != null && x.eq(y) ? true : false;
		}
		private static bool eqNext(SingleParLine o1, SingleParLine o2)
		{
			LParLinePtr x = o1.getNext();
			LParLinePtr y = o2.getNext();
			return x == null ? y == null : y != null && x.eq(y) ? true : false;
		}
		public  override string ToString()
		{
			StringBuffer s = new StringBuffer();
			s.append("{");
			s.append("line=");
			s.append(getLine());
			s.append(", ");
			s.append("next=");
			s.append(getNext());
			s.append("}");
			return s.ToString();
		}
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				// Only two fields feed the mix: TYPE_HASH XOR the offset hash of line XOR the
				// offset hash of next.
				int h = TYPE_HASH;
				h ^= line.GetHashCode() + -605876924;
				h ^= next.GetHashCode() + -605820861;
				// A zero mix is stored as TYPE_HASH, so the cache never looks empty once a value
				// has been computed.
				hash = h == 0 ? TYPE_HASH : h;
			}
			return hash;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			// ObjectImpl.clone is called and its result discarded; the shallow base copy is
			// returned.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
