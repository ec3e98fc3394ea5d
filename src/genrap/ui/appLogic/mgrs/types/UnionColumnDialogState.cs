/*
 * Holds an immutable snapshot of a dialog's values for one union column: its name, data type, SQL
 * type text, primary-key flag, selected columns, entities, union columns, whether OK is enabled,
 * an error table and a UFNames value. Instances are built only through create, which rejects null
 * for every reference field. Each set method returns a new instance with one field replaced, so a
 * caller carries state forward by reassigning the result. Equality compares all ten fields, and
 * GetHashCode folds them into a value that is computed once and cached.
 */
using System;
using System.Text;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.ui.appLogic.mgrs.types
{

    // UnionColumnDialogState : Entity (c)
    //
    // init (colName:Str,
    //     colType:odl.DataType,
    //     colSqlType:Str,
    //     isPrimaryKey:Bool,
    //     selectedCols:UnionSelectedColumns,
    //     cols:UnionEntities,
    //     unionCols:UnionColumns,
    //     okEnabled:Bool,
    //     errors: UnionColumnErrorTable,
    //     ufnNames:UFNames )

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UnionColumnDialogState
        : ImmObject
    {
        /// <summary>
        /// Seed for GetHashCode, and the fallback value stored when the folded hash comes out as
        /// zero.
        /// </summary>
        private const int TYPE_HASH = 117216260;
        /// <summary>
        /// Zero means the hash is not yet computed. GetHashCode fills it on the first call and
        /// never resets it, which holds only because every other field is readonly.
        /// </summary>
        private int hash; // cache

        private readonly String colName;
        private readonly odl.intf.types.datatypes.DataType colType;
        private readonly String colSqlType;
        private readonly bool isPrimaryKey;
        private readonly UnionSelectedColumns selectedCols;
        private readonly UnionEntities cols;
        private readonly UnionColumns unionCols;
        private readonly bool okEnabled;
        private readonly UnionColumnErrorTable errors;
        private readonly ufn.intf.types.UFNames ufnNames;

        /// <summary>
        /// Private so that the null checks in create and the setters cannot be bypassed. It stores
        /// the arguments exactly as given and does not check them.
        /// </summary>
        private UnionColumnDialogState(
            String colName,
            odl.intf.types.datatypes.DataType colType,
            String colSqlType,
            bool isPrimaryKey,
            UnionSelectedColumns selectedCols,
            UnionEntities cols,
            UnionColumns unionCols,
            bool okEnabled,
            UnionColumnErrorTable errors,
            ufn.intf.types.UFNames ufnNames)
        {
            this.colName = colName;
            this.colType = colType;
            this.colSqlType = colSqlType;
            this.isPrimaryKey = isPrimaryKey;
            this.selectedCols = selectedCols;
            this.cols = cols;
            this.unionCols = unionCols;
            this.okEnabled = okEnabled;
            this.errors = errors;
            this.ufnNames = ufnNames;
        }

        /// <summary>
        /// Entry point for building a state. It fails through SchemaException.ensure if any
        /// reference argument is null; the two bools need no check. GetHashCode dereferences these
        /// fields directly, so this check is what keeps it from reaching a null.
        /// </summary>
        public static UnionColumnDialogState create(
            String colName,
            odl.intf.types.datatypes.DataType colType,
            String colSqlType,
            bool isPrimaryKey,
            UnionSelectedColumns selectedCols,
            UnionEntities cols,
            UnionColumns unionCols,
            bool okEnabled,
            UnionColumnErrorTable errors,
            ufn.intf.types.UFNames ufnNames)
        {

            SchemaException.ensure(colName != null);
            SchemaException.ensure(colType != null);
            SchemaException.ensure(colSqlType != null);
            SchemaException.ensure(selectedCols != null);
            SchemaException.ensure(cols != null);
            SchemaException.ensure(unionCols != null);
            SchemaException.ensure(errors != null);
            SchemaException.ensure(ufnNames != null);
            return new UnionColumnDialogState(colName, colType, colSqlType, isPrimaryKey, selectedCols, cols, unionCols, okEnabled, errors, ufnNames);
        }

        public virtual String getColName()
        {
            return colName;
        }

        public virtual odl.intf.types.datatypes.DataType getColType()
        {
            return colType;
        }

        public virtual String getColSqlType()
        {
            return colSqlType;
        }

        public virtual bool getIsPrimaryKey()
        {
            return isPrimaryKey;
        }

        public virtual UnionSelectedColumns getSelectedCols()
        {
            return selectedCols;
        }

        public virtual UnionEntities getCols()
        {
            return cols;
        }

        public virtual UnionColumns getUnionCols()
        {
            return unionCols;
        }

        public virtual bool getOkEnabled()
        {
            return okEnabled;
        }

        public virtual UnionColumnErrorTable getErrors()
        {
            return errors;
        }

        public virtual ufn.intf.types.UFNames getUfnNames()
        {
            return ufnNames;
        }

        /// <summary>
        /// Returns a copy in which only colName is changed, and leaves this instance as it is, so
        /// discarding the return value loses the change. Null is rejected, as in create.
        /// </summary>
        public virtual UnionColumnDialogState setColName(String colName)
        {
            SchemaException.ensure(colName != null);
            return new UnionColumnDialogState(colName, colType, colSqlType, isPrimaryKey, selectedCols, cols, unionCols, okEnabled, errors, ufnNames);
        }

        public virtual UnionColumnDialogState setColType(odl.intf.types.datatypes.DataType colType)
        {
            SchemaException.ensure(colType != null);
            return new UnionColumnDialogState(colName, colType, colSqlType, isPrimaryKey, selectedCols, cols, unionCols, okEnabled, errors, ufnNames);
        }

        public virtual UnionColumnDialogState setColSqlType(String colSqlType)
        {
            SchemaException.ensure(colSqlType != null);
            return new UnionColumnDialogState(colName, colType, colSqlType, isPrimaryKey, selectedCols, cols, unionCols, okEnabled, errors, ufnNames);
        }

        /// <summary>
        /// A bool needs no null check, so this method and setOkEnabled always succeed.
        /// </summary>
        public virtual UnionColumnDialogState setIsPrimaryKey(bool isPrimaryKey)
        {
            return new UnionColumnDialogState(colName, colType, colSqlType, isPrimaryKey, selectedCols, cols, unionCols, okEnabled, errors, ufnNames);
        }

        public virtual UnionColumnDialogState setSelectedCols(UnionSelectedColumns selectedCols)
        {
            SchemaException.ensure(selectedCols != null);
            return new UnionColumnDialogState(colName, colType, colSqlType, isPrimaryKey, selectedCols, cols, unionCols, okEnabled, errors, ufnNames);
        }

        public virtual UnionColumnDialogState setCols(UnionEntities cols)
        {
            SchemaException.ensure(cols != null);
            return new UnionColumnDialogState(colName, colType, colSqlType, isPrimaryKey, selectedCols, cols, unionCols, okEnabled, errors, ufnNames);
        }

        public virtual UnionColumnDialogState setUnionCols(UnionColumns unionCols)
        {
            SchemaException.ensure(unionCols != null);
            return new UnionColumnDialogState(colName, colType, colSqlType, isPrimaryKey, selectedCols, cols, unionCols, okEnabled, errors, ufnNames);
        }

        public virtual UnionColumnDialogState setOkEnabled(bool okEnabled)
        {
            return new UnionColumnDialogState(colName, colType, colSqlType, isPrimaryKey, selectedCols, cols, unionCols, okEnabled, errors, ufnNames);
        }

        public virtual UnionColumnDialogState setErrors(UnionColumnErrorTable errors)
        {
            SchemaException.ensure(errors != null);
            return new UnionColumnDialogState(colName, colType, colSqlType, isPrimaryKey, selectedCols, cols, unionCols, okEnabled, errors, ufnNames);
        }

        public virtual UnionColumnDialogState setUfnNames(ufn.intf.types.UFNames ufnNames)
        {
            SchemaException.ensure(ufnNames != null);
            return new UnionColumnDialogState(colName, colType, colSqlType, isPrimaryKey, selectedCols, cols, unionCols, okEnabled, errors, ufnNames);
        }

        /// <summary>
        /// Accepts any object. Anything that is not a UnionColumnDialogState, including null,
        /// yields false before eq runs.
        /// </summary>
        public override bool Equals(Object obj)
        {
            return (obj is UnionColumnDialogState) && eq((UnionColumnDialogState)obj);
        }

        /// <summary>
        /// Returns true at once for the same reference. Otherwise it compares the fields in
        /// declaration order and stops at the first mismatch.
        /// </summary>
        public virtual bool eq(UnionColumnDialogState obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            // Because of the && chain, later comparisons, some of which call eq on nested
            // collections, run only when every earlier field matches.
            return eqColName(this, obj) && eqColType(this, obj) && eqColSqlType(this, obj) && eqIsPrimaryKey(this, obj) && eqSelectedCols(this, obj) && eqCols(this, obj) && eqUnionCols(this, obj) && eqOkEnabled(this, obj) && eqErrors(this, obj) && eqUfnNames(this, obj);
        }
        /// <summary>
        /// Two null names count as equal, and a null against a non-null counts as unequal; each
        /// helper below repeats this pattern. Strings are compared by content through Equals.
        /// </summary>
        private static bool eqColName(UnionColumnDialogState o1, UnionColumnDialogState o2)
        {
            String v1 = o1.getColName();
            String v2 = o2.getColName();
            if (v1 == null)
            {
                return v2 == null;
            }
            return v2 != null && v1.Equals(v2);
        }

        /// <summary>
        /// Uses the DataType's own eq rather than Equals, so type equality is whatever that method
        /// defines.
        /// </summary>
        private static bool eqColType(UnionColumnDialogState o1, UnionColumnDialogState o2)
        {
            odl.intf.types.datatypes.DataType v1 = o1.getColType();
            odl.intf.types.datatypes.DataType v2 = o2.getColType();
            if (v1 == null)
            {
                return v2 == null;
            }
            return v2 != null && v1.eq(v2);
        }

        private static bool eqColSqlType(UnionColumnDialogState o1, UnionColumnDialogState o2)
        {
            String v1 = o1.getColSqlType();
            String v2 = o2.getColSqlType();
            if (v1 == null)
            {
                return v2 == null;
            }
            return v2 != null && v1.Equals(v2);
        }

        /// <summary>
        /// A plain value comparison, since a bool has no null case.
        /// </summary>
        private static bool eqIsPrimaryKey(UnionColumnDialogState o1, UnionColumnDialogState o2)
        {
            bool v1 = o1.getIsPrimaryKey();
            bool v2 = o2.getIsPrimaryKey();
            return v1 == v2;
        }

        private static bool eqSelectedCols(UnionColumnDialogState o1, UnionColumnDialogState o2)
        {
            UnionSelectedColumns v1 = o1.getSelectedCols();
            UnionSelectedColumns v2 = o2.getSelectedCols();
            if (v1 == null)
            {
                return v2 == null;
            }
            return v2 != null && v1.eq(v2);
        }

        private static bool eqCols(UnionColumnDialogState o1, UnionColumnDialogState o2)
        {
            UnionEntities v1 = o1.getCols();
            UnionEntities v2 = o2.getCols();
            if (v1 == null)
            {
                return v2 == null;
            }
            return v2 != null && v1.eq(v2);
        }

        private static bool eqUnionCols(UnionColumnDialogState o1, UnionColumnDialogState o2)
        {
            UnionColumns v1 = o1.getUnionCols();
            UnionColumns v2 = o2.getUnionCols();
            if (v1 == null)
            {
                return v2 == null;
            }
            return v2 != null && v1.eq(v2);
        }

        private static bool eqOkEnabled(UnionColumnDialogState o1, UnionColumnDialogState o2)
        {
            bool v1 = o1.getOkEnabled();
            bool v2 = o2.getOkEnabled();
            return v1 == v2;
        }

        private static bool eqErrors(UnionColumnDialogState o1, UnionColumnDialogState o2)
        {
            UnionColumnErrorTable v1 = o1.getErrors();
            UnionColumnErrorTable v2 = o2.getErrors();
            if (v1 == null)
            {
                return v2 == null;
            }
            return v2 != null && v1.eq(v2);
        }

        private static bool eqUfnNames(UnionColumnDialogState o1, UnionColumnDialogState o2)
        {
            ufn.intf.types.UFNames v1 = o1.getUfnNames();
            ufn.intf.types.UFNames v2 = o2.getUfnNames();
            if (v1 == null)
            {
                return v2 == null;
            }
            return v2 != null && v1.eq(v2);
        }
        /// <summary>
        /// Builds one line of text such as {colName=Id, colType=..., isPrimaryKey=true, ...}, with
        /// the fields in declaration order and each nested value shown through its own ToString.
        /// Bools are written as lowercase true or false rather than C#'s True or False.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("{");
            sb.Append("colName=");
            sb.Append(getColName());
            sb.Append(", ");
            sb.Append("colType=");
            sb.Append(getColType());
            sb.Append(", ");
            sb.Append("colSqlType=");
            sb.Append(getColSqlType());
            sb.Append(", ");
            sb.Append("isPrimaryKey=");
            sb.Append(getIsPrimaryKey() ? "true" : "false");
            sb.Append(", ");
            sb.Append("selectedCols=");
            sb.Append(getSelectedCols());
            sb.Append(", ");
            sb.Append("cols=");
            sb.Append(getCols());
            sb.Append(", ");
            sb.Append("unionCols=");
            sb.Append(getUnionCols());
            sb.Append(", ");
            sb.Append("okEnabled=");
            sb.Append(getOkEnabled() ? "true" : "false");
            sb.Append(", ");
            sb.Append("errors=");
            sb.Append(getErrors());
            sb.Append(", ");
            sb.Append("ufnNames=");
            sb.Append(getUfnNames());
            sb.Append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Computes the hash only once. Starting from TYPE_HASH, it XORs in each field's hash plus
        /// a per-field constant, and maps each bool to one of two fixed values.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int result = TYPE_HASH;
                // Strings go through StringImpl.hashCode rather than GetHashCode.
                result ^= StringImpl.hashCode(colName) + -1455124261;
                result ^= colType.GetHashCode() + -1454922358;
                result ^= StringImpl.hashCode(colSqlType) + 97366488;
                // A false flag contributes one constant and a true flag contributes its bitwise
                // complement, so flipping the flag changes every bit this field adds.
                result ^= !isPrimaryKey ? 1831646440 : -1831646441;
                result ^= selectedCols.GetHashCode() + -187998850;
                result ^= cols.GetHashCode() + -606139325;
                result ^= unionCols.GetHashCode() + 160689938;
                result ^= !okEnabled ? 443057546 : -443057547;
                result ^= errors.GetHashCode() + 1675868347;
                result ^= ufnNames.GetHashCode() + -193704293;
                // A computed zero would look the same as the not-yet-computed marker and would be
                // recomputed on every call, so TYPE_HASH is stored in its place.
                hash = result != 0 ? result : TYPE_HASH;
            }
            return hash;
        }
        /// <summary>
        /// Calls ObjectImpl.clone on this instance first, then returns the shallow copy from the
        /// base MemberwiseClone. The copy shares every field reference, including the cached hash.
        /// </summary>
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
