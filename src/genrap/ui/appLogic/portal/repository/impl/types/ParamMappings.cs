/*
 * Pairs ValueParamMappings with a SelectedRemapperArray of entity parameters, and both are
 * required. create and the two set methods enforce this and return new instances, leaving the
 * receiver as it was. eq checks the value parameters first and the entity parameters second.
 * GetHashCode XORs each field's offset hash into TYPE_HASH and caches the result.
 */
using System;
using System.Text;
using genrap.reportschema;
using genrap.reportschema.document;
using genrap.logic.intf.appliers;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
namespace genrap.ui.appLogic.portal.repository.impl.types
{
    public class ParamMappings : ImmObject
    {
        const int TYPE_HASH = -2122198798;
        /// <summary>
        /// 0 means the hash has not been computed yet.
        /// </summary>
        int hash;

        readonly ValueParamMappings valueParams;

        readonly genrap.reportschema.SelectedRemapperArray entityParams;

        ParamMappings(ValueParamMappings valueParams, genrap.reportschema.SelectedRemapperArray entityParams): 
            base()
        {
            hash = 0;
            this.valueParams = valueParams;
            this.entityParams = entityParams;
        }

        public static ParamMappings create(ValueParamMappings valueParams, genrap.reportschema.SelectedRemapperArray entityParams)
        {
            // Both fields must be non-null; GetHashCode relies on this when it calls their
            // GetHashCode.
            SchemaException.ensure(valueParams != null);
            SchemaException.ensure(entityParams != null);

            return new ParamMappings(valueParams, entityParams);
        }

        public virtual ValueParamMappings getValueParams()
        {
            return valueParams;
        }

        public virtual genrap.reportschema.SelectedRemapperArray getEntityParams()
        {
            return entityParams;
        }

        /// <summary>
        /// Keeps entityParams and swaps in new valueParams; the caller has to keep the returned
        /// object.
        /// </summary>
        public virtual ParamMappings setValueParams(ValueParamMappings valueParams)
        {
            SchemaException.ensure(valueParams != null);
            return new ParamMappings(valueParams, entityParams);
        }
        public virtual ParamMappings setEntityParams(genrap.reportschema.SelectedRemapperArray entityParams)
        {
            SchemaException.ensure(entityParams != null);
            return new ParamMappings(valueParams, entityParams);
        }

        #region Adapter Code

        // Methods for Object
        public override bool Equals(Object obj)
        { return (obj is ParamMappings && eq((ParamMappings)obj)); }


        /// <summary>
        /// Null gives false and the same reference gives true. Otherwise eqEntityParams runs only
        /// when the value parameters already match.
        /// </summary>
        public virtual bool eq(ParamMappings obj)
        {
            if (obj == null) { return false; }
            if (this == obj) { return true; }
            bool res = (
                (eqValueParams(this, obj) &&
                    eqEntityParams(this, obj)));
            return res;
        }
        /// <summary>
        /// Two nulls count as equal, a single null as unequal, and otherwise ValueParamMappings.eq
        /// decides.
        /// </summary>
        static bool eqValueParams(ParamMappings o1, ParamMappings o2)
        {
            ValueParamMappings f1 = (ValueParamMappings)o1.getValueParams();
            ValueParamMappings f2 = (ValueParamMappings)o2.getValueParams();
            bool cres = (
                (f1 == null) ?
                (f2 == null) :
                (f2 != null && f1.eq(f2)));

            return cres;
        }
        /// <summary>
        /// Same null-safe pattern, with SelectedRemapperArray.eq making the final decision.
        /// </summary>
        static bool eqEntityParams(ParamMappings o1, ParamMappings o2)
        {
            genrap.reportschema.SelectedRemapperArray f1 = (genrap.reportschema.SelectedRemapperArray)o1.getEntityParams();
            genrap.reportschema.SelectedRemapperArray f2 = (genrap.reportschema.SelectedRemapperArray)o2.getEntityParams();
            bool cres = (
                (f1 == null) ?
                (f2 == null) :
                (f2 != null && f1.eq(f2)));

            return cres;
        }
        /// <summary>
        /// Output has the form {valueParams=..., entityParams=...}.
        /// </summary>
        public override String ToString()
        {
            StringBuilder buf = new StringBuilder();
            buf.Append("{");
            buf.Append("valueParams=");
            buf.Append(getValueParams());
            buf.Append(", ");
            buf.Append("entityParams=");
            buf.Append(getEntityParams()); buf.Append("}");
            return buf.ToString();
        }

        // Methods for Object
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h = TYPE_HASH;
                h ^= (valueParams.GetHashCode() + unchecked((int)0x86E6E707));
                h ^= (entityParams.GetHashCode() + unchecked((int)0x83042099));
                // A zero mix is replaced by TYPE_HASH, so a computed value is never mistaken for
                // the unset marker and recomputed.
                hash = (h != 0) ? h : TYPE_HASH;
            }
            return hash;
        }
        #endregion
    }
}
