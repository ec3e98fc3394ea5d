/*
 * Wraps an ObjectArray of PasteExtCmd values as an immutable list. Add, put, insert, remove and
 * move each return a new wrapper around the array that the ObjectArray operation returns, and
 * leave this one unchanged. Equality and hashing both pass through to the wrapped array. The
 * nested AccST builds a list through the AccIntfFunc post method, starting from EMPTY. Callers
 * post any number of commands and then call getResult once, after which that accumulator can no
 * longer be used.
 */
namespace genrap.ui.appLogic.mgrs.types
{
    using com.ms.vjsharp.cor;
    
    
    /// <summary>Immutable Class</summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class PasteExtCmds : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Shared empty list backed by ObjectArray.ZERO; each new AccST starts from it.
        /// </summary>
        public static readonly PasteExtCmds EMPTY = new PasteExtCmds();
        
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        
        private PasteExtCmds(schema.runtime.@internal.datatypes.ObjectArray arr)
        {
            this.arr = arr;
        }
        
        public PasteExtCmds() : 
                this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
        {
        }
        
        /// <summary> equals
        /// </summary>
        public virtual bool eq(PasteExtCmds obj)
        {
            // Compares the wrapped arrays with their Equals, which matches GetHashCode because
            // that also passes through to the array.
            return this.arr.Equals(obj.arr);
        }
        
        public override bool Equals(object obj)
        {
            return ((obj is PasteExtCmds) 
                        && this.eq(((PasteExtCmds)(obj))));
        }
        
        public virtual int size()
        {
            return arr.size();
        }
        
        /// <summary> add
        /// </summary>
        public virtual PasteExtCmds add(PasteExtCmd elem)
        {
            // Only add, put and insert check the element for null before it enters the array.
            schema.runtime.err.SchemaException.ensure((elem != null));
            return new PasteExtCmds(arr.add(elem));
        }
        
        /// <summary> put
        /// </summary>
        public virtual PasteExtCmds put(int i, PasteExtCmd elem)
        {
            schema.runtime.err.SchemaException.ensure((elem != null));
            return new PasteExtCmds(arr.put(i, elem));
        }
        
        /// <summary> insert
        /// </summary>
        public virtual PasteExtCmds insert(int pos, PasteExtCmd elem)
        {
            schema.runtime.err.SchemaException.ensure((elem != null));
            return new PasteExtCmds(arr.insert(pos, elem));
        }
        
        /// <summary> remove
        /// </summary>
        public virtual PasteExtCmds remove(int index)
        {
            return new PasteExtCmds(arr.remove(index));
        }
        
        /// <summary> move
        /// </summary>
        public virtual PasteExtCmds move(int oldpos, int newpos)
        {
            return new PasteExtCmds(arr.move(oldpos, newpos));
        }
        
        /// <summary> concat
        /// </summary>
        public virtual PasteExtCmds concat(PasteExtCmds obj)
        {
            // Starts from this and adds obj's elements one at a time, each add making a new
            // wrapper. For example, [a] concat [b, c] builds [a, b] and then [a, b, c]. An empty
            // obj returns this same instance.
            PasteExtCmds res = this;
            int i;
            for (i = 0; (i < obj.size()); i = (i + 1))
            {
                res = res.add(obj.get(i));
            }
            return res;
        }
        
        public virtual PasteExtCmd get(int ix)
        {
            // The private constructor only receives ZERO or arrays that the typed methods
            // produced, so the cast recovers the PasteExtCmd that was stored.
            return ((PasteExtCmd)(this.arr.get(ix)));
        }
        
        public virtual int find(PasteExtCmd elem)
        {
            return this.arr.find(elem);
        }
        
        /// <summary>
        /// Puts ", " only between elements, so an empty list prints [] and two elements print [a,
        /// b].
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("[");
            int i;
            for (i = 0; (i < this.size()); i = (i + 1))
            {
                sb.append(this.get(i));
                if ((i < (this.size() - 1)))
                {
                    sb.append(", ");
                }
            }
            sb.append("]");
            return sb.ToString();
        }
        
        public override int GetHashCode()
        {
            return this.arr.GetHashCode();
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        [JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/PasteExtCmds+AccIntfFunc;")]
        [JavaFlags(41)]
        public class AccST : AccIntfFunc
        {
            /// <summary>
            /// Running result; it is null once getResult has handed it out.
            /// </summary>
            private PasteExtCmds resOrNull;
            
            /// <summary>
            /// Returns the collected list and clears the field. A second getResult, or a post after
            /// it, then finds null and fails the ensure check.
            /// </summary>
            public virtual PasteExtCmds getResult()
            {
                PasteExtCmds result = this.resOrNull;
                this.resOrNull = null;
                ocean.common.Err.ensure((result != null));
                return result;
            }
            
            public virtual void post(PasteExtCmd cmd)
            {
                // Replaces the held list with a new one that has cmd appended; add is what checks
                // cmd for null.
                PasteExtCmds result = this.resOrNull;
                ocean.common.Err.ensure((result != null));
                result = result.add(cmd);
                this.resOrNull = result;
            }
            
            public AccST()
            {
                this.resOrNull = PasteExtCmds.EMPTY;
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
        
        [JavaInterface()]
        [JavaFlags(1545)]
        public interface AccIntfFunc
        {
            void post(PasteExtCmd cmd);
        }
    }
}
