/*
 * Holds an ordered, immutable list of ScrollBarExternalCmd over an ObjectArray; each edit returns
 * a new list object instead of changing this one's field. AccST builds such a list one post at a
 * time for a handler's deliverer, starting from EMPTY, and hands it out once through getResult.
 * AccIntfFunc is the one-method view a handler receives.
 */
using System;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace seeshell.scrollbar.intf.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ScrollBarExternalCmds : ImmObject
    {
        /// <summary>
        /// Shared empty list that every AccST starts from.
        /// </summary>
        public static readonly ScrollBarExternalCmds EMPTY = new ScrollBarExternalCmds();
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

        private ScrollBarExternalCmds(schema.runtime.@internal.datatypes.ObjectArray arr)
        {
            this.arr = arr;
        }

        /// <summary>
        /// Starts from ObjectArray.ZERO, the same contents as EMPTY.
        /// </summary>
        public ScrollBarExternalCmds() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
        {
        }

        public virtual bool eq(ScrollBarExternalCmds obj)
        {
            // Compares the underlying arrays. obj must be non-null here; Equals screens out null
            // and other types before calling this.
            return arr.Equals(obj.arr);
        }

        public override bool Equals(Object obj)
        {
            if (obj is ScrollBarExternalCmds && eq((ScrollBarExternalCmds) obj))
            {
                return true;
            }

            return false;
        }

        public virtual int size()
        {
            return arr.size();
        }

        /// <summary>
        /// add, put and insert each reject a null element through SchemaException.ensure, so every
        /// stored element is non-null.
        /// </summary>
        public virtual seeshell.scrollbar.intf.types.ScrollBarExternalCmds add(seeshell.scrollbar.intf.types.ScrollBarExternalCmd elem)
        {
            SchemaException.ensure(elem != null);
            return new ScrollBarExternalCmds(arr.add(elem));
        }

        public virtual seeshell.scrollbar.intf.types.ScrollBarExternalCmds put(int i,
                                                                               seeshell.scrollbar.intf.types.ScrollBarExternalCmd elem)
        {
            SchemaException.ensure(elem != null);
            return new ScrollBarExternalCmds(arr.put(i, elem));
        }

        public virtual seeshell.scrollbar.intf.types.ScrollBarExternalCmds insert(int pos,
                                                                                  seeshell.scrollbar.intf.types.ScrollBarExternalCmd elem)
        {
            SchemaException.ensure(elem != null);
            return new ScrollBarExternalCmds(arr.insert(pos, elem));
        }

        public virtual seeshell.scrollbar.intf.types.ScrollBarExternalCmds remove(int index)
        {
            return new ScrollBarExternalCmds(arr.remove(index));
        }

        public virtual seeshell.scrollbar.intf.types.ScrollBarExternalCmds move(int oldpos,
                                                                                int newpos)
        {
            return new ScrollBarExternalCmds(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements in order, creating a new list on each add. For example, [redraw]
        /// concat [setSize(s), redraw] gives [redraw, setSize(s), redraw]. An empty obj returns
        /// this same instance.
        /// </summary>
        public virtual seeshell.scrollbar.intf.types.ScrollBarExternalCmds concat(seeshell.scrollbar.intf.types.ScrollBarExternalCmds obj)
        {
            ScrollBarExternalCmds res = this;
            for (int i = 0; i < obj.size(); ++i)
            {
                res = res.add(obj.get(i));
            }

            return res;
        }

        public virtual seeshell.scrollbar.intf.types.ScrollBarExternalCmd get(int ix)
        {
            // The cast holds because elements only enter through add, put and insert, which take
            // ScrollBarExternalCmd.
            ScrollBarExternalCmd @return = (ScrollBarExternalCmd) arr.get(ix);
            return @return;
        }

        public virtual int find(seeshell.scrollbar.intf.types.ScrollBarExternalCmd elem)
        {
            return arr.find(elem);
        }

        /// <summary>
        /// Joins the element texts with a comma and a space inside brackets: an empty list gives []
        /// and a single redraw gives [redraw].
        /// </summary>
        public override String ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("[");
            for (int i = 0; i < size(); ++i)
            {
                sb.Append(get(i));
                if (i < size() - 1)
                {
                    sb.Append(", ");
                }
            }

            sb.Append("]");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            return arr.GetHashCode();
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(41)]
        [com.ms.vjsharp.cor.JavaInterfaces("1;seeshell/scrollbar/intf/types/ScrollBarExternalCmds+AccIntfFunc;")]
        public class AccST : ScrollBarExternalCmds.AccIntfFunc
        {
            /// <summary>
            /// Null after getResult. post and getResult both check it with Err.ensure, so each
            /// accumulator can be drained only once and cannot be posted to afterwards.
            /// </summary>
            private ScrollBarExternalCmds resOrNull;

            /// <summary>
            /// A second call fails the ensure check, because the first call cleared the field.
            /// </summary>
            public virtual ScrollBarExternalCmds getResult()
            {
                ScrollBarExternalCmds @return = this.resOrNull;
                this.resOrNull = null;

                ocean.common.Err.ensure(@return != null);
                return @return;
            }

            /// <summary>
            /// Keeps post order; for example, post(createRedraw()) then post(createSetSize(s))
            /// gives [redraw, setSize(s)].
            /// </summary>
            public virtual void post(ScrollBarExternalCmd cmd)
            {
                ScrollBarExternalCmds @return = this.resOrNull;

                ocean.common.Err.ensure(@return != null);
                this.resOrNull = @return.add(cmd);
            }

            public AccST()
            {
                this.resOrNull = ScrollBarExternalCmds.EMPTY;
            }

            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual Object MemberwiseClone()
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

        [com.ms.vjsharp.cor.JavaInterface]
        [com.ms.vjsharp.cor.JavaFlags(1545)]
        public interface AccIntfFunc
        {
            void post(seeshell.scrollbar.intf.types.ScrollBarExternalCmd cmd);
        }
    }
}
