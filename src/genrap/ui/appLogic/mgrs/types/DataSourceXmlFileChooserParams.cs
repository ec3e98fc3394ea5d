/*
 * Holds an XMLFile and a path string as an immutable pair of parameters. create checks both for
 * null and is the only public way to build one. setXmlHistFile and setXmlPath return a new
 * instance with one field replaced and leave the receiver unchanged. Equality compares both
 * fields, and a hash over both is computed on first use and cached.
 */
using schema.runtime.err;

namespace genrap.ui.appLogic.mgrs.types
{
    public class DataSourceXmlFileChooserParams : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 1015600979;

        /// <summary>
        /// Lazy hash cache; 0 means not computed yet.
        /// </summary>
        private int hash;

        private readonly genrap.config.XMLFile xmlHistFile;

        private readonly System.String xmlPath;

        /// <summary>
        /// Private, so every instance comes through create or a setter, each of which checks its
        /// argument for null first.
        /// </summary>
        private DataSourceXmlFileChooserParams(genrap.config.XMLFile xmlHistFile, System.String xmlPath)
        {
            this.hash = 0;
            this.xmlHistFile = xmlHistFile;
            this.xmlPath = xmlPath;
        }

        public static genrap.ui.appLogic.mgrs.types.DataSourceXmlFileChooserParams create(genrap.config.XMLFile xmlHistFile,
            System.String xmlPath)
        {
            SchemaException.ensure(xmlHistFile != null);
            SchemaException.ensure(xmlPath != null);
            return new DataSourceXmlFileChooserParams(xmlHistFile, xmlPath);
        }

        public virtual genrap.config.XMLFile getXmlHistFile()
        {
            return this.xmlHistFile;
        }

        public virtual System.String getXmlPath()
        {
            return this.xmlPath;
        }

        /// <summary>
        /// Copy-on-write: the receiver keeps its old file, so callers must use the returned object.
        /// </summary>
        public virtual genrap.ui.appLogic.mgrs.types.DataSourceXmlFileChooserParams setXmlHistFile(
            genrap.config.XMLFile xmlHistFile)
        {
            SchemaException.ensure(xmlHistFile != null);
            return new DataSourceXmlFileChooserParams(xmlHistFile, this.xmlPath);
        }

        public virtual genrap.ui.appLogic.mgrs.types.DataSourceXmlFileChooserParams setXmlPath(System.String xmlPath)
        {
            SchemaException.ensure(xmlPath != null);
            return new DataSourceXmlFileChooserParams(this.xmlHistFile, xmlPath);
        }

        public override bool Equals(System.Object obj)
        {
            return obj is DataSourceXmlFileChooserParams && this.eq((DataSourceXmlFileChooserParams)obj);
        }

        /// <summary>
        /// A reference-equal argument returns true at once; otherwise both fields must match, the
        /// file through XMLFile.eq and the path through case-sensitive ordinal string equality.
        /// </summary>
        public virtual bool eq(genrap.ui.appLogic.mgrs.types.DataSourceXmlFileChooserParams obj)
        {
            if (obj == null)
            {
                return false;
            }

            if ((System.Object)this == (System.Object)obj)
            {
                return true;
            }

            return eqXmlHistFile(this, obj) && eqXmlPath(this, obj);
        }

        private static bool eqXmlHistFile(genrap.ui.appLogic.mgrs.types.DataSourceXmlFileChooserParams o1,
            genrap.ui.appLogic.mgrs.types.DataSourceXmlFileChooserParams o2)
        {
            genrap.config.XMLFile v1 = o1.getXmlHistFile();
            genrap.config.XMLFile v2 = o2.getXmlHistFile();
            // Two nulls count as equal here, although the factory and setters keep both fields
            // non-null.
            if (v1 == null)
            {
                return v2 == null;
            }

            return v2 != null && v1.eq(v2);
        }

        private static bool eqXmlPath(genrap.ui.appLogic.mgrs.types.DataSourceXmlFileChooserParams o1,
            genrap.ui.appLogic.mgrs.types.DataSourceXmlFileChooserParams o2)
        {
            System.String v1 = o1.getXmlPath();
            System.String v2 = o2.getXmlPath();
            if (v1 == null)
            {
                return v2 == null;
            }

            return v2 != null && v1.Equals(v2);
        }

        public override System.String ToString()
        {
            System.Text.StringBuilder buf = new System.Text.StringBuilder();
            buf.Append("{");
            buf.Append("xmlHistFile=");
            buf.Append(this.getXmlHistFile());
            buf.Append(", ");
            buf.Append("xmlPath=");
            buf.Append(this.getXmlPath());
            buf.Append("}");
            return buf.ToString();
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int a = TYPE_HASH;
                // XORs TYPE_HASH with each field's hash offset by its own constant; the fields can
                // be dereferenced because create and the setters reject null.
                a ^= this.xmlHistFile.GetHashCode() + -237560411;
                a ^= (com.ms.vjsharp.lang.StringImpl.hashCode(this.xmlPath) + -54614644);
                // A result of 0 is replaced with TYPE_HASH so that the cache check above does not
                // recompute it on every call.
                this.hash = a != 0 ? a : TYPE_HASH;
            }

            return this.hash;
        }

        // Called on clone operation
        public new virtual System.Object MemberwiseClone()
        {
            // Runs the runtime clone hook; the shallow copy shares the file, the path and the
            // cached hash.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
