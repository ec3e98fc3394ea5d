/*
 * Describes a link as a required name, a required ReposedReportPath destination and optional
 * ParamMappings. create, setName and setDest reject null, while setParams accepts null to clear
 * the mappings. Every set method returns a new LinkSpec instead of changing the receiver. eq,
 * ToString and the cached hash code each treat the missing-mappings case separately.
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
    public class LinkSpec : ImmObject
    {
        const int TYPE_HASH = 1258812149;
        int hash;

        readonly String name;
        readonly genrap.reportschema.document.ReposedReportPath dest;
        /// <summary>
        /// May be null; read it through tryGetParams.
        /// </summary>
        readonly ParamMappings paramsOrNull;

        LinkSpec(String name, genrap.reportschema.document.ReposedReportPath dest, ParamMappings paramsOrNull): 
            base()
        {
            hash = 0;
            this.name = name;
            this.dest = dest;
            this.paramsOrNull = paramsOrNull;
        }

        // Creation method
        public static LinkSpec create(String name, genrap.reportschema.document.ReposedReportPath dest, ParamMappings paramsOrNull)
        {
            // Only name and dest are checked; paramsOrNull may be null.
            SchemaException.ensure(name != null);
            SchemaException.ensure(dest != null);

            return new LinkSpec(name, dest, paramsOrNull);
        }

        // Property get and set methods.

        public virtual String getName()
        {
            return name;
        }
        public virtual genrap.reportschema.document.ReposedReportPath getDest()
        {
            return dest;
        }
        public virtual ParamMappings tryGetParams()
        {
            return paramsOrNull;
        }
        public virtual LinkSpec setName(String name)
        {
            SchemaException.ensure(name != null);
            return new LinkSpec(name, dest, paramsOrNull);
        }
        public virtual LinkSpec setDest(genrap.reportschema.document.ReposedReportPath dest)
        {
            SchemaException.ensure(dest != null);
            return new LinkSpec(name, dest, paramsOrNull);
        }
        /// <summary>
        /// No check here, so passing null yields a spec with no parameter mappings.
        /// </summary>
        public virtual LinkSpec setParams(ParamMappings paramsOrNull)
        {
            return new LinkSpec(name, dest, paramsOrNull);
        }

        #region Adapter Code

        // Methods for Object
        public override bool Equals(Object obj)
        { return (obj is LinkSpec && eq((LinkSpec)obj)); }


        /// <summary>
        /// Null gives false and the same reference gives true; otherwise name, dest and params must
        /// all match.
        /// </summary>
        public virtual bool eq(LinkSpec obj)
        {
            if (obj == null) { return false; }
            if (this == obj) { return true; }
            bool res = (
                (eqName(this, obj) &&
                    (eqDest(this, obj) &&
                        eqParams(this, obj))));
            return res;
        }
        /// <summary>
        /// f1.Equals(f2) is the ordinal, case-sensitive String comparison, so "Sales" and "sales"
        /// count as different names.
        /// </summary>
        static bool eqName(LinkSpec o1, LinkSpec o2)
        {
            String f1 = (String)o1.getName();
            String f2 = (String)o2.getName();
            bool cres = (f1 == null) ?
                (f2 == null) :

                (f2 != null && f1.Equals(f2));

            return cres;
        }
        static bool eqDest(LinkSpec o1, LinkSpec o2)
        {
            genrap.reportschema.document.ReposedReportPath f1 = (genrap.reportschema.document.ReposedReportPath)o1.getDest();
            genrap.reportschema.document.ReposedReportPath f2 = (genrap.reportschema.document.ReposedReportPath)o2.getDest();
            bool cres = (
                (f1 == null) ?
                (f2 == null) :
                (f2 != null && f1.eq(f2)));

            return cres;
        }
        /// <summary>
        /// Two specs without mappings are equal on this field; a spec with mappings and one without
        /// are not.
        /// </summary>
        static bool eqParams(LinkSpec o1, LinkSpec o2)
        {
            ParamMappings f1 = (ParamMappings)o1.tryGetParams();
            ParamMappings f2 = (ParamMappings)o2.tryGetParams();
            bool cres = (
                (f1 == null) ?
                (f2 == null) :
                (f2 != null && f1.eq(f2)));

            return cres;
        }
        public override String ToString()
        {
            StringBuilder buf = new StringBuilder();
            buf.Append("{");
            buf.Append("name=");
            buf.Append(getName());
            buf.Append(", ");
            buf.Append("dest=");
            buf.Append(getDest());
            buf.Append(", ");
            buf.Append("params=");
            // The cast and ?? make missing mappings print as null, because StringBuilder.Append
            // with a null object appends nothing.
            buf.Append((object)tryGetParams() ?? "null"); buf.Append("}");
            return buf.ToString();
        }

        // Methods for Object
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h = TYPE_HASH;
                h ^= (name.GetHashCode() + unchecked((int)0xDBE3D7DB));
                h ^= (dest.GetHashCode() + unchecked((int)0xDBDF5BF2));
                // The null case uses the bare constant, and present mappings add that same
                // constant to their own hash. Mappings whose hash is 0 therefore give the same
                // term as no mappings.
                h ^= ((paramsOrNull == null) ? unchecked((int)0x75B942D6) : (paramsOrNull.GetHashCode() + 0x75B942D6));
                // A zero mix is replaced by TYPE_HASH so that 0 stays the not-computed marker.
                hash = (h != 0) ? h : TYPE_HASH;
            }
            return hash;
        }
        #endregion
    }
}
