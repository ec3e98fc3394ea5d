/*
 * Represents an immutable table description: a qualified name (ISQName), a column list (ISColumns)
 * and a return-table flag. Instances come only from create or the set* methods, which build a
 * fresh object and leave the old one untouched. eq compares the name through ISQName.eq, the
 * columns through ISColumns.eq and the flag by value. GetHashCode combines the name's and the
 * columns' own hashes with the flag and caches the result after the first call.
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
    public class ISTable : schema.runtime.datatypes.ImmObject
    {
        // ' public constructors '

        private ISTable(genrap.odl_sql.metadata.types.ISQName name, genrap.odl_sql.metadata.types.ISColumns columns, bool isReturnTable)
        {
            // Zero means the hash has not been computed yet.
            hash = 0;
            this.name = name;
            this.columns = columns;
            this.isReturnTable = isReturnTable;
        }

        /// <summary>
        /// Name and columns must be non-null, while the flag needs no check. As a result, each
        /// instance made here holds both references.
        /// </summary>
        public static genrap.odl_sql.metadata.types.ISTable create(genrap.odl_sql.metadata.types.ISQName name, genrap.odl_sql.metadata.types.ISColumns columns, bool isReturnTable)
        {
            schema.runtime.err.SchemaException.ensure(name != null);
            schema.runtime.err.SchemaException.ensure(columns != null);
            schema.runtime.err.SchemaException.ensure(true);
            return new ISTable(name, columns, isReturnTable);
        }

        // ' instance methods '

        public virtual genrap.odl_sql.metadata.types.ISQName getName()
        {
            return this.name;
        }

        public virtual genrap.odl_sql.metadata.types.ISColumns getColumns()
        {
            return this.columns;
        }

        public virtual bool getIsReturnTable()
        {
            return this.isReturnTable;
        }

        /// <summary>
        /// Each setter copies the other two fields into a new ISTable. Name and columns are checked
        /// again, so derived instances keep the non-null rule.
        /// </summary>
        public virtual genrap.odl_sql.metadata.types.ISTable setName(genrap.odl_sql.metadata.types.ISQName name)
        {
            schema.runtime.err.SchemaException.ensure(name != null);
            return new ISTable(name, this.columns, this.isReturnTable);
        }

        public virtual genrap.odl_sql.metadata.types.ISTable setColumns(genrap.odl_sql.metadata.types.ISColumns columns)
        {
            schema.runtime.err.SchemaException.ensure(columns != null);
            return new ISTable(this.name, columns, this.isReturnTable);
        }

        public virtual genrap.odl_sql.metadata.types.ISTable setIsReturnTable(bool isReturnTable)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new ISTable(this.name, this.columns, isReturnTable);
        }

        public override bool Equals(object obj)
        {
            return obj is ISTable && eq((ISTable)obj);
        }

        /// <summary>
        /// Null gives false and the same reference gives true. Otherwise name, columns and flag
        /// must all match; they are checked in that order, stopping at the first difference.
        /// </summary>
        public virtual bool eq(genrap.odl_sql.metadata.types.ISTable obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            return eqName(this, obj) && eqColumns(this, obj) && eqIsReturnTable(this, obj);
        }

        /// <summary>
        /// Uses ISQName.eq rather than reference identity, so two tables whose equal names were
        /// created separately still compare equal.
        /// </summary>
        private static bool eqName(genrap.odl_sql.metadata.types.ISTable o1, genrap.odl_sql.metadata.types.ISTable o2)
        {
            genrap.odl_sql.metadata.types.ISQName name1 = o1.getName();
            genrap.odl_sql.metadata.types.ISQName name2 = o2.getName();
            if (name1 == null)
            {
                return name2 == null;
            }
            else
            {
                return name2 != null && name1.eq(name2);
            }
        }

        /// <summary>
        /// Column lists are compared with ISColumns.eq, using the same null pattern as eqName.
        /// </summary>
        private static bool eqColumns(genrap.odl_sql.metadata.types.ISTable o1, genrap.odl_sql.metadata.types.ISTable o2)
        {
            genrap.odl_sql.metadata.types.ISColumns columns1 = o1.getColumns();
            genrap.odl_sql.metadata.types.ISColumns columns2 = o2.getColumns();
            if (columns1 == null)
            {
                return columns2 == null;
            }
            else
            {
                return columns2 != null && columns1.eq(columns2);
            }
        }

        /// <summary>
        /// A plain boolean comparison, so a return table and an ordinary table with the same name
        /// and columns are unequal.
        /// </summary>
        private static bool eqIsReturnTable(genrap.odl_sql.metadata.types.ISTable o1, genrap.odl_sql.metadata.types.ISTable o2)
        {
            bool isReturnTable1 = o1.getIsReturnTable();
            bool isReturnTable2 = o2.getIsReturnTable();
            return isReturnTable1 == isReturnTable2;
        }

        // ' display methods '

        public override System.String ToString()
        {
            // Name and columns are appended through their own ToString, so the text nests, as in
            // {name={name=t, schema=dbo, ...}, columns=[...], isReturnTable=...}.
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("name=");
            buf.append(getName());
            buf.append(", ");
            buf.append("columns=");
            buf.append(getColumns());
            buf.append(", ");
            buf.append("isReturnTable=");
            buf.append(getIsReturnTable());
            buf.append("}");
            return buf.ToString();
        }

        public override int GetHashCode()
        {
            // The hash is computed lazily once and then reused. This is correct only because every
            // other field is read-only.
            if (hash == 0)
            {
                int hash = TYPE_HASH;
                // The nested GetHashCode calls keep hashing in line with eq for the name, because
                // ISQName hashes the same fields its eq compares.
                hash = hash ^ (name.GetHashCode() + -605825061);
                hash = hash ^ (columns.GetHashCode() + -1453950835);
                // The flag picks one of two fixed constants, so otherwise identical tables with
                // true and false flags hash differently.
                hash = hash ^ (!isReturnTable ? 1575615067 : -1575615068);
                // Zero is swapped for TYPE_HASH, so a stored value never looks uncomputed.
                this.hash = hash != 0 ? hash : TYPE_HASH;
            }
            return this.hash;
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public new virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        private const int TYPE_HASH = -1474925372;

        /// <summary>
        /// The only writable field, and it is used only as the hash cache.
        /// </summary>
        private int hash;
        private readonly genrap.odl_sql.metadata.types.ISQName name;
        private readonly genrap.odl_sql.metadata.types.ISColumns columns;
        private readonly bool isReturnTable;
    }
}
