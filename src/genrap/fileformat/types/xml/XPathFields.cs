/*
 * Holds an immutable, ordered list of XPathField values on top of an ObjectArray. Every editing
 * method leaves the receiver untouched and returns a new XPathFields that wraps the edited array,
 * and equality and hashing defer to that array. Building goes through Constr, whose
 * FieldsArrayConstr hands out one XPathField constructor per element and appends each finished
 * element in order; done must be called before dispose returns the list. Reading back goes through
 * FieldsTraverser, which walks the elements from index zero and yields each element's own
 * traverser.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.types;
using schema.runtime.@internal.datatypes;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using _System = java.lang;
using _SchemaException = schema.runtime.err.SchemaException;

namespace genrap.fileformat.types.xml
{
    public class XPathFields : ImmObject
    {
        public const String TYPE_NAME = "XPathFields";

        public static readonly XPathFields EMPTY = new XPathFields();
        public static readonly Schema SCHEMA = new Schema(typeof(XPathFields));

        /// <summary>
        /// Never reassigned: add, put, insert, remove and move each wrap the array returned by the
        /// matching ObjectArray call in a new XPathFields, so this instance keeps its contents.
        /// </summary>
        private readonly ObjectArray arr;

        private XPathFields(ObjectArray arr)
        {
            this.arr = arr;
        }

        public XPathFields()
            : this(ObjectArray.ZERO)
        {
        }

        public virtual bool eq(XPathFields obj)
        {
            return this.arr.Equals(obj.arr);
        }

        /// <summary>
        /// The type check comes before eq, so a null or non-XPathFields argument yields false
        /// instead of reaching eq's access to obj.arr.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (obj is XPathFields) && this.eq((XPathFields)obj);
        }

        public virtual int size()
        {
            return this.arr.size();
        }

        /// <summary>
        /// Null elements are rejected here and in put and insert, so every stored element can be
        /// cast back to XPathField in get and traversed without a null check.
        /// </summary>
        public virtual XPathFields add(XPathField elem)
        {
            _SchemaException.ensure(!(elem == null));
            return new XPathFields(this.arr.add(elem));
        }

        public virtual XPathFields put(int i, XPathField elem)
        {
            _SchemaException.ensure(!(elem == null));
            return new XPathFields(this.arr.put(i, elem));
        }

        public virtual XPathFields insert(int pos, XPathField elem)
        {
            _SchemaException.ensure(!(elem == null));
            return new XPathFields(this.arr.insert(pos, elem));
        }

        public virtual XPathFields remove(int index)
        {
            return new XPathFields(this.arr.remove(index));
        }

        public virtual XPathFields move(int oldpos, int newpos)
        {
            return new XPathFields(this.arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements in order by repeated add, creating one intermediate list per
        /// element; for example, [a] concatenated with [b, c] passes through [a, b] to [a, b, c],
        /// and an empty obj returns this instance itself.
        /// </summary>
        public virtual XPathFields concat(XPathFields obj)
        {
            XPathFields obj_ = this;
            for (int i = 0; i < obj.size(); ++i)
            {
                obj_ = obj_.add(obj.get(i));
            }

            return obj_;
        }

        public virtual XPathField get(int ix)
        {
            return (XPathField)this.arr.get(ix);
        }

        public virtual int find(XPathField elem)
        {
            return this.arr.find(elem);
        }

        /// <summary>
        /// The separator is written only between elements, so two elements print as [x, y] and an
        /// empty list prints as [].
        /// </summary>
        public override String ToString()
        {
            _System::StringBuffer sb = new _System::StringBuffer();
            sb.append("[");
            for (int i = 0; i < this.size(); ++i)
            {
                sb.append(this.get(i));
                if (i < this.size() - 1)
                {
                    sb.append(", ");
                }
            }

            sb.append("]");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            return this.arr.GetHashCode();
        }

        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new FieldsTraverser(this));
        }

        public static Constr constructor()
        {
            return new Constr();
        }

        public class Constr
        {
            /// <summary>
            /// Starts as EMPTY and grows by one add each time FieldsArrayConstr finishes an element
            /// constructor.
            /// </summary>
            private XPathFields constructed;

            private bool isDone;

            public Constr()
            {
                this.constructed = XPathFields.EMPTY;
                this.isDone = false;
            }

            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new FieldsArrayConstr(this));
            }

            /// <summary>
            /// Works only after FieldsArrayConstr.done has run; an earlier call fails the ensure.
            /// </summary>
            public virtual XPathFields dispose()
            {
                _SchemaException.ensure(this.isDone);
                return this.constructed;
            }

            public class FieldsArrayConstr : ArrayConstr
            {
                private XPathField.Constr nextOrNull;

                private Constr owner;

                /// <summary>
                /// Element constructors are finished lazily. The pending one is disposed and
                /// appended only when the next element is requested or the array is closed, which
                /// keeps the elements in request order.
                /// </summary>
                private void disposePrevious()
                {
                    if (this.nextOrNull != null)
                    {
                        this.owner.constructed = this.owner.constructed.add(this.nextOrNull.dispose());
                    }
                }

                public virtual UntypedConstr nextElemConstr()
                {
                    this.disposePrevious();
                    this.nextOrNull = XPathField.constructor();
                    return this.nextOrNull.asUntyped();
                }

                public virtual void done()
                {
                    // XOR with true negates isDone, so this ensure rejects a second call to done.
                    bool b1 = true;
                    _SchemaException.ensure(this.owner.isDone ^ b1);
                    this.disposePrevious();
                    this.owner.isDone = true;
                }

                public FieldsArrayConstr(Constr owner)
                {
                    this.owner = owner;
                    this.nextOrNull = null;
                }
            }
        }

        public class FieldsTraverser : ArrayTraverser
        {
            private int index;

            private XPathFields fields;

            /// <summary>
            /// The index is advanced before the read, so the element at the old index is returned;
            /// the hasNext guard stops a step past size.
            /// </summary>
            public virtual SchemaTraverser next()
            {
                _SchemaException.ensure(this.hasNext());
                this.index = this.index + 1;
                return this.fields.get(this.index - 1).traverser();
            }

            public virtual bool hasNext()
            {
                return (this.index < this.fields.size());
            }

            public FieldsTraverser(XPathFields fields)
            {
                this.fields = fields;
                this.index = 0;
            }
        }
    }
}
