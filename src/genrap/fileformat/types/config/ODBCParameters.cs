/*
 * Holds an immutable collection of ODBCParameter entries keyed by each entry's key string, backed
 * by an ObjectRecord. put and remove return new collections, and the shared EMPTY instance is the
 * starting point. Equality ignores entry order: sizes must match and every entry must find an
 * equal entry under the same key on the other side. The hash is an XOR over the entries, so it
 * also ignores order. A nested builder gathers entries through ODBCParameter.Constr, and a nested
 * traverser walks the entries as an array of structs.
 */
using System;
using System.Text;

using schema.runtime;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;

namespace genrap.fileformat.types.config
{
    public class ODBCParameters : ImmObject
    {
        /// <summary>
        /// Shared empty collection returned by create and used as the builder's starting value.
        /// </summary>
        public static readonly ODBCParameters EMPTY = new ODBCParameters ();
        private const int TYPE_HASH = -1810891936;
        public static readonly Schema SCHEMA = null;
        public const string TYPE_NAME = "ODBCParameters";
        /// <summary>
        /// Maps each entry's key string to its ODBCParameter.
        /// </summary>
        private readonly ObjectRecord map;
        private int hash;

        private ODBCParameters(ObjectRecord map)
        {
            this.hash = 0;
            this.map = map;
        }

        private ODBCParameters() : this(ObjectRecord.ZERO)
        {}

        public static ODBCParameters create()
        {
            return ODBCParameters.EMPTY;
        }

        /// <summary>
        /// Checks identity first, then size. Only then does the loop look up each of this map's
        /// entries in obj by key.
        /// </summary>
        virtual public bool eq(ODBCParameters obj)
        {
            if (obj == null)
                return false;

            if (this == obj)
                return true;

            if (this.map.size() != obj.map.size())
                return false;

            java.util.Iterator rootKeys = this.map.iterator();
            while (rootKeys.hasNext())
            {
                Object elem1 = ((ObjectRecord.Entry)rootKeys.next()).value;
                ODBCParameter e1 = castElem (elem1);

                // A missing key on the other side makes the collections unequal at once.
                ODBCParameter e2 = obj.tryGet (this.getKey(e1));
                if (e2 == null)
                    return false;

                if (!eqElem (e1, e2))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Null-tolerant wrapper around ODBCParameter.eq.
        /// </summary>
        private static bool eqElem (ODBCParameter o1, ODBCParameter o2)
        {
            if (o1 == null)
            {
                if (o2 != null)
                    return false;
            }
            else if (o2 == null || (!o1.eq (o2)))
                return false;

            return true;
        }

        public override bool Equals(Object obj)
        {
            return (obj is ODBCParameters) && this.eq((ODBCParameters) obj);
        }

        virtual public bool hasKey(string key)
        {
            return map.hasField(key);
        }

        private static  ODBCParameter castElem(Object obj)
        {
            ODBCParameter objTyped = (ODBCParameter) obj;

            return objTyped;
        }

        virtual public ODBCParameter tryGet(string key)
        {
            return (ODBCParameter) this.map.get(key);
        }

        /// <summary>
        /// Returns a new array sized to the map and filled in the map's iteration order.
        /// </summary>
        virtual public ODBCParameter[] getAll()
        {
            ODBCParameter[] array = new ODBCParameter[this.map.size()];

            int ind = 0;
            java.util.Iterator entrIter = this.map.iterator();
            while (entrIter.hasNext())
            {
                var obj = ((ObjectRecord.Entry)entrIter.next()).value;
                array[ind++] = castElem(obj);
            }

            return array;
        }

        virtual public int size()
        {
            return this.map.size();
        }

        /// <summary>
        /// Rejects a null entry or one with a null key. The entry is stored under its own key in a
        /// new collection, and this one is left unchanged.
        /// </summary>
        virtual public ODBCParameters put(ODBCParameter elem)
        {
            SchemaException.ensure(elem != null && this.getKey(elem) != null);

            return new ODBCParameters(this.map.put(this.getKey(elem), elem));
        }

        private string getKey(ODBCParameter elem)
        {
            return elem.getKey();
        }

        /// <summary>
        /// Returns a new collection without the key; this one is unchanged.
        /// </summary>
        virtual public ODBCParameters remove(string key)
        {
            SchemaException.ensure(key != null);

            return new ODBCParameters(this.map.removeKey(key));
        }

        /// <summary>
        /// Entries are joined with ", " inside brackets, e.g. [{key=a, value=b}, {key=c, value=d}].
        /// </summary>
        public override string ToString()
        {
            ODBCParameter[] array = this.getAll();

            StringBuilder sb = new StringBuilder();
            sb.Append("[");
            for (int i = 0; i < array.Length; i++)
            {
                sb.Append(array[i]);
                if (i < this.size() - 1)
                    sb.Append(", ");
            }
            sb.Append("]");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            // Computed once and cached, like ODBCParameter's hash; an empty map leaves h at 0.
            if (this.hash == 0)
            {
                int h = this.hash;

                var entryIter = this.map.iterator();
                while (entryIter.hasNext())
                {
                    Object obj = ((ObjectRecord.Entry)entryIter.next()).value;
                    // XOR makes the result independent of iteration order, matching eq, which also
                    // ignores order.
                    h ^= obj is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) obj) : com.ms.vjsharp.lang.ObjectImpl.hashCode(obj);
                }

                // A zero result, including the empty case, is replaced by TYPE_HASH so the cache
                // test above stays meaningful.
                this.hash = (h == 0) ? ODBCParameters.TYPE_HASH : h;
            }

            return this.hash;
        }

        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new OldArrayOfNewArrayTraverser(this));
        }

        public static Constr constructor()
        {
            return new Constr();
        }

        /// <summary>
        /// Builder that starts from EMPTY and adds one finished ODBCParameter per element
        /// constructor. dispose is allowed only after done.
        /// </summary>
        public class Constr
        {
            public Constr()
            {
                this.constructed = ODBCParameters.EMPTY;
                this.isDone = false;
            }

            virtual public UntypedConstr asUntyped()
            {
                return new UntypedConstr (new InnerArrayConstr(this));
            }

            virtual public ODBCParameters dispose()
            {
                SchemaException.ensure(this.isDone);
                return this.constructed;
            }

            private ODBCParameters constructed;
            private bool isDone;

            public class InnerArrayConstr : ArrayConstr
            {
                private ODBCParameters.Constr outer;
                private ODBCParameter.Constr nextOrNull;

                public InnerArrayConstr(ODBCParameters.Constr outer)
                {
                    this.outer = outer;
                    this.nextOrNull = null;
                }

                /// <summary>
                /// Adds the previously opened element. Its own dispose fails unless that element's
                /// done has run, so each element must be completed before the next is requested.
                /// </summary>
                private void disposePrevious()
                {
                    if (this.nextOrNull != null)
                        this.outer.constructed = this.outer.constructed.put(this.nextOrNull.dispose());
                }

                /// <summary>
                /// Closes the previous element, then opens a fresh ODBCParameter builder for the
                /// caller to fill.
                /// </summary>
                virtual public schema.runtime.accessors.constructors.UntypedConstr nextElemConstr()
                {
                    this.disposePrevious();
                    this.nextOrNull = ODBCParameter.constructor();
                    return this.nextOrNull.asUntyped();
                }

                /// <summary>
                /// Stores the last open element and marks the collection complete; a second done
                /// fails the ensure.
                /// </summary>
                virtual public void done()
                {
                    SchemaException.ensure(! this.outer.isDone);
                    this.disposePrevious();
                    this.outer.isDone = true;
                }
            }
        }

        /// <summary>
        /// Walks the map's entries once through a single iterator and yields each ODBCParameter's
        /// own field traverser.
        /// </summary>
        public class OldArrayOfNewArrayTraverser : ArrayTraverser
        {
            private java.util.Iterator iter;

            public OldArrayOfNewArrayTraverser (ODBCParameters parent)
            {
                this.iter = parent.map.iterator ();
            }

            virtual public SchemaTraverser next()
            {
                return ODBCParameters.castElem(((ObjectRecord.Entry)this.iter.next()).value).traverser ();
            }

            virtual public bool hasNext()
            {
                return this.iter.hasNext();
            }
        }
    }
}
