/*
 * Holds an immutable, ordered list of XPathStep values backed by an ObjectArray. Each editing
 * method checks its argument and returns a new XPathSteps around the array's result, leaving the
 * receiver's arr reference unchanged. EMPTY is the shared starting point. The nested Constr and
 * ArrayBuilder assemble a list element by element through the runtime's untyped constructor
 * protocol, appending each finished XPathStep when the next element starts or when done is called.
 * StepsTraverser walks the list in order and hands out each step's own traverser.
 */
using System;
using com.ms.vjsharp.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.fileformat.types.xml
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class XPathSteps : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Shared empty list, used as the starting value of every Constr.
        /// </summary>
        public static readonly XPathSteps EMPTY = new XPathSteps();
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(XPathSteps));
        public const String TYPE_NAME = "XPathSteps";
        private readonly ObjectArray arr;
        private XPathSteps(ObjectArray arr)
        {
            this.arr = arr;
        }

        public XPathSteps() : this(ObjectArray.ZERO)
        {
        }

        /// <summary>
        /// Equality here and GetHashCode below both delegate to the backing array.
        /// </summary>
        public virtual bool eq(XPathSteps obj)
        {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(Object obj)
        {
            return obj is XPathSteps && eq((XPathSteps)obj);
        }

        public virtual int size()
        {
            return arr.size();
        }

        public virtual XPathSteps add(XPathStep elem)
        {
            // Null steps are refused here, as they are in put and insert.
            SchemaException.ensure(elem != null);
            return new XPathSteps(arr.add(elem));
        }

        public virtual XPathSteps put(int i, XPathStep elem)
        {
            SchemaException.ensure(elem != null);
            // Bounds checking for i is left to ObjectArray.put.
            return new XPathSteps(arr.put(i, elem));
        }

        public virtual XPathSteps insert(int pos, XPathStep elem)
        {
            SchemaException.ensure(elem != null);
            return new XPathSteps(arr.insert(pos, elem));
        }

        public virtual XPathSteps remove(int index)
        {
            return new XPathSteps(arr.remove(index));
        }

        public virtual XPathSteps move(int oldpos, int newpos)
        {
            return new XPathSteps(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's steps one at a time and creates an intermediate list for each: [a] concat
        /// [b, c] yields [a, b] and then [a, b, c]. An empty obj returns this same instance.
        /// </summary>
        public virtual XPathSteps concat(XPathSteps obj)
        {
            XPathSteps val = this;

            for (int i = 0; i < obj.size(); i++)
            {
                val = val.add(obj.get(i));
            }

            return val;
        }

        public virtual XPathStep get(int ix)
        {
            // The cast holds for elements added through add, put and insert, which accept only
            // XPathStep.
            return (XPathStep)arr.get(ix);
        }

        public virtual int find(XPathStep elem)
        {
            // Search behaviour, including the result when nothing is found, comes from
            // ObjectArray.find.
            return arr.find(elem);
        }

        public override String ToString()
        {
            java.lang.StringBuffer buffer = new java.lang.StringBuffer();
            buffer.append("[");

            // The separator goes only between elements, so thisStep followed by unknownVariant
            // prints as [thisStep, unknownVariant], and an empty list prints as [].
            for (int i = 0; i < size(); i++)
            {
                buffer.append((Object)get(i));
                if (i < size() - 1)
                {
                    buffer.append(", ");
                }
            }
            
            buffer.append("]");
            return buffer.ToString();
        }

        public override int GetHashCode()
        {
            return arr.GetHashCode();
        }

        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new StepsTraverser(this));
        }

        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static Constr constructor()
        {
            return new Constr();
        }
       
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual
            Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        // Constr
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr
        {
            /// <summary>
            /// Accumulated list, which starts at EMPTY and grows by one for each finished element.
            /// </summary>
            private XPathSteps constructed;

            /// <summary>
            /// Set by ArrayBuilder.done; dispose is allowed only after that.
            /// </summary>
            private bool isDone;

            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr()
            {
                constructed = EMPTY;
                isDone = false;
            }

            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new ArrayBuilder(this));
            }
           
            public virtual XPathSteps dispose()
            {
                SchemaException.ensure(isDone);
                return constructed;
            }
         
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual
                Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override String ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            // Constr.ArrayBuilder
            [com.ms.vjsharp.cor.JavaFlags(32)]
            [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
            [com.ms.vjsharp.cor.InnerAttribute]
            public class ArrayBuilder : ArrayConstr
            {
                /// <summary>
                /// Constructor of the element currently being filled; it is null before the first
                /// nextElemConstr call.
                /// </summary>
                private XPathStep.Constr nextOrNull;

                [com.ms.vjsharp.cor.JavaFlags(32770)]
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                private Constr owner;

                /// <summary>
                /// Appends the element whose constructor is still pending, and does nothing when no
                /// element has been started yet.
                /// </summary>
                private void disposePrevious()
                {
                    if (nextOrNull != null)
                    {
                        owner.constructed = owner.constructed.add(nextOrNull.dispose());
                    }
                }

                /// <summary>
                /// Finishes the previous element before starting a new one, so each step is
                /// appended only once its successor begins or done is called. For example, three
                /// calls followed by done append three steps in order.
                /// </summary>
                public virtual UntypedConstr nextElemConstr()
                {
                    ArrayBuilder val = this;
                    val.disposePrevious();
                    nextOrNull = XPathStep.constructor();
                    return nextOrNull.asUntyped();
                }

                public virtual void done()
                {
                    // isDone ^ true is the same as !isDone, so done may run only once.
                    SchemaException.ensure(owner.isDone ^ true);
                    // Flushes the last element, which nextElemConstr never appends by itself.
                    disposePrevious();
                    owner.isDone = true;
                }

                public ArrayBuilder(Constr owner)
                {
                    this.owner = owner;
                    if (owner == null)
                    {
                        ObjectImpl.getClass(owner);
                    }

                    nextOrNull = null;
                }

                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                public virtual
                    Object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override String ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }
        }

        // XPathSteps.StepsTraverser
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
        [com.ms.vjsharp.cor.InnerAttribute]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        public class StepsTraverser : ArrayTraverser
        {
            /// <summary>
            /// Index of the next element to hand out; it equals size once the walk is over.
            /// </summary>
            private int position;

            [System.ComponentModel.EditorBrowsable(
                System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private XPathSteps steps;

            public virtual SchemaTraverser next()
            {
                // With two steps, the first call returns step 0's traverser and moves position to
                // 1, and the second returns step 1's and moves it to 2. After that hasNext is
                // false, and another call fails here.
                SchemaException.ensure(hasNext());
                position++;
                return steps.get(position - 1).traverser();
            }

            public virtual bool hasNext()
            {
                return position < steps.size();
            }

            public StepsTraverser(XPathSteps steps)
            {
                this.steps = steps;
                if (steps == null)
                {
                    ObjectImpl.getClass(steps);
                }

                position = 0;
            }
            
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual
                Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override String ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}
