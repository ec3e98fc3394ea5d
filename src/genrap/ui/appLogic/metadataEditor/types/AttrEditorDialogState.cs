/*
 * Holds seven values as one immutable record: four StringInput fields, an AttrSQLMapping, a
 * FieldAttrType and a PKColumns. Instances are made through create or through a setter, and each
 * of these checks its arguments for null, so every instance has all seven fields set. Each setter
 * builds a new instance with one field replaced and leaves the original untouched. Equality
 * compares the fields one by one through each type's own eq. The hash code is worked out on first
 * use and cached in the instance, and ToString prints every field by name.
 */
using java.lang;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using com.ms.vjsharp.cor;
using genrap.ui.appLogic.dialog.types;
using genrap.odl.intf.types.erschema;
using com.ms.vjsharp.lang;
using ocean.common;
using genrap.odl.intf.types.expr;
namespace genrap.ui.appLogic.metadataEditor.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class AttrEditorDialogState : ImmObject {
        
        /// <summary>
        /// Fallback stored by GetHashCode when the mixed value comes out as zero; it is also the
        /// seed that GetHashCode starts from.
        /// </summary>
        private const int TYPE_HASH = 749595243;
        
        /// <summary>
        /// Cached hash code, where 0 means "not computed yet"; it is written only by GetHashCode,
        /// which is why it cannot be readonly.
        /// </summary>
        private int hash;
        
        private readonly StringInput erName;
        
        private readonly StringInput mappingName;
        
        private readonly StringInput sqlType;
        
        private readonly StringInput ordPos;
        
        private readonly AttrSQLMapping mapping;
        
        private readonly FieldAttrType def;
        
        private readonly PKColumns pkCols;
        
        /// <summary>
        /// Does no validation of its own: create and the setters run the null checks before calling
        /// it. Resetting hash to 0 makes each new copy compute its own hash instead of inheriting
        /// one that no longer fits its fields.
        /// </summary>
        private AttrEditorDialogState(StringInput erName, StringInput mappingName, StringInput sqlType, StringInput ordPos, AttrSQLMapping mapping, FieldAttrType def, PKColumns pkCols) {
            this.hash = 0;
            this.erName = erName;
            this.mappingName = mappingName;
            this.sqlType = sqlType;
            this.ordPos = ordPos;
            this.mapping = mapping;
            this.def = def;
            this.pkCols = pkCols;
        }
        
        /// <summary>
        /// Checks the arguments in parameter order, so the first null one fails its
        /// SchemaException.ensure check before the constructor runs.
        /// </summary>
        public static AttrEditorDialogState create(StringInput erName, StringInput mappingName, StringInput sqlType, StringInput ordPos, AttrSQLMapping mapping, FieldAttrType def, PKColumns pkCols) {
            SchemaException.ensure(erName != null);
            SchemaException.ensure(mappingName != null);
            SchemaException.ensure(sqlType != null);
            SchemaException.ensure(ordPos != null);
            SchemaException.ensure(mapping != null);
            SchemaException.ensure(def != null);
            SchemaException.ensure(pkCols != null);
            return new AttrEditorDialogState(erName, mappingName, sqlType, ordPos, mapping, def, pkCols);
        }
        
        public virtual StringInput getErName() {
            return this.erName;
        }
        
        public virtual StringInput getMappingName() {
            return this.mappingName;
        }
        
        public virtual StringInput getSqlType() {
            return this.sqlType;
        }
        
        public virtual StringInput getOrdPos() {
            return this.ordPos;
        }
        
        public virtual AttrSQLMapping getMapping() {
            return this.mapping;
        }
        
        public virtual FieldAttrType getDef() {
            return this.def;
        }
        
        public virtual PKColumns getPkCols() {
            return this.pkCols;
        }
        
        /// <summary>
        /// All seven setters follow this pattern: run the same null check as create, then return a
        /// fresh instance that copies the other six fields from this one. The receiver is never
        /// changed, so callers must use the returned value.
        /// </summary>
        public virtual AttrEditorDialogState setErName(StringInput erName) {
            SchemaException.ensure(erName != null);
            return new AttrEditorDialogState(erName, this.mappingName, this.sqlType, this.ordPos, this.mapping, this.def, this.pkCols);
        }
        
        public virtual AttrEditorDialogState setMappingName(StringInput mappingName) {
            SchemaException.ensure(mappingName != null);
            return new AttrEditorDialogState(this.erName, mappingName, this.sqlType, this.ordPos, this.mapping, this.def, this.pkCols);
        }
        
        public virtual AttrEditorDialogState setSqlType(StringInput sqlType) {
            SchemaException.ensure(sqlType != null);
            return new AttrEditorDialogState(this.erName, this.mappingName, sqlType, this.ordPos, this.mapping, this.def, this.pkCols);
        }
        
        public virtual AttrEditorDialogState setOrdPos(StringInput ordPos) {
            SchemaException.ensure(ordPos != null);
            return new AttrEditorDialogState(this.erName, this.mappingName, this.sqlType, ordPos, this.mapping, this.def, this.pkCols);
        }
        
        public virtual AttrEditorDialogState setMapping(AttrSQLMapping mapping) {
            SchemaException.ensure(mapping != null);
            return new AttrEditorDialogState(this.erName, this.mappingName, this.sqlType, this.ordPos, mapping, this.def, this.pkCols);
        }
        
        public virtual AttrEditorDialogState setDef(FieldAttrType def) {
            SchemaException.ensure(def != null);
            return new AttrEditorDialogState(this.erName, this.mappingName, this.sqlType, this.ordPos, this.mapping, def, this.pkCols);
        }
        
        public virtual AttrEditorDialogState setPkCols(PKColumns pkCols) {
            SchemaException.ensure(pkCols != null);
            return new AttrEditorDialogState(this.erName, this.mappingName, this.sqlType, this.ordPos, this.mapping, this.def, pkCols);
        }
        
        /// <summary>
        /// A null or a non-AttrEditorDialogState argument fails the type test and gives false; any
        /// other argument goes to eq.
        /// </summary>
        public override bool Equals(object obj) {
            if ((obj is AttrEditorDialogState) 
                        && this.eq(((AttrEditorDialogState)(obj)))) {
                return true;
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// The reference check lets a state compared with itself skip all field work. After that
        /// the fields are compared in declaration order, and &amp;&amp; stops at the first
        /// mismatch, so the later comparisons do not run.
        /// </summary>
        public virtual bool eq(AttrEditorDialogState obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            if ((((((AttrEditorDialogState.eqErName(this, obj) && AttrEditorDialogState.eqMappingName(this, obj)) 
                        && AttrEditorDialogState.eqSqlType(this, obj)) 
                        && AttrEditorDialogState.eqOrdPos(this, obj)) 
                        && AttrEditorDialogState.eqMapping(this, obj)) 
                        && AttrEditorDialogState.eqDef(this, obj)) 
                        && AttrEditorDialogState.eqPkCols(this, obj)) {
                return true;
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// Null-aware comparison used by every field helper below: two nulls are equal, one null is
        /// unequal, and otherwise the field type's eq decides. Given the constructor checks the
        /// null branches are not reached for real instances, but they keep the helper total.
        /// </summary>
        private static bool eqErName(AttrEditorDialogState o1, AttrEditorDialogState o2) {
            StringInput a = o1.getErName();
            StringInput b = o2.getErName();
            if (a == null) {
                if (b != null) {
                    return false;
                }
                else {
                    return true;
                }
            }
            else {
                if ((b == null) 
                            || !a.eq(b)) {
                    return false;
                }
                else {
                    return true;
                }
            }
        }
        
        private static bool eqMappingName(AttrEditorDialogState o1, AttrEditorDialogState o2) {
            StringInput a = o1.getMappingName();
            StringInput b = o2.getMappingName();
            if (a == null) {
                if (b != null) {
                    return false;
                }
                else {
                    return true;
                }
            }
            else {
                if ((b == null) 
                            || !a.eq(b)) {
                    return false;
                }
                else {
                    return true;
                }
            }
        }
        
        private static bool eqSqlType(AttrEditorDialogState o1, AttrEditorDialogState o2) {
            StringInput a = o1.getSqlType();
            StringInput b = o2.getSqlType();
            if (a == null) {
                if (b != null) {
                    return false;
                }
                else {
                    return true;
                }
            }
            else {
                if ((b == null) 
                            || !a.eq(b)) {
                    return false;
                }
                else {
                    return true;
                }
            }
        }
        
        private static bool eqOrdPos(AttrEditorDialogState o1, AttrEditorDialogState o2) {
            StringInput a = o1.getOrdPos();
            StringInput b = o2.getOrdPos();
            if (a == null) {
                if (b != null) {
                    return false;
                }
                else {
                    return true;
                }
            }
            else {
                if ((b == null) 
                            || !a.eq(b)) {
                    return false;
                }
                else {
                    return true;
                }
            }
        }
        
        /// <summary>
        /// Goes through AttrSQLMapping.eq, which compares attrName, sqlColumn, sqlType and the
        /// optional ordinal position, so two mappings with the same text but different positions
        /// make the states unequal.
        /// </summary>
        private static bool eqMapping(AttrEditorDialogState o1, AttrEditorDialogState o2) {
            AttrSQLMapping a = o1.getMapping();
            AttrSQLMapping b = o2.getMapping();
            if (a == null) {
                if (b != null) {
                    return false;
                }
                else {
                    return true;
                }
            }
            else {
                if ((b == null) 
                            || !a.eq(b)) {
                    return false;
                }
                else {
                    return true;
                }
            }
        }
        
        private static bool eqDef(AttrEditorDialogState o1, AttrEditorDialogState o2) {
            FieldAttrType a = o1.getDef();
            FieldAttrType b = o2.getDef();
            if (a == null) {
                if (b != null) {
                    return false;
                }
                else {
                    return true;
                }
            }
            else {
                if ((b == null) 
                            || !a.eq(b)) {
                    return false;
                }
                else {
                    return true;
                }
            }
        }
        
        private static bool eqPkCols(AttrEditorDialogState o1, AttrEditorDialogState o2) {
            PKColumns a = o1.getPkCols();
            PKColumns b = o2.getPkCols();
            if (a == null) {
                if (b != null) {
                    return false;
                }
                else {
                    return true;
                }
            }
            else {
                if ((b == null) 
                            || !a.eq(b)) {
                    return false;
                }
                else {
                    return true;
                }
            }
        }
        
        /// <summary>
        /// Produces "{erName=…, mappingName=…, sqlType=…, ordPos=…, mapping=…, def=…, pkCols=…}",
        /// with each field shown by its own ToString. The mapping therefore appears nested as
        /// "{attrName=…, …}".
        /// </summary>
        public override string ToString() {
            StringBuffer a = new StringBuffer();
            a.append("{");
            a.append("erName=");
            a.append(this.getErName());
            a.append(", ");
            a.append("mappingName=");
            a.append(this.getMappingName());
            a.append(", ");
            a.append("sqlType=");
            a.append(this.getSqlType());
            a.append(", ");
            a.append("ordPos=");
            a.append(this.getOrdPos());
            a.append(", ");
            a.append("mapping=");
            a.append(this.getMapping());
            a.append(", ");
            a.append("def=");
            a.append(this.getDef());
            a.append(", ");
            a.append("pkCols=");
            a.append(this.getPkCols());
            a.append("}");
            return a.ToString();
        }
        
        /// <summary>
        /// Starts from the seed, then XORs in each field's hash plus a fixed offset for that field,
        /// so swapping two fields' values usually changes the result. The fields are never null, so
        /// the GetHashCode calls cannot meet a null field. Equal states give equal hashes only as
        /// far as each field type's GetHashCode agrees with its eq.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int a = 749595243;
                a = (a ^ (this.erName.GetHashCode() + 1674782248));
                a = (a ^ (this.mappingName.GetHashCode() + -1684604631));
                a = (a ^ (this.sqlType.GetHashCode() + -82507048));
                a = (a ^ (this.ordPos.GetHashCode() + 1961712899));
                a = (a ^ (this.mapping.GetHashCode() + -1566115458));
                a = (a ^ (this.def.GetHashCode() + 1227373749));
                a = (a ^ (this.pkCols.GetHashCode() + 1982923998));
                // If the XOR chain ends at 0, TYPE_HASH is stored instead. Without this, a zero
                // result would look like "not computed" and be recomputed on every call.
                this.hash = (a != 0) ? a : TYPE_HASH;
            }
            return this.hash;
        }
        
        /// <summary>
        /// Calls ObjectImpl.clone on this, then returns the base shallow copy. The copy shares the
        /// same field objects and the cached hash, which stays valid because the fields are
        /// immutable.
        /// </summary>
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
