/*
 * Wraps the isInsertedUnder flag as an immutable value, with a factory, a copy-setter, equality on
 * that flag and a lazily cached hash.
 */
using System;
using System.Text;
using schema.runtime.datatypes;

namespace genrap.logic.intf.appliers
{
    public class InsertRowCmd : ImmObject
    {
        public static InsertRowCmd create(bool isInsertedUnder)
        {
            return new InsertRowCmd(isInsertedUnder);
        }

        public virtual bool getIsInsertedUnder()
        {
            return isInsertedUnder;
        }

        /// <summary>
        /// The receiver's own value plays no part, so this builds the same object
        /// create(isInsertedUnder) would.
        /// </summary>
        public virtual InsertRowCmd setIsInsertedUnder(bool isInsertedUnder)
        {
            return new InsertRowCmd(isInsertedUnder);
        }

        public override bool Equals(Object obj)
        {
            return obj is InsertRowCmd && eq((InsertRowCmd) obj);
        }

        public virtual bool eq(InsertRowCmd obj)
        {
			if (obj == null) return false;

			if (ReferenceEquals(this, obj)) return true;

            return EqIsInsertedUnder(this, obj);
        }

        private static bool EqIsInsertedUnder(InsertRowCmd o1, InsertRowCmd o2)
        {
            return o1.getIsInsertedUnder() == o2.getIsInsertedUnder();
        }

        public override String ToString()
        {
            StringBuilder buf = new StringBuilder();
            buf.Append("{");
            buf.Append("isInsertedUnder=");
            buf.Append(getIsInsertedUnder() ? "true" : "false");
            buf.Append("}");
            return buf.ToString();
        }

        private const int TYPE_HASH = 885267769;

        private int hash = 0;

        private readonly bool isInsertedUnder;

        private InsertRowCmd(bool isInsertedUnder)
        {
            this.isInsertedUnder = isInsertedUnder;
        }

        /// <summary>
        /// Only two hashes can result: TYPE_HASH XOR -1959543879 for false and TYPE_HASH XOR
        /// 1959543878 for true. The true constant is the bitwise complement of the false one, so
        /// the two results differ in every bit.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int hashCode = TYPE_HASH;
                hashCode ^= (isInsertedUnder == false ? -1959543879 : 1959543878);
                // A result of 0 would read as not yet computed, so TYPE_HASH is stored instead.
                hash = hashCode != 0 ? hashCode : TYPE_HASH;
            }
            return hash;
        }

    }
}
