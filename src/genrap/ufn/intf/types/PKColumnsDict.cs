/*
 * Keeps an immutable dictionary of PKColumnDictElem values keyed by each element's column name,
 * stored in an ObjectRecord. put and remove return a new PKColumnsDict around the record the
 * ObjectRecord call gives back, so callers must keep the returned value; create hands out the
 * shared EMPTY instance. Equality ignores entry order, comparing sizes first and then looking up
 * every key of one dictionary in the other, and the cached hash XORs the entries so it too is
 * independent of order.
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
    public class PKColumnsDict : ImmObject{
        /// <summary>
        /// Built with the private constructor over ObjectRecord.ZERO and returned by every create
        /// call, so all empty starts share this one object.
        /// </summary>
        public static readonly PKColumnsDict EMPTY = new PKColumnsDict();
        private const int TYPE_HASH = -55966664;
    
        private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

        private int hash;

        private PKColumnsDict(schema.runtime.@internal.datatypes.ObjectRecord map)
            : base(){
            this.hash = 0;
            this.map = map;
        }

        private PKColumnsDict()
            : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO){}

        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static PKColumnsDict create(){
            return genrap.ufn.intf.types.PKColumnsDict.EMPTY;
        }

        public virtual bool eq(PKColumnsDict obj){
            genrap.ufn.intf.types.PKColumnsDict t = this;
            if ((obj == null)) {
                return false;
            }
            if (((object)this == (object)obj)) {
                return true;
            }
            // Equal sizes plus every key of this dictionary found in obj with an equal element
            // means obj has no extra keys; for example {a, b} against {a, c} passes the size test
            // and fails at b because tryGet finds no element for it.
            if ((this.map.size() != obj.map.size())) {
                return false;
            }
            util.Iterator it = this.map.iterator();
            for (; it.hasNext(); ){
                object o = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)it.next()).value;
                genrap.ufn.intf.types.PKColumnDictElem me = castElem(o);
                // The key is recomputed from the element with getKey, the same rule put uses to
                // store it.
                genrap.ufn.intf.types.PKColumnDictElem them = obj.tryGet(t.getKey(me));
                if ((them == null)) {
                    return false;
                }
                if ((false == eqElem(me, them))) {
                    return false;
                }
            }
            return true;
        }

        private static bool eqElem(PKColumnDictElem o1, PKColumnDictElem o2){
            return ((o1 == null)? ((o2 != null) ? false : true) : ((o2 != null) && o1.eq(o2)) );
        }

        public override bool Equals(Object obj){
            return (obj is PKColumnsDict) && eq((PKColumnsDict)obj);
        }

        public virtual bool hasKey(string key){
            return this.map.hasField(key);
        }

        private static PKColumnDictElem castElem(Object obj){
            return (PKColumnDictElem)obj;
        }

        public virtual PKColumnDictElem tryGet(string key){
            return (PKColumnDictElem)this.map.get(key);
        }

        public virtual PKColumnDictElem[] getAll(){
            schema.runtime.@internal.datatypes.ObjectRecord mapLocal = this.map;
            // Sized from the record and filled in its iteration order; an empty dictionary gives
            // an empty array.
            genrap.ufn.intf.types.PKColumnDictElem[] result = new genrap.ufn.intf.types.PKColumnDictElem[mapLocal.size()];
            int i = 0;
            util.Iterator it = mapLocal.iterator();
            for (; it.hasNext(); ){
                object o = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)it.next()).value;
                result[i++] = castElem(o);
            }
            return result;
        }

        public virtual int size(){
            return this.map.size();
        }

        public virtual PKColumnsDict put(PKColumnDictElem elem){
            genrap.ufn.intf.types.PKColumnsDict d = this;
            // Both the element and its column name must be non-null, since the name becomes the
            // record key that hasKey, tryGet and remove look up.
            schema.runtime.err.SchemaException.ensure(((elem != null) && (d.getKey(elem) != null)));
            return new PKColumnsDict(map.put(d.getKey(elem), elem));
        }

        private string getKey(PKColumnDictElem elem){
            return elem.getColName();
        }

        public virtual PKColumnsDict remove(string key){
            schema.runtime.err.SchemaException.ensure((key != null));
            return new PKColumnsDict(map.removeKey(key));
        }

        public override String ToString(){
            genrap.ufn.intf.types.PKColumnDictElem[] array = getAll();
            lang.StringBuffer s = new lang.StringBuffer();
            s.append("[");
            for (int i = 0; (i < array.Length); i++){
                s.append((object)array[i]);
                // size() matches array.Length here since both come from the same record, so the
                // separator falls between entries only: two entries give "[{colName=a},
                // {colName=b}]".
                if ((i < (size() - 1))) {
                    s.append(", ");
                }
            }
            s.append("]");
            return s.ToString();
        }

        public override int GetHashCode(){
            int hash = this.hash;
            if ((0 == hash)) {
                hash = 0;
                util.Iterator it = this.map.iterator();
                for (; it.hasNext(); ){
                    object o = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)it.next()).value;
                    int xor = hash;
                    object item = o;
                    // Each entry's value is folded in with XOR, so iteration order does not change
                    // the result, in line with eq, which is order-independent as well.
                    hash = (xor ^ ((item is string)? com.ms.vjsharp.lang.StringImpl.hashCode((string)item): com.ms.vjsharp.lang.ObjectImpl.hashCode(item)));
                }
                // An empty record leaves hash at 0, which is replaced by TYPE_HASH; any other 0
                // result is treated the same, keeping 0 free to mean not yet computed.
                this.hash = ((hash != 0) ? hash : PKColumnsDict.TYPE_HASH);
            }
            return this.hash;
        }

        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone(){
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
} // package genrap.ufn.intf.types
