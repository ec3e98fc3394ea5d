/*
 * Holds an immutable list of ForEntity elements in an ObjectArray kept in a readonly field. Each
 * change method returns a new ForEntities. Equality, hashing and search are delegated to the
 * array. Instances start empty, from EMPTY or the public constructor.
 */
namespace genrap.odl.intf.types.expr
{
    using System;

    using ocean.common;
    using schema.runtime;
    using schema.runtime.err;
    using schema.runtime.datatypes;

    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ForEntities : ImmObject
    {
        /// <summary>
        /// Shared empty instance wrapping ObjectArray.ZERO, the starting point for building lists
        /// with add.
        /// </summary>
        public static readonly ForEntities EMPTY = new ForEntities();

        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

        /// <summary>
        /// Private, so outside code obtains lists only through EMPTY, the public constructor and
        /// the change methods; add, put and insert check elements for null.
        /// </summary>
        private ForEntities(schema.runtime.@internal.datatypes.ObjectArray arr)
        {
            this.arr = arr;
        }

        public ForEntities() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
        {
        }

        public virtual bool eq(ForEntities obj)
        {
            return this.arr.Equals(obj.arr);
        }

        public override bool Equals(Object obj)
        {
            return obj is ForEntities && this.eq((ForEntities)obj);
        }

        public virtual int size()
        {
            return this.arr.size();
        }

        public virtual ForEntities add(ForEntity elem)
        {
            SchemaException.ensure(elem != null);
            return new ForEntities(this.arr.add(elem));
        }

        public virtual ForEntities put(int i, ForEntity elem)
        {
            SchemaException.ensure(elem != null);
            return new ForEntities(this.arr.put(i, elem));
        }

        public virtual ForEntities insert(int pos, ForEntity elem)
        {
            SchemaException.ensure(elem != null);
            return new ForEntities(this.arr.insert(pos, elem));
        }

        public virtual ForEntities remove(int index)
        {
            return new ForEntities(this.arr.remove(index));
        }

        /// <summary>
        /// Moves one element from oldpos to newpos through ObjectArray.move and wraps the result,
        /// leaving the receiver unchanged.
        /// </summary>
        public virtual ForEntities move(int oldpos, int newpos)
        {
            return new ForEntities(this.arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends each element of obj in order using add. For example, [x] concat [y, z] yields
        /// [x, y, z] after two intermediate lists, and concat with EMPTY returns this.
        /// </summary>
        public virtual ForEntities concat(ForEntities obj)
        {
            ForEntities v = this;
            for (int i = 0; i < obj.size(); i++)
            {
                v = v.add(obj.get(i));
            }
            return v;
        }

        public virtual ForEntity get(int ix)
        {
            ForEntity ret = (ForEntity)this.arr.get(ix);
        return ret;
        }

        public virtual int find(ForEntity elem)
        {
            return this.arr.find(elem);
        }

        public override String ToString()
        {
            java.lang.StringBuffer res = new java.lang.StringBuffer();
            res.append("[");
            for (int i = 0; i < this.size(); i++)
            {
                // Each element is rendered by its own ToString, with ", " placed only between
                // neighbours.
                res.append((Object)this.get(i));
                if (i < this.size() - 1)
                {
                    res.append(", ");
                }
            }
            res.append("]");
            return res.ToString();
        }

        public override int GetHashCode()
        {
            // Uses the backing array's hash, matching eq, which also compares the arrays.
            return this.arr.GetHashCode();
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
