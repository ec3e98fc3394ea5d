/*
 * Pairs a row definition with the row's cells as one immutable value for RTF table output. create
 * and both setters refuse null and return fresh instances, so neither field is ever null. eq
 * compares the definition before the cells, and GetHashCode caches a combination of both field
 * hashes.
 */
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.convertschema.rtf
{
    public class RtfRow : ImmObject
    {
        private const int TYPE_HASH = -1837127434;

        private int hash;
        private readonly RtfRowDef rowDef;
        private readonly RtfCells cells;

        /// <summary>
        /// Takes its arguments unchecked; create, setRowDef and setCells each check for null before
        /// calling it.
        /// </summary>
        private RtfRow(RtfRowDef rowDef, RtfCells cells) :  base()
        {
            this.hash = 0;
            this.rowDef = rowDef;
            this.cells = cells;
        }

        public static RtfRow create(RtfRowDef rowDef, RtfCells cells)
        {
            SchemaException.ensure(rowDef != null);
            SchemaException.ensure(cells != null);
            return new RtfRow(rowDef, cells);
        }

        public virtual RtfRowDef getRowDef()
        {
            return rowDef;
        }

        public virtual RtfCells getCells()
        {
            return cells;
        }

        /// <summary>
        /// Returns a new row with this definition and the current cells, leaving the receiver
        /// unchanged.
        /// </summary>
        public virtual RtfRow setRowDef(RtfRowDef rowDef)
        {
            SchemaException.ensure(rowDef != null);
            return new RtfRow(rowDef, cells);
        }

        public virtual RtfRow setCells(RtfCells cells)
        {
            SchemaException.ensure(cells != null);
            return new RtfRow(rowDef, cells);
        }

        //## Object.equals ##
        public override bool Equals(object obj)
        {
            return obj is RtfRow && eq((RtfRow)obj);
        }

        public virtual bool eq(RtfRow obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            // Compares the row definition first and checks the cells only when the definitions are
            // equal.
            return eqRowDef(this, obj) && eqCells(this, obj);
        }

        private static bool eqRowDef(RtfRow o1, RtfRow o2)
        {
            RtfRowDef a = o1.getRowDef();
            RtfRowDef b = o2.getRowDef();
            if (a == null ? b != null : b == null || !a.eq(b))
            {
                return false;
            }
            return true;
        }

        private static bool eqCells(RtfRow o1, RtfRow o2)
        {
            RtfCells a = o1.getCells();
            RtfCells b = o2.getCells();
            if (a == null ? b != null : b == null || !a.eq(b))
            {
                return false;
            }
            return true;
        }

        //## Object.toString ##
        public override string ToString()
        {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("rowDef=");
            sb.append(this.getRowDef());
            sb.append(", ");
            sb.append("cells=");
            sb.append(this.getCells());
            sb.append("}");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            // Computed on the first call and cached; a zero result is replaced by TYPE_HASH, since
            // a zero cache means not computed.
            if (hash == 0)
            {
                int hashTmp = TYPE_HASH;
                // Each field hash gets its own offset before the XOR, so equal field hashes do not
                // cancel each other out.
                hashTmp ^= rowDef.GetHashCode() + 2045383963;
                hashTmp ^= cells.GetHashCode() + -1610747903;
                hash = hashTmp == 0 ? TYPE_HASH : hashTmp;
            }
            return hash;
        }


        public virtual object MemberwiseClone()
        {
		// vjsc.linked issue: no support for covariant types so called directly the base version
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
    }
}
