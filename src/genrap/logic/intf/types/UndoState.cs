/*
 * An immutable pair of flags saying whether an undo and a redo are currently available. Each
 * setter returns a new instance with one flag replaced. eq compares both flags, and GetHashCode
 * caches a value derived from them.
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
    public class UndoState : ImmObject
    {

        /// <summary>
        /// Both booleans are accepted as given, because the ensure calls place no condition on
        /// them.
        /// </summary>
        public static UndoState create(bool canUndo, bool canRedo)
        {
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            return new UndoState(canUndo, canRedo);
        }

        public virtual bool getCanUndo()
        {
            return canUndo;
        }

        public virtual bool getCanRedo()
        {
            return canRedo;
        }

        public virtual UndoState setCanUndo(bool canUndo)
        {
            SchemaException.ensure(true);
            return new UndoState(canUndo, canRedo);
        }

        public virtual UndoState setCanRedo(bool canRedo)
        {
            SchemaException.ensure(true);
            return new UndoState(canUndo, canRedo);
        }

        public override bool Equals(Object obj)
        {
            return (obj is UndoState) && eq((UndoState) obj);
        }

        public virtual bool eq(UndoState obj)
        {
            if (obj == null)
                return false;
            if (this == obj)
                return true;
            return eqCanUndo(this, obj) && eqCanRedo(this, obj);
        }

        private static bool eqCanUndo(UndoState o1, UndoState o2)
        {
            bool c1 = o1.getCanUndo();
            bool c2 = o2.getCanUndo();
            // Plain value comparison: booleans have no null case, unlike the reference fields
            // compared in the other types.
            return (c1 == c2);
        }

        private static bool eqCanRedo(UndoState o1, UndoState o2)
        {
            bool c1 = o1.getCanRedo();
            bool c2 = o2.getCanRedo();
            return (c1 == c2);
        }

        public override System.String ToString()
        {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("canUndo=");
            buf.append(getCanUndo());
            buf.append(", ");
            buf.append("canRedo=");
            buf.append(getCanRedo());
            buf.append("}");
            return buf.ToString();
        }

        private const int TYPE_HASH = 1234897389;
        private int hash;
        private readonly bool canUndo;
        private readonly bool canRedo;
        
        private UndoState(bool canUndo, bool canRedo)
        {
            hash = 0;
            this.canUndo = canUndo;
            this.canRedo = canRedo;
        }
        
        public override System.Int32 GetHashCode()
        {
            if (hash == 0)
            {
                int res = TYPE_HASH;
                // Each flag XORs in one of two fixed constants, chosen by its value. For example,
                // canUndo true and canRedo false gives TYPE_HASH ^ -1853864572 ^ 1853962593.
                res ^= canUndo ? -1853864572 : 1853864571;
                res ^= canRedo ? -1853962594 : 1853962593;
                // A zero result is swapped for TYPE_HASH, so 0 keeps meaning "not computed" and
                // the next call skips recomputation.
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
