/*
 * Immutable value holding a table nesting level number together with its NestingLevel parent and
 * its RtfCells. Instances come only from create or from a set method, and each set method builds a
 * fresh TableLevel with one field replaced, so the receiver keeps its old values. Equality
 * compares all three fields and GetHashCode mixes the same three fields, caching the result in
 * hash.
 */
namespace genrap.rtfimporter.types
{
    
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using genrap.convertschema.rtf;
    using java.lang;
    using java.util;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class TableLevel : ImmObject
    {
        /// <summary>
        /// Cached hash code; zero means not yet computed, which is why GetHashCode never stores
        /// zero.
        /// </summary>
        private int hash;
        private const int TYPE_HASH = 471039094;
        private readonly int levelNum;
        private readonly NestingLevel parent;
        private readonly RtfCells cells;
        
        private TableLevel(int levelNum, NestingLevel parent, RtfCells cells)
        {
            this.hash = 0;
            this.levelNum = levelNum;
            this.parent = parent;
            this.cells = cells;
        }

        /// <summary>
        /// The only public construction path: parent and cells must be non-null, checked through
        /// SchemaException.ensure, while any int is accepted as the level number.
        /// </summary>
        public static TableLevel create(int levelNum, NestingLevel parent, RtfCells cells)
        {
            SchemaException.ensure(true);
            SchemaException.ensure(parent != null);
            SchemaException.ensure(cells != null);
            return new TableLevel(levelNum, parent, cells);
        }

        public virtual int getLevelNum()
        {
            return this.levelNum;
        }

        public virtual NestingLevel getParent()
        {
            return this.parent;
        }

        public virtual RtfCells getCells()
        {
            return this.cells;
        }

        /// <summary>
        /// The new instance shares this instance's parent and cells references; only the level
        /// number differs.
        /// </summary>
        public virtual TableLevel setLevelNum(int levelNum)
        {
            SchemaException.ensure(true);
            return new TableLevel(levelNum, this.parent, this.cells);
        }

        public virtual TableLevel setParent(NestingLevel parent)
        {
            SchemaException.ensure(parent != null);
            return new TableLevel(this.levelNum, parent, this.cells);
        }

        public virtual TableLevel setCells(RtfCells cells)
        {
            SchemaException.ensure(cells != null);
            return new TableLevel(this.levelNum, this.parent, cells);
        }

        public override bool Equals(object obj)
        {
            return obj is TableLevel && this.eq((TableLevel) obj);
        }

        public virtual bool eq(TableLevel obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (this == obj)
            {
                return true;
            }

            // The && chain compares level number, then parent, then cells and stops at the first
            // mismatch, so the cheap int test runs before the nested eq calls.
            return TableLevel.eqLevelNum(this, obj) && TableLevel.eqParent(this, obj) && TableLevel.eqCells(this, obj);
        }

        private static bool eqLevelNum(TableLevel o1, TableLevel o2)
        {
            int v1 = o1.getLevelNum();
            int v2 = o2.getLevelNum();
            return v1 == v2;
        }

        private static bool eqParent(TableLevel o1, TableLevel o2)
        {
            NestingLevel v1 = o1.getParent();
            NestingLevel v2 = o2.getParent();
            return v1 == null? v2 == null: (v2 != null && v1.eq(v2));
        }

        private static bool eqCells(TableLevel o1, TableLevel o2)
        {
            RtfCells v1 = o1.getCells();
            RtfCells v2 = o2.getCells();
            return v1 == null? v2 == null: (v2 != null && v1.eq(v2));
        }

        public override string ToString()
        {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("levelNum=");
            sb.append(this.getLevelNum());
            sb.append(", ");
            sb.append("parent=");
            sb.append((object) this.getParent());
            sb.append(", ");
            sb.append("cells=");
            sb.append((object) this.getCells());
            sb.append("}");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int h1 = TableLevel.TYPE_HASH;
                h1 ^= this.levelNum + 663940786;
                // parent and cells are not null here because create and the set methods require
                // them; each field hash gets its own added constant before the XOR.
                h1 ^= this.parent.GetHashCode() + 1975079418;
                h1 ^= this.cells.GetHashCode() + -1610747903;
                // A computed value of zero is replaced by TYPE_HASH so the cache test above does
                // not treat it as missing and recompute it on every call.
                this.hash = h1 != 0? h1: TableLevel.TYPE_HASH;
            }

            return this.hash;
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            // base.MemberwiseClone makes a shallow copy, so the clone shares parent and cells and
            // also carries over any cached hash.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
