/*
 * Holds an immutable tab-position style: the wrap positions of the first paragraph plus a flag
 * saying whether those positions hold in every paragraph. Instances come only from create, which
 * checks that the array is non-null. Each setter returns a fresh object that copies the field it
 * does not change, so a shared instance never changes. Equality goes field by field through eq,
 * and GetHashCode computes its value once and caches it in a field left out of serialization.
 */
using System;
using com.ms.vjsharp.lang;
using genrap.reportschema.document;
using schema.runtime.datatypes;
using schema.runtime.err;
using RSHTabPosArray = genrap.reportschema.document.RSHTabPosArray;
using java.lang;

#pragma warning disable 429,162

namespace genrap.reportschema
{

    /// <summary>
    /// Tabbed Row heading style.
    /// </summary>
    [Serializable]
    public partial class RSHTabPosStyle:ImmObject
    {
        private const int TYPE_HASH = 868510155;
        /// <summary>
        /// Cached hash where 0 means not yet computed; being NonSerialized it is back to 0 after
        /// deserialization, so the next GetHashCode call rebuilds it.
        /// </summary>
        [NonSerialized]
        private int hash;
        private readonly  RSHTabPosArray firstParTabPos;
        private readonly  bool equalInAllPar;
        private RSHTabPosStyle(RSHTabPosArray firstParTabPos,bool equalInAllPar)
        {
            this.firstParTabPos=firstParTabPos;
            this.equalInAllPar=equalInAllPar;
        } 
        /// <param name="firstParTabPos">
        /// Auto wraping positions for first paragraph. Rest of rows will is equally spared and padded.
        /// </param>
        /// <param name="equalInAllPar">
        /// true = all column autowraping positions will be equal in all paragraphs
        /// </param>
        public static RSHTabPosStyle create(RSHTabPosArray firstParTabPos,bool equalInAllPar)
        {
            SchemaException.ensure(firstParTabPos!=null);
            SchemaException.ensure(true);
            return new RSHTabPosStyle(firstParTabPos,equalInAllPar);
        } 
        /// <summary>
        /// Auto wraping positions for first paragraph. Rest of rows will is equally spared and padded.
        /// </summary>
        public virtual RSHTabPosArray getFirstParTabPos()
        {
            return firstParTabPos;
        } 
        /// <summary>
        /// true = all column autowraping positions will be equal in all paragraphs
        /// </summary>
        public virtual bool getEqualInAllPar()
        {
            return equalInAllPar;
        } 
        /// <summary>
        /// Keeps equalInAllPar and swaps only the array, checking the new one for null just as
        /// create does.
        /// </summary>
        public virtual RSHTabPosStyle setFirstParTabPos(RSHTabPosArray firstParTabPos)
        {
            SchemaException.ensure(firstParTabPos!=null);
            return new RSHTabPosStyle(firstParTabPos,equalInAllPar);
        } 
        public virtual RSHTabPosStyle setEqualInAllPar(bool equalInAllPar)
        {
            SchemaException.ensure(true);
            return new RSHTabPosStyle(firstParTabPos,equalInAllPar);
        } 
        public override bool Equals(object obj)
        {
            return (obj is RSHTabPosStyle)&&eq(((RSHTabPosStyle)(obj))); 
        } 
        public virtual bool eq(RSHTabPosStyle obj)
        {
            if (obj==null) return false;
            if (this==obj) return true;
            // Reference identity has already short-circuited above; otherwise both fields must
            // match, the array through its own eq.
            return eqFirstParTabPos(this,obj)&&eqEqualInAllPar(this,obj); 
        } 
        private static bool eqFirstParTabPos(RSHTabPosStyle o1,RSHTabPosStyle o2)
        { 
            RSHTabPosArray a=o1.getFirstParTabPos();
            RSHTabPosArray b=o2.getFirstParTabPos();
            // Two nulls count as equal and a single null as unequal; otherwise RSHTabPosArray.eq
            // decides.
            return (a!=null)?(b!=null&&a.eq(b)):b==null; 
        } 
        private static bool eqEqualInAllPar(RSHTabPosStyle o1,RSHTabPosStyle o2)
        { 
            bool a=o1.getEqualInAllPar();
            bool b=o2.getEqualInAllPar();
            return a==b; 
        } 
        public override string ToString()
        { 
            StringBuffer __sb=new StringBuffer();
            __sb.append("{");
            __sb.append("firstParTabPos=");
            __sb.append(getFirstParTabPos());
            __sb.append(", "); 
            __sb.append("equalInAllPar=");
            __sb.append(getEqualInAllPar());
            __sb.append("}");
            return __sb.ToString(); 
        } 
        public override int GetHashCode()
        {
            // The first call computes and stores the value, and later calls return the stored one.
            if (hash==0)
            {
                int __hash=TYPE_HASH;
                __hash^=firstParTabPos.GetHashCode()+1147798272;
                // The two flag constants differ, so styles that differ only in equalInAllPar get
                // different hashes.
                __hash^=equalInAllPar?-958264119:958264118;
                // A result of exactly 0 is replaced by TYPE_HASH, so the cache never holds the
                // not-computed marker and is not recomputed on every call.
                hash=__hash==0?TYPE_HASH:__hash; 
            }
            return hash; 
        } 
    }
}
