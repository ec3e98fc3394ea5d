/*
 * Wraps an ObjectArray as an immutable list of TreeNodePtr values. Each edit returns a new
 * TreeNodesPtr over the array that the ObjectArray call returns, and equality and hashing are
 * delegated to that array. It mirrors TreeNodePtr one level up, holding a list of string lists.
 */
using System;
using ocean.common;
using schema.runtime;
using schema.runtime.err;

namespace genrap.ui.compLib.types
{
    /// <summary>
    /// Definicja maja postac : type A = [B].
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class TreeNodesPtr : schema.runtime.datatypes.ImmObject
    {
        // Wartosc zero typu tablic.
        public static readonly TreeNodesPtr EMPTY = new TreeNodesPtr();

        /// <summary>
        /// Backing array, readonly, so contents change only through new instances.
        /// </summary>
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

        private TreeNodesPtr(schema.runtime.@internal.datatypes.ObjectArray arr)
        {
            this.arr = arr;
        }

        public TreeNodesPtr()
            : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
        {
        }

        public virtual bool eq(TreeNodesPtr obj)
        {
            return arr.Equals(obj.arr);
        }

        override public bool Equals(Object obj)
        {
            return (obj is TreeNodesPtr) && eq((TreeNodesPtr) obj);
        }

        public virtual int size()
        {
            return arr.size();
        }

        /// <summary>
        /// A null element is refused through SchemaException.ensure; put and insert apply the same
        /// rule.
        /// </summary>
        public virtual TreeNodesPtr add(TreeNodePtr elem)
        {
            SchemaException.ensure(elem != null);
            return new TreeNodesPtr(arr.add(elem));
        }

        public virtual TreeNodesPtr put(int i, TreeNodePtr elem)
        {
            SchemaException.ensure(elem != null);
            return new TreeNodesPtr(arr.put(i, elem));
        }

        public virtual TreeNodesPtr insert(int pos, TreeNodePtr elem)
        {
            SchemaException.ensure(elem != null);
            return new TreeNodesPtr(arr.insert(pos, elem));
        }

        public virtual TreeNodesPtr remove(int index)
        {
            return new TreeNodesPtr(arr.remove(index));
        }

        public virtual TreeNodesPtr move(int oldpos, int newpos)
        {
            return new TreeNodesPtr(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Adds obj's elements one by one; e.g. [p] concat [q, r] builds [p, q], then [p, q, r]. An
        /// empty obj returns this unchanged.
        /// </summary>
        public virtual TreeNodesPtr concat(TreeNodesPtr obj)
        {
            TreeNodesPtr acc = this;
            for (int i = 0; i < obj.size(); i++)
            {
                acc = acc.add(obj.get(i));
            }
            return acc;
        }

        /// <summary>
        /// Casts the stored object back to TreeNodePtr; add, put and insert only store TreeNodePtr
        /// values.
        /// </summary>
        public virtual TreeNodePtr get(int ix)
        {
            return (TreeNodePtr)arr.get(ix);
        }

        public virtual int find(TreeNodePtr elem)
        {
            return arr.find(elem);
        }

        /// <summary>
        /// Each element prints through TreeNodePtr.ToString, so the output nests, e.g. "[[a, b],
        /// [c]]"; an empty list gives "[]".
        /// </summary>
        override public String ToString()
        {
            var result = new java.lang.StringBuffer();
            result.append("[");
            for (int i = 0; i < this.size(); i++)
            {
                result.append(get(i));
                if (i < size() - 1) result.append(", ");
            }
            result.append("]");
            return result.ToString(); 
        }

        override public int GetHashCode()
        {
            return arr.GetHashCode();
        }

        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
