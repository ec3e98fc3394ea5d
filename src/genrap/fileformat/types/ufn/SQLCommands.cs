/*
 * Holds an ordered, immutable list of non-null strings in an ObjectArray and never changes it in
 * place. Every edit (add, put, insert, remove, move, concat) returns a new SQLCommands wrapping
 * the array that the ObjectArray call returns. Reading goes through ArrayTraverserImpl, which
 * yields each string as a schema string value. Building goes through Constr and its
 * ArrayConstrImpl. Callers request one element constructor per item, fill it, then call done
 * before dispose.
 */
namespace genrap.fileformat.types.ufn
{
    using System;
    using System.ComponentModel;

    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using schema.runtime.accessors.constructors;
    using schema.runtime.accessors.traversers;
    using schema.runtime.accessors.types;
    using schema.runtime.err;
    using schema.runtime.@internal.datatypes;
    using schema.runtime.types;
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SQLCommands: schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Shared empty list, used as the starting value of every Constr.
        /// </summary>
        public static readonly SQLCommands EMPTY = new SQLCommands();
        public static readonly Schema SCHEMA = new Schema(typeof(SQLCommands));
        
        public const String TYPE_NAME = "SQLCommands";
        
        /// <summary>
        /// Elements are stored untyped as objects. get casts each one back to String, and add, put
        /// and insert only let non-null strings in.
        /// </summary>
        private readonly ObjectArray/*<String>*/ arr;
        
        private SQLCommands(ObjectArray /*<String>*/ arr)
        {
            this.arr = arr;
        }
        
        public SQLCommands() : this(ObjectArray.ZERO)
        {
        }
        
        /// <summary>
        /// Element comparison is left to ObjectArray.Equals, so equality and GetHashCode both rest
        /// on the same array.
        /// </summary>
        public virtual bool eq(SQLCommands obj)
        {
            return arr.Equals(obj.arr);
        }
        
        public override bool Equals(Object obj)
        {
            return obj is SQLCommands && eq((SQLCommands)obj);
        }
        
        public virtual int size()
        {
            return arr.size();
        }
        
        /// <summary>
        /// Null elements are rejected here and in put and insert through SchemaException.ensure,
        /// which keeps every stored element a usable string.
        /// </summary>
        public virtual SQLCommands add(System.String elem)
        {
            SchemaException.ensure(elem != null);
            return new SQLCommands(arr.add(elem));
        }
        
        public virtual SQLCommands put(int i, System.String elem)
        {
            SchemaException.ensure(elem != null);
            return new SQLCommands(arr.put(i, elem));
        }
        
        public virtual SQLCommands insert(int pos, System.String elem)
        {
            SchemaException.ensure(elem != null);
            return new SQLCommands(arr.insert(pos, elem));
        }
        
        /// <summary>
        /// No element is passed, so there is no null check. Index range handling is left to
        /// ObjectArray.
        /// </summary>
        public virtual SQLCommands remove(int index)
        {
            return new SQLCommands(arr.remove(index));
        }
        
        public virtual SQLCommands move(int oldpos, int newpos)
        {
            return new SQLCommands(arr.move(oldpos, newpos));
        }
        
        /// <summary>
        /// Appends obj's elements one at a time through add, in their order, creating an
        /// intermediate list per element. For example, [a] concat [b, c] gives [a, b, c]. An empty
        /// obj returns this same instance.
        /// </summary>
        public virtual SQLCommands concat(SQLCommands obj)
        {
            SQLCommands o = this;
            for (int i = 0; i < obj.size(); i++)
            {
                o = o.add(obj.get(i));
            }
            return o;
        }
        
        public virtual System.String get(int ix)
        {
            return (System.String)arr.get(ix);
        }
        
        public virtual int find(System.String elem)
        {
            return arr.find(elem);
        }
        
        /// <summary>
        /// Writes the elements between brackets, separated by a comma and a space. For example, a
        /// list of x and y prints as "[x, y]", and an empty list prints as "[]".
        /// </summary>
        public override System.String ToString()
        {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("[");
            for (int i = 0; i < size(); i++)
            {
                buf.append(get(i));
                if (i < size() - 1)
                    buf.append(", ");
            }
            buf.append("]");
            return buf.ToString();
        }
        
        public override int GetHashCode()
        {
            return arr.GetHashCode();
        }
        
        /// <summary>
        /// Each call returns a fresh traverser that starts at the first element.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
        {
            return new SchemaTraverser(new ArrayTraverserImpl(this));
        }
        
        [JavaFlags(0x19)]
        public static SQLCommands.Constr constructor()
        {
            return new SQLCommands.Constr();
        }
        
        /// <summary>
        /// Accumulates elements into constructed. The matching order is: asUntyped, nextElemConstr
        /// once per element, done, and then dispose.
        /// </summary>
        [JavaFlags(0x29)]
        public class Constr
        {
            /// <summary>
            /// Starts as EMPTY and is replaced by a longer list each time a pending element is
            /// finished.
            /// </summary>
            private SQLCommands constructed;
            private bool isDone;
            
            [JavaFlags(0x2)]
            public Constr()
            {
                this.constructed = SQLCommands.EMPTY;
                this.isDone = false;
            }
            
            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new ArrayConstrImpl(this));
            }
            
            /// <summary>
            /// Fails unless done has run, so a partly built list is never handed out.
            /// </summary>
            public virtual SQLCommands dispose()
            {
                SchemaException.ensure(isDone);
                return constructed;
            }
            
            [JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
		    [JavaFlags(0x20)]
		    [InnerAttribute()]
		    public class ArrayConstrImpl: ArrayConstr
            {
                /// <summary>
                /// Constructor of the element currently being filled. It stays null until the first
                /// nextElemConstr call.
                /// </summary>
                private SimpleConstr nextOrNull;

                [EditorBrowsable(EditorBrowsableState.Never)]
			    [JavaFlags(0x8002)]
			    private Constr owner;
                
                public ArrayConstrImpl(Constr owner)
                {
                    this.owner = owner;
                    this.nextOrNull = null;
                }
                
                /// <summary>
                /// Turns the pending element constructor into a string and appends it to the
                /// owner's list. It does nothing before the first element.
                /// </summary>
                private void disposePrevious()
                {
                    if (nextOrNull != null)
                    {
                        owner.constructed = owner.constructed.add(nextOrNull.dispose().asString());
                    }
                }
                
                /// <summary>
                /// Finishes the previous element before starting a new one, so elements land in the
                /// order their constructors were requested.
                /// </summary>
                public virtual UntypedConstr nextElemConstr()
                {
                    ArrayConstrImpl o = this;
                    o.disposePrevious();
                    nextOrNull = SimpleConstr.create();
                    return new UntypedConstr(nextOrNull);
                }
                
                /// <summary>
                /// Finishes the last pending element and marks the owner done. With no elements
                /// requested, the result stays EMPTY.
                /// </summary>
                public virtual void done()
                {
                    const bool x = true;
                    ArrayConstrImpl o = this;
                    // Because x is true, the XOR is true only when isDone is false, so a second
                    // done call fails.
                    SchemaException.ensure(owner.isDone ^ x);
                    o.disposePrevious();
                    owner.isDone = true;
                }
            }
        }
        
		[InnerAttribute()]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
		[JavaFlags(0x20)]
		public class ArrayTraverserImpl: ArrayTraverser
        {
			/// <summary>
			/// Position of the next element to return. It ranges from 0 to size.
			/// </summary>
			private int index;

            [EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(0x8002)]
            private SQLCommands owner;
            
            public ArrayTraverserImpl(SQLCommands owner)
            {
                this.owner = owner;
                this.index = 0;
            }
            
            /// <summary>
            /// Increments first and then reads index minus one. For a list of size 2, calls return
            /// elements 0 and 1, and a third call fails the hasNext check.
            /// </summary>
            public virtual SchemaTraverser next()
            {
                SchemaException.ensure(hasNext());
                index++;
                return new SchemaTraverser(SimpleVal.createString(owner.get(index - 1)));
            }
            
            public virtual bool hasNext()
            {
                return index < owner.size() ? true : false; ;
            }
        }
    }
}
