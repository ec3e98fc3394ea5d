/*
 * Represents a closed choice of three header kinds (first, last and normal), each held as one
 * shared instance created when the type loads. The factory methods return those singletons, so
 * callers get the same object for the same kind. The is methods, match and ToString all branch on
 * the stored int variant. Equality compares only the variant, and the hash is recomputed from that
 * int on each call.
 */
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

using ocean.common;


namespace genrap.geom.layout.types
{
	public class HeadersSimpleKind: ImmObject
	{
		const int TYPE_HASH = -2145643412 /*Genrap.Schema.genrap.geom.layout.types.HeadersSimpleKind*/;
		//area TAGS

		const int FIRST 	= 0        ;
		const int LAST 		= 1        ;
		const int NORMAL	= 2        ;

		static readonly HeadersSimpleKind CONST_FIRST  = new HeadersSimpleKind(FIRST);
		static readonly HeadersSimpleKind CONST_LAST  = new HeadersSimpleKind(LAST);
		static readonly HeadersSimpleKind CONST_NORMAL  = new HeadersSimpleKind(NORMAL);
		//endarea
		private readonly int variant	    ;

		//area CONSTRUCTORS
		private HeadersSimpleKind(int variant)
		{
			this.variant = variant;
		}
		//endarea

		//area FACTORIES
		public static HeadersSimpleKind createFirst()
		{
			return CONST_FIRST;
		}

		public static HeadersSimpleKind createLast()
		{
			return CONST_LAST;
		}

		public static HeadersSimpleKind createNormal()
		{
			return CONST_NORMAL;
		}
		//endarea

		//area MATCH

		public virtual void match()
		{
			if (isFirst());
			else if (isLast()) ;
			else if (isNormal()) ;
			else throw Err.errM(this);
		}
		public virtual bool isFirst()
		{
			return (variant == FIRST);
		}

		public virtual bool isLast()
		{
			return (variant == LAST);
		}

		public virtual bool isNormal()
		{
			return (variant == NORMAL);
		}
		//endarea

		//area TOSTRING

		public override string ToString()
		{
			if (isFirst()) {
				return "first" ;
			}
			else if (isLast()) {
				return "last" ;
			}
			else if (isNormal()) {
				return "normal" ;
			}
			else throw SchemaException.err();
		}

		//endarea

		//area EQUALS

		public virtual bool eq(HeadersSimpleKind obj)
		{
			if (obj == null) return false;

			return (variant == obj.variant);
			}

		public override bool Equals(object obj)
		{
			return (obj is HeadersSimpleKind) && eq((HeadersSimpleKind) obj);
		}
		//endarea

		//area HASHCODE
	 	public override int GetHashCode()
		{
			// The seed is variant * (variant - 79) + 1601, which gives 1601 for first, 1523 for
			// last and 1447 for normal. Each seed is then XORed with TYPE_HASH, so equal kinds
			// always hash alike.
			int result = variant * (variant - 79) + 1601;
			return result ^ TYPE_HASH;
		}
		//endarea
	}
}
