/*
 * Holds an immutable, ordered list of PromptSetFromListExtCmd values on top of an ObjectArray. The
 * add, put, insert, remove and move methods each return a new list wrapping the array's result
 * instead of changing this one. EMPTY is the shared empty list, and the public constructor also
 * starts from ObjectArray.ZERO. AccST is a one-shot builder behind the AccIntfFunc callback: each
 * post replaces its held list with one that has one more element appended, and getResult hands
 * that list over and clears the builder. Equality, hashing and find all defer to the underlying
 * ObjectArray.
 */
using System;
using com.ms.vjsharp.cor;

namespace genrap.ui.appLogic.mgrs.prompting.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class PromptSetFromListExtCmds : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Shared empty instance, reused by AccST as its starting value.
        /// </summary>
        public static readonly types.PromptSetFromListExtCmds EMPTY = new PromptSetFromListExtCmds(schema.runtime.@internal.datatypes.ObjectArray.ZERO);
        /// <summary>
        /// Backing storage; elements are held as Object and cast back to PromptSetFromListExtCmd in
        /// get.
        /// </summary>
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

        private PromptSetFromListExtCmds(schema.runtime.@internal.datatypes.ObjectArray arr)
        {
            this.arr = arr;
        }

        public PromptSetFromListExtCmds()
            : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
        {
        }

        /// <summary>
        /// Callback that receives commands one at a time; AccST collects them into a list.
        /// </summary>
        [JavaInterface]
        [JavaFlags(1545)]
        public interface AccIntfFunc
        {
            void post(types.PromptSetFromListExtCmd cmd);
        }

        [JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/PromptSetFromListExtCmds+AccIntfFunc;")]
        [JavaFlags(41)]
        public class AccST : types.PromptSetFromListExtCmds.AccIntfFunc
        {
            /// <summary>
            /// Current partial result, or null once getResult has taken it.
            /// </summary>
            private types.PromptSetFromListExtCmds resOrNull;

            public virtual types.PromptSetFromListExtCmds getResult()
            {
                types.PromptSetFromListExtCmds ret;
                // getResult can succeed only once per builder: after it clears resOrNull, a second
                // getResult or any later post fails its Err.ensure check. For example, post(a),
                // post(b), getResult() yields [a, b], and a following post(c) fails.
                ocean.common.Err.ensure((ret = resOrNull) != null);
                resOrNull = null;
                return ret;
            }

            public virtual void post(types.PromptSetFromListExtCmd cmd)
            {
                types.PromptSetFromListExtCmds res;
                ocean.common.Err.ensure((res = resOrNull) != null);
                // Reassigns rather than mutates, because add returns a new list.
                resOrNull = res.add(cmd);
            }

            public AccST()
            {
                resOrNull = types.PromptSetFromListExtCmds.EMPTY;
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual Object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override System.String ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }

        public virtual Boolean eq(types.PromptSetFromListExtCmds obj)
        {
            // Compares the backing arrays, so both order and element equality matter.
            return this.arr.Equals(obj.arr);
        }

        public override Boolean Equals(Object obj)
        {
            return obj is types.PromptSetFromListExtCmds && eq((types.PromptSetFromListExtCmds)obj);
        }

        public virtual int size()
        {
            return this.arr.size();
        }

        public virtual types.PromptSetFromListExtCmds add(types.PromptSetFromListExtCmd elem)
        {
            // Null elements are rejected by add, put and insert; remove and move take only
            // positions.
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new types.PromptSetFromListExtCmds(this.arr.add(elem));
        }

        public virtual types.PromptSetFromListExtCmds put(int i, types.PromptSetFromListExtCmd elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new types.PromptSetFromListExtCmds(this.arr.put(i, elem));
        }

        public virtual types.PromptSetFromListExtCmds insert(int pos, types.PromptSetFromListExtCmd elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new types.PromptSetFromListExtCmds(this.arr.insert(pos, elem));
        }

        public virtual types.PromptSetFromListExtCmds remove(int index)
        {
            return new types.PromptSetFromListExtCmds(this.arr.remove(index));
        }

        public virtual types.PromptSetFromListExtCmds move(int oldpos, int newpos)
        {
            return new types.PromptSetFromListExtCmds(this.arr.move(oldpos, newpos));
        }

        public virtual types.PromptSetFromListExtCmds concat(types.PromptSetFromListExtCmds obj)
        {
            // Appends obj's elements one at a time, creating a new list for each element; when obj
            // is empty, this same instance is returned. For example, [a] concat [b, c] gives [a,
            // b, c] through the intermediate [a, b].
            types.PromptSetFromListExtCmds ret = this;
            for (int i = 0; i < obj.size(); i++)
            {
                ret = ret.add(obj.get(i));
            }
            return ret;
        }

        public virtual types.PromptSetFromListExtCmd get(int ix)
        {
            return (types.PromptSetFromListExtCmd)this.arr.get(ix);
        }

        public virtual int find(types.PromptSetFromListExtCmd elem)
        {
            return this.arr.find(elem);
        }

        public override System.String ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("[");
            for (int i = 0; i < this.size(); i++)
            {
                sb.Append(this.get(i));
                // The separator goes only between elements, so two elements give "[x, y]" and an
                // empty list gives "[]".
                if (i < this.size() - 1)
                {
                    sb.Append(", ");
                }
            }
            sb.Append("]");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            return this.arr.GetHashCode();
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
