/*
 * Holds one immutable row describing a key column: the key's name and schema, the column's
 * position and the column's name, all as strings. create checks all four values for null. Each
 * set* method checks its one new value and returns a new row, so every instance keeps the non-null
 * rule. Two rows are equal when all four strings match by content. The hash is built from the same
 * four strings, computed on first request and kept in a field.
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
    public class KeyColumnsRow : schema.runtime.datatypes.ImmObject
    {
        // ' public constructors '

        private KeyColumnsRow(string keyName, string keySchema, string pos, string colName)
        {
            // Starts the hash cache at zero, which marks it as not yet computed.
            hash = 0;
            this.keyName = keyName;
            this.keySchema = keySchema;
            this.pos = pos;
            this.colName = colName;
        }

        /// <summary>
        /// Every field is required, and a null in any of the four is rejected by
        /// SchemaException.ensure before the private constructor runs.
        /// </summary>
        public static genrap.odl_sql.metadata.types.KeyColumnsRow create(string keyName, string keySchema, string pos, string colName)
        {
            schema.runtime.err.SchemaException.ensure(keyName != null);
            schema.runtime.err.SchemaException.ensure(keySchema != null);
            schema.runtime.err.SchemaException.ensure(pos != null);
            schema.runtime.err.SchemaException.ensure(colName != null);
            return new KeyColumnsRow(keyName, keySchema, pos, colName);
        }

        // ' instance methods '

        public virtual string getKeyName()
        {
            return this.keyName;
        }

        public virtual string getKeySchema()
        {
            return this.keySchema;
        }

        /// <summary>
        /// The position is kept as text, so it is compared and hashed as a string rather than a
        /// number. For example, rows with pos "1" and "01" are unequal.
        /// </summary>
        public virtual string getPos()
        {
            return this.pos;
        }

        public virtual string getColName()
        {
            return this.colName;
        }

        /// <summary>
        /// Replaces one field in a copy, leaving the original row and its cached hash unchanged.
        /// </summary>
        public virtual genrap.odl_sql.metadata.types.KeyColumnsRow setKeyName(string keyName)
        {
            schema.runtime.err.SchemaException.ensure(keyName != null);
            return new KeyColumnsRow(keyName, this.keySchema, this.pos, this.colName);
        }

        public virtual genrap.odl_sql.metadata.types.KeyColumnsRow setKeySchema(string keySchema)
        {
            schema.runtime.err.SchemaException.ensure(keySchema != null);
            return new KeyColumnsRow(this.keyName, keySchema, this.pos, this.colName);
        }

        public virtual genrap.odl_sql.metadata.types.KeyColumnsRow setPos(string pos)
        {
            schema.runtime.err.SchemaException.ensure(pos != null);
            return new KeyColumnsRow(this.keyName, this.keySchema, pos, this.colName);
        }

        public virtual genrap.odl_sql.metadata.types.KeyColumnsRow setColName(string colName)
        {
            schema.runtime.err.SchemaException.ensure(colName != null);
            return new KeyColumnsRow(this.keyName, this.keySchema, this.pos, colName);
        }

        public override bool Equals(object obj)
        {
            return obj is KeyColumnsRow && eq((KeyColumnsRow)obj);
        }

        /// <summary>
        /// Returns false on null and true on the same reference. It then compares keyName,
        /// keySchema, pos and colName in that order and stops at the first mismatch.
        /// </summary>
        public virtual bool eq(genrap.odl_sql.metadata.types.KeyColumnsRow obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            return eqKeyName(this, obj) && eqKeySchema(this, obj) && eqPos(this, obj) && eqColName(this, obj);
        }

        /// <summary>
        /// All four field helpers follow this pattern: two nulls match, and a single null does not.
        /// Two strings are compared by content through StringImpl.equals.
        /// </summary>
        private static bool eqKeyName(genrap.odl_sql.metadata.types.KeyColumnsRow o1, genrap.odl_sql.metadata.types.KeyColumnsRow o2)
        {
            System.String keyName1 = o1.getKeyName();
            System.String keyName2 = o2.getKeyName();
            if (keyName1 == null)
            {
                return keyName2 == null;
            }
            else
            {
                return keyName2 != null && StringImpl.equals(keyName1, keyName2);
            }
        }

        private static bool eqKeySchema(genrap.odl_sql.metadata.types.KeyColumnsRow o1, genrap.odl_sql.metadata.types.KeyColumnsRow o2)
        {
            System.String keySchema1 = o1.getKeySchema();
            System.String keySchema2 = o2.getKeySchema();
            if (keySchema1 == null)
            {
                return keySchema2 == null;
            }
            else
            {
                return keySchema2 != null && StringImpl.equals(keySchema1, keySchema2);
            }
        }

        private static bool eqPos(genrap.odl_sql.metadata.types.KeyColumnsRow o1, genrap.odl_sql.metadata.types.KeyColumnsRow o2)
        {
            System.String pos1 = o1.getPos();
            System.String pos2 = o2.getPos();
            if (pos1 == null)
            {
                return pos2 == null;
            }
            else
            {
                return pos2 != null && StringImpl.equals(pos1, pos2);
            }
        }

        private static bool eqColName(genrap.odl_sql.metadata.types.KeyColumnsRow o1, genrap.odl_sql.metadata.types.KeyColumnsRow o2)
        {
            System.String colName1 = o1.getColName();
            System.String colName2 = o2.getColName();
            if (colName1 == null)
            {
                return colName2 == null;
            }
            else
            {
                return colName2 != null && StringImpl.equals(colName1, colName2);
            }
        }

        // ' display methods '

        public override System.String ToString()
        {
            // Builds text such as {keyName=PK_T, keySchema=dbo, pos=1, colName=id} from the
            // getters, in field order.
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("keyName=");
            buf.append(getKeyName());
            buf.append(", ");
            buf.append("keySchema=");
            buf.append(getKeySchema());
            buf.append(", ");
            buf.append("pos=");
            buf.append(getPos());
            buf.append(", ");
            buf.append("colName=");
            buf.append(getColName());
            buf.append("}");
            return buf.ToString();
        }

        public override int GetHashCode()
        {
            // The hash is computed only once, because the read-only fields keep the cached value
            // correct for the life of the row.
            if (hash == 0)
            {
                // This local shadows the field, so the cache is written only after all four fields
                // are mixed in.
                int hash = TYPE_HASH;
                // Each string hash gets its own fixed offset before the XOR, so equal strings in
                // different fields do not cancel. For example, keyName and colName both "ID" still
                // change the result.
                hash = hash ^ (StringImpl.hashCode(keyName) + 1075652154);
                hash = hash ^ (StringImpl.hashCode(keySchema) + -1240551024);
                hash = hash ^ (StringImpl.hashCode(pos) + 1227385604);
                hash = hash ^ (StringImpl.hashCode(colName) + -1455124261);
                // If the mix comes out as zero, TYPE_HASH is stored instead, because a stored zero
                // would make every later call recompute.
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

        private const int TYPE_HASH = 1123172444;

        /// <summary>
        /// The only writable field, filled lazily by GetHashCode.
        /// </summary>
        private int hash;
        private readonly string keyName;
        private readonly string keySchema;
        private readonly string pos;
        private readonly string colName;
    }
}
