/*
 * Groups an EntityDecisions, a FuncDecisions and a RelDecisions value into one immutable object.
 * create requires all three to be non-null, and each set method returns a fresh instance through
 * create with one of them swapped. eq compares ents, funcs and rels in that order. GetHashCode
 * derives a cached value from all three, and ToString prints them as {ents=..., funcs=...,
 * rels=...}.
 */
using schema.runtime.err;
using schema.runtime.datatypes;
using com.ms.vjsharp.lang;
using java.lang;

namespace genrap.ui.appLogic.mgrs.types
{
	
    [ com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;") ]
	public class ODDLConflictsDecisions : ImmObject
	{
		private const int TYPE_HASH = 1875331635;
		/// <summary>
		/// Cached hash, zero until the first GetHashCode call computes it.
		/// </summary>
		private int hash;
		
		private readonly EntityDecisions ents;
		private readonly FuncDecisions funcs;
		private readonly RelDecisions rels;
		
        private ODDLConflictsDecisions(EntityDecisions ents, FuncDecisions funcs, RelDecisions rels) 
        {
            this.hash = 0;
            this.ents = ents;
            this.funcs = funcs;
            this.rels = rels;
        }
		
		/// <summary>
		/// Each ensure throws on a null argument before the constructor runs.
		/// </summary>
		public static ODDLConflictsDecisions create(EntityDecisions ents, FuncDecisions funcs, RelDecisions rels)
		{
			SchemaException.ensure(ents != null);
			SchemaException.ensure(funcs != null);
			SchemaException.ensure(rels != null);
			
			return new ODDLConflictsDecisions(ents, funcs, rels);
		}
		
        public virtual EntityDecisions getEnts() 
        {
            return this.ents;
        }
		
        public virtual FuncDecisions getFuncs() 
        {
            return this.funcs;
        }
		
        public virtual RelDecisions getRels() 
        {
            return this.rels;
        }
		
        /// <summary>
        /// The receiver is not changed; the new instance shares funcs and rels with it. setFuncs
        /// and setRels follow the same pattern.
        /// </summary>
        public virtual ODDLConflictsDecisions setEnts(EntityDecisions ents)
        {
			SchemaException.ensure(ents != null);
			
            return ODDLConflictsDecisions.create(ents, this.funcs, this.rels);
        }
		
        public virtual ODDLConflictsDecisions setFuncs(FuncDecisions funcs)
        {
			SchemaException.ensure(funcs != null);
			
            return ODDLConflictsDecisions.create(this.ents, funcs, this.rels);
        }
		
        public virtual ODDLConflictsDecisions setRels(RelDecisions rels)
        {
			SchemaException.ensure(rels != null);
			
            return ODDLConflictsDecisions.create(this.ents, this.funcs, rels);
        }
		
		
        public override bool Equals(object obj)
        {
			return (obj is ODDLConflictsDecisions) && this.eq((ODDLConflictsDecisions)obj);
        }
		
        /// <summary>
        /// The short-circuit &amp;&amp; means that if ents differ, funcs and rels are never
        /// compared.
        /// </summary>
        public virtual bool eq(ODDLConflictsDecisions obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            return ODDLConflictsDecisions.eqEnts(this, obj) && ODDLConflictsDecisions.eqFuncs(this, obj) && ODDLConflictsDecisions.eqRels(this, obj);
        }
		
		/// <summary>
		/// Matches when both values are null or when v1.eq(v2) holds; a single null gives false.
		/// eqFuncs and eqRels apply the same rule.
		/// </summary>
		private static bool eqEnts(ODDLConflictsDecisions o1, ODDLConflictsDecisions o2)
		{
			EntityDecisions v1;
			EntityDecisions v2;
			v1 = o1.getEnts();
			v2 = o2.getEnts();
			return ((v1 != null) ? (v2 != null && v1.eq(v2)) : v2 == null);
		}
		
		private static bool eqFuncs(ODDLConflictsDecisions o1, ODDLConflictsDecisions o2)
		{
			FuncDecisions v1;
			FuncDecisions v2;
			v1 = o1.getFuncs();
			v2 = o2.getFuncs();
			return ((v1 != null) ? (v2 != null && v1.eq(v2)) : v2 == null);
		}
		
		private static bool eqRels(ODDLConflictsDecisions o1, ODDLConflictsDecisions o2)
		{
			RelDecisions v1;
			RelDecisions v2;
			v1 = o1.getRels();
			v2 = o2.getRels();
			return ((v1 != null) ? (v2 != null && v1.eq(v2)) : v2 == null);
		}
		
		
		/// <summary>
		/// Each decision set is appended through the object overload, so its own string form
		/// appears after its label.
		/// </summary>
		public override string ToString()
        {
            StringBuffer res;
			
            res = new StringBuffer();
            res.append("{");
			
            res.append("ents=");
            res.append((object)this.getEnts());
			
            res.append(", ");
			
            res.append("funcs=");
            res.append((object)this.getFuncs());
			
            res.append(", ");
			
            res.append("rels=");
            res.append((object)this.getRels());
			
            res.append("}");
			
            return res.ToString();
        }
		
		
		/// <summary>
		/// The first call XORs TYPE_HASH with each field hash plus its own constant. For example,
		/// the ents term is getEnts().GetHashCode() + -606080456, which wraps rather than throws in
		/// C#'s default unchecked context. If everything cancels to zero, TYPE_HASH is stored
		/// instead, because zero means "not computed".
		/// </summary>
		public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int result;
				
                result = ODDLConflictsDecisions.TYPE_HASH;
				
                result ^= this.getEnts().GetHashCode() + - 606080456; 
                result ^= this.getFuncs().GetHashCode() + - 1607499041; 
                result ^= this.getRels().GetHashCode() + - 605702070;
				
                this.hash = ((result != 0) ? result : ODDLConflictsDecisions.TYPE_HASH);
            }
			
            return this.hash;
        }
		
		/// <summary>
		/// Returns a shallow copy in which the three decision sets and the cached hash are shared
		/// with the original. An exception from ObjectImpl.clone(this) prevents the copy.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
	    {
	        ObjectImpl.clone(this);
	        return base.MemberwiseClone();
	    }
	}
}
