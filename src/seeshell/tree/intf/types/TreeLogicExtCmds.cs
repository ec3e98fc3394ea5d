using System;

namespace seeshell.tree.intf.types
{
    /// <summary>
    /// Sequence of <see cref="TreeLogicExtCmd"/>s. Instances of this class are
    /// <b>immutable</b> - all methods of this class create new instances rather than
    /// modify existing values.
    /// </summary>
    public class TreeLogicExtCmds : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Shared empty sequence. AccST starts from it, and it is safe to share because no method
        /// changes a sequence in place.
        /// </summary>
        public static readonly seeshell.tree.intf.types.TreeLogicExtCmds EMPTY;
        /// <summary>
        /// Backing array. Every operation returns a new wrapper around the array result and never
        /// changes this field.
        /// </summary>
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        
        private TreeLogicExtCmds(schema.runtime.@internal.datatypes.ObjectArray arr)
        {
            this.arr = arr;
        }

        static TreeLogicExtCmds()
        {
            EMPTY = new TreeLogicExtCmds(schema.runtime.@internal.datatypes.ObjectArray.ZERO);
        }
        
        /// <summary>Constructor to create a new empty sequence.</summary>
        public TreeLogicExtCmds() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
        {
        }
        
        /// <summary>Test for equivalence between two sequences (equals TRUE only for
        /// elements-by-elements structural equivalent sequences).</summary>
        public virtual bool eq(seeshell.tree.intf.types.TreeLogicExtCmds obj)
        {
            // Throws if obj is null, unlike the other eq methods. Equals only calls it after a
            // type test, so that path is never null.
            return this.arr.Equals((System.Object)(obj.arr));
        }
        
        public override bool Equals(System.Object obj)
        {
            return ((((obj is seeshell.tree.intf.types.TreeLogicExtCmds)) && this.eq(((seeshell.tree.intf.types.TreeLogicExtCmds)(obj))))) ? (true) : (false);
        }
        
        /// <summary>Returns the number of elements in the sequence.</summary>
        public virtual int size()
        {
            return this.arr.size();
        }
        
        /// <summary>Appends an element to the end of the sequence. <p>Preconditions:
        /// true<br>
        /// Postconditions: <code>elem instanceof</code><a
        /// href="TreeLogicExtCmd.html"><code>TreeLogicExtCmd</code></a></p>
        /// </summary>
        public virtual seeshell.tree.intf.types.TreeLogicExtCmds add(seeshell.tree.intf.types.TreeLogicExtCmd elem)
        {
            // Null elements are refused, so get never returns null for a valid index.
            schema.runtime.err.SchemaException.ensure(((System.Object)(elem) != null));
            return new seeshell.tree.intf.types.TreeLogicExtCmds(this.arr.add(((System.Object)(elem))));
        }
        
        /// <summary>Replaces the value at the specified position in the sequence. <p>Index bounds:
        /// <code>0 &lt;= index &lt; size()</code></p><p>Preconditions: true<br>
        /// Postconditions: <code>elem instanceof</code> <a
        /// href="TreeLogicExtCmd.html"><code>TreeLogicExtCmd</code></a></p>
        /// </summary>
        public virtual seeshell.tree.intf.types.TreeLogicExtCmds put(int i, seeshell.tree.intf.types.TreeLogicExtCmd elem)
        {
            schema.runtime.err.SchemaException.ensure(((System.Object)(elem) != null));
            return new seeshell.tree.intf.types.TreeLogicExtCmds(this.arr.put(i, ((System.Object)(elem))));
        }
        
        /// <summary>Inserts an object at a specified position. The preceding element gets
        /// the previous position of the object and all following elements are moved
        /// backwards. <p>Index bounds: <code>0 &lt;= pos &lt;= size()</code></p><p>Preconditions:
        /// true<br>
        /// Postconditions: <code>elem instanceof</code> <a
        /// href="TreeLogicExtCmd.html"><code>TreeLogicExtCmd</code></a></p>
        /// </summary>
        public virtual seeshell.tree.intf.types.TreeLogicExtCmds insert(int pos, seeshell.tree.intf.types.TreeLogicExtCmd elem)
        {
            schema.runtime.err.SchemaException.ensure(((System.Object)(elem) != null));
            return new seeshell.tree.intf.types.TreeLogicExtCmds(this.arr.insert(pos, ((System.Object)(elem))));
        }
        
        /// <summary>Removes an element at a specified position. <p>Index bounds:
        /// <code>0 &lt;= index &lt; size()</code></p><p>Preconditions: true<br>
        /// Postconditions: true</p></summary>
        public virtual seeshell.tree.intf.types.TreeLogicExtCmds remove(int index)
        {
            // The index is not checked here. Bounds handling is left to ObjectArray.remove.
            return new seeshell.tree.intf.types.TreeLogicExtCmds(this.arr.remove(index));
        }
        
        /// <summary>Moves an object to a new position in the sequence. The object is
        /// identified by the original position. <p>Index bounds: <code>0 &lt;= posFrom &lt;
        /// size(), 0 &lt;= posTo &lt; size()</code></p><p>Preconditions: true<br>
        /// Postconditions: true</p></summary>
        public virtual seeshell.tree.intf.types.TreeLogicExtCmds move(int oldpos, int newpos)
        {
            // Both positions must lie in 0..size()-1. They are passed to ObjectArray.move
            // unchecked.
            return new seeshell.tree.intf.types.TreeLogicExtCmds(this.arr.move(oldpos, newpos));
        }
        
        /// <summary>Concatenates two sequences into a new sequence (elements from obj are
        /// appended at the end of this).</summary>
        public virtual seeshell.tree.intf.types.TreeLogicExtCmds concat(seeshell.tree.intf.types.TreeLogicExtCmds obj)
        {
            // Builds the result one add at a time, so each element passes the null check and this
            // sequence stays unchanged. Concatenating EMPTY returns this same instance.
            seeshell.tree.intf.types.TreeLogicExtCmds res = this;
            for (int i = 0; i < obj.size(); i++)
            {
                res = res.add(obj.get(i));
            }

            return res;
        }
        
        /// <summary>Returns element at a given position. <p>Index bounds: <code>0 &lt;=
        /// index &lt; size()</code></p><p>Preconditions: true<br>
        /// Postconditions: <code>RESULT</code> <code>instanceof</code> <a
        /// href="TreeLogicExtCmd.html"><code>TreeLogicExtCmd</code></a></p>
        /// </summary>
        public virtual seeshell.tree.intf.types.TreeLogicExtCmd get(int ix)
        {
            // The cast cannot fail for stored elements, because add, put and insert accept only
            // TreeLogicExtCmd values.
            return (seeshell.tree.intf.types.TreeLogicExtCmd)(this.arr.get(ix));
        }
        
        /// <summary>Returns index of the first match or <i>-1</i>.</summary>
        public virtual int find(seeshell.tree.intf.types.TreeLogicExtCmd elem)
        {
            // Matching depends on ObjectArray and the elements' Equals, so a structurally equal
            // command is found even if it is a different object.
            return this.arr.find(((System.Object)(elem)));
        }
        
        ///<summary>Returns string representation of the specified value of the type.</summary>
        public override System.String ToString()
        {
            java.lang.StringBuffer res = new java.lang.StringBuffer();
            res.append("[");
            for (int i = 0; i < this.size(); i++)
            {
                res.append((System.Object)(this.get(i)));
                // A separator goes between elements only, so an empty sequence prints as [] and
                // one element as [x].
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
        
        /// <summary>
        /// A convenience accumulator class to provide custom accumulators for
        /// this type without the need to keep and pass accumulator objects around - see
        /// also <a href="TreeLogicExtCmds.AccIntfFunc.html"><code>AccIntfFunc</code></a>.
        /// </summary>
        public class AccST : seeshell.tree.intf.types.TreeLogicExtCmds.AccIntfFunc
        {
            /// <summary>
            /// Null means a result was taken and the accumulator has not been given a new start
            /// value. The constructor starts it at EMPTY.
            /// </summary>
            private seeshell.tree.intf.types.TreeLogicExtCmds resOrNull;
            /// <summary>Returns the result of accumulating values so far and resets the state
            /// of the accumulator, so that it can start the next accumulation process.
            /// </summary>
            public virtual seeshell.tree.intf.types.TreeLogicExtCmds getResult()
            {
                seeshell.tree.intf.types.TreeLogicExtCmds accRes = this.resOrNull;
                // The field is cleared before the check, so a second getResult without a new start
                // throws, and so does any later post.
                this.resOrNull = ((seeshell.tree.intf.types.TreeLogicExtCmds)(null));
                // Fails when the result was already taken. The field stays null after this call.
                ocean.common.Err.ensure(((System.Object)(accRes) != null));
                return accRes;
            }
            
            /// <summary>Accepts a called object (implements
            /// <a href="TreeLogicExtCmds.AccIntfFunc.html#post(seeshell.tree.intf.types.TreeLogicExtCmd)"><code>AccIntfFunc.post(TreeLogicExtCmd)</code></a>).
            /// </summary>
            public virtual void post(seeshell.tree.intf.types.TreeLogicExtCmd cmd)
            {
                seeshell.tree.intf.types.TreeLogicExtCmds accRes = this.resOrNull;
                // Posting after getResult throws here, because the accumulator is not reset to
                // EMPTY.
                ocean.common.Err.ensure(((System.Object)(accRes) != null));
                accRes = accRes.add(cmd);
                this.resOrNull = accRes;
            }

            ///<summary>Provides the default object string representation.</summary>
            public override System.String ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
            
            public AccST() : base()
            {
                // Starts with an empty sequence so post works right away and getResult on a fresh
                // accumulator returns EMPTY.
                this.resOrNull = seeshell.tree.intf.types.TreeLogicExtCmds.EMPTY;
            }
        }
        
        /// <summary>
        /// An interface for accumulating functions defined for this type.
        /// </summary>
        public interface AccIntfFunc
        {
            /// <summary>Accepts a command.</summary>
            void post(seeshell.tree.intf.types.TreeLogicExtCmd cmd);
        }
    }
}
