/*
 * Holds an immutable ordered list of non-null AttrRef values on top of an ObjectArray, with two
 * schema-runtime adapters around it. Every edit (add, put, insert, remove, move, concat) returns a
 * new AttrRefs and leaves the receiver unchanged. ElemTraverser walks the elements by index and
 * hands out each element's own traverser. Constr builds a list through an untyped ArrayConstr:
 * each nextElemConstr starts an AttrRef constructor, and the finished element is appended when the
 * next one starts or when done is called. dispose must come after done.
 */
using System;
using schema.runtime.@internal;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using StringBuffer = java.lang.StringBuffer;

namespace genrap.fileformat.types.erschema
{
    public class AttrRefs : ImmObject
    {
        /// <summary>
        /// Shared empty list that Constr starts from. Since edits return new instances, this value
        /// never changes.
        /// </summary>
        public static readonly AttrRefs /* AttrRefs */ EMPTY = new AttrRefs();
        public static readonly schema.runtime.types.Schema /* schema.runtime.types.Schema */ SCHEMA;
        public const String /* String */ TYPE_NAME = "AttrRefs";
        /// <summary>
        /// The private constructor wraps only arrays that come from ZERO or from arr's own edit
        /// methods. Elements enter only through add, put or insert, so no null element can be
        /// stored.
        /// </summary>
        private readonly ObjectArray /* schema.runtime.internal.datatypes.ObjectArray */ arr;
        private AttrRefs(ObjectArray arr)
        {
            this.arr = arr;
        }

        public AttrRefs()
            : this(ObjectArray.ZERO)
        {
        }
        /// <summary>
        /// Compares the backing arrays, so element order counts. obj.arr is read directly, so obj
        /// must not be null; Equals does the type and null check first.
        /// </summary>
        public virtual bool /* boolean */ eq(AttrRefs obj)
        {
            return arr.Equals(obj.arr);
        }
        public override bool /* boolean */ Equals(Object obj)
        {
            return (obj is AttrRefs && eq((AttrRefs)obj)) ? true : false;
        }
        public virtual int /* int */ size()
        {
            return arr.size();
        }
        /// <summary>
        /// The null check runs before the copy. Together with put and insert, this lets get cast
        /// without null handling and lets the traversers call methods on every element.
        /// </summary>
        public virtual AttrRefs /* AttrRefs */ add(genrap.fileformat.types.expr.AttrRef /* genrap.fileformat.types.expr.AttrRef */ elem)
        {
            SchemaException.ensure(elem != null);
            return new AttrRefs(arr.add(elem));
        }
        public virtual AttrRefs /* AttrRefs */ put(int /* int */ i, genrap.fileformat.types.expr.AttrRef /* genrap.fileformat.types.expr.AttrRef */ elem)
        {
            SchemaException.ensure(elem != null);
            return new AttrRefs(arr.put(i, elem));
        }
        public virtual AttrRefs /* AttrRefs */ insert(int /* int */ pos, genrap.fileformat.types.expr.AttrRef /* genrap.fileformat.types.expr.AttrRef */ elem)
        {
            SchemaException.ensure(elem != null);
            return new AttrRefs(arr.insert(pos, elem));
        }
        public virtual AttrRefs /* AttrRefs */ remove(int /* int */ index)
        {
            return new AttrRefs(arr.remove(index));
        }
        public virtual AttrRefs /* AttrRefs */ move(int /* int */ oldpos, int /* int */ newpos)
        {
            return new AttrRefs(arr.move(oldpos, newpos));
        }
        /// <summary>
        /// Appends obj's elements one at a time through add, so each one passes the same null
        /// check. For example, [a, b] concat [c] gives [a, b, c]. When obj is empty the loop never
        /// runs and the same instance is returned.
        /// </summary>
        public virtual AttrRefs /* AttrRefs */ concat(AttrRefs /* AttrRefs */ obj)
        {
            AttrRefs /* AttrRefs */ ret = this;
            for (int /* int */ _ = 0; (_ < obj.size()); _++)
            {
                ret = ret.add(obj.get(_));
            }
            return ret;
        }
        public virtual genrap.fileformat.types.expr.AttrRef /* genrap.fileformat.types.expr.AttrRef */ get(int /* int */ ix)
        {
            genrap.fileformat.types.expr.AttrRef /* genrap.fileformat.types.expr.AttrRef */ elem = (genrap.fileformat.types.expr.AttrRef /* genrap.fileformat.types.expr.AttrRef */)arr.get(ix);
            return elem;
        }
        public virtual int /* int */ find(genrap.fileformat.types.expr.AttrRef /* genrap.fileformat.types.expr.AttrRef */ elem)
        {
            return arr.find(elem);
        }
        /// <summary>
        /// The separator is written only after elements other than the last. A list of a and b
        /// prints as "[a, b]", and an empty list prints as "[]".
        /// </summary>
        public override String /* String */ ToString()
        {
            StringBuffer /* StringBuffer */ str = new StringBuffer();
            str.append("[");
            for (int /* int */ i = 0; (i < size()); i++)
            {
                str.append(get(i));
                if ((i < (size() - 1)))
                {
                    str.append(", ");
                }
            }
            str.append("]");
            return str.ToString();
        }
        public override int /* int */ GetHashCode()
        {
            return arr.GetHashCode();
        }
        public virtual SchemaTraverser /* SchemaTraverser */ traverser()
        {
            return new SchemaTraverser(((ArrayTraverser /* ArrayTraverser */)new ElemTraverser(this)));
        }
        public static Constr /* Constr */ constructor()
        {
            return new Constr();
        }
        /// <summary>
        /// Starts at index 0. next checks hasNext, increments i, then returns the traverser of
        /// element i - 1. Once the last element has been returned, hasNext is false and any further
        /// next call fails the ensure.
        /// </summary>
        public class ElemTraverser : ArrayTraverser
        {
            private int /* int */ i;
            private AttrRefs /* AttrRefs */ owner;
            public virtual SchemaTraverser /* SchemaTraverser */ next()
            {
                SchemaException.ensure(hasNext());
                i++;
                return owner.get(i - 1).traverser();
            }
            public virtual bool /* boolean */ hasNext()
            {
                return (i < owner.size()) ? true : false;
            }
            public ElemTraverser(AttrRefs /* AttrRefs */ a)
            {
                owner = a;
                i = 0;
            }
        }
        /// <summary>
        /// Construction order is asUntyped, then any number of nextElemConstr calls, then done,
        /// then dispose. constructed grows by one element each time an element constructor is
        /// collected.
        /// </summary>
        public class Constr
        {
            private AttrRefs /* AttrRefs */ constructed;
            private bool /* boolean */ isDone;
            public Constr()
            {
                this.constructed = AttrRefs.EMPTY;
                this.isDone = false;
            }
            public virtual UntypedConstr /* UntypedConstr */ asUntyped()
            {
                return new UntypedConstr(((ArrayConstr /* ArrayConstr */)new ElemConstr(this)));
            }
            public virtual AttrRefs /* AttrRefs */ dispose()
            {
                SchemaException.ensure(this.isDone);
                return this.constructed;
            }
            public class ElemConstr : ArrayConstr
            {
                /// <summary>
                /// The constructor for the element currently being built. It is null until the
                /// first nextElemConstr call.
                /// </summary>
                private genrap.fileformat.types.expr.AttrRef.Constr /* genrap.fileformat.types.expr.AttrRef.Constr */ nextOrNull;
                private AttrRefs.Constr owner;
                /// <summary>
                /// Appends the open element's disposed result to the owner's list. This runs when
                /// the next element starts and again at done, so each element is appended once and
                /// in the order it was started.
                /// </summary>
                private void disposePrevious()
                {
                    if ((this.nextOrNull != null))
                    {
                        this.owner.constructed = this.owner.constructed.add(this.nextOrNull.dispose());
                    }
                }
                public virtual UntypedConstr /* UntypedConstr */ nextElemConstr()
                {
                    this.disposePrevious();
                    this.nextOrNull = genrap.fileformat.types.expr.AttrRef.constructor();
                    return this.nextOrNull.asUntyped();
                }
                /// <summary>
                /// A second done on the same builder fails the ensure. The last open element is
                /// collected before the builder is marked finished, so dispose sees every element.
                /// </summary>
                public virtual void done()
                {
                    SchemaException.ensure((!this.owner.isDone));
                    this.disposePrevious();
                    this.owner.isDone = true;
                }
                public ElemConstr(AttrRefs.Constr a)
                {
                    owner = a;
                    this.nextOrNull = null;
                }
            }
        }
    }
}
