/*
 * Holds an immutable pair of a non-null info string and an int index, compared by value and hashed
 * lazily so instances can be compared by content. Instances come only from create, and the set
 * methods return fresh copies with one field replaced rather than changing this one. Equality
 * checks the type first, then compares info by string content and ix numerically. GetHashCode
 * mixes the same two fields, so equal instances hash alike.
 */
namespace genrap.ui.appLogic.ctrls.exprcreator.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class FunctionSpecInfo : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = -1118224607;
        /// <summary>
        /// Cached hash code; 0 means not yet computed, which is why GetHashCode never stores 0
        /// here.
        /// </summary>
        private int hash;
        private readonly string info;
        private readonly int ix;
        /// <summary>
        /// Private so that every instance passes through create or a set method, where info is
        /// checked for null before this runs.
        /// </summary>
        private FunctionSpecInfo(string info, int ix)
        {
            this.hash = 0;
            this.info = info;
            this.ix = ix;
        }
        
        /// <summary>
        /// A null info fails the schema check before anything is built, while any int, negatives
        /// included, is accepted for ix.
        /// </summary>
        public static FunctionSpecInfo create(string info, int ix)
        {
            int isNotNull;
            if (info == null)
            {
                isNotNull = 0;
            }
            else
            {
                isNotNull = 1;
            }
            schema.runtime.err.SchemaException.ensure(isNotNull != 0);
            schema.runtime.err.SchemaException.ensure(true);
            return new FunctionSpecInfo(info, ix);
        }
        
        public virtual string getInfo()
        {
            return info;
        }
        
        public virtual int getIx()
        {
            return ix;
        }
        
        /// <summary>
        /// Returns a new instance with the given info and the current ix, leaving this object as it
        /// is; a null info is rejected just as in create.
        /// </summary>
        public virtual FunctionSpecInfo setInfo(string info)
        {
            int isNotNull;
            if (info == null)
            {
                isNotNull = 0;
            }
            else
            {
                isNotNull = 1;
            }
            schema.runtime.err.SchemaException.ensure(isNotNull != 0);
            return new FunctionSpecInfo(info, this.ix);
        }
        
        /// <summary>
        /// Returns a new instance with the current info and the given ix; no value of ix is
        /// refused.
        /// </summary>
        public virtual FunctionSpecInfo setIx(int ix)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new FunctionSpecInfo(this.info, ix);
        }
        
        /// <summary>
        /// Gives false for null or any non-FunctionSpecInfo, since the is-test fails for both;
        /// otherwise the typed eq decides.
        /// </summary>
        public override bool Equals(object obj)
        {
            int result;
            if (!(obj is FunctionSpecInfo) || !eq((FunctionSpecInfo)obj))
            {
                result = 0;
            }
            else
            {
                result = 1;
            }
            return result != 0;
        }
        
        /// <summary>
        /// Reference identity short-circuits; otherwise both info and ix must match for a true
        /// result.
        /// </summary>
        public virtual bool eq(FunctionSpecInfo obj)
        {
            if (obj == null)
            {
                return false;
            }
            if ((object)this == (object)obj)
            {
                return true;
            }
            int result;
            if (!eqInfo(this, obj) || !eqIx(this, obj))
            {
                result = 0;
            }
            else
            {
                result = 1;
            }
            return result != 0;
        }
        
        /// <summary>
        /// Two null infos count as equal and null against non-null as unequal; otherwise the
        /// strings are compared by content through the runtime string helper.
        /// </summary>
        private static bool eqInfo(FunctionSpecInfo o1, FunctionSpecInfo o2)
        {
            string first = o1.getInfo();
            string second = o2.getInfo();
            int result;
            if (first == null)
            {
                if (second != null)
                {
                    result = 0;
                }
                else
                {
                    result = 1;
                }
            }
            else if (second == null || !com.ms.vjsharp.lang.StringImpl.equals(first, (object)second))
            {
                result = 0;
            }
            else
            {
                result = 1;
            }
            return result != 0;
        }
        
        private static bool eqIx(FunctionSpecInfo o1, FunctionSpecInfo o2)
        {
            int first = o1.getIx();
            int second = o2.getIx();
            return first == second;
        }
        
        /// <summary>
        /// For info "abc" and ix 2 this yields {info=abc, ix=2}.
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer buffer = new java.lang.StringBuffer();
            buffer.append("{");
            buffer.append("info=");
            buffer.append(getInfo());
            buffer.append(", ");
            buffer.append("ix=");
            buffer.append(getIx());
            buffer.append("}");
            return buffer.ToString();
        }
        
        /// <summary>
        /// Computed on the first call and cached in hash: XORs the per-type constant with offset
        /// hashes of info and ix. A result of exactly 0 is replaced by TYPE_HASH so the zero marker
        /// keeps meaning "not computed" and the work is not redone on every call.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int h = TYPE_HASH;
                h ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.info) + -605961730;
                h ^= this.ix + -1345880449;
                this.hash = h != 0 ? h : TYPE_HASH;
            }
            return this.hash;
        }
        
        /// <summary>
        /// Runs the runtime's clone hook for this object, then returns a field-by-field shallow
        /// copy, which also carries over the cached hash.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
