/*
 * Holds an ordered list of RSGridColumn values that is never changed in place: add, put, insert,
 * remove and move each return a new RSGridColumns built from a new ObjectArray, so a shared
 * instance stays the same for every holder. Constr builds a list through the schema runtime's
 * untyped constructor protocol. Its ElemConstr creates one RSGridColumn builder per element and
 * appends each finished element when the next one starts or when done is called. ElemTraverser
 * walks the list the other way, giving one child traverser per element in index order.
 */
using System;
using com.ms.vjsharp.cor;
using schema;
using schema.runtime;
using schema.runtime.types;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
namespace genrap.fileformatold.types.document
{
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class RSGridColumns : ImmObject
{
    /// <summary>
    /// Shared zero-length instance; Constr starts from it, and the public constructor produces an
    /// equal one.
    /// </summary>
    public static readonly RSGridColumns EMPTY = new RSGridColumns();

    public static readonly Schema SCHEMA = new Schema(typeof(RSGridColumns));

    public const System.String TYPE_NAME = "RSGridColumns";

    /// <summary>
    /// Elements are stored as plain objects; add, put and insert reject null, and get casts each
    /// element back to RSGridColumn.
    /// </summary>
    private readonly ObjectArray arr;

    private RSGridColumns(ObjectArray arr)
    {
        this.arr = arr;
    }

    public RSGridColumns()
        :  this(ObjectArray.ZERO)
    {
    }

    /// <summary>
    /// Equality is delegated to the two ObjectArray instances, so two lists built separately
    /// compare equal when their arrays do.
    /// </summary>
    public virtual bool eq(RSGridColumns obj)
    {
        return arr.Equals(((System.Object)obj.arr));
    }

    public override bool Equals(System.Object obj)
    {
        return ((obj is RSGridColumns) && this.eq(((RSGridColumns)obj)));
    }

    public virtual int size()
    {
        return arr.size();
    }

    /// <summary>
    /// Every element-changing method hands the index or element to ObjectArray and wraps the
    /// returned array in a new RSGridColumns; bounds rules come from ObjectArray.
    /// </summary>
    public virtual RSGridColumns add(RSGridColumn elem)
    {
        SchemaException.ensure(elem != null);
        return new RSGridColumns(arr.add(((System.Object)elem)));
    }

    public virtual RSGridColumns put(int i, RSGridColumn elem)
    {
        SchemaException.ensure(elem != null);
        return new RSGridColumns(arr.put(i, ((System.Object)elem)));
    }

    public virtual RSGridColumns insert(int pos, RSGridColumn elem)
    {
        SchemaException.ensure(elem != null);
        return new RSGridColumns(arr.insert(pos, ((System.Object)elem)));
    }

    public virtual RSGridColumns remove(int index)
    {
        return new RSGridColumns(arr.remove(index));
    }

    public virtual RSGridColumns move(int oldpos, int newpos)
    {
        return new RSGridColumns(arr.move(oldpos, newpos));
    }

    /// <summary>
    /// Appends obj's elements one at a time, each add making a new instance, so [a] concat [b, c]
    /// gives [a, b, c]; obj is never changed, so concatenating a list with itself stops after
    /// obj.size() steps and doubles it.
    /// </summary>
    public virtual RSGridColumns concat(RSGridColumns obj)
    {
        RSGridColumns acc = this;
        for (int i = 0; i < obj.size(); i++)
        {
            acc = acc.add(obj.get(i));
        }
        return acc;
    }

    public virtual RSGridColumn get(int ix)
    {
        return (RSGridColumn)arr.get(ix);
    }

    public virtual int find(RSGridColumn elem)
    {
        return arr.find(((System.Object)elem));
    }

    /// <summary>
    /// Separators go only between elements, so two elements print as "[x, y]" and an empty list
    /// prints as "[]".
    /// </summary>
    public override System.String ToString()
    {
        System.Text.StringBuilder res = new System.Text.StringBuilder();
        res.Append("[");
        for (int i = 0; i < size(); i++)
        {
            res.Append((System.Object)get(i));
            if (i < (size() - 1))
            {
                res.Append(", ");
            }
        }
        res.Append("]");
        return res.ToString();
    }

    /// <summary>
    /// Hashes the same array that eq compares, so equal lists get equal hash codes.
    /// </summary>
    public override int GetHashCode()
    {
        return arr.GetHashCode();
    }

    public virtual SchemaTraverser traverser()
    {
        return new SchemaTraverser(new RSGridColumns.ElemTraverser(this));
    }

    [JavaFlags(25)]
    public static RSGridColumns.Constr constructor()
    {
        return new RSGridColumns.Constr();
    }

    [JavaFlags(41)]
    public class Constr
    {
        /// <summary>
        /// Holds the list accumulated so far; it grows by one element each time an element builder
        /// is finished.
        /// </summary>
        private RSGridColumns constructed;

        private bool isDone;

        [JavaFlags(2)]
        public Constr()
        {
            this.constructed = RSGridColumns.EMPTY;
            this.isDone = false;
        }

        public virtual UntypedConstr asUntyped()
        {
            return new UntypedConstr(new RSGridColumns.Constr.ElemConstr(this));
        }

        /// <summary>
        /// Fails unless done has been called, so a half-built list is never returned.
        /// </summary>
        public virtual RSGridColumns dispose()
        {
            SchemaException.ensure(this.isDone);
            return this.constructed;
        }

        [JavaFlags(4227073)]
        public override System.String ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(((System.Object)this));
        }

        [JavaFlags(32)]
        [JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
        [InnerAttribute()]
        public class ElemConstr : ArrayConstr
        {
            /// <summary>
            /// The element builder most recently started and not yet appended, or null before the
            /// first element.
            /// </summary>
            private RSGridColumn.Constr nextOrNull;

            [JavaFlags(32770)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private RSGridColumns.Constr owner;

            /// <summary>
            /// Finishes the current element builder and appends its result; with no element started
            /// it does nothing.
            /// </summary>
            private void disposePrevious()
            {
                if (this.nextOrNull != null)
                {
                    this.owner.constructed = this.owner.constructed.add(this.nextOrNull.dispose());
                }
            }

            /// <summary>
            /// Order matters: the previous element is appended before a new builder replaces it, so
            /// elements keep the order in which they were started.
            /// </summary>
            public virtual UntypedConstr nextElemConstr()
            {
                this.disposePrevious();
                this.nextOrNull = RSGridColumn.constructor();
                return this.nextOrNull.asUntyped();
            }

            /// <summary>
            /// Appends the last pending element and marks the owner finished; a second call fails
            /// the ensure. With no elements started, the result stays EMPTY.
            /// </summary>
            public virtual void done()
            {
                SchemaException.ensure(!this.owner.isDone);
                this.disposePrevious();
                this.owner.isDone = true;
            }

            public ElemConstr(RSGridColumns.Constr owner)
            {
                this.owner = owner;
                if (owner == null)
                {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(((System.Object)owner));
                }
                this.nextOrNull = null;
            }

            [JavaFlags(4227073)]
            public override System.String ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(((System.Object)this));
            }

        }

    }

    [JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
    [JavaFlags(32)]
    [InnerAttribute()]
    public class ElemTraverser : ArrayTraverser
    {
        /// <summary>
        /// Index of the next element to visit; it starts at 0 and runs up to size().
        /// </summary>
        private int position;

        [JavaFlags(32770)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        private RSGridColumns owner;

        /// <summary>
        /// position is raised before the lookup, so get(position - 1) reads the element it pointed
        /// at; for a list of two, calls return elements 0 and 1, and a third call fails the hasNext
        /// check.
        /// </summary>
        public virtual SchemaTraverser next()
        {
            SchemaException.ensure(this.hasNext());
            this.position++;
            return this.owner.get(this.position - 1).traverser();
        }

        public virtual bool hasNext()
        {
            return this.position < this.owner.size();
        }

        public ElemTraverser(RSGridColumns owner)
        {
            this.owner = owner;
            if (owner == null)
            {
                com.ms.vjsharp.lang.ObjectImpl.getClass(((System.Object)owner));
            }
            this.position = 0;
        }

        [JavaFlags(4227073)]
        public override System.String ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(((System.Object)this));
        }

    }

}

}
