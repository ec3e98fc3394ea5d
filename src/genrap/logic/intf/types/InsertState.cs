/*
 * Immutable pair of two bool flags, one for columns and one for rows, with no null checks since
 * both are value types. Each setX returns a new instance with one flag replaced, equality compares
 * both flags, and the hash is computed once and cached.
 */
using genrap.odl.intf.types.erschema;
using genrap.manip.intf.types;
using schema.runtime.err;
using java.lang;
using ocean.common;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using com.ms.vjsharp.cor;

namespace genrap.logic.intf.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class InsertState : ImmObject
    {
        private const int TYPE_HASH = 1553630520;

        private int hash;
        private readonly bool canInsertCol;
        private readonly bool canInsertRow;

        private InsertState(bool canInsertCol, bool canInsertRow)
        {
            hash = 0;
            this.canInsertCol = canInsertCol;
            this.canInsertRow = canInsertRow;
        }

        /// <summary>
        /// Accepts all four combinations of the two flags.
        /// </summary>
        public static InsertState create(bool canInsertCol, bool canInsertRow)
        {
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            return new InsertState(canInsertCol, canInsertRow);
        }

        public virtual bool getCanInsertCol() { return canInsertCol; }
        public virtual bool getCanInsertRow() { return canInsertRow; }

        /// <summary>
        /// Keeps the row flag and returns a new instance; this one is left unchanged.
        /// </summary>
        public virtual InsertState setCanInsertCol(bool canInsertCol)
        {
            SchemaException.ensure(true);
            return new InsertState(canInsertCol, canInsertRow);
        }

        public virtual InsertState setCanInsertRow(bool canInsertRow)
        {
            SchemaException.ensure(true);
            return new InsertState(canInsertCol, canInsertRow);
        }

        public override bool Equals(object obj)
        {
            return obj is InsertState && eq((InsertState)obj);
        }

        public virtual bool eq(InsertState obj)
        {
            if (obj == null) return false;
            if (this == obj) return true;
            // The column flag is compared before the row flag; with two bools there are exactly
            // four distinct values.
            return eqCanInsertCol(this, obj) && eqCanInsertRow(this, obj);
        }

        private static bool eqCanInsertCol(InsertState o1, InsertState o2)
        {
            bool v1 = o1.getCanInsertCol();
            bool v2 = o2.getCanInsertCol();
            return v1 == v2;
        }

        private static bool eqCanInsertRow(InsertState o1, InsertState o2)
        {
            bool v1 = o1.getCanInsertRow();
            bool v2 = o2.getCanInsertRow();
            return v1 == v2;
        }

        /// <summary>
        /// For a true column flag and a false row flag this yields {canInsertCol=true,
        /// canInsertRow=false}.
        /// </summary>
        public override string ToString()
        {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("canInsertCol=");
            sb.append(getCanInsertCol());
            sb.append(", ");
            sb.append("canInsertRow=");
            sb.append(getCanInsertRow());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Each flag picks one of two constants to XOR into TYPE_HASH; for example, column false
        /// and row true give TYPE_HASH ^ -433493864 ^ 433508289. Each of the four combinations uses
        /// its own pair of constants.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0) {
                int res = TYPE_HASH;
                res ^= !canInsertCol ? -433493864 : 433493863;
                res ^= !canInsertRow ? -433508290 : 433508289;
                // A zero result is stored as TYPE_HASH so the cached value is never 0.
                hash = res != 0 ? res : TYPE_HASH;
            }
            return hash;
        }

        /// <summary>
        /// The shallow copy keeps both flags and the cached hash.
        /// </summary>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
