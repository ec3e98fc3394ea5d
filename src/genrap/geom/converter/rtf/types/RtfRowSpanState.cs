/*
 * Immutable value pairing a boolean flag, first, with an integer, left. It is built through
 * create, and its setters return new instances rather than changing this one. Equality and the
 * cached hash depend on exactly these two fields. RtfRowSpanStateTable stores these values in
 * order.
 */
using com.ms.vjsharp.cor;
namespace genrap.geom.converter.rtf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RtfRowSpanState : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 228394769;
		/// <summary>
		/// Lazily filled hash cache. Zero means not yet computed, which is why GetHashCode never
		/// stores zero.
		/// </summary>
		private int hash;
		private readonly bool first;
		private readonly int left;
		
		public static RtfRowSpanState create(bool first, int left)
		{
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			return new RtfRowSpanState(first, left);
		}
		
		private RtfRowSpanState(bool first, int left)
		{
			hash = 0;
			this.first = first;
			this.left = left;
		}
		
		public virtual bool getFirst()
		{
			return first;
		}
		
		public virtual int getLeft()
		{
			return left;
		}
		
		/// <summary>
		/// Returns a new state with the given flag and this state's left. This instance keeps its
		/// values because both fields are readonly.
		/// </summary>
		public virtual RtfRowSpanState setFirst(bool first)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new RtfRowSpanState(first, left);
		}
		
		public virtual RtfRowSpanState setLeft(int left)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new RtfRowSpanState(first, left);
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is RtfRowSpanState && eq((RtfRowSpanState) obj);
		}
		
		/// <summary>
		/// Null gives false and the same reference gives true before any field is compared.
		/// </summary>
		public virtual bool eq(RtfRowSpanState obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			return eqFirst(this, obj) && eqLeft(this, obj);
		}
		
		private static bool eqFirst(RtfRowSpanState o1, RtfRowSpanState o2)
		{
			bool f1 = o1.getFirst();
			bool f2 = o2.getFirst();
			return f1 == f2;
		}
		
		private static bool eqLeft(RtfRowSpanState o1, RtfRowSpanState o2)
		{
			int f1 = o1.getLeft();
			int f2 = o2.getLeft();
			return f1 == f2;
		}
		
		public override System.String ToString()
		{
			System.Text.StringBuilder s = new System.Text.StringBuilder();
			s.Append("{");
			s.Append("first=");
			s.Append(getFirst() ? "true" : "false");
			s.Append(", ");
			s.Append("left=");
			s.Append(getLeft());
			s.Append("}");
			return s.ToString();
		}
		
		/// <summary>
		/// XORs both fields into TYPE_HASH, each through its own constant. For first=false and
		/// left=0 the result is TYPE_HASH ^ 1607852191 ^ -605881001. A zero result is stored as
		/// TYPE_HASH so that the zero sentinel keeps meaning "uncomputed".
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int result = TYPE_HASH;
				result ^= first ? - 1607852192 : 1607852191;
				result ^= left + - 605881001;
				hash = result != 0?result:TYPE_HASH;
			}
			return hash;
		}
		
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
