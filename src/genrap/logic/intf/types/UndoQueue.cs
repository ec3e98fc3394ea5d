/*
 * Bundles undo state into one immutable value: a tail ReportState, the undo command list, the redo
 * command list, and the current undo and redo group types. create and every set method reject null
 * arguments and return a fresh instance, so callers replace the whole queue rather than edit it.
 * eq compares all five fields one by one, and GetHashCode folds their hashes together and caches
 * the result.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.io;
using java.util;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UndoQueue : ImmObject
    {

        /// <summary>
        /// This is the only way to build a queue from scratch, since the constructor is private.
        /// Each of the five arguments must be non-null or SchemaException.ensure fails.
        /// </summary>
        public static UndoQueue create(ReportState tail, UndoCmds cmds, UndoCmds redo, ReportCmdGroupType currUndo, ReportCmdGroupType currRedo)
        {
            SchemaException.ensure(tail != null);
            SchemaException.ensure(cmds != null);
            SchemaException.ensure(redo != null);
            SchemaException.ensure(currUndo != null);
            SchemaException.ensure(currRedo != null);
            return new UndoQueue(tail, cmds, redo, currUndo, currRedo);
        }

        public virtual ReportState getTail()
        {
            return tail;
        }

        public virtual UndoCmds getCmds()
        {
            return cmds;
        }

        public virtual UndoCmds getRedo()
        {
            return redo;
        }

        public virtual ReportCmdGroupType getCurrUndo()
        {
            return currUndo;
        }

       

        public virtual ReportCmdGroupType getCurrRedo()
        {
            return currRedo;
        }

        
        /// <summary>
        /// Copies the other four fields unchanged into the new instance, and every setter follows
        /// this pattern. So setTail(t).setCmds(c) yields a queue with both fields replaced and
        /// leaves the original untouched.
        /// </summary>
        public virtual UndoQueue setTail(ReportState tail)
        {
            SchemaException.ensure(tail != null);
            return new UndoQueue(tail, cmds, redo, currUndo, currRedo);
        }

        
        public virtual UndoQueue setCmds(UndoCmds cmds)
        {
            SchemaException.ensure(cmds != null);
            return new UndoQueue(tail, cmds, redo, currUndo, currRedo);
        }

        
        public virtual UndoQueue setRedo(UndoCmds redo)
        {
            SchemaException.ensure(redo != null);
            return new UndoQueue(tail, cmds, redo, currUndo, currRedo);
        }

        
        public virtual UndoQueue setCurrUndo(ReportCmdGroupType currUndo)
        {
            SchemaException.ensure(currUndo != null);
            return new UndoQueue(tail, cmds, redo, currUndo, currRedo);
        }

        public virtual UndoQueue setCurrRedo(ReportCmdGroupType currRedo)
        {
            SchemaException.ensure(currRedo != null);
            return new UndoQueue(tail, cmds, redo, currUndo, currRedo);
        }

        public override bool Equals(Object obj)
        {
            return (obj is UndoQueue) && eq((UndoQueue) obj);
        }

        public virtual bool eq(UndoQueue obj)
        {
            if (obj == null)
                return false;
            // Reference equality short-circuits before the field comparisons. Those run in order
            // and stop at the first mismatch.
            if (this == obj)
                return true;
            return eqTail(this, obj) && eqCmds(this, obj) && eqRedo(this, obj) && eqCurrUndo(this, obj) && eqCurrRedo(this, obj);
        }

        private static bool eqTail(UndoQueue o1, UndoQueue o2)
        {
            ReportState t1 = o1.getTail();
            ReportState t2 = o2.getTail();
            // A null tail matches only another null tail. Otherwise the comparison uses
            // ReportState.eq rather than reference identity, and the other eq helpers apply the
            // same rule to their own field.
            if (t1 == null)
            {
                return t2 == null;
            }
            return t2 != null && t1.eq(t2);
        }

        private static bool eqCmds(UndoQueue o1, UndoQueue o2)
        {
            UndoCmds t1 = o1.getCmds();
            UndoCmds t2 = o2.getCmds();
            if (t1 == null)
            {
                return t2 == null;
            }
            return t2 != null && t1.eq(t2);
        }

        private static bool eqRedo(UndoQueue o1, UndoQueue o2)
        {
            UndoCmds r1 = o1.getRedo();
            UndoCmds r2 = o2.getRedo();
            if (r1 == null)
            {
                return r2 == null;
            }
            return r2 != null && r1.eq(r2);
        }

        private static bool eqCurrUndo(UndoQueue o1, UndoQueue o2)
        {
            ReportCmdGroupType c1 = o1.getCurrUndo();
            ReportCmdGroupType c2 = o2.getCurrUndo();
            if (c1 == null)
            {
                return c2 == null;
            }
            return c2 != null && c1.eq(c2);
        }

        private static bool eqCurrRedo(UndoQueue o1, UndoQueue o2)
        {
            ReportCmdGroupType c1 = o1.getCurrRedo();
            ReportCmdGroupType c2 = o2.getCurrRedo();
            if (c1 == null)
            {
                return c2 == null;
            }
            return c2 != null && c1.eq(c2);
        }


        public override System.String ToString()
        {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("tail=");
            buf.append((Object) getTail());
            buf.append(", ");
            buf.append("cmds=");
            buf.append((Object) getCmds());
            buf.append(", ");
            buf.append("redo=");
            buf.append((Object) getRedo());
            buf.append(", ");
            buf.append("currUndo=");
            buf.append((Object) getCurrUndo());
            buf.append(", ");
            buf.append("currRedo=");
            buf.append((Object) getCurrRedo());
            buf.append("}");
            return buf.ToString();
        }

        private const int TYPE_HASH = 1233084013;
        /// <summary>
        /// Cached hash, where 0 means not yet computed. It is not readonly because GetHashCode
        /// fills it in lazily.
        /// </summary>
        private int hash;
        private readonly ReportState tail;
        private readonly UndoCmds cmds;
        private readonly UndoCmds redo;
        private readonly ReportCmdGroupType currUndo;
        private readonly ReportCmdGroupType currRedo;
        
        private UndoQueue(ReportState tail, UndoCmds cmds, UndoCmds redo, ReportCmdGroupType currUndo, ReportCmdGroupType currRedo)
        {
            hash = 0;
            this.tail = tail;
            this.cmds = cmds;
            this.redo = redo;
            this.currUndo = currUndo;
            this.currRedo = currRedo;
        }
        
        public override System.Int32 GetHashCode()
        {
            // Computing once and caching works because every other field is readonly, so the
            // inputs cannot change after construction.
            if (hash == 0)
            {
                int res = TYPE_HASH;
                // Each field's hash is offset by its own constant before the XOR. Swapping the
                // cmds and redo lists, which share a type, therefore generally changes the result
                // instead of cancelling out.
                res ^= tail.GetHashCode() + -605646432;
                res ^= cmds.GetHashCode() + -606141495;
                res ^= redo.GetHashCode() + -605702322;
                res ^= currUndo.GetHashCode() + -924459130;
                res ^= currRedo.GetHashCode() + -924557152;
                // A result of exactly 0 is replaced by TYPE_HASH, so the cached value is never 0
                // and later calls return it without recomputing.
                hash = res != 0 ? res : TYPE_HASH;
            }
            return hash;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
