using System;

namespace genrap.ufn.intf.types
{
    using schema.runtime.datatypes;

    using ocean.common;

    using schema.runtime;
    using schema.runtime.err;

#if !__DALNERIX_NEW__VJ_CLASSES_ARE__PUBLIC_STATIC
	public class OracleClientDescriptor : ImmObject
#else
	public class OracleClientDescriptor70 : ImmObject
#endif
    {


        private const int TYPE_HASH = -323234984;

        private int hash;

        private readonly int variant;

        private readonly System.Object value_Renamed;


        private OracleClientDescriptor(int variant, System.Object value_Renamed)
        {
            hash = 0;
            SchemaException.ensure(value_Renamed != null);
            this.variant = variant;
            this.value_Renamed = value_Renamed;
        }

        public static OracleClientDescriptor createTnsname(System.String value_Renamed)
        {
            return new OracleClientDescriptor(0, value_Renamed);
        }

        public static OracleClientDescriptor createDetailed(OracleClientDetailedDescriptor value_Renamed)
        {
            return new OracleClientDescriptor(1, value_Renamed);
        }

        public static OracleClientDescriptor mkDetailed(System.String address, System.String database)
        {
            return createDetailed(OracleClientDetailedDescriptor.create(address, database));
        }

        public virtual bool isTnsname()
        {
            return variant == 0;
        }

        public virtual System.String asTnsname()
        {
            SchemaException.ensure(isTnsname());
            return (System.String)value_Renamed;
        }

        public virtual bool isDetailed()
        {
            return variant == 1;
        }

        public virtual OracleClientDetailedDescriptor asDetailed()
        {
            SchemaException.ensure(isDetailed());
            return (OracleClientDetailedDescriptor)value_Renamed;
        }

        public virtual void match()
        {
            if (!isTnsname() && !isDetailed())
                throw Err.errM(this);
        }

        public virtual void matchUnpack()
        {
            if (isTnsname())
                asTnsname();
            else if (isDetailed())
                asDetailed();
            else
                throw Err.errM(this);
        }

        public override System.String ToString()
        {
            if (isTnsname())
                return "tnsname(" + asTnsname() + ")";
            if (isDetailed())
                return "detailed(" + asDetailed() + ")";
            {
                throw SchemaException.err();
            }
        }

        public virtual bool eq(OracleClientDescriptor obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            if (variant == obj.variant && (value_Renamed == null ? obj.value_Renamed == null : value_Renamed.Equals(obj.value_Renamed)))
            {
                return true;
            }
            return false;
        }

        public override System.Boolean Equals(System.Object obj)
        {
            if (!(obj is OracleClientDescriptor))
                return false;
            return eq((OracleClientDescriptor)obj);
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int hashComputed = variant * (variant - 79) + 1601;
                if (value_Renamed != null)
                {
                    hashComputed = hashComputed ^ (value_Renamed is System.String ? (((System.String)value_Renamed).GetHashCode()) : value_Renamed.GetHashCode());
                }
                else
                {
                    hashComputed = hashComputed ^ TYPE_HASH;
                }
                hash = hashComputed != 0 ? hashComputed : TYPE_HASH;
            }
            return hash;
        }
    } // end of class OracleClientDescriptor
}
