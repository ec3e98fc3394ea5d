/*
 * Holds seven integer header values as an immutable value object. create and the private
 * constructor fill every field once. Each set* method leaves the receiver untouched and returns a
 * fresh instance that copies the other six fields and replaces one. Equals narrows to eq, which
 * compares the fields in declaration order and stops at the first mismatch. GetHashCode folds the
 * same seven fields into a cached int, so equal headers hash alike, and ToString prints them in
 * that same order.
 */
using ocean;
using schema.runtime;
using schema.runtime.err;

namespace genrap.ui.host.@base.images.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class WMFHeader : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Seed for GetHashCode and the value it stores when the fold comes out as zero. The method
        /// writes the literal instead of naming this constant, so the two must be changed together.
        /// </summary>
        private const int TYPE_HASH = -1718994211;

        /// <summary>
        /// Lazily computed hash, where zero means not computed yet; this is why GetHashCode never
        /// stores zero. It is the only field written after construction.
        /// </summary>
        private int hash;

        private readonly int fileType;

        private readonly int headerSize;

        private readonly int version;

        private readonly int fileSize;

        private readonly int numOfObjects;

        private readonly int maxRecordSize;

        private readonly int numOfParams;

        /// <summary>
        /// Starts hash at zero so the first GetHashCode call computes it. Only create and the set*
        /// copies call this constructor.
        /// </summary>
        private WMFHeader(int fileType, int headerSize, int version, int fileSize, int numOfObjects, int maxRecordSize, int numOfParams)
        {
            this.hash = 0;
            this.fileType = fileType;
            this.headerSize = headerSize;
            this.version = version;
            this.fileSize = fileSize;
            this.numOfObjects = numOfObjects;
            this.maxRecordSize = maxRecordSize;
            this.numOfParams = numOfParams;
        }

        /// <summary>
        /// Every ensure call here receives the constant true, so none of the seven integers is
        /// tested against any value; zero or negative sizes pass through unchanged.
        /// </summary>
        public static WMFHeader create(int fileType, int headerSize, int version, int fileSize, int numOfObjects, int maxRecordSize, int numOfParams)
        {
            SchemaException.ensure(true);

            SchemaException.ensure(true);

            SchemaException.ensure(true);

            SchemaException.ensure(true);

            SchemaException.ensure(true);

            SchemaException.ensure(true);

            SchemaException.ensure(true);

            return new WMFHeader(fileType, headerSize, version, fileSize, numOfObjects, maxRecordSize, numOfParams);
        }

        public virtual int getFileType()
        {
            return this.fileType;
        }

        public virtual int getHeaderSize()
        {
            return this.headerSize;
        }

        public virtual int getVersion()
        {
            return this.version;
        }

        public virtual int getFileSize()
        {
            return this.fileSize;
        }

        public virtual int getNumOfObjects()
        {
            return this.numOfObjects;
        }

        public virtual int getMaxRecordSize()
        {
            return this.maxRecordSize;
        }

        public virtual int getNumOfParams()
        {
            return this.numOfParams;
        }

        /// <summary>
        /// Each set* method returns a copy, so code holding the old header still sees the old
        /// value. Example: h.setVersion(5) yields a new header whose version is 5, whose other six
        /// fields equal h's, and whose hash starts again at zero.
        /// </summary>
        public virtual WMFHeader setFileType(int fileType)
        {
            SchemaException.ensure(true);

            return new WMFHeader(fileType, this.headerSize, this.version, this.fileSize, this.numOfObjects, this.maxRecordSize, this.numOfParams);
        }

        public virtual WMFHeader setHeaderSize(int headerSize)
        {
            SchemaException.ensure(true);

            return new WMFHeader(this.fileType, headerSize, this.version, this.fileSize, this.numOfObjects, this.maxRecordSize, this.numOfParams);
        }

        public virtual WMFHeader setVersion(int version)
        {
            SchemaException.ensure(true);

            return new WMFHeader(this.fileType, this.headerSize, version, this.fileSize, this.numOfObjects, this.maxRecordSize, this.numOfParams);
        }

        public virtual WMFHeader setFileSize(int fileSize)
        {
            SchemaException.ensure(true);

            return new WMFHeader(this.fileType, this.headerSize, this.version, fileSize, this.numOfObjects, this.maxRecordSize, this.numOfParams);
        }

        public virtual WMFHeader setNumOfObjects(int numOfObjects)
        {
            SchemaException.ensure(true);

            return new WMFHeader(this.fileType, this.headerSize, this.version, this.fileSize, numOfObjects, this.maxRecordSize, this.numOfParams);
        }

        public virtual WMFHeader setMaxRecordSize(int maxRecordSize)
        {
            SchemaException.ensure(true);

            return new WMFHeader(this.fileType, this.headerSize, this.version, this.fileSize, this.numOfObjects, maxRecordSize, this.numOfParams);
        }

        public virtual WMFHeader setNumOfParams(int numOfParams)
        {
            SchemaException.ensure(true);

            return new WMFHeader(this.fileType, this.headerSize, this.version, this.fileSize, this.numOfObjects, this.maxRecordSize, numOfParams);
        }

        /// <summary>
        /// A null obj or one of another type fails the is test, so eq is only reached with a
        /// non-null WMFHeader.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool result;
            if (!(obj is WMFHeader) || !this.eq((WMFHeader)obj))
            {
                result = false;
            }
            else
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Null gives false and the same reference gives true before any field is read; otherwise
        /// all seven eq* helpers must agree.
        /// </summary>
        public virtual bool eq(WMFHeader obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            bool result;
            if (!WMFHeader.eqFileType(this, obj) || !WMFHeader.eqHeaderSize(this, obj) || !WMFHeader.eqVersion(this, obj) || !WMFHeader.eqFileSize(this, obj) || !WMFHeader.eqNumOfObjects(this, obj) || !WMFHeader.eqMaxRecordSize(this, obj) || !WMFHeader.eqNumOfParams(this, obj))
            {
                result = false;
            }
            else
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// The eq* helpers read through the virtual getters rather than the fields, so a subclass
        /// that overrides a getter changes what counts as equal.
        /// </summary>
        private static bool eqFileType(WMFHeader o1, WMFHeader o2)
        {
            int fileType = o1.getFileType();
            int fileType2 = o2.getFileType();
            return fileType == fileType2;
        }

        private static bool eqHeaderSize(WMFHeader o1, WMFHeader o2)
        {
            int headerSize = o1.getHeaderSize();
            int headerSize2 = o2.getHeaderSize();
            return headerSize == headerSize2;
        }

        private static bool eqVersion(WMFHeader o1, WMFHeader o2)
        {
            int version = o1.getVersion();
            int version2 = o2.getVersion();
            return version == version2;
        }

        private static bool eqFileSize(WMFHeader o1, WMFHeader o2)
        {
            int fileSize = o1.getFileSize();
            int fileSize2 = o2.getFileSize();
            return fileSize == fileSize2;
        }

        private static bool eqNumOfObjects(WMFHeader o1, WMFHeader o2)
        {
            int numOfObjects = o1.getNumOfObjects();
            int numOfObjects2 = o2.getNumOfObjects();
            return numOfObjects == numOfObjects2;
        }

        private static bool eqMaxRecordSize(WMFHeader o1, WMFHeader o2)
        {
            int maxRecordSize = o1.getMaxRecordSize();
            int maxRecordSize2 = o2.getMaxRecordSize();
            return maxRecordSize == maxRecordSize2;
        }

        private static bool eqNumOfParams(WMFHeader o1, WMFHeader o2)
        {
            int numOfParams = o1.getNumOfParams();
            int numOfParams2 = o2.getNumOfParams();
            return numOfParams == numOfParams2;
        }

        /// <summary>
        /// Example: create(1, 2, 3, 4, 5, 6, 7) prints {fileType=1, headerSize=2, version=3,
        /// fileSize=4, numOfObjects=5, maxRecordSize=6, numOfParams=7}.
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
            stringBuffer.append("{");
            stringBuffer.append("fileType=");
            stringBuffer.append(this.getFileType());
            stringBuffer.append(", ");
            stringBuffer.append("headerSize=");
            stringBuffer.append(this.getHeaderSize());
            stringBuffer.append(", ");
            stringBuffer.append("version=");
            stringBuffer.append(this.getVersion());
            stringBuffer.append(", ");
            stringBuffer.append("fileSize=");
            stringBuffer.append(this.getFileSize());
            stringBuffer.append(", ");
            stringBuffer.append("numOfObjects=");
            stringBuffer.append(this.getNumOfObjects());
            stringBuffer.append(", ");
            stringBuffer.append("maxRecordSize=");
            stringBuffer.append(this.getMaxRecordSize());
            stringBuffer.append(", ");
            stringBuffer.append("numOfParams=");
            stringBuffer.append(this.getNumOfParams());
            stringBuffer.append("}");
            return stringBuffer.ToString();
        }

        /// <summary>
        /// Each field is offset by its own constant and XORed into the seed, so the result depends
        /// on every field; the additions wrap on overflow unless the project compiles in checked
        /// mode. A zero result is replaced by the seed, because a stored zero would look uncomputed
        /// and force recomputation on every call.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int num = -1718994211;
                num ^= (this.fileType + 2060062758);
                num ^= this.headerSize + -116962946;
                num ^= this.version + -2052063864;
                num ^= this.fileSize + 2060017901;
                num ^= this.numOfObjects + -525830233;
                num ^= this.maxRecordSize + 893903142;
                num ^= this.numOfParams + 1396451475;
                this.hash = ((num != 0) ? num : -1718994211);
            }
            return this.hash;
        }
    }
}
