/*
 * Holds an immutable sequence of EqCond values backed by ObjectArray. Each modifying method wraps
 * the array returned by the matching ObjectArray call in a new EqConds and leaves the receiver
 * unchanged. EMPTY and the public constructor both start from ObjectArray.ZERO. Equals,
 * GetHashCode and find defer to the backing array.
 */
namespace genrap.odl.intf.types.expr
{
    using System;

    using ocean.common;
    using schema.runtime;
    using schema.runtime.err;
    using schema.runtime.datatypes;

    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class EqConds : ImmObject
    {
        public static readonly EqConds EMPTY = new EqConds();

        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

        private EqConds(schema.runtime.@internal.datatypes.ObjectArray arr)
        {
            this.arr = arr;
        }

        public EqConds() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
        {
        }

        /// <summary>
        /// Compares only the backing arrays; Equals screens out null and other types before calling
        /// it.
        /// </summary>
        public virtual bool eq(EqConds obj)
        {
            return this.arr.Equals(obj.arr);
        }

        public override bool Equals(Object obj)
        {
            return obj is EqConds && this.eq((EqConds)obj);
        }

        public virtual int size()
        {
            return this.arr.size();
        }

        /// <summary>
        /// Refuses null, as put and insert do; remove and move take only indices and have no such
        /// check.
        /// </summary>
        public virtual EqConds add(EqCond elem)
        {
            SchemaException.ensure(elem != null);
            return new EqConds(this.arr.add(elem));
        }

        public virtual EqConds put(int i, EqCond elem)
        {
            SchemaException.ensure(elem != null);
            return new EqConds(this.arr.put(i, elem));
        }

        public virtual EqConds insert(int pos, EqCond elem)
        {
            SchemaException.ensure(elem != null);
            return new EqConds(this.arr.insert(pos, elem));
        }

        public virtual EqConds remove(int index)
        {
            return new EqConds(this.arr.remove(index));
        }

        public virtual EqConds move(int oldpos, int newpos)
        {
            return new EqConds(this.arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Folds obj into this list one element at a time through add, so each element passes the
        /// null check again; an empty obj returns this object itself.
        /// </summary>
        public virtual EqConds concat(EqConds obj)
        {
            EqConds v = this;
            for (int i = 0; i < obj.size(); i++)
            {
                v = v.add(obj.get(i));
            }
            return v;
        }

        public virtual EqCond get(int ix)
        {
            // Casts back to EqCond; bounds handling belongs to ObjectArray.get.
            EqCond ret = (EqCond)this.arr.get(ix);
        return ret;
        }

        public virtual int find(EqCond elem)
        {
            return this.arr.find(elem);
        }

        public override String ToString()
        {
            java.lang.StringBuffer res = new java.lang.StringBuffer();
            res.append("[");
            // The separator is added before every element except the last, so two conditions print
            // as [{col1=..., col2=...}, {col1=..., col2=...}] and an empty list prints as [].
            for (int i = 0; i < this.size(); i++)
            {
                res.append((Object)this.get(i));
                if (i < this.size() - 1)
                {
                    res.append(", ");
                }
            }
            res.append("]");
            return res.ToString();
        }

        public override int GetHashCode()
        {
            return this.arr.GetHashCode();
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
