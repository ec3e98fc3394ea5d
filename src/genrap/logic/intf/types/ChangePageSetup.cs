/*
 * Represents an immutable request to change the page setup on behalf of a user, together with a
 * page count. The user id and setup must be non-null, and the page count may be any int. create
 * and the three setters are the only way to obtain instances, and each setter copies the other two
 * fields into a new object. Equality checks user id, setup and page count in that order and stops
 * at the first mismatch. The hash code mixes the same three fields and is cached after its first
 * computation.
 */
namespace genrap.logic.intf.types
{
    using System;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;

    using global::schema.runtime.datatypes;
    using global::schema.runtime.err;
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ChangePageSetup : ImmObject
    {
        /// <summary>
        /// Returns a copy whose id is replaced, while setup and page count are carried over. A null
        /// id fails ensure.
        /// </summary>
        public virtual ChangePageSetup setUserId(string userId)
        {
            SchemaException.ensure(userId != null);
            return new ChangePageSetup(userId, this.setup, this.pagesCount);
        }
        
        public virtual ChangePageSetup setSetup(PageSetup setup)
        {
            SchemaException.ensure(setup != null);
            return new ChangePageSetup(this.userId, setup, this.pagesCount);
        }
        
        /// <summary>
        /// Any int is accepted, including zero and negative values, because the ensure argument is
        /// the constant true.
        /// </summary>
        public virtual ChangePageSetup setPagesCount(int pagesCount)
        {
            SchemaException.ensure(true);
            return new ChangePageSetup(this.userId, this.setup, pagesCount);
        }
        
        public virtual string getUserId()
        {
            return this.userId;
        }

        
        public virtual PageSetup getSetup()
        {
            return this.setup;
        }

        
        public virtual int getPagesCount()
        {
            return this.pagesCount;
        }

        
        /// <summary>
        /// Checks fields in the order userId, setup, pagesCount and returns false at the first one
        /// that differs. Identity short-circuits to true before any field is read.
        /// </summary>
        public virtual bool eq(ChangePageSetup obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            return eqUserId(this, obj) && 
                    eqSetup(this, obj) && 
                    eqPagesCount(this, obj);
        }
        
        /// <summary>
        /// Non-ChangePageSetup arguments, including null, are unequal without calling eq.
        /// </summary>
        public override bool Equals(Object obj)
        {
            return obj is ChangePageSetup && 
                    eq((ChangePageSetup)obj);
        }
        
        /// <summary>
        /// For example, user "u1" with page count 3 prints as {userId=u1, setup=..., pagesCount=3},
        /// where the setup part is the setup's own text.
        /// </summary>
        public override String ToString()
        {
            java.lang.StringBuffer result = new java.lang.StringBuffer();
            result.append("{");
            result.append("userId=");
            result.append(this.getUserId());
            result.append(", ");
            result.append("setup=");
            result.append(this.getSetup());
            result.append(", ");
            result.append("pagesCount=");
            result.append(this.getPagesCount());
            result.append("}");
            return result.ToString();
        }
        
        /// <summary>
        /// Trusts its callers. create and the setters have already rejected a null id or setup, so
        /// the instance always holds non-null references for GetHashCode to use.
        /// </summary>
        private ChangePageSetup(string userId, 
                                PageSetup setup, 
                                int pagesCount)
        {
            this.hash = 0;
            this.userId = userId;
            this.setup = setup;
            this.pagesCount = pagesCount;
        }
        
        public static ChangePageSetup create(string userId, 
                                           PageSetup setup, 
                                           int pagesCount)
        {
            SchemaException.ensure(userId != null);
            SchemaException.ensure(setup != null);
            SchemaException.ensure(true);
            return new ChangePageSetup(userId, setup, pagesCount);
        }

        
        private static bool eqUserId(ChangePageSetup o1, 
                                                      ChangePageSetup o2)
        {
            string v1 = o1.getUserId();
            string v2 = o2.getUserId();
            // Null ids match only each other. Otherwise the two strings are compared through
            // StringImpl.equals.
            return v1 != null ? 
                        v2 != null && StringImpl.equals(v1, v2) : 
                        v2 == null;
        }

        
        private static bool eqSetup(ChangePageSetup o1, 
                                                      ChangePageSetup o2)
        {
            PageSetup v1 = o1.getSetup();
            PageSetup v2 = o2.getSetup();
            return v1 != null ? 
                        v2 != null && v1.eq(v2) : 
                        v2 == null;
        }

        
        /// <summary>
        /// Page counts are plain value comparisons, so 0 matches only 0.
        /// </summary>
        private static bool eqPagesCount(ChangePageSetup o1,
                                         ChangePageSetup o2)
        {
            int v1 = o1.getPagesCount();
            int v2 = o2.getPagesCount();
            return v1 == v2;
        }

        
        public override int GetHashCode()
        {
            // hash is 0 until the first call. After that the stored value is returned directly.
            if (this.hash == 0)
            {
                int r = TYPE_HASH;
                r ^= StringImpl.hashCode(this.userId) + 2134472598;
                r ^= this.setup.GetHashCode() + -1595963603;
                // The page count enters the hash directly, added to its own offset before the XOR.
                r ^= this.pagesCount + 63491323;
                // If the three XORs cancel to exactly 0, TYPE_HASH is stored instead, which keeps
                // 0 free to mean "not yet computed".
                this.hash = r != 0 ? r : TYPE_HASH;
            }
            return this.hash;
        }

        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual Object MemberwiseClone()
        {
            // Runs the runtime clone step first and then returns a field-by-field copy, cached
            // hash included.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        private const int TYPE_HASH = 610098014;
        private int hash;
        private readonly string userId;
        private readonly PageSetup setup;
        private readonly int pagesCount;
    }
}
