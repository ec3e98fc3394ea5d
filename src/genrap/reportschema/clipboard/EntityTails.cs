/*
 * Immutable string-keyed map of EntityTail values backed by a Col.ObjectRecord. put and remove
 * return a new EntityTails that wraps the record returned by map.put or map.removeKey, and never
 * change this instance. Readers get single values, key and value pairs, or all values in the
 * record's iteration order. Equality and hashing do not depend on iteration order.
 */
using System;
using OC=global::genrap.reportschema.clipboard;
using genrap.odl.intf.types.expr;
using F = genrap.reportschema.clipboard.EntityTails;
using E = schema.runtime.err.SchemaException;
using Col = schema.runtime.@internal.datatypes;
using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;
using StringImpl = com.ms.vjsharp.lang.StringImpl;
using StringBuffer = java.lang.StringBuffer;
using Iterator = java.util.Iterator;
using NegativeArraySizeException = java.lang.NegativeArraySizeException;
namespace genrap.reportschema.clipboard
{
	public class EntityTails : global::schema.runtime.datatypes.ImmObject
	{
    /// <summary>
    /// Shared empty map built from Col.ObjectRecord.ZERO.
    /// </summary>
    public static readonly OC.EntityTails EMPTY=new OC.EntityTails();
    const int TYPE_HASH=(int)-1356128288;
      readonly Col.ObjectRecord map;
      /// <summary>
      /// Hash cache; zero means not computed.
      /// </summary>
      int hash;
        EntityTails(Col.ObjectRecord map) { this.hash = 0;
            this.map=map;
        }
        public EntityTails() : this(Col.ObjectRecord.ZERO) { }
        /// <summary>
        /// With equal sizes, finding every key of this map in obj with an equal value is enough to
        /// prove both maps hold the same entries.
        /// </summary>
        public virtual bool eq(OC.EntityTails obj) {
            if(obj==null) return false;
            else { if(object.ReferenceEquals(this,obj)) return true;
                else { if(map.size()!=obj.map.size()) return false;
                    else {Iterator it=map.iterator();
                        while(it.hasNext()){
                            Col.ObjectRecord.Entry e=((Col.ObjectRecord.Entry)it.next());
                            Entry oe=obj.tryGetEntry(e.key);
                            if(oe==null) return false;
                            else { if(!eqElem(castElem(e.value),oe.value)) return false;}}}}}return true; }
        /// <summary>
        /// Two null elements count as equal; otherwise EntityTail.eq decides.
        /// </summary>
        static bool eqElem(OC.EntityTail o1,OC.EntityTail o2) {
            if(o1==null)if(o2!=null) return false;
            else {}else if(o2==null||!o1.eq(o2)) return false;
            else return true;return true; }
        public override bool Equals(Object obj) {
            if(!(obj is OC.EntityTails)) return false;
            else { if(!eq(((OC.EntityTails)obj))) return false;
                else return true; }}
        public virtual bool hasKey(String key) { return this.map.hasField(key); }
        static OC.EntityTail castElem(Object obj) { OC.EntityTail v=((OC.EntityTail)obj);return v; }
        /// <summary>
        /// Returns whatever map.get yields for the key, cast to EntityTail; tryGetEntry is the form
        /// that returns null when hasKey fails.
        /// </summary>
        public virtual OC.EntityTail tryGet(String key) { return ((OC.EntityTail)this.map.get(key)); }
        public virtual Entry tryGetEntry(String key) { if(this.hasKey(key)) return new Entry(key,
                    castElem(this.map.get(key)));
            else return null; }
        /// <summary>
        /// The array length is set from map.size() first, then filled in the record's iteration
        /// order.
        /// </summary>
        public virtual Entry[] getAll() {
            int n=this.map.size();
            if(n<0) throw new NegativeArraySizeException();
            Entry[] l=new Entry[n];
            int i=0;
            Iterator it=this.map.iterator();
            while(it.hasNext()) {
                Col.ObjectRecord.Entry e=((Col.ObjectRecord.Entry)it.next());
                l[(i++)]=new Entry(e.key,castElem(e.value));}
            return l; }
        public virtual OC.EntityTail[] getAllValues() {
            int n=this.map.size();
            if(n<0) throw new NegativeArraySizeException();
            OC.EntityTail[] l=new OC.EntityTail[n];
            int i=0;
            Iterator it=this.map.iterator();
            while(it.hasNext()) {
                Object e=((Col.ObjectRecord.Entry)it.next()).value;
                l[(i++)]=castElem(e);}
            return l; }
        /// <summary>
        /// Both key and element must be non-null.
        /// </summary>
        public virtual OC.EntityTails put(String key,OC.EntityTail elem) {
            E.ensure(elem!=null&&key!=null);
            return new OC.EntityTails(this.map.put(key,elem)); }
        public virtual OC.EntityTails remove(String key) {
            E.ensure(key!=null);
            return new OC.EntityTails(this.map.removeKey(key)); }
        public virtual int size() { return this.map.size(); }
        public override String ToString() {
            Entry[] all=this.getAll();
            StringBuffer sb=new StringBuffer();
            sb.append("[");
            // Prints entries as [k1 = v1, k2 = v2], and leaves out the separator after the last
            // entry.
            for(int i=0;i<all.Length;i++)
              {sb.append(new StringBuffer().append(all[i].key).append(" = ").append((Object)all[i].value).ToString());
                if(i<this.size()-1)
                    sb.append(", ");}
            sb.append("]");
            return sb.ToString(); }
        public override int GetHashCode() {
            if(hash==0) {
                int h=1;
                Iterator it=this.map.iterator();
                while(it.hasNext()){
                    Col.ObjectRecord.Entry e=((Col.ObjectRecord.Entry)it.next());
                    int code=StringImpl.hashCode(e.key);
                    Object o=e.value;
                    int c=((!(o is String))?ObjectImpl.hashCode(o):StringImpl.hashCode(((String)o)));
                    // Since ^ binds tighter than |, each entry contributes c | ~code. XOR is
                    // order-independent, so two maps with the same entries in different iteration
                    // order hash alike.
                    h^=c|code^-1;}
                hash=h!=0?h:TYPE_HASH;}
            return hash;
        }
        public new virtual Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();}
    /// <summary>
    /// Read-only key and value pair returned by getAll and tryGetEntry.
    /// </summary>
    public sealed class Entry
    {
    public readonly String key;
    public readonly global::genrap.reportschema.clipboard.EntityTail value;
       public Entry (String key,global::genrap.reportschema.clipboard.EntityTail value){this.key = key;this.value = value;}public new Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();}public override String ToString() {
            return ObjectImpl.jloToString(this);
}}}
}
