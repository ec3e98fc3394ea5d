/*
 * Pairs two FSPathHistory values, one for export paths and one for image paths, in readonly fields
 * that create and the setters require to be non-null. A setter returns a new ExportPaths with one
 * field replaced and leaves the receiver as it was. Equality goes field by field through
 * FSPathHistory.eq. The hash is built from the two histories' hash codes on first use and then
 * cached.
 */
using System;

namespace genrap.config
{
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using schema.runtime.err;
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ExportPaths : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = -441322118;

        /// <summary>
        /// Cached hash code, where zero marks it as not yet computed.
        /// </summary>
        private int hash;
        private readonly FSPathHistory exportPathHistory;
        private readonly FSPathHistory imagesPathHistory;
        
        private ExportPaths(FSPathHistory exportPathHistory, FSPathHistory imagesPathHistory)
        {
            this.hash = 0;
            this.exportPathHistory = exportPathHistory;
            this.imagesPathHistory = imagesPathHistory;
        }

        /// <summary>
        /// Rejects a null history through SchemaException.ensure, which keeps GetHashCode from
        /// dereferencing null later.
        /// </summary>
        public static ExportPaths create(FSPathHistory exportPathHistory, FSPathHistory imagesPathHistory)
        {
            SchemaException.ensure(exportPathHistory != null);
            SchemaException.ensure(imagesPathHistory != null);
            return new ExportPaths(exportPathHistory, imagesPathHistory);
        }

        public virtual FSPathHistory getExportPathHistory()
        {
            return exportPathHistory;
        }

        public virtual FSPathHistory getImagesPathHistory()
        {
            return imagesPathHistory;
        }

        /// <summary>
        /// Keeps imagesPathHistory and swaps only the export history; callers must use the returned
        /// instance, as setImagesPathHistory also requires.
        /// </summary>
        public virtual ExportPaths setExportPathHistory(FSPathHistory exportPathHistory)
        {
            SchemaException.ensure(exportPathHistory != null);
            return new ExportPaths(exportPathHistory, imagesPathHistory);
        }
        
        public virtual ExportPaths setImagesPathHistory(FSPathHistory imagesPathHistory)
        {
            SchemaException.ensure(imagesPathHistory != null);
            return new ExportPaths(exportPathHistory, imagesPathHistory);
        }

        public override bool Equals(object obj)
        {
            return obj is ExportPaths && eq((ExportPaths) obj);
        }

        /// <summary>
        /// Returns early on null (false) and on the same reference (true), then requires both
        /// histories to match, with the export history checked first.
        /// </summary>
        public virtual bool eq(ExportPaths obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            return (eqExportPathHistory(this, obj)) && (eqImagesPathHistory(this, obj));
        }

        /// <summary>
        /// Null-tolerant comparison: both null are equal and one null is not; otherwise
        /// FSPathHistory.eq decides, which compares the backing arrays.
        /// </summary>
        private static bool eqExportPathHistory(ExportPaths o1, ExportPaths o2)
        {
            FSPathHistory a = o1.getExportPathHistory();
            FSPathHistory b = o2.getExportPathHistory();
            if (a == null)
            {
                return b == null;
            }
            else
            {
                return b != null && (a.eq(b));
            }
        }

        private static bool eqImagesPathHistory(ExportPaths o1, ExportPaths o2)
        {
            FSPathHistory a = o1.getImagesPathHistory();
            FSPathHistory b = o2.getImagesPathHistory();
            if (a == null)
            {
                return b == null;
            }
            else
            {
                return b != null && (a.eq(b));
            }
        }

        public override String ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("exportPathHistory=");
            sb.append(getExportPathHistory());
            sb.append(", ");
            sb.append("imagesPathHistory=");
            sb.append(getImagesPathHistory());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// XORs each history's hash, plus its own fixed offset, into TYPE_HASH. FSPathHistory does
        /// not cache its hash, so caching here avoids asking both arrays again.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h = TYPE_HASH;
                h = h ^ ((this.exportPathHistory.GetHashCode()) + 1602475275);
                h = h ^ ((this.imagesPathHistory.GetHashCode()) + 2042905543);
                // A zero result becomes TYPE_HASH, so the zero test above still means only "not
                // computed".
                hash = h != 0?h:TYPE_HASH;
            }
            return hash;
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual new Object MemberwiseClone()
        {
            // The shallow copy shares both history objects and the cached hash value with the
            // original.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
