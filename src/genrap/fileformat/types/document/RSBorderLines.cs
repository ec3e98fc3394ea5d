/*
 * Two immutable list types are defined here: RSBorderLines holds RSBorderLine elements and
 * RSBorderLinesArray holds RSBorderLines lists, each wrapping an ObjectArray. Editing methods
 * return a new wrapper and leave the receiver's array reference untouched. Each type has a Constr
 * builder that collects elements one at a time through an untyped ElemConstr and releases the
 * finished list through dispose. Each type also has an ElemTraverser that walks elements in index
 * order and yields each element's own traverser. Because the outer type's builder and traverser
 * drive one inner builder or traverser per element, lists of lists are built and walked as two
 * nested levels.
 */
namespace genrap.fileformat.types.document
{
    using schema.runtime.types;
    using schema.runtime.accessors.constructors;
    using schema.runtime.accessors.traversers;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.@internal.datatypes;
    using System;

    /// <summary>
    /// Schema immutable datatype declared as RSBorderLines. Instances of this class are immutable.
    /// </summary>

    public class RSBorderLines : ImmObject
    {

        /// <summary>
        /// Empty immutable instance of RSBorderLines.
        /// </summary>
        
        public static readonly RSBorderLines EMPTY = new RSBorderLines();
        /// <summary>
        /// Schema descriptor for the  RSBorderLines type.
        /// </summary>

        public static readonly Schema SCHEMA = new Schema(typeof(RSBorderLines));

        /// <summary>
        /// String representation of the  RSBorderLines type name.
        /// </summary>

        public const String TYPE_NAME = "RSBorderLines";

        /// <summary>
        /// Backing store; it is readonly, so every edit produces a new wrapper instead of
        /// reassigning this field.
        /// </summary>
        private readonly ObjectArray arr;

        /// <summary>
        /// Private, so outside code starts from EMPTY or the default constructor and grows lists
        /// only through add, put and insert, which reject null elements.
        /// </summary>
        private RSBorderLines(ObjectArray arr)
        {
            this.arr = arr;
        }

        /// <summary>
        /// Generated default constructor for the class  RSBorderLines.
        /// </summary>

        public RSBorderLines()
            : this(ObjectArray.ZERO)
        {
        }

        /// <summary>
        /// Compares backing arrays only; unlike Equals, a null argument is not guarded and fails
        /// when obj.arr is read.
        /// </summary>
        public virtual bool eq(RSBorderLines obj)
        {
            return (arr.Equals(obj.arr));
        }
        /// <summary>
        /// The type test makes null or any other type return false before eq runs; GetHashCode also
        /// derives from arr, so equal instances hash alike.
        /// </summary>
        public override bool Equals(Object obj)
        {
            return obj is RSBorderLines && eq((RSBorderLines)obj);
        }
        public virtual int size()
        {
            return arr.size();
        }
        /// <summary>
        /// Null is rejected through SchemaException.ensure before the array is touched; the result
        /// wraps whatever ObjectArray.add returns.
        /// </summary>
        public virtual RSBorderLines add(genrap.fileformat.types.@base.RSBorderLine elem)
        {
            SchemaException.ensure(elem != null);
            return new RSBorderLines(arr.add(elem));
        }
        /// <summary>
        /// Same null rule as add; how an out-of-range index is handled is left to ObjectArray.put.
        /// </summary>
        public virtual RSBorderLines put(int i, genrap.fileformat.types.@base.RSBorderLine elem)
        {
            SchemaException.ensure(elem != null);
            return new RSBorderLines(arr.put(i, elem));
        }
        public virtual RSBorderLines insert(int pos, genrap.fileformat.types.@base.RSBorderLine elem)
        {
            SchemaException.ensure(elem != null);
            return new RSBorderLines(arr.insert(pos, elem));
        }
        public virtual RSBorderLines remove(int index)
        {
            return new RSBorderLines(arr.remove(index));
        }
        /// <summary>
        /// No element is passed, so there is no null check; position checks are left to
        /// ObjectArray.
        /// </summary>
        public virtual RSBorderLines move(int oldpos, int newpos)
        {
            return new RSBorderLines(arr.move(oldpos, newpos));
        }
        /// <summary>
        /// Appends obj's elements one by one through add, keeping their order: [a] concat [b, c]
        /// becomes [a, b] and then [a, b, c]. If obj is empty the loop never runs and this same
        /// instance is returned.
        /// </summary>
        public virtual RSBorderLines concat(RSBorderLines obj)
        {
            RSBorderLines sarr = this;
            for (int i = 0; i < obj.size(); i++)
            {
                sarr = sarr.add(obj.get(i));
            }
            return sarr;
        }
        /// <summary>
        /// The cast holds because add, put and insert only accept RSBorderLine values into arr.
        /// </summary>
        public virtual genrap.fileformat.types.@base.RSBorderLine get(int ix)
        {
            return (genrap.fileformat.types.@base.RSBorderLine)(arr.get(ix));
        }
        public virtual int find(genrap.fileformat.types.@base.RSBorderLine elem)
        {
            return (arr.find(elem));
        }
        /// <summary>
        /// Appends a separator after every element except the last, so elements a and b give "[a,
        /// b]" and an empty list gives "[]".
        /// </summary>
        public override System.String ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("[");
            for (int i = 0; i < this.size(); i++)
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
            return (arr.GetHashCode());
        }

        /// <summary>
        /// Each call starts a new ElemTraverser at position 0, so separate traversals do not affect
        /// each other.
        /// </summary>
        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new ElemTraverser(this));
        }

        public static Constr constructor()
        {
            return new Constr();
        }

        /// <summary>
        /// Builder protocol: asUntyped, then nextElemConstr once per element, then done, and only
        /// after that dispose.
        /// </summary>
        public class Constr
        {
            /// <summary>
            /// Starts at EMPTY and grows as ElemConstr writes finished elements back through its
            /// owner reference.
            /// </summary>
            private RSBorderLines constructed;

            private Boolean isDone;

            public Constr()
            {
                this.constructed = RSBorderLines.EMPTY;
                this.isDone = false;
            }

            /// <summary>
            /// Each call makes an ElemConstr with no pending element, but all of them share this
            /// builder's list and isDone flag.
            /// </summary>
            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new ElemConstr(this));
            }

            /// <summary>
            /// Throws through ensure until done has been called; afterwards it returns the
            /// accumulated list.
            /// </summary>
            public virtual RSBorderLines dispose()
            {
                SchemaException.ensure(this.isDone);
                return this.constructed;
            }

            public class ElemConstr : ArrayConstr
            {
                /// <summary>
                /// Builder handed out most recently whose element has not yet been added; null
                /// until the first nextElemConstr.
                /// </summary>
                private genrap.fileformat.types.@base.RSBorderLine.Constr nextOrNull;

                private Constr owner;

                /// <summary>
                /// Adding is deferred. With nextElemConstr, nextElemConstr, done, the first element
                /// is added on the second call, the second on done, and the list ends with size 2.
                /// </summary>
                private void disposePrevious()
                {
                    if (this.nextOrNull != null)
                    {
                        this.owner.constructed = this.owner.constructed.add(this.nextOrNull.dispose());
                    }
                }

                /// <summary>
                /// Finishes the pending element before handing out an untyped view of a fresh
                /// RSBorderLine builder for the caller to fill.
                /// </summary>
                public virtual UntypedConstr nextElemConstr()
                {
                    this.disposePrevious();
                    this.nextOrNull = genrap.fileformat.types.@base.RSBorderLine.constructor();
                    return this.nextOrNull.asUntyped();
                }

                public virtual void done()
                {
                    // A second done throws here before disposePrevious, so the pending element is
                    // not added twice.
                    SchemaException.ensure(!this.owner.isDone);
                    this.disposePrevious();
                    this.owner.isDone = true;
                }

                public ElemConstr(Constr owner)
                {
                    this.owner = owner;
                    this.nextOrNull = null;
                }
            }
        }

        public class ElemTraverser : ArrayTraverser
        {
            private int position;

            private RSBorderLines array;

            public virtual SchemaTraverser next()
            {
                SchemaException.ensure(this.hasNext());
                // Position is advanced before get, so the element at the old position is returned.
                // For size 2, calls yield element 0 and then element 1, after which hasNext is
                // false and a further next throws.
                this.position++;
                return this.array.get(position - 1).traverser();
            }

            public virtual bool hasNext()
            {
                return position < array.size();
            }

            public ElemTraverser(RSBorderLines array)
            {
                this.array = array;
                this.position = 0;
            }
        }
    }
    /// <summary>
    /// Schema immutable datatype declared as RSBorderLinesArray. Instances of this class are immutable.
    /// </summary>

    public class RSBorderLinesArray : ImmObject
    {

        /// <summary>
        /// Empty immutable instance of RSBorderLinesArray.
        /// </summary>
        
        public static readonly RSBorderLinesArray EMPTY = new RSBorderLinesArray();
        /// <summary>
        /// Schema descriptor for the  RSBorderLinesArray type.
        /// </summary>

        public static readonly Schema SCHEMA = new Schema(typeof(RSBorderLinesArray));

        /// <summary>
        /// String representation of the  RSBorderLinesArray type name.
        /// </summary>

        public const String TYPE_NAME = "RSBorderLinesArray";

        /// <summary>
        /// Each entry is a whole RSBorderLines list held as one object.
        /// </summary>
        private readonly ObjectArray arr;

        private RSBorderLinesArray(ObjectArray arr)
        {
            this.arr = arr;
        }

        /// <summary>
        /// Generated default constructor for the class  RSBorderLinesArray.
        /// </summary>

        public RSBorderLinesArray()
            : this(ObjectArray.ZERO)
        {
        }

        public virtual bool eq(RSBorderLinesArray obj)
        {
            return (arr.Equals(obj.arr));
        }
        public override bool Equals(Object obj)
        {
            return obj is RSBorderLinesArray && eq((RSBorderLinesArray)obj);
        }
        public virtual int size()
        {
            return arr.size();
        }
        public virtual RSBorderLinesArray add(RSBorderLines elem)
        {
            // Only null is rejected; an empty inner list such as RSBorderLines.EMPTY is accepted.
            SchemaException.ensure(elem != null);
            return new RSBorderLinesArray(arr.add(elem));
        }
        public virtual RSBorderLinesArray put(int i, RSBorderLines elem)
        {
            SchemaException.ensure(elem != null);
            return new RSBorderLinesArray(arr.put(i, elem));
        }
        public virtual RSBorderLinesArray insert(int pos, RSBorderLines elem)
        {
            SchemaException.ensure(elem != null);
            return new RSBorderLinesArray(arr.insert(pos, elem));
        }
        public virtual RSBorderLinesArray remove(int index)
        {
            return new RSBorderLinesArray(arr.remove(index));
        }
        public virtual RSBorderLinesArray move(int oldpos, int newpos)
        {
            return new RSBorderLinesArray(arr.move(oldpos, newpos));
        }
        /// <summary>
        /// Concatenates at the outer level only, so inner lists are appended whole and never
        /// merged: [[a]] concat [[b], [c]] gives [[a], [b], [c]].
        /// </summary>
        public virtual RSBorderLinesArray concat(RSBorderLinesArray obj)
        {
            RSBorderLinesArray sarr = this;
            for (int i = 0; i < obj.size(); i++)
            {
                sarr = sarr.add(obj.get(i));
            }
            return sarr;
        }
        public virtual RSBorderLines get(int ix)
        {
            return (RSBorderLines)(arr.get(ix));
        }
        public virtual int find(RSBorderLines elem)
        {
            return (arr.find(elem));
        }
        public override System.String ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("[");
            for (int i = 0; i < this.size(); i++)
            {
                // Each inner list prints through its own ToString, giving nested output such as
                // "[[a, b], []]".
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
            return (arr.GetHashCode());
        }

        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new ElemTraverser(this));
        }

        public static Constr constructor()
        {
            return new Constr();
        }

        public class Constr
        {
            private RSBorderLinesArray constructed;

            private Boolean isDone;

            public Constr()
            {
                this.constructed = RSBorderLinesArray.EMPTY;
                this.isDone = false;
            }

            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new ElemConstr(this));
            }

            public virtual RSBorderLinesArray dispose()
            {
                SchemaException.ensure(this.isDone);
                return this.constructed;
            }

            public class ElemConstr : ArrayConstr
            {
                /// <summary>
                /// The pending element is an RSBorderLines builder, so each outer element goes
                /// through the inner builder protocol.
                /// </summary>
                private RSBorderLines.Constr nextOrNull;

                private Constr owner;

                private void disposePrevious()
                {
                    if (this.nextOrNull != null)
                    {
                        // Calls the inner builder's dispose, which throws unless done was called
                        // on that inner list's ElemConstr. Every inner list must therefore be
                        // closed before the next outer element is requested or outer done is
                        // called.
                        this.owner.constructed = this.owner.constructed.add(this.nextOrNull.dispose());
                    }
                }

                public virtual UntypedConstr nextElemConstr()
                {
                    this.disposePrevious();
                    // A fresh inner builder per outer element; its asUntyped yields the
                    // RSBorderLines ElemConstr that collects the RSBorderLine values.
                    this.nextOrNull = RSBorderLines.constructor();
                    return this.nextOrNull.asUntyped();
                }

                public virtual void done()
                {
                    SchemaException.ensure(!this.owner.isDone);
                    this.disposePrevious();
                    this.owner.isDone = true;
                }

                public ElemConstr(Constr owner)
                {
                    this.owner = owner;
                    this.nextOrNull = null;
                }
            }
        }

        public class ElemTraverser : ArrayTraverser
        {
            private int position;

            private RSBorderLinesArray array;

            public virtual SchemaTraverser next()
            {
                SchemaException.ensure(this.hasNext());
                this.position++;
                // Returns the inner list's traverser, which in turn yields RSBorderLine
                // traversers, so the walk covers two levels.
                return this.array.get(position - 1).traverser();
            }

            public virtual bool hasNext()
            {
                return position < array.size();
            }

            public ElemTraverser(RSBorderLinesArray array)
            {
                this.array = array;
                this.position = 0;
            }
        }
    }
}
