/*
 * Holds an immutable three-part qualified name made of a required name and schema and an optional
 * package name. Instances come only from create or the set* methods, and each returns a new object
 * instead of changing this one. Equality compares all three strings by content and treats two null
 * package names as equal. GetHashCode mixes the same three fields so that equal names hash alike,
 * and it caches the result in a field after the first call.
 */
#pragma warning disable 108

using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using System;

namespace genrap.odl_sql.metadata.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ISQName : schema.runtime.datatypes.ImmObject
    {
        // ' public constructors '

        private ISQName(string name, string schema, string packageName)
        {
            // Zero marks the hash as not yet computed, and GetHashCode fills it in on first use.
            hash = 0;
            this.name = name;
            this.schema = schema;
            this.packageName = packageName;
        }

        /// <summary>
        /// Only name and schema go through SchemaException.ensure, so the package name is accepted
        /// as given and may be null.
        /// </summary>
        public static genrap.odl_sql.metadata.types.ISQName create(string name, string schema, string packageNameOrNull)
        {
            global::schema.runtime.err.SchemaException.ensure(name != null);
            global::schema.runtime.err.SchemaException.ensure(schema != null);
            return new ISQName(name, schema, packageNameOrNull);
        }

        // ' instance methods '

        public virtual string getName()
        {
            return this.name;
        }

        public virtual string getSchema()
        {
            return this.schema;
        }

        /// <summary>
        /// Can return null, because neither create nor setPackageName rejects a null package name.
        /// </summary>
        public virtual string tryGetPackageName()
        {
            return this.packageName;
        }

        /// <summary>
        /// Each setter builds a new ISQName with one field replaced. This instance and its cached
        /// hash stay as they were.
        /// </summary>
        public virtual genrap.odl_sql.metadata.types.ISQName setName(string name)
        {
            global::schema.runtime.err.SchemaException.ensure(name != null);
            return new ISQName(name, this.schema, this.packageName);
        }

        public virtual genrap.odl_sql.metadata.types.ISQName setSchema(string schema)
        {
            global::schema.runtime.err.SchemaException.ensure(schema != null);
            return new ISQName(this.name, schema, this.packageName);
        }

        /// <summary>
        /// This setter has no check, unlike the other two, so passing null clears the package name.
        /// </summary>
        public virtual genrap.odl_sql.metadata.types.ISQName setPackageName(string packageNameOrNull)
        {
            return new ISQName(this.name, this.schema, packageNameOrNull);
        }

        public override bool Equals(object obj)
        {
            return obj is ISQName && eq((ISQName)obj);
        }

        /// <summary>
        /// Returns false for null and true at once for the same reference. Otherwise all three
        /// fields must match, and the &amp;&amp; chain stops at the first mismatch.
        /// </summary>
        public virtual bool eq(genrap.odl_sql.metadata.types.ISQName obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            return eqName(this, obj) && eqSchema(this, obj) && eqPackageName(this, obj);
        }

        /// <summary>
        /// Two nulls are equal, and a null against a string is not. Two strings are compared by
        /// content through StringImpl.equals.
        /// </summary>
        private static bool eqName(genrap.odl_sql.metadata.types.ISQName o1, genrap.odl_sql.metadata.types.ISQName o2)
        {
            System.String name1 = o1.getName();
            System.String name2 = o2.getName();
            if (name1 == null)
            {
                return name2 == null;
            }
            else
            {
                return name2 != null && StringImpl.equals(name1, name2);
            }
        }

        private static bool eqSchema(genrap.odl_sql.metadata.types.ISQName o1, genrap.odl_sql.metadata.types.ISQName o2)
        {
            System.String schema1 = o1.getSchema();
            System.String schema2 = o2.getSchema();
            if (schema1 == null)
            {
                return schema2 == null;
            }
            else
            {
                return schema2 != null && StringImpl.equals(schema1, schema2);
            }
        }

        private static bool eqPackageName(genrap.odl_sql.metadata.types.ISQName o1, genrap.odl_sql.metadata.types.ISQName o2)
        {
            // The package name may really be null, so this branch decides real cases:
            // ('t','dbo',null) equals ('t','dbo',null) but not ('t','dbo','p').
            System.String packageName1 = o1.tryGetPackageName();
            System.String packageName2 = o2.tryGetPackageName();
            if (packageName1 == null)
            {
                return packageName2 == null;
            }
            else
            {
                return packageName2 != null && StringImpl.equals(packageName1, packageName2);
            }
        }

        // ' display methods '

        public override System.String ToString()
        {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("name=");
            buf.append(getName());
            buf.append(", ");
            buf.append("schema=");
            buf.append(getSchema());
            buf.append(", ");
            buf.append("packageName=");
            buf.append(tryGetPackageName());
            buf.append("}");
            return buf.ToString();
        }

        public override int GetHashCode()
        {
            // Computes the hash once and then reuses it, which holds because the fields are
            // read-only.
            if (hash == 0)
            {
                // This local shadows the field, so the cache is assigned only once, after all
                // three fields are mixed in.
                int hash = TYPE_HASH;
                // Each field's hash gets its own fixed offset before the XOR, so the same string
                // in name or in schema contributes differently.
                hash = hash ^ (StringImpl.hashCode(name) + -605825061);
                hash = hash ^ (StringImpl.hashCode(schema) + 2062515953);
                // A null package contributes the constant alone, so the hash stays defined without
                // hashing null.
                hash = hash ^ (packageName != null ? StringImpl.hashCode(packageName) + 405117089 : 405117089);
                // A zero result is stored as TYPE_HASH, because zero would look uncached and cause
                // a recomputation on every call.
                this.hash = hash != 0 ? hash : TYPE_HASH;
            }
            return this.hash;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public new virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        private const int TYPE_HASH = -1478262894;

        private int hash;
        private readonly string name;
        private readonly string schema;
        private readonly string packageName;
    }
}
