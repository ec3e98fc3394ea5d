/*
 * Pairs a non-null string exprId with an int rowNo as an immutable value. create and setExprId
 * reject a null exprId, while setRowNo accepts any int. Equality is value equality on both fields,
 * with the string compared ordinally. The hash is computed from both fields on first use and then
 * cached.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.geom.data.types
{
    public class DataEdge : ImmObject
    {
        private const int TYPE_HASH = 1853247655;

        private int hash;
        private readonly string exprId;
        private readonly int rowNo;

        /// <summary>
        /// Unchecked constructor; create and setExprId validate the string before calling it.
        /// </summary>
        private DataEdge(string exprId, int rowNo)
        {
            hash = 0;
            this.exprId = exprId;
            this.rowNo = rowNo;
        }

        public static DataEdge create(string exprId, int rowNo)
        {
            SchemaException.ensure(exprId != null);
            return new DataEdge(exprId, rowNo);
        }

        public virtual string getExprId()
        {
            return exprId;
        }

        public virtual int getRowNo()
        {
            return rowNo;
        }

        public virtual DataEdge setExprId(string exprId)
        {
            SchemaException.ensure(exprId != null);
            return new DataEdge(exprId, rowNo);
        }

        public virtual DataEdge setRowNo(int rowNo)
        {
            return new DataEdge(exprId, rowNo);
        }

        public override bool Equals(object obj)
        {
            return obj is DataEdge && eq((DataEdge)obj);
        }

        public virtual bool eq(DataEdge obj)
        {
            if (obj == null)
            {
                return false;
            }
            if ((object)this == (object)obj)
            {
                return true;
            }
            // exprId is compared first, so rowNo is checked only when the strings match.
            return eqExprId(this, obj) && eqRowNo(this, obj);
        }

        private static bool eqExprId(DataEdge o1, DataEdge o2)
        {
            string first = o1.getExprId();
            string second = o2.getExprId();
            if (first == null)
            {
                return second == null;
            }
            // string.Equals is ordinal: "A" and "a" differ.
            return second != null && first.Equals(second);
        }

        private static bool eqRowNo(DataEdge o1, DataEdge o2)
        {
            return o1.getRowNo() == o2.getRowNo();
        }

        public override string ToString()
        {
            java.lang.StringBuffer buffer = new java.lang.StringBuffer();
            buffer.append("{");
            buffer.append("exprId=");
            buffer.append(getExprId());
            buffer.append(", ");
            buffer.append("rowNo=");
            buffer.append(getRowNo());
            buffer.append("}");
            return buffer.ToString();
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int value = TYPE_HASH;
                // Hashes exprId with StringImpl.hashCode instead of string.GetHashCode; equal
                // strings still give equal hashes, which matches eqExprId.
                value ^= com.ms.vjsharp.lang.StringImpl.hashCode(exprId) + 1681351488;
                value ^= rowNo + -1596587541;
                // A zero result falls back to TYPE_HASH so that 0 keeps meaning "not computed" and
                // the value is not recomputed on every call.
                hash = value != 0 ? value : TYPE_HASH;
            }
            return hash;
        }
    }
}
