using System;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;

#pragma warning disable 429,162

namespace genrap.reportschema
{

    /// <summary>
    /// Link destination.
    /// Defines the destination of a link - external or repository (in-system). If external, value is resolved
    /// by OpenOffice, according to <a href="http://en.wikipedia.org/wiki/File_URI_scheme">file URI scheme</a>.
    /// </summary>
    [Serializable]
    public partial class RptLinkDest:ImmObject
    {
        /// <summary>
        /// Used only when the XOR result is zero, so the cached hash is never zero.
        /// </summary>
        private const int TYPE_HASH = 191235506;
        [NonSerialized]
        private int hash;
        /// <summary>
        /// Tag of the variant: 0 means Repository and 1 means External. No other value is ever set.
        /// </summary>
        private readonly  int variant;
        private readonly  object value;
        private RptLinkDest(int variant,object value)
        {
            this.variant=variant;
            // Both variants need a payload, so createRepository(null) and createExternal(null)
            // fail here.
            SchemaException.ensure(value!=null);
            this.value=value;
        } 
        /// <param name="value">
        /// Target report path and parameter mapping
        /// </param>
        public static RptLinkDest createRepository(RepositoryLink value)
        {
            return new RptLinkDest(0,value);
        } 
        /// <summary>
        /// Link to external resource - file, URI. If relative, resolved on target system.
        /// </summary>
        public static RptLinkDest createExternal(string value)
        {
            return new RptLinkDest(1,value);
        } 
        /// <summary>
        /// Shortcut for Repository creation.
        /// Target report path and parameter mapping
        /// </summary>
        public static RptLinkDest mkRepository(genrap.reportschema.document.ReposedReportPath path,ReportParamsSpec paramMappings)
        {
            return createRepository(RepositoryLink.create(path,paramMappings));
        } 
        /// <summary>
        /// Check if variant is Repository.
        /// </summary>
        public virtual bool isRepository()
        {
            return variant==0;
        } 
        /// <summary>
        /// Cast to variant Repository.
        /// </summary>
        public virtual RepositoryLink asRepository()
        {
            // Calling this on an External value fails with a SchemaException instead of an invalid
            // cast.
            SchemaException.ensure(isRepository());
            return (RepositoryLink)(object)value;
        } 
        /// <summary>
        /// Check if variant is External.
        /// </summary>
        public virtual bool isExternal()
        {
            return variant==1;
        } 
        /// <summary>
        /// Cast to variant External.
        /// </summary>
        public virtual string asExternal()
        {
            SchemaException.ensure(isExternal());
            return (string)value;
        } 
        /// <summary>
        /// Generated method of deep pattern matching on variant.
        /// </summary>
        public virtual  void match()
        {
            // Only the tag is checked; the else branch is reached only if the variant is outside 0
            // and 1.
            if (isRepository()) 
            { 
            } 
            else  if (isExternal()) 
            { 
            } 
            else 
            { 
                throw Err.errM(this);
            } 
        } 
        /// <summary>
        /// Generated method of deep pattern matching with unpack on variant.
        /// </summary>
        public virtual  void matchUnpack()
        {
            if (isRepository()) 
            { 
                // The result is discarded; the call only checks that the payload can be cast to
                // its variant type.
                asRepository();
            } 
            else  if (isExternal()) 
            { 
                asExternal();
            } 
            else 
            { 
                throw Err.errM(this);
            } 
        } 
        /// <summary>
        /// Generated method of show.
        /// </summary>
        public override string ToString()
        {
            if (isRepository())
            {
                return new StringBuffer().append("repository(").append(asRepository()).append(")").ToString();
            }
            else  if (isExternal())
            {
                return new StringBuffer().append("external(").append(asExternal()).append(")").ToString();
            }
            else
            {
                throw SchemaException.err();
            }
        } 
        /// <summary>
        /// Generated method of equality.
        /// </summary>
        public virtual bool eq(RptLinkDest obj)
        {
            if (obj==null) return false;
            if (this==obj) return true;
            // Payloads are compared with Equals, so a link and a string never match, and the
            // variant must also agree.
            return variant==obj.variant&&((value!=null)?value.Equals(obj.value):obj.value==null);
        } 
        /// <summary>
        /// Generated method of equality.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (obj is RptLinkDest)&&eq(((RptLinkDest)(obj))); 
        } 
        /// <summary>
        /// Generated method of hash.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash==0)
            {
                // This seeds the hash from the variant: 0 gives 1601 and 1 gives 1523.
                int __hash=variant*(variant-79)+1601;
                if (value!=null)
                {
                    int _h;
                    object _key=value;
                    // Strings are hashed with the Java string hash so values stay consistent with
                    // the J# runtime.
                    _h=_key is string?StringImpl.hashCode(((string)_key)):ObjectImpl.hashCode(_key);
                    __hash^=_h;
                }
                else
                {
                    __hash^=TYPE_HASH; 
                }
                // A zero result is replaced because zero marks the cache as empty.
                hash=__hash==0?TYPE_HASH:__hash; 
            }
            return hash; 
        } 
    }
}
