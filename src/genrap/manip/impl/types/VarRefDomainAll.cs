/*
 * Wraps a single entity name string as a value that does not change after it is built. create and
 * setEntity check the name for null, and setEntity returns a new instance. Two instances are equal
 * when their names are equal strings, and the hash is taken from the name once and cached.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.manip.impl.types
{
    public class VarRefDomainAll : ImmObject
    {
        private const int TYPE_HASH = 601125777;
        private int hash;
        private readonly String entity;

        private VarRefDomainAll(String entity) {
            this.hash = 0;
            this.entity = entity;
        }

        public  static VarRefDomainAll create(String entity){
            SchemaException.ensure(entity != null);

            return new VarRefDomainAll(entity);
        }

        public virtual String getEntity(){
            return entity;
        }

        public virtual VarRefDomainAll setEntity(String entity){
            SchemaException.ensure(entity != null);
            return new VarRefDomainAll(entity);
        }

        public override bool Equals(Object obj){
            return (obj is VarRefDomainAll) && eq((VarRefDomainAll)obj);
        }

        public virtual bool eq(VarRefDomainAll obj){
            if (obj == null) {
                return false;
            }

            if (this == obj) {
                return true;
            }

            if (!(eqEntity(this, obj))) {
                return false;
            }

            return true;
        }
        
        static private bool eqEntity(VarRefDomainAll o1, VarRefDomainAll o2){
            String v1 = o1.getEntity();
            String v2 = o2.getEntity();
            // Both null counts as equal. Otherwise String.Equals compares the names ordinally and
            // case-sensitively, so Order and order differ.
            if (v1 == null && v2 == null){
            }
            else if (v1 != null && v2 != null && v1.Equals(v2)){
            }
            else {
                return false;
            }

            return true;
        }

        /// <summary>
        /// For the entity Order this prints {entity=Order}.
        /// </summary>
        public override String ToString(){
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
			buf.append("entity=");
			buf.append(getEntity());
			buf.append("}");
            return buf.ToString();
        }

        public override int GetHashCode(){
            if (hash == 0){
                int calculatedHash= TYPE_HASH;
                // The name is hashed through StringImpl.hashCode, offset by a constant and XORed
                // into TYPE_HASH.
                calculatedHash ^= com.ms.vjsharp.lang.StringImpl.hashCode(entity) + 1672228147;
                // A 0 result falls back to TYPE_HASH, keeping 0 as the marker for "not computed".
                hash = (calculatedHash != 0)?calculatedHash : TYPE_HASH;
            }

            return hash;
        }        
    }

}
