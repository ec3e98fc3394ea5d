using genrap.odl.intf.types.erschema;
using schema.runtime.err;
using schema.runtime.datatypes;
using ocean.common;
using com.ms.vjsharp.lang;
using StringBuffer = java.lang.StringBuffer;

namespace genrap.ufn.intf.types
{
	// UNION
	/**
	 * This kind is used to tell if an entity is a base
	 * one rather then a defined one, such is the case of
	 * the left component of entities that may contain
	 * dependency specifications over the following:
	 * <ul>
	 * <li> Selection filters i.e. <tt>definedin user qw where ...</tt>
	 * <li> Unions of entities i.e. <tt>wrefof (ww; city)</tt>
	 * <li> Structured procedures i.e. <tt>definedin PopulationTable(.)</tt>
	 * </ul>
	 */
	public class EntKind : ImmObject {
	     
		// HASHING
		private const int TYPE_HASH = 71918335;
		/// <summary>
		/// Cached hash code; 0 means not yet computed.
		/// </summary>
		private int hash;

		// VARIANTS
		/**
		 * Structured procedures.
		 * The name put in the Efr (the entity being defined) is
		 * the same as the procedure to call.
		 */
		private static readonly EntKind CONST_STPROC = new EntKind(0);

		/// <summary>
		/// Stored-procedure kinds carry no payload, so one shared instance serves every caller.
		/// </summary>
		public static EntKind
		createStProc() { return CONST_STPROC; }

		/// <summary>
		/// Variant 1; the constructor rejects a null query text.
		/// </summary>
		public static EntKind
		createUserQuery(string value) { return new EntKind(1, value); }

		public static EntKind
		createBaseEntFilter(BaseEntFilter value) { return new EntKind(2, value); }

		public static EntKind
		createUnionEnt(UnionEnt value) { return new EntKind(3, value); }	
		
		
		// STRUCT

		private readonly int variant;
		/// <summary>
		/// Null only for the stored-procedure variant; every other variant requires a non-null
		/// payload.
		/// </summary>
		private readonly object value;


		// CONSTRUCTORS
		
		private EntKind(int variant) {
			hash = 0;
			this.variant = variant;
			this.value = null;
		}

		private EntKind(int variant, object value) {
			hash = 0;
			// Non-null payload is what lets the as... accessors return without further checks.
			SchemaException.ensure(value!=null);
			this.variant = variant;
			this.value = value;
		}
		
		
		// MATCH
		
		public virtual bool
		isStProc() { return (variant==0)?true:false; }
		
		public virtual bool
		isUserQuery() { return variant==1; }

		public virtual string
		asUserQuery() {
			// Asking for the wrong variant fails here instead of with an invalid cast.
			SchemaException.ensure(isUserQuery());
			return (string) value;
		}

		public virtual bool
		isBaseEntFilter() { return variant==2; }

		public virtual BaseEntFilter
		asBaseEntFilter() {
			SchemaException.ensure(isBaseEntFilter());
			return (BaseEntFilter) value;
		}

		public virtual bool
		isUnionEnt() { return variant==3; }

		public virtual UnionEnt
		asUnionEnt() {
			SchemaException.ensure(isUnionEnt());
			return (UnionEnt) value;
		}

		public virtual void
		match() {
			if (isStProc()) return;
			else if (isUserQuery()) return;
			else if (isBaseEntFilter()) return;
			else if (isUnionEnt()) return;
			else {
				// Reached only if variant is outside 0 to 3, which the private constructors never
				// produce.
				throw Err.errM(this);
			}
		}

		public virtual void
		matchUnpack() {
			if (isStProc()) return;
			else if (isUserQuery()) {
				asUserQuery();
			} else if (isBaseEntFilter()) {
				asBaseEntFilter();
			} else if (isUnionEnt()) {
				asUnionEnt();
			} else {
				throw Err.errM(this);
			}
		}
				

		public override string
		ToString() {
			if (isStProc()) {
				return "stProc";
			} else if (isUserQuery()) {
				return new StringBuffer().append("userQuery(").
					append(asUserQuery()).append(")").ToString();
			} else if (isBaseEntFilter()) {
				return new StringBuffer().append("baseEntFilter(").
					append((object)asBaseEntFilter()).append(")").ToString();
			} else if (isUnionEnt()) {
				return new StringBuffer().append("unionEnt(").
					append((object)asUnionEnt()).append(")").ToString();
			} else {
				throw SchemaException.err();
			}
		}


		// EQUALITY
		
		public virtual bool
		eq(EntKind obj) {
			if (obj==null) return false;
			if ((object)this==(object)obj) return true;
			// Equal only when both the variant and the payload match, so equal payloads under
			// different variants differ.
			return (variant==obj.variant) &&
					((value==null)? (obj.value==null) :
					(obj.value!=null && value.Equals(obj.value)));
		}

		public override bool
		Equals(object obj) {
			return obj is EntKind &&
				eq((EntKind) obj);
		}


		// HASHING LOGIC

		public override int
		GetHashCode() {
			if (hash==0) {
				// Mixes the variant into the seed; for example variant 2 gives 2*(2-79)+1601 =
				// 1447.
				int h = variant*(variant-79)+1601;
				if (value!=null) {
					h ^= (value is string)?
						StringImpl.hashCode((string)value) :
						ObjectImpl.hashCode(value);
				} else {
					// Payload-free variants fold in TYPE_HASH instead of a value hash.
					h ^= TYPE_HASH;
				}
				// A zero mix is replaced by TYPE_HASH so 0 keeps meaning "not computed".
				this.hash = h!=0? h : TYPE_HASH;
			}
			return hash;
		}
		
		
		// CLONE
		
		public new virtual object
		MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
