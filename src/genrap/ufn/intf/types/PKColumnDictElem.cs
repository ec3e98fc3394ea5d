/*
 * Holds a single required column name as an immutable value, with equality and a cached hash both
 * based on that name alone. Instances come only from create and setColName, which check that the
 * name is not null, and setColName returns a new element rather than altering this one.
 */
#pragma warning disable 108, 114, 219, 162
using System;


using schema.runtime.datatypes;
using io = java.io;
using util = java.util;
using text = java.text;
using com.ms.vjsharp.lang;


namespace genrap.ufn.intf.types{
using lang = java.lang;

    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class PKColumnDictElem : ImmObject{
        private const int TYPE_HASH = 1452213430;
    
        /// <summary>
        /// Lazily filled cache for GetHashCode; 0 means not yet computed.
        /// </summary>
        private int hash;

        private readonly string colName;

        private PKColumnDictElem(string colName)
            : base(){
            this.hash = 0;
            this.colName = colName;
        }

        public static PKColumnDictElem create(string colName){
            schema.runtime.err.SchemaException.ensure((colName != null));
            return new PKColumnDictElem(colName);
        }

        public virtual string getColName(){
            return this.colName;
        }

        public virtual PKColumnDictElem setColName(string colName){
            schema.runtime.err.SchemaException.ensure((colName != null));
            return new PKColumnDictElem(colName);
        }

        public override bool Equals(Object obj){
            return (obj is PKColumnDictElem) && eq((PKColumnDictElem)obj);
        }

        public virtual bool eq(PKColumnDictElem obj){
            if ((obj == null)) {
                return false;
            }
            if (((object)this == (object)obj)) {
                return true;
            }
            return genrap.ufn.intf.types.PKColumnDictElem.eqColName(this, obj);
        }

        private static bool eqColName(PKColumnDictElem o1, PKColumnDictElem o2){
            string a = o1.getColName();
            string b = o2.getColName();
            // Both null counts as equal and one null as unequal; since the only callers of the
            // constructor reject a null name, the string comparison is the branch that runs.
            return (a == null)? ((b != null) ? false : true) : ((b != null) && com.ms.vjsharp.lang.StringImpl.equals(a, (object)b)) ;
        }

        public override String ToString(){
            lang.StringBuffer s = new lang.StringBuffer();
            s.append("{");
            s.append("colName=");
            s.append(getColName());
            s.append("}");
            return s.ToString();
        }

        public override int GetHashCode(){
            // The local copy shadows the field and the computed value is written back once; a
            // result of 0 is swapped for TYPE_HASH so the stored value never equals the
            // not-computed marker and the work is not repeated on every call.
            int hash = this.hash;
            if ((0 == hash)) {
                hash = PKColumnDictElem.TYPE_HASH;
                hash ^= (-1455124261 + com.ms.vjsharp.lang.StringImpl.hashCode(this.colName));
                this.hash = ((hash != 0) ? hash : PKColumnDictElem.TYPE_HASH);
            }
            return this.hash;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual Object MemberwiseClone(){
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
} // package genrap.ufn.intf.types
