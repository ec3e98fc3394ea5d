 /*
  * Holds an immutable, ordered list of non-null strings backed by an ObjectArray. add, put,
  * insert, remove, move and concat each wrap the array result in a new EntitiesAsRels, while get,
  * find and size read the array directly. Constr builds a list through ElemArrayConstr, taking
  * each element from a SimpleConstr value converted with asString. ElemTraverser walks positions
  * from 0 to size and wraps each string as a SimpleVal for a SchemaTraverser.
  */
 namespace genrap.fileformatold.types.erschema
{
    using System;
    using com.ms.vjsharp.lang;
    using System.ComponentModel;
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class EntitiesAsRels : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Shared instance over ObjectArray.ZERO, used as the starting value of every Constr.
        /// </summary>
        public static readonly EntitiesAsRels EMPTY = new EntitiesAsRels();
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(EntitiesAsRels));
        public const string TYPE_NAME = ".aType2";
        /// <summary>
        /// Ordered storage; every path that adds or replaces an element takes a string, so get can
        /// cast.
        /// </summary>
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        // 
        //    * Constructor for this class
        //    
        private EntitiesAsRels(schema.runtime.@internal.datatypes.ObjectArray arr)
        {
            this.arr = arr;
        }

/// <summary>
/// Unlike Entities, this type can be created publicly, and the result starts from the same ZERO
/// array as EMPTY.
/// </summary>
public EntitiesAsRels()
    : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
    {
    }

        // 
        //    * Compares this instance to another
        //    
        public virtual bool eq(EntitiesAsRels obj)
        {
            // Equality is delegated to the backing array, and GetHashCode uses the same array, so
            // the two stay consistent.
            return arr.Equals(obj.arr);
        }

        public override bool Equals(object obj)
        {
            return (obj is EntitiesAsRels) && eq((EntitiesAsRels)obj);
        }

        // 
        //    * Returns the size of this container
        //    
        public virtual int size()
        {
            return arr.size();
        }

        // 
        //    * Adds an element to the end of this container
        //    
 public virtual EntitiesAsRels add(string elem)
    {
        // Nulls are rejected here and in put and insert, so the list holds no null entries.
        schema.runtime.err.SchemaException.ensure(elem != null);
        return new EntitiesAsRels(arr.add(elem));
    }

        /// <summary>
        /// Index validation is left to ObjectArray.put; only the value is checked here.
        /// </summary>
        public virtual EntitiesAsRels put(int i, string elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new EntitiesAsRels(arr.put(i, elem));
        }

        public virtual EntitiesAsRels insert(int pos, string elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new EntitiesAsRels(arr.insert(pos, elem));
        }

        public virtual EntitiesAsRels remove(int index)
        {
            return new EntitiesAsRels(arr.remove(index));
        }

        public virtual EntitiesAsRels move(int oldpos, int newpos)
        {
            return new EntitiesAsRels(arr.move(oldpos, newpos));
        }

        public virtual EntitiesAsRels concat(EntitiesAsRels obj)
        {
            // Appends obj's elements one at a time through add. For example, ["a"] concat
            // ["b","c"] builds ["a","b"] and then ["a","b","c"].
            EntitiesAsRels result = this;
            for (int i = 0; i < obj.size(); i++)
            {
                result = result.add(obj.get(i));
            }
            return result;
        }

        public virtual string get(int ix)
        {
            // The cast holds because every insertion method accepts only strings.
            return (string)arr.get(ix);
        }

        public virtual int find(string elem)
        {
            // The position is decided by the backing array's find.
            return arr.find(elem);
        }

        public override string ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("[");
            for (int i = 0; i < size(); i++)
            {
                sb.append(get(i));
                // Adds a separator only between elements; an empty list prints "[]".
                if (i < size() - 1)
                {
                    sb.append(", ");
                }
            }
            sb.append("]");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            return arr.GetHashCode();
        }

        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
        {
            return new schema.runtime.accessors.traversers.SchemaTraverser(new EntitiesAsRels.ElemTraverser(this));
        }

        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static Constr constructor()
        {
            return new Constr();
        }

        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr
        {
            private EntitiesAsRels constructed;
            private bool isDone;
            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr()
            {
                // Every builder starts empty, and its result grows only through add in
                // ElemArrayConstr.
                constructed = EntitiesAsRels.EMPTY;
                isDone = false;
            }

            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
            {
                return new schema.runtime.accessors.constructors.UntypedConstr(new EntitiesAsRels.Constr.ElemArrayConstr(this));
            }

            public virtual EntitiesAsRels dispose()
            {
                // Fails unless done has run on the builder returned by asUntyped.
                schema.runtime.err.SchemaException.ensure(isDone);
                return constructed;
            }

            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            [com.ms.vjsharp.cor.JavaFlags(32)]
            [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
            [com.ms.vjsharp.cor.InnerAttribute]
            public class ElemArrayConstr : schema.runtime.accessors.constructors.ArrayConstr
            {
                /// <summary>
                /// Pending value builder for the current element; null until the first
                /// nextElemConstr.
                /// </summary>
                private schema.runtime.accessors.constructors.SimpleConstr nextOrNull;

                [com.ms.vjsharp.cor.JavaFlags(32770)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                private EntitiesAsRels.Constr outer;

                private void disposePrevious()
                {
                    if (nextOrNull != null)
                    {
                        // The finished value is converted with asString before add, which then
                        // rejects a null string.
                        outer.constructed = outer.constructed.add(nextOrNull.dispose().asString());
                    }
                }

                public virtual schema.runtime.accessors.constructors.UntypedConstr nextElemConstr()
                {
                    EntitiesAsRels.Constr.ElemArrayConstr thisCast = this;
                    thisCast.disposePrevious();
                    // A fresh SimpleConstr per element keeps one element's value from leaking into
                    // the next.
                    nextOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                    return new schema.runtime.accessors.constructors.UntypedConstr(nextOrNull);
                }

                public virtual void done()
                {
                    bool done = true;
                    EntitiesAsRels.Constr.ElemArrayConstr thisCast = this;
                    // Passes only while isDone is false, so calling done twice fails.
                    schema.runtime.err.SchemaException.ensure(outer.isDone ^ done);
                    thisCast.disposePrevious();
                    outer.isDone = done;
                }

public ElemArrayConstr(EntitiesAsRels.Constr parent)
    {
        this.outer = parent;
        this.nextOrNull = null;
    }

                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override string ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }
        }

        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class ElemTraverser : schema.runtime.accessors.traversers.ArrayTraverser
        {
            private int position;

            [com.ms.vjsharp.cor.JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private EntitiesAsRels owner;

            public virtual schema.runtime.accessors.traversers.SchemaTraverser next()
            {
                // Guards the read so that stepping past the end fails through SchemaException.
                schema.runtime.err.SchemaException.ensure(hasNext());
                position++;
                // position has already moved ahead, so position - 1 is the element just passed;
                // for example, the first call moves 0 to 1 and reads index 0.
                return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(owner.get(position - 1)));
            }

            public virtual bool hasNext()
            {
                // size is read on each call, so the bound follows the owner list the traverser was
                // built on.
                return position < owner.size() ? true : false;
            }

public ElemTraverser(EntitiesAsRels parent)
    {
        this.owner = parent;
        // Traversal starts at the first element, index 0.
        this.position = 0;
    }

            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}
