/*
 * Pairs a report path inside the archive with the mapping of that report's parameters, forming the
 * target of a link to another stored report. create and each setter require both parts to be
 * non-null, and setters build a new object instead of changing this one. eq compares the path and
 * then the mappings through their own eq methods. GetHashCode combines the two field hashes once
 * and caches the result.
 */
using System;
using com.ms.vjsharp.lang;
using genrap.reportschema.document;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;

#pragma warning disable 429,162

namespace genrap.reportschema
{
    //PACKAGE-INFO: package genrap.reportschema;

    /// <summary>
    /// Contains links to other reports in archive.
    /// </summary>
    [Serializable]
    public partial class RepositoryLink:ImmObject
    {
        private const int TYPE_HASH = -1210116476;
        /// <summary>
        /// Cached hash where 0 means not yet computed; it is NonSerialized, so it is 0 after
        /// deserialization and is rebuilt on the next call.
        /// </summary>
        [NonSerialized]
        private int hash;
        private readonly  ReposedReportPath path;
        private readonly  ReportParamsSpec paramMappings;
        private RepositoryLink(ReposedReportPath path,ReportParamsSpec paramMappings)
        {
            this.path=path;
            this.paramMappings=paramMappings;
        } 
        /// <summary>
        /// path - target report path in archive
        /// paramMappings - mapping of report's parameters 
        /// </summary>
        public static RepositoryLink create(ReposedReportPath path,ReportParamsSpec paramMappings)
        {
            SchemaException.ensure(path!=null);
            SchemaException.ensure(paramMappings!=null);
            return new RepositoryLink(path,paramMappings);
        }
        /// <summary>
        /// Target report path in archive
        /// </summary>
        public virtual ReposedReportPath getPath()
        {
            return path;
        } 
        /// <summary>
        /// Mapping of report's parameters
        /// </summary>
        public virtual ReportParamsSpec getParamMappings()
        {
            return paramMappings;
        } 
        /// <summary>
        /// Replaces only the path and carries paramMappings over unchanged into the new instance.
        /// </summary>
        public virtual RepositoryLink setPath(ReposedReportPath path)
        {
            SchemaException.ensure(path!=null);
            return new RepositoryLink(path,paramMappings);
        } 
        public virtual RepositoryLink setParamMappings(ReportParamsSpec paramMappings)
        {
            SchemaException.ensure(paramMappings!=null);
            return new RepositoryLink(path,paramMappings);
        } 
        public override bool Equals(object obj)
        {
            return (obj is RepositoryLink)&&eq(((RepositoryLink)(obj))); 
        } 
        public virtual bool eq(RepositoryLink obj)
        {
            if (obj==null) return false;
            if (this==obj) return true;
            // && stops at the path, so mappings are compared only when the paths already match.
            return eqPath(this,obj)&&eqParamMappings(this,obj); 
        } 
        private static bool eqPath(RepositoryLink o1,RepositoryLink o2)
        { 
            ReposedReportPath a=o1.getPath();
            ReposedReportPath b=o2.getPath();
            // Two null paths count as equal and a single null as unequal; otherwise
            // ReposedReportPath.eq decides.
            return (a!=null)?(b!=null&&a.eq(b)):b==null; 
        } 
        private static bool eqParamMappings(RepositoryLink o1,RepositoryLink o2)
        { 
            ReportParamsSpec a=o1.getParamMappings();
            ReportParamsSpec b=o2.getParamMappings();
            return (a!=null)?(b!=null&&a.eq(b)):b==null; 
        } 
        public override string ToString()
        { 
            // Produces text of the form {path=<path>, paramMappings=<mappings>} from each field's
            // own text.
            StringBuffer __sb=new StringBuffer();
            __sb.append("{");
            __sb.append("path=");
            __sb.append(getPath());
            __sb.append(", "); 
            __sb.append("paramMappings=");
            __sb.append(getParamMappings());
            __sb.append("}");
            return __sb.ToString(); 
        } 
        public override int GetHashCode()
        {
            if (hash==0)
            {
                int __hash=TYPE_HASH;
                // Calls GetHashCode on both fields directly, relying on create and the setters
                // having required them to be non-null.
                __hash^=path.GetHashCode()+-605765259;
                __hash^=paramMappings.GetHashCode()+-1589756478;
                // If the combined value is exactly 0 it is stored as TYPE_HASH, so the cache is
                // never mistaken for empty.
                hash=__hash==0?TYPE_HASH:__hash; 
            }
            return hash; 
        } 
    }
}
