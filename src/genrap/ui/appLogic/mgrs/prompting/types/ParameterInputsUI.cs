/*
 * Holds an immutable set of ParameterInputUI elements in an ObjectRecord, keyed by each element's
 * getKey() string. put and remove never change this instance; they return a new one that wraps the
 * record returned by ObjectRecord.put or removeKey. Equality does not depend on order: it compares
 * sizes, then looks up each element of one side by its key in the other. The hash code is an XOR
 * of the element hashes, which is also order-independent, and it is computed lazily and cached.
 */
using com.ms.vjsharp.lang;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;

namespace genrap.ui.appLogic.mgrs.prompting.types
{
    public class ParameterInputsUI : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Cached hash code. Zero means it has not been computed yet, and GetHashCode never stores
        /// zero.
        /// </summary>
        private int hash;

        private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

        /// <summary>
        /// Shared instance over ObjectRecord.ZERO. create() hands this back instead of allocating a
        /// new one.
        /// </summary>
        public static readonly genrap.ui.appLogic.mgrs.prompting.types.ParameterInputsUI EMPTY = new genrap.ui.appLogic.mgrs.prompting.types.ParameterInputsUI();

        private const int TYPE_HASH = -604605210;

        /// <summary>
        /// Each new instance starts with hash at 0, so it computes its own hash rather than reusing
        /// one from the instance it was derived from.
        /// </summary>
        private ParameterInputsUI(schema.runtime.@internal.datatypes.ObjectRecord map)
            : base()
        {
            this.hash = 0;
            this.map = map;
        }

        private ParameterInputsUI()
            : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
        {
        }

        [com.ms.vjsharp.cor.JavaFlags(0x19)]
        public static genrap.ui.appLogic.mgrs.prompting.types.ParameterInputsUI create()
        {
            return genrap.ui.appLogic.mgrs.prompting.types.ParameterInputsUI.EMPTY;
        }

        /// <summary>
        /// Returns false for null and for a size mismatch, and true for the same reference.
        /// Otherwise it takes each element of this, looks it up in obj by the same key and compares
        /// the pair with eqElem. A key missing from obj (tryGet returns null) makes the result
        /// false.
        /// </summary>
        public virtual bool eq(genrap.ui.appLogic.mgrs.prompting.types.ParameterInputsUI obj)
        {
            genrap.ui.appLogic.mgrs.prompting.types.ParameterInputsUI t = this;
            if (obj == null)
            {
                return false;
            }

            if ((object)this == (object)obj)
            {
                return true;
            }

            if (this.map.size() != obj.map.size())
            {
                return false;
            }

            java.util.Iterator it = this.map.iterator();
            while (it.hasNext())
            {
                object v1 = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)it.next()).value;
                genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI e1 = genrap.ui.appLogic.mgrs.prompting.types.ParameterInputsUI.castElem(v1);
                genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI e2 = obj.tryGet(t.getKey(e1));
                if (e2 == null)
                {
                    return false;
                }

                if (!genrap.ui.appLogic.mgrs.prompting.types.ParameterInputsUI.eqElem(e1, e2))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Two nulls count as equal, and exactly one null does not. Otherwise the result comes from
        /// the element's own eq, so for example (a, a) gives a.eq(a).
        /// </summary>
        private static bool eqElem(genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI o1, genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI o2)
        {
            bool result;
            if (o1 == null)
            {
                if (o2 != null)
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
            }
            else if (o2 == null || !o1.eq(o2))
            {
                result = false;
            }
            else
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// A null or any object of another type fails the `is` test and gives false. Anything else
        /// defers to eq.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool result;
            if (!(obj is genrap.ui.appLogic.mgrs.prompting.types.ParameterInputsUI) || !this.eq((genrap.ui.appLogic.mgrs.prompting.types.ParameterInputsUI)obj))
            {
                result = false;
            }
            else
            {
                result = true;
            }

            return result;
        }

        public virtual bool hasKey(string key)
        {
            return this.map.hasField(key);
        }

        private static genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI castElem(object obj)
        {
            return (genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI)obj;
        }

        /// <summary>
        /// Casts whatever the record holds under key. eq treats a null result as an absent key.
        /// </summary>
        public virtual genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI tryGet(string key)
        {
            return (genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI)this.map.get(key);
        }

        /// <summary>
        /// Builds an array sized from the record and fills it in the record's iteration order.
        /// </summary>
        public virtual genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI[] getAll()
        {
            int size = this.map.size();
            if (size < 0)
            {
                throw new java.lang.NegativeArraySizeException();
            }

            genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI[] result = new genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI[size];
            int idx = 0;
            java.util.Iterator it = this.map.iterator();
            while (it.hasNext())
            {
                object v = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)it.next()).value;
                result[idx++] = genrap.ui.appLogic.mgrs.prompting.types.ParameterInputsUI.castElem(v);
            }

            return result;
        }

        public virtual int size()
        {
            return this.map.size();
        }

        /// <summary>
        /// The element and its key must both be non-null, or SchemaException.ensure fails. The
        /// result is a fresh instance and this one is left as it was.
        /// </summary>
        public virtual genrap.ui.appLogic.mgrs.prompting.types.ParameterInputsUI put(genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI elem)
        {
            genrap.ui.appLogic.mgrs.prompting.types.ParameterInputsUI t = this;
            bool retValNotNull0;
            if (elem == null || this.getKey(elem) == null)
            {
                retValNotNull0 = false;
            }
            else
            {
                retValNotNull0 = true;
            }

            schema.runtime.err.SchemaException.ensure(retValNotNull0);
            return new genrap.ui.appLogic.mgrs.prompting.types.ParameterInputsUI(this.map.put(t.getKey(elem), elem));
        }

        private string getKey(genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI elem)
        {
            return elem.getKey();
        }

        /// <summary>
        /// A null key fails SchemaException.ensure before the record is touched.
        /// </summary>
        public virtual genrap.ui.appLogic.mgrs.prompting.types.ParameterInputsUI remove(string key)
        {
            bool retValNotNull0;
            if (key == null)
            {
                retValNotNull0 = false;
            }
            else
            {
                retValNotNull0 = true;
            }

            schema.runtime.err.SchemaException.ensure(retValNotNull0);
            return new genrap.ui.appLogic.mgrs.prompting.types.ParameterInputsUI(this.map.removeKey(key));
        }

        /// <summary>
        /// Joins the elements with ", " inside brackets. Two elements x and y give "[x, y]", and an
        /// empty set gives "[]".
        /// </summary>
        public override string ToString()
        {
            genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI[] all = this.getAll();
            java.lang.StringBuffer buff = new java.lang.StringBuffer();
            buff.append("[");
            for (int i = 0; i < all.Length; i++)
            {
                buff.append(all[i]);
                if (i < this.size() - 1)
                {
                    buff.append(", ");
                }
            }

            buff.append("]");
            return buff.ToString();
        }

        /// <summary>
        /// XORs each element's hash, using the string hash for string values. Because XOR ignores
        /// order, instances that eq considers equal get the same hash whatever their iteration
        /// order. If the XOR comes out as 0, for example for an empty set, the stored value becomes
        /// -604605210. This keeps the cached value non-zero so it is not recomputed.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int tmp = this.hash;
                java.util.Iterator it = this.map.iterator();
                while (it.hasNext())
                {
                    object v = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)it.next()).value;
                    int tmp2 = tmp;
                    object tmp3 = v;
                    tmp = tmp2 ^ ((!(v is string)) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(tmp3) : com.ms.vjsharp.lang.StringImpl.hashCode((string)tmp3));
                }

                this.hash = ((tmp != 0) ? tmp : -604605210);
            }

            return this.hash;
        }

        /// <summary>
        /// The attribute declares CloneNotSupportedException. ObjectImpl.clone(this) runs first,
        /// and then base.MemberwiseClone makes a shallow copy that shares map and the cached hash.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(0x408005)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
