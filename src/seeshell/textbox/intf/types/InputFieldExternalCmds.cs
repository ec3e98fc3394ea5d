/*
 * Immutable list of InputFieldExternalCmd values over an ObjectArray, with the same copy-on-change
 * operations as InputFieldCmds, plus a nested accumulator. AccST collects commands posted through
 * the AccIntfFunc interface. It replaces the list it holds with a longer copy on each post and
 * hands the final list out once through getResult.
 */
namespace seeshell.textbox.intf.types
{
    using schema.runtime.err;
    using java.lang;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using schema.runtime.datatypes;

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class InputFieldExternalCmds : ImmObject
    {
        /// <summary>
        /// Shared empty list, also the starting value of every AccST.
        /// </summary>
        public static readonly InputFieldExternalCmds EMPTY = new InputFieldExternalCmds();
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

        private InputFieldExternalCmds(schema.runtime.@internal.datatypes.ObjectArray arr)
        {
            this.arr = arr;
        }

        public InputFieldExternalCmds() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
        {
        }

        public virtual bool eq(InputFieldExternalCmds obj)
        {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(object obj)
        {
            if (!(obj is InputFieldExternalCmds))
            {
                return false;
            }
            else
            {
                return eq((InputFieldExternalCmds)obj);
            }
        }

        public virtual int size()
        {
            return arr.size();
        }

        /// <summary>
        /// Rejecting null elements keeps the cast in get valid for every stored entry.
        /// </summary>
        public virtual InputFieldExternalCmds add(InputFieldExternalCmd elem)
        {
            SchemaException.ensure(elem != null);
            return new InputFieldExternalCmds(arr.add(elem));
        }

        public virtual InputFieldExternalCmds put(int i, InputFieldExternalCmd elem)
        {
            SchemaException.ensure(elem != null);
            return new InputFieldExternalCmds(arr.put(i, elem));
        }

        public virtual InputFieldExternalCmds insert(int pos, InputFieldExternalCmd elem)
        {
            SchemaException.ensure(elem != null);
            return new InputFieldExternalCmds(arr.insert(pos, elem));
        }

        public virtual InputFieldExternalCmds remove(int index)
        {
            return new InputFieldExternalCmds(arr.remove(index));
        }

        public virtual InputFieldExternalCmds move(int oldpos, int newpos)
        {
            return new InputFieldExternalCmds(arr.move(oldpos, newpos));
        }

        public virtual InputFieldExternalCmds concat(InputFieldExternalCmds obj)
        {
            // Adds obj's elements to a copy of this list one by one; an empty obj returns the
            // receiver unchanged.
            InputFieldExternalCmds lst = this;
            for (int i = 0; i < obj.size(); ++i)
            {
                lst = lst.add(obj.get(i));
            }
            return lst;
        }

        public virtual InputFieldExternalCmd get(int ix)
        {
            return (InputFieldExternalCmd)arr.get(ix);
        }

        public virtual int find(InputFieldExternalCmd elem)
        {
            return arr.find(elem);
        }

        public override string ToString()
        {
            StringBuffer sbuf = new StringBuffer();
            sbuf.append("[");
            for (int i = 0; i < size(); ++i)
            {
                sbuf.append(get(i));
                if (i < size() - 1)
                {
                    sbuf.append(", ");
                }
            }
            sbuf.append("]");
            return sbuf.ToString();
        }

        public override int GetHashCode()
        {
            return arr.GetHashCode();
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaInterfaces("1;seeshell/textbox/intf/types/InputFieldExternalCmds+AccIntfFunc;")]
        [JavaFlags(41)]
        public class AccST : AccIntfFunc
        {
            /// <summary>
            /// The accumulated list so far, or null once getResult has handed it out.
            /// </summary>
            private InputFieldExternalCmds resOrNull;

            public virtual InputFieldExternalCmds getResult()
            {
                // Takes the list and clears the field, so a second getResult, or a post after it,
                // fails the non-null check; each accumulator yields one result.
                InputFieldExternalCmds res = this.resOrNull;
                this.resOrNull = null;
                ocean.common.Err.ensure(res != null);
                return res;
            }

            public virtual void post(InputFieldExternalCmd cmd)
            {
                // Appending yields a new immutable list, which is stored back. Example: after two
                // posts on a fresh accumulator, the held list has size 2.
                InputFieldExternalCmds res = this.resOrNull;
                ocean.common.Err.ensure(res != null);
                res = res.add(cmd);
                this.resOrNull = res;
            }

            public AccST()
            {
                // Starts from the shared empty list, so the first post has a list to extend and
                // getResult with no posts returns EMPTY.
                this.resOrNull = InputFieldExternalCmds.EMPTY;
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }

        [JavaInterface]
        [JavaFlags(1545)]
        public interface AccIntfFunc
        {
            void post(InputFieldExternalCmd cmd);
        }
    }
}
