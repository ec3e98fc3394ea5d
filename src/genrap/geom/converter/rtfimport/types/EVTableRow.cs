/*
 * Holds one imported table row as an immutable value: a non-null cell list and an optional row
 * height. Setters build new rows and leave the original unchanged. Equality compares cells with eq
 * and heights with a null-safe eq. The hash code is computed on first use and cached in the only
 * mutable field.
 */
namespace genrap.geom.converter.rtfimport.types
{
    using System;

    using ocean.common;
    using schema.runtime;
    using schema.runtime.err;
    using schema.runtime.datatypes;

    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;

    /// <summary>
    /// Immutable imported table row: its cells and its height, which is null when the source gave none.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class EVTableRow : ImmObject
    {
        private const int TYPE_HASH = 1967388413;
        /// <summary>
        /// hash caches GetHashCode. Zero means it has not been computed yet.
        /// </summary>
        private int hash;
        private readonly EVTableCells cells;
        private readonly genrap.reportschema.document.RSRowHeight height;
        private EVTableRow(EVTableCells cells, genrap.reportschema.document.RSRowHeight heightOrNull)
        {
            this.hash = 0;
            this.cells = cells;
            this.height = heightOrNull;
        }
        /// <summary>
        /// create and setCells refuse null cells. The height may be null.
        /// </summary>
        public static EVTableRow create(EVTableCells cells, genrap.reportschema.document.RSRowHeight heightOrNull)
        {
            {
                SchemaException.ensure(cells != null);
            }
            ;
            return new EVTableRow(cells, heightOrNull);
        }
        public virtual EVTableCells getCells()
        {
            return cells;
        }
        public virtual genrap.reportschema.document.RSRowHeight tryGetHeight()
        {
            return height;
        }
        public virtual EVTableRow setCells(EVTableCells cells)
        {
            {
                SchemaException.ensure(cells != null);
            }
            ;
            return new EVTableRow(cells, height);
        }
        /// <summary>
        /// setHeight accepts null to clear the height, and it keeps the current cells.
        /// </summary>
        public virtual EVTableRow setHeight(genrap.reportschema.document.RSRowHeight heightOrNull)
        {
            return new EVTableRow(cells, heightOrNull);
        }
        public override bool Equals(Object obj)
        {
            return obj is EVTableRow && this.eq((EVTableRow)obj);
        }
        public virtual bool eq(EVTableRow obj)
        {
            if (obj == null)
            {
                return false;
            }
            // A reference match returns true without comparing fields.
            if (this == obj)
            {
                return true;
            }
            return eqCells(this, obj) && eqHeight(this, obj);
        }
        private static bool eqCells(EVTableRow o1, EVTableRow o2)
        {
            EVTableCells v1 = o1.getCells();
            EVTableCells v2 = o2.getCells();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }
        private static bool eqHeight(EVTableRow o1, EVTableRow o2)
        {
            genrap.reportschema.document.RSRowHeight v1 = o1.tryGetHeight();
            genrap.reportschema.document.RSRowHeight v2 = o2.tryGetHeight();
            // Two null heights count as equal. One null and one not count as different.
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }
        public override String ToString()
        {
            java.lang.StringBuffer v = new java.lang.StringBuffer();
            v.append("{");
            v.append("cells=");
            v.append((Object)this.getCells());
            v.append(", ");
            v.append("height=");
            v.append((Object)this.tryGetHeight());
            v.append("}");
            return v.ToString();
        }
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int v = TYPE_HASH;
                // Each field's hash is offset by its own constant and XORed into TYPE_HASH. A null
                // height adds only its offset.
                v ^= this.cells.GetHashCode() + 261985568;
                v ^= (this.height == null ? 0 : this.height.GetHashCode()) + -325330632;
                // A result of 0 would look uncomputed, so TYPE_HASH is stored instead. Without
                // this the hash would be recomputed on every call.
                this.hash = v == 0 ? TYPE_HASH : v;
            }
            return this.hash;
        }
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            // ObjectImpl.clone(this) is called first and its result discarded. The copy returned
            // comes from base.MemberwiseClone.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
