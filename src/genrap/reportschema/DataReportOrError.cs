/*
 * Holds either a DataReport or a set of ValidationErrors as an immutable tagged value. Variant 0
 * marks a report and variant 1 an error, and both carry a required payload. Callers test with
 * isDataReport or isError and then read the payload with the matching as* method, which rechecks
 * the variant before casting. Equality and the cached hash combine the variant with the payload,
 * so a report and an error never compare equal.
 */
namespace genrap.reportschema
{

	using ImmObject = schema.runtime.datatypes.ImmObject;
	using SchemaException = schema.runtime.err.SchemaException;

	using DataReport = fileFormat.DataReport;

    public class DataReportOrError : ImmObject
    {
        /// <summary>
        /// The class name hash. Hashing of a constructor based class uses a different method than a
        /// value class, such that both an object with no value and a constructor of this class will not
        /// share the same hash.
        /// </summary>
        private const int TYPE_HASH = -488206745;
        /// <summary>
        /// Hash cache field.
        /// </summary>
        private int hash;

        private readonly int variant;
        private readonly object value;

        /// <summary>
        /// The single constructor rejects a null payload, so every instance carries a value and
        /// neither variant is empty.
        /// </summary>
        private DataReportOrError(int variant, object value)
        {
            this.hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static DataReportOrError createDataReport(DataReport value)
        {
            return new DataReportOrError(0, value);
        }

        public static DataReportOrError createError(ValidationErrors value)
        {
            return new DataReportOrError(1, value);
        }

        public virtual bool isDataReport()
        {
            return this.variant == 0;
        }

        /// <summary>
        /// Fails through SchemaException.ensure on an error value rather than returning null.
        /// </summary>
        public virtual DataReport asDataReport()
        {
            SchemaException.ensure(isDataReport());
            return (DataReport)this.value;
        }

        public virtual bool isError()
        {
            return this.variant == 1;
        }

        public virtual ValidationErrors asError()
        {
            SchemaException.ensure(isError());
            return (ValidationErrors)this.value;
        }

        /// <summary>
        /// Confirms that the variant is 0 or 1 and otherwise does nothing; the throwing branch
        /// needs a variant that neither factory produces.
        /// </summary>
        public virtual void match()
        {
            if (isDataReport())
            {
                //unpacked: dataReport(dataReport)
            }
            else if (isError())
            {
                //unpacked: error(error)
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }

        /// <summary>
        /// Also runs the matching as* accessor, which rechecks the variant and casts the payload;
        /// the result is discarded.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isDataReport())
            {
                //unpacked: dataReport(dataReport)
                this.asDataReport();
            }
            else if (isError())
            {
                //unpacked: error(error)
                this.asError();
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }

        public override string ToString()
        {
            if (this.isDataReport())
            {
                return new java.lang.StringBuffer().append("dataReport(").append(this.asDataReport()).append(")").ToString();
            }
            if (this.isError())
            {
                return new java.lang.StringBuffer().append("error(").append(this.asError()).append(")").ToString();
            }
            throw SchemaException.err();
        }

        public virtual bool eq(DataReportOrError obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            // Variants must match before the payloads are compared with the payload's own Equals.
            return this.variant == obj.variant && ((this.value == null) ? obj.value == null : (obj.value != null && this.value.Equals(obj.value)));
        }

        public override bool Equals(object obj)
        {
            return (obj is DataReportOrError) && this.eq((DataReportOrError)obj);
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // Base hash from the variant: 0 gives 1601 and 1 gives 1*(-78)+1601 = 1523. Since
                // the payload is never null, the base is then XORed with the payload's hash.
                int hash = (this.variant * (this.variant - 79) + 1601);
                if (this.value != null)
                {
                    hash ^= ((this.value is string) ? com.ms.vjsharp.lang.StringImpl.hashCode((string)this.value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value));
                }
                else
                {
                    hash ^= TYPE_HASH;
                }
                // A zero result is stored as TYPE_HASH, so the cache's empty marker is never kept.
                this.hash = (hash != 0) ? hash : TYPE_HASH;
            }
            return this.hash;
        }

        public new virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    } // class DataReportOrError

}
