/*
 * Holds an ordered list of strings on top of an ObjectArray; each editing method wraps the
 * ObjectArray returned by the matching call in a new DataValueArray. Constr and its ArrayBuilder
 * build a list one element at a time from generic constructors. Each nextElemConstr call hands out
 * a SimpleConstr, whose string is appended when the next element starts or when done runs, and
 * dispose then returns the list. ElementTraverser reads the list back, wrapping each string in a
 * SimpleVal. The add, put and insert methods reject null elements.
 */
using System;
using System.ComponentModel;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using schema.runtime.types;
using java.lang;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace genrap.fileformat.types.datatypes
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class DataValueArray : ImmObject
    {
        /// <summary>
        /// constructed starts as EMPTY and gains one element for each finished SimpleConstr; isDone
        /// becomes true once done runs, and dispose requires it.
        /// </summary>
        [JavaFlags(41)]
        public class Constr
        {
            private DataValueArray constructed;
            private bool isDone;
            [JavaFlags(2)]
            public Constr()
            {
                constructed = DataValueArray.EMPTY;
                isDone = false;
            }

            public UntypedConstr asUntyped()
            {
                return new UntypedConstr(new ArrayBuilder(this));
            }

            /// <summary>
            /// Fails until done has run, because before that the last element may still be pending
            /// in the builder.
            /// </summary>
            public DataValueArray dispose()
            {
                SchemaException.ensure(isDone);
                return constructed;
            }
            
            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override System.String ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            [JavaFlags(32)]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
            [Inner]
            public class ArrayBuilder : ArrayConstr
            {
                /// <summary>
                /// The element constructor handed out most recently, whose string has not yet been
                /// added to the list; it is null before the first element.
                /// </summary>
                private SimpleConstr nextOrNull;
                [EditorBrowsable(EditorBrowsableState.Never)]
                [JavaFlags(32770)]
                private Constr owner;

                /// <summary>
                /// Adds the pending element's string to the owner's list and does nothing when no
                /// element was started. nextOrNull is not cleared here: nextElemConstr overwrites
                /// it right after, and the ensure in done refuses a second call, so no element is
                /// added twice.
                /// </summary>
                private void disposePrevious()
                {
                    if (nextOrNull != null)
                        owner.constructed = owner.constructed.add(nextOrNull.dispose().asString());
                }

                /// <summary>
                /// Starting an element first commits the previous one, so elements keep the order
                /// in which their constructors were requested. For example, three nextElemConstr
                /// calls followed by done add three strings, the third of them during done.
                /// </summary>
                public UntypedConstr nextElemConstr()
                {
                    disposePrevious();
                    nextOrNull = SimpleConstr.create();
                    return new UntypedConstr(nextOrNull);
                }

                public void done()
                {
                    // The ensure runs before disposePrevious, so a second done throws without
                    // adding the last element again.
                    SchemaException.ensure(!owner.isDone);
                    disposePrevious();
                    owner.isDone = true;
                }
                
                public ArrayBuilder(Constr a)
                {
                    owner = a;
                    if (a == null)
                        ObjectImpl.getClass(a);
                    nextOrNull = null;
                }
                
                [JavaFlags(4227077)]
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public Object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(4227073)]
                public override System.String ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }
        }

        /// <summary>
        /// Shared empty list that every new Constr starts from.
        /// </summary>
        public static readonly DataValueArray EMPTY = new DataValueArray();
        /// <summary>
        /// Backing storage; every element stored through add, put or insert has passed a non-null
        /// check.
        /// </summary>
        private readonly ObjectArray arr;
        public static readonly Schema SCHEMA = new Schema(typeof(DataValueArray));
        public const System.String TYPE_NAME = (System.String)("DataValueArray");

        private DataValueArray(ObjectArray arr)
        {
            this.arr = arr;
        }

        /// <summary>
        /// Public constructor that gives an empty list over ObjectArray.ZERO.
        /// </summary>
        public DataValueArray() : this(ObjectArray.ZERO)
        {
        }

        public bool eq(DataValueArray obj)
        {
            // Equality is whatever ObjectArray.Equals decides for the two backing arrays; obj must
            // not be null, because its arr field is read directly.
            return arr.Equals(obj.arr);
        }

        public override bool Equals(Object obj)
        {
            return obj is DataValueArray && eq((DataValueArray)obj);
        }

        public int size()
        {
            return arr.size();
        }

        /// <summary>
        /// A null element fails the ensure before the backing array is touched; otherwise the
        /// result is a new wrapper.
        /// </summary>
        public DataValueArray add(System.String elem)
        {
            SchemaException.ensure(elem != null);
            return new DataValueArray(arr.add(elem));
        }

        public DataValueArray put(int i, System.String elem)
        {
            SchemaException.ensure(elem != null);
            return new DataValueArray(arr.put(i, elem));
        }

        public DataValueArray insert(int pos, System.String elem)
        {
            SchemaException.ensure(elem != null);
            return new DataValueArray(arr.insert(pos, elem));
        }

        public DataValueArray remove(int index)
        {
            return new DataValueArray(arr.remove(index));
        }

        public DataValueArray move(int oldpos, int newpos)
        {
            return new DataValueArray(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Adds obj's elements one at a time through add, creating a new wrapper per element. For
        /// example, [a] concat [b, c] gives [a, b, c], and an empty obj returns this unchanged.
        /// </summary>
        public DataValueArray concat(DataValueArray obj)
        {
            DataValueArray c = this;
            for (int i = 0; i < obj.size(); i++)
                c = c.add(obj.get(i));
            return c;
        }
        
        public System.String get(int ix)
        {
            // The cast back to string holds for elements stored through add, put and insert, which
            // accept only strings.
            return (System.String)arr.get(ix);
        }

        public int find(System.String elem)
        {
            return arr.find(elem);
        }
        
        /// <summary>
        /// Writes the elements between brackets, separated by ", " and without quoting. For
        /// example, elements x and y give "[x, y]", and an empty list gives "[]".
        /// </summary>
        public override System.String ToString()
        {
            StringBuffer b = new StringBuffer();
            b.append("[");
            for (int i = 0; i < size(); i++)
            {
                b.append(get(i));
                if (i < size() - 1)
                    b.append(", ");
            }
            b.append("]");
            return b.ToString();
        }

        public override int GetHashCode()
        {
            // Hashes the backing array, which matches eq's use of ObjectArray.Equals.
            return arr.GetHashCode();
        }

        public SchemaTraverser traverser()
        {
            return new SchemaTraverser(new ElementTraverser(this));
        }

        [JavaFlags(25)]
        public static Constr constructor()
        {
            return new Constr();
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [Inner]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
        [JavaFlags(32)]
        public class ElementTraverser : ArrayTraverser
        {
            /// <summary>
            /// Number of elements already returned, starting at 0; hasNext compares it with the
            /// list size.
            /// </summary>
            private int index;
            [EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private DataValueArray array;
            
            public SchemaTraverser next()
            {
                // Calling past the end fails here. Otherwise index advances before the element is
                // read, which is why it reads index - 1; for example, the first call moves index
                // to 1 and wraps element 0.
                SchemaException.ensure(hasNext());
                index++;
                return new SchemaTraverser(SimpleVal.createString(array.get(index - 1)));
            }

            public bool hasNext()
            {
                return index < array.size();
            }

            public ElementTraverser(DataValueArray a)
            {
                array = a;
                if (a == null)
                    ObjectImpl.getClass(a);
                index = 0;
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override System.String ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}
