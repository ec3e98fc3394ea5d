/*
 * Bundles an RSContent with an RSQueryValueParams as one result value that does not change after
 * it is built. create and both setters check their arguments for null. A setter returns a new
 * result with one part replaced, so a result can be passed on without being changed. Equality
 * compares the content and then the params with their own eq methods. ToString prints both parts,
 * and the hash combines them once and caches the result.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using genrap.odl.intf.types.query;
using genrap.reportschema.document;

namespace genrap.manip.impl.types
{
    public class ValueParamAbstractorResult : ImmObject
    {
        private const int TYPE_HASH = -15845410;
        private int hash;
        private readonly RSContent content;
        /// <summary>
        /// Query value parameters carried alongside the content; create and setVparams check them
        /// for null.
        /// </summary>
        private readonly RSQueryValueParams vparams;

        private ValueParamAbstractorResult(RSContent content, RSQueryValueParams vparams) {
            this.hash = 0;
            this.content = content;
            this.vparams = vparams;
        }

        public  static genrap.manip.impl.types.ValueParamAbstractorResult create(RSContent content, RSQueryValueParams vparams){
            SchemaException.ensure(content != null);
            SchemaException.ensure(vparams != null);

            return new genrap.manip.impl.types.ValueParamAbstractorResult(content, vparams);
        }

        public virtual RSContent getContent(){
            return content;
        }

        public virtual RSQueryValueParams getVparams(){
            return vparams;
        }

        /// <summary>
        /// Returns a new result that reuses the current vparams reference together with the new
        /// content.
        /// </summary>
        public virtual genrap.manip.impl.types.ValueParamAbstractorResult setContent(RSContent content){
            SchemaException.ensure(content != null);
            return new genrap.manip.impl.types.ValueParamAbstractorResult(content, vparams);
        }

        public virtual genrap.manip.impl.types.ValueParamAbstractorResult setVparams(RSQueryValueParams vparams){
            SchemaException.ensure(vparams != null);
            return new genrap.manip.impl.types.ValueParamAbstractorResult(content, vparams);
        }

        public override bool Equals(Object obj){
            return (obj is ValueParamAbstractorResult) && eq((ValueParamAbstractorResult)obj);
        }

        public virtual bool eq(ValueParamAbstractorResult obj){
            if (obj == null) {
                return false;
            }

            if (this == obj) {
                return true;
            }

            // Short-circuits: eqVparams runs only when the contents match.
            if (!(eqContent(this, obj) && eqVparams(this, obj))) {
                return false;
            }

            return true;
        }
        
        static private bool eqContent(ValueParamAbstractorResult o1, ValueParamAbstractorResult o2){
            RSContent v1 = o1.getContent();
            RSContent v2 = o2.getContent();
            // Both null counts as equal and a single null counts as unequal; otherwise
            // RSContent.eq decides.
            if (v1 == null && v2 == null){
            }
            else if (v1 != null && v2 != null && v1.eq(v2)){
            }
            else {
                return false;
            }

            return true;
        }
        
        static private bool eqVparams(ValueParamAbstractorResult o1, ValueParamAbstractorResult o2){
            RSQueryValueParams v1 = o1.getVparams();
            RSQueryValueParams v2 = o2.getVparams();
            // Same rule for the params, with RSQueryValueParams.eq deciding when both are present.
            if (v1 == null && v2 == null){
            }
            else if (v1 != null && v2 != null && v1.eq(v2)){
            }
            else {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Prints {content=..., vparams=...}, using each part's ToString.
        /// </summary>
        public override String ToString(){
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
			buf.append("content=");
			buf.append(getContent());
			buf.append(", ");
			buf.append("vparams=");
			buf.append(getVparams());
			buf.append("}");
            return buf.ToString();
        }

        public override int GetHashCode(){
            if (hash == 0){
                int calculatedHash= TYPE_HASH;
                // XORs each part's hash plus a constant for that part into TYPE_HASH.
                calculatedHash ^= content.GetHashCode() + -1452141271;
                calculatedHash ^= vparams.GetHashCode() + -1752880596;
                // A 0 result becomes TYPE_HASH so that the hash == 0 cache test keeps working.
                hash = (calculatedHash != 0)?calculatedHash : TYPE_HASH;
            }

            return hash;
        }        
    }

}
