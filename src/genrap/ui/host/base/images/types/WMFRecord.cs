/*
 * Immutable pair of integers, size and function, built on the same pattern as the header type.
 * create builds an instance, set* returns altered copies, eq compares field by field, and
 * GetHashCode caches an XOR fold of both fields.
 */
using ocean;
using schema.runtime;
using schema.runtime.err;

namespace genrap.ui.host.@base.images.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class WMFRecord : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = -1432632159;

        /// <summary>
        /// Zero marks the hash as not yet computed.
        /// </summary>
        private int hash;

        private readonly int size;

        private readonly int function;

        private WMFRecord(int size, int function)
        {
            this.hash = 0;
            this.size = size;
            this.function = function;
        }

        /// <summary>
        /// Both ensure calls get the constant true, so any pair of ints is accepted.
        /// </summary>
        public static WMFRecord create(int size, int function)
        {
            SchemaException.ensure(true);

            SchemaException.ensure(true);

            return new WMFRecord(size, function);
        }

        public virtual int getSize()
        {
            return this.size;
        }

        public virtual int getFunction()
        {
            return this.function;
        }

        /// <summary>
        /// Returns a new record; the receiver keeps its old size and function.
        /// </summary>
        public virtual WMFRecord setSize(int size)
        {
            SchemaException.ensure(true);

            return new WMFRecord(size, this.function);
        }

        public virtual WMFRecord setFunction(int function)
        {
            SchemaException.ensure(true);

            return new WMFRecord(this.size, function);
        }

        public override bool Equals(object obj)
        {
            bool result;
            if (!(obj is WMFRecord) || !this.eq((WMFRecord)obj))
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
        /// Null gives false and the same reference gives true; otherwise size is compared before
        /// function, and a size mismatch ends the check.
        /// </summary>
        public virtual bool eq(WMFRecord obj)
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
            if (!WMFRecord.eqSize(this, obj) || !WMFRecord.eqFunction(this, obj))
            {
                result = false;
            }
            else
            {
                result = true;
            }
            return result;
        }

        private static bool eqSize(WMFRecord o1, WMFRecord o2)
        {
            int size = o1.getSize();
            int size2 = o2.getSize();
            return size == size2;
        }

        private static bool eqFunction(WMFRecord o1, WMFRecord o2)
        {
            int function = o1.getFunction();
            int function2 = o2.getFunction();
            return function == function2;
        }

        /// <summary>
        /// Example: create(3, 0) prints {size=3, function=0}.
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
            stringBuffer.append("{");
            stringBuffer.append("size=");
            stringBuffer.append(this.getSize());
            stringBuffer.append(", ");
            stringBuffer.append("function=");
            stringBuffer.append(this.getFunction());
            stringBuffer.append("}");
            return stringBuffer.ToString();
        }

        /// <summary>
        /// Both fields are offset by their own constants and XORed into the seed. A computed zero
        /// is swapped for the seed so that the zero test above still means "not yet computed" and
        /// the value is not recomputed on every call.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int num = -1432632159;
                num ^= this.size + -605668015;
                num ^= this.function + -118445784;
                this.hash = ((num != 0) ? num : -1432632159);
            }
            return this.hash;
        }
    }
}
