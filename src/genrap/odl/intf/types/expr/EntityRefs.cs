/*
 * Holds an immutable ordered list of EntityRef values backed by ObjectArray. Every change (add,
 * put, insert, remove, move, concat) returns a new EntityRefs around the array that the matching
 * ObjectArray operation returns. EMPTY and the public constructor both start from
 * ObjectArray.ZERO. Equality, hashing and find are those of the backing array.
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
    public class EntityRefs : ImmObject
    {
        /// <summary>
        /// Shared empty list; it and the public constructor both wrap ObjectArray.ZERO.
        /// </summary>
        public static readonly EntityRefs EMPTY = new EntityRefs();

        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

        private EntityRefs(schema.runtime.@internal.datatypes.ObjectArray arr)
        {
            this.arr = arr;
        }

        public EntityRefs() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
        {
        }

        public virtual bool eq(EntityRefs obj)
        {
            return this.arr.Equals(obj.arr);
        }

        public override bool Equals(Object obj)
        {
            return obj is EntityRefs && this.eq((EntityRefs)obj);
        }

        public virtual int size()
        {
            return this.arr.size();
        }

        /// <summary>
        /// Null elements are rejected here, as in put and insert, so these methods never place null
        /// in the list.
        /// </summary>
        public virtual EntityRefs add(EntityRef elem)
        {
            SchemaException.ensure(elem != null);
            return new EntityRefs(this.arr.add(elem));
        }

        public virtual EntityRefs put(int i, EntityRef elem)
        {
            SchemaException.ensure(elem != null);
            return new EntityRefs(this.arr.put(i, elem));
        }

        public virtual EntityRefs insert(int pos, EntityRef elem)
        {
            SchemaException.ensure(elem != null);
            return new EntityRefs(this.arr.insert(pos, elem));
        }

        public virtual EntityRefs remove(int index)
        {
            return new EntityRefs(this.arr.remove(index));
        }

        public virtual EntityRefs move(int oldpos, int newpos)
        {
            return new EntityRefs(this.arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements one at a time with add, creating an intermediate list per
        /// element, and returns this unchanged when obj is empty. For example, [A] concat [B, C]
        /// gives [A, B, C].
        /// </summary>
        public virtual EntityRefs concat(EntityRefs obj)
        {
            EntityRefs v = this;
            for (int i = 0; i < obj.size(); i++)
            {
                v = v.add(obj.get(i));
            }
            return v;
        }

        public virtual EntityRef get(int ix)
        {
            // Casts the stored object back to EntityRef; index handling is left to
            // ObjectArray.get.
            EntityRef ret = (EntityRef)this.arr.get(ix);
        return ret;
        }

        public virtual int find(EntityRef elem)
        {
            return this.arr.find(elem);
        }

        public override String ToString()
        {
            java.lang.StringBuffer res = new java.lang.StringBuffer();
            res.append("[");
            // Prints elements with ", " only between them, giving [{entityName=A},
            // {entityName=B}], or [] when the list is empty.
            for (int i = 0; i < this.size(); i++)
            {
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
            return this.arr.GetHashCode();
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
