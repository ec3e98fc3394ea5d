/*
 * Holds the immutable editing state of the function editor dialog. It has seven fields: a function
 * reference string, the Function definition, its SQLFunction mapping, two StringInput names, an
 * optional selected parameter name and an optional EntityEditorDialogState. Instances come only
 * from create, which rejects null for the five required fields. Each set method returns a new copy
 * with one field replaced; it checks non-null again for a required field and accepts null for the
 * two optional ones. Equality compares all seven fields, and the hash is computed once and then
 * cached.
 */
namespace genrap.ui.appLogic.metadataEditor.types
{
    using System;
    using genrap.odl.intf.types.erschema;
    using genrap.ui.appLogic.dialog.types;
    using schema.runtime.datatypes;
    using schema.runtime.err;

    public class FunctionEditorDialogState : ImmObject
    {
        private const int TYPE_HASH = -578188444;
        /// <summary>
        /// Cached hash; 0 means not yet computed, so GetHashCode fills it on its first call.
        /// </summary>
        private int hash;

        private readonly string funRef;
        private readonly Function def;
        private readonly SQLFunction mapping;
        private readonly StringInput erName;
        private readonly StringInput mappingName;
        /// <summary>
        /// May be null; read it through tryGetSelectedParam.
        /// </summary>
        private readonly string selectedParam;
        /// <summary>
        /// May be null; read it through tryGetReturnEntity.
        /// </summary>
        private readonly genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogState returnEntity;

        /// <summary>
        /// Stores the arguments without checking them. Each caller in this class validates the
        /// required fields first, and GetHashCode depends on that because it dereferences them.
        /// </summary>
        private FunctionEditorDialogState(string funRef, Function def, SQLFunction mapping, StringInput erName, StringInput mappingName, string selectedParam, genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogState returnEntity)
        {
            this.funRef = funRef;
            this.def = def;
            this.mapping = mapping;
            this.erName = erName;
            this.mappingName = mappingName;
            this.selectedParam = selectedParam;
            this.returnEntity = returnEntity;
        }

        /* Constructors: */

        public static genrap.ui.appLogic.metadataEditor.types.FunctionEditorDialogState create(string funRef, Function def, SQLFunction mapping, StringInput erName, StringInput mappingName, string selectedParamOrNull, genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogState returnEntityOrNull)
        {
            // These five checks make funRef, def, mapping, erName and mappingName non-null in
            // every instance, which is what GetHashCode relies on.
            SchemaException.ensure(funRef != null);
            SchemaException.ensure(def != null);
            SchemaException.ensure(mapping != null);
            SchemaException.ensure(erName != null);
            SchemaException.ensure(mappingName != null);
            // selectedParamOrNull and returnEntityOrNull pass through unchecked, so either one may
            // be null.
            return new genrap.ui.appLogic.metadataEditor.types.FunctionEditorDialogState(funRef, def, mapping, erName, mappingName, selectedParamOrNull, returnEntityOrNull);
        }

        /* Public instance methods: */

        public virtual string getFunRef()
        {
            return this.funRef;
        }

        public virtual Function getDef()
        {
            return this.def;
        }

        public virtual SQLFunction getMapping()
        {
            return this.mapping;
        }

        public virtual StringInput getErName()
        {
            return this.erName;
        }

        public virtual StringInput getMappingName()
        {
            return this.mappingName;
        }

        public virtual string tryGetSelectedParam()
        {
            return this.selectedParam;
        }

        public virtual genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogState tryGetReturnEntity()
        {
            return this.returnEntity;
        }

        /// <summary>
        /// Returns a new state and leaves this one unchanged; the other six fields are copied as
        /// they are.
        /// </summary>
        public virtual genrap.ui.appLogic.metadataEditor.types.FunctionEditorDialogState setFunRef(string funRef)
        {
            // Keeps the non-null rule that create set up, so a copy can never break GetHashCode.
            SchemaException.ensure(funRef != null);
            return new genrap.ui.appLogic.metadataEditor.types.FunctionEditorDialogState(funRef, this.def, this.mapping, this.erName, this.mappingName, this.selectedParam, this.returnEntity);
        }

        public virtual genrap.ui.appLogic.metadataEditor.types.FunctionEditorDialogState setDef(Function def)
        {
            SchemaException.ensure(def != null);
            return new genrap.ui.appLogic.metadataEditor.types.FunctionEditorDialogState(this.funRef, def, this.mapping, this.erName, this.mappingName, this.selectedParam, this.returnEntity);
        }

        public virtual genrap.ui.appLogic.metadataEditor.types.FunctionEditorDialogState setMapping(SQLFunction mapping)
        {
            SchemaException.ensure(mapping != null);
            return new genrap.ui.appLogic.metadataEditor.types.FunctionEditorDialogState(this.funRef, this.def, mapping, this.erName, this.mappingName, this.selectedParam, this.returnEntity);
        }

        public virtual genrap.ui.appLogic.metadataEditor.types.FunctionEditorDialogState setErName(StringInput erName)
        {
            SchemaException.ensure(erName != null);
            return new genrap.ui.appLogic.metadataEditor.types.FunctionEditorDialogState(this.funRef, this.def, this.mapping, erName, this.mappingName, this.selectedParam, this.returnEntity);
        }

        public virtual genrap.ui.appLogic.metadataEditor.types.FunctionEditorDialogState setMappingName(StringInput mappingName)
        {
            SchemaException.ensure(mappingName != null);
            return new genrap.ui.appLogic.metadataEditor.types.FunctionEditorDialogState(this.funRef, this.def, this.mapping, this.erName, mappingName, this.selectedParam, this.returnEntity);
        }

        /// <summary>
        /// Passing null clears the selected parameter in the returned copy.
        /// </summary>
        public virtual genrap.ui.appLogic.metadataEditor.types.FunctionEditorDialogState setSelectedParam(string selectedParamOrNull)
        {
            return new genrap.ui.appLogic.metadataEditor.types.FunctionEditorDialogState(this.funRef, this.def, this.mapping, this.erName, this.mappingName, selectedParamOrNull, this.returnEntity);
        }

        /// <summary>
        /// Passing null removes the return entity from the returned copy.
        /// </summary>
        public virtual genrap.ui.appLogic.metadataEditor.types.FunctionEditorDialogState setReturnEntity(genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogState returnEntityOrNull)
        {
            return new genrap.ui.appLogic.metadataEditor.types.FunctionEditorDialogState(this.funRef, this.def, this.mapping, this.erName, this.mappingName, this.selectedParam, returnEntityOrNull);
        }

        public override bool Equals(Object obj)
        {
            return obj is genrap.ui.appLogic.metadataEditor.types.FunctionEditorDialogState && this.eq((genrap.ui.appLogic.metadataEditor.types.FunctionEditorDialogState) obj);
        }

        public virtual bool eq(genrap.ui.appLogic.metadataEditor.types.FunctionEditorDialogState obj)
        {
            if (obj == null)
            {
                return false;
            }

            // A state always equals itself, so the field-by-field comparison is skipped in that
            // case.
            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }

            // Fields are compared in declaration order, and the && chain stops at the first field
            // that differs.
            return eqFunRef(this, obj) && eqDef(this, obj) && eqMapping(this, obj) && eqErName(this, obj) && eqMappingName(this, obj) && eqSelectedParam(this, obj) && eqReturnEntity(this, obj);
        }

        private static bool eqFunRef(genrap.ui.appLogic.metadataEditor.types.FunctionEditorDialogState o1, genrap.ui.appLogic.metadataEditor.types.FunctionEditorDialogState o2)
        {
            string h1 = o1.getFunRef();
            string h2 = o2.getFunRef();
            // Strings are compared with Equals, which is ordinal and case-sensitive. The null
            // branches matter only for the optional fields, but every helper uses the same shape.
            return h1 == null ? (h2 == null) : (h2 != null && h1.Equals(h2));
        }

        private static bool eqDef(genrap.ui.appLogic.metadataEditor.types.FunctionEditorDialogState o1, genrap.ui.appLogic.metadataEditor.types.FunctionEditorDialogState o2)
        {
            Function h1 = o1.getDef();
            Function h2 = o2.getDef();
            // Schema types are compared with their own eq method, not with Equals.
            return h1 == null ? (h2 == null) : (h2 != null && h1.eq(h2));
        }

        private static bool eqMapping(genrap.ui.appLogic.metadataEditor.types.FunctionEditorDialogState o1, genrap.ui.appLogic.metadataEditor.types.FunctionEditorDialogState o2)
        {
            SQLFunction h1 = o1.getMapping();
            SQLFunction h2 = o2.getMapping();
            return h1 == null ? (h2 == null) : (h2 != null && h1.eq(h2));
        }

        private static bool eqErName(genrap.ui.appLogic.metadataEditor.types.FunctionEditorDialogState o1, genrap.ui.appLogic.metadataEditor.types.FunctionEditorDialogState o2)
        {
            StringInput h1 = o1.getErName();
            StringInput h2 = o2.getErName();
            return h1 == null ? (h2 == null) : (h2 != null && h1.eq(h2));
        }

        private static bool eqMappingName(genrap.ui.appLogic.metadataEditor.types.FunctionEditorDialogState o1, genrap.ui.appLogic.metadataEditor.types.FunctionEditorDialogState o2)
        {
            StringInput h1 = o1.getMappingName();
            StringInput h2 = o2.getMappingName();
            return h1 == null ? (h2 == null) : (h2 != null && h1.eq(h2));
        }

        private static bool eqSelectedParam(genrap.ui.appLogic.metadataEditor.types.FunctionEditorDialogState o1, genrap.ui.appLogic.metadataEditor.types.FunctionEditorDialogState o2)
        {
            string h1 = o1.tryGetSelectedParam();
            string h2 = o2.tryGetSelectedParam();
            // Two states that both lack a selected parameter compare equal, while a null and a set
            // value compare unequal.
            return h1 == null ? (h2 == null) : (h2 != null && h1.Equals(h2));
        }

        private static bool eqReturnEntity(genrap.ui.appLogic.metadataEditor.types.FunctionEditorDialogState o1, genrap.ui.appLogic.metadataEditor.types.FunctionEditorDialogState o2)
        {
            genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogState h1 = o1.tryGetReturnEntity();
            genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogState h2 = o2.tryGetReturnEntity();
            // The nested dialog state is compared with EntityEditorDialogState.eq, and two nulls
            // count as equal.
            return h1 == null ? (h2 == null) : (h2 != null && h1.eq(h2));
        }

        /// <summary>
        /// Produces text such as "{funRef=..., def=..., ...}" using each field's own ToString. A
        /// null optional field appends nothing, so it shows as, for example, "selectedParam=, ".
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            s.Append("{");
            s.Append("funRef=");
            s.Append(this.getFunRef());
            s.Append(", ");
            s.Append("def=");
            s.Append(this.getDef());
            s.Append(", ");
            s.Append("mapping=");
            s.Append(this.getMapping());
            s.Append(", ");
            s.Append("erName=");
            s.Append(this.getErName());
            s.Append(", ");
            s.Append("mappingName=");
            s.Append(this.getMappingName());
            s.Append(", ");
            s.Append("selectedParam=");
            s.Append(this.tryGetSelectedParam());
            s.Append(", ");
            s.Append("returnEntity=");
            s.Append(this.tryGetReturnEntity());
            s.Append("}");
            return s.ToString();
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h = TYPE_HASH;
                // Each field's hash gets its own added offset before the XOR, so equal hashes in
                // two different fields do not cancel each other out. The required fields are
                // dereferenced without null checks because create and the setters guarantee them.
                h = h ^ (this.funRef.GetHashCode() + 1707120612);
                h = h ^ (this.def.GetHashCode() + 1227373749);
                h = h ^ (this.mapping.GetHashCode() + -1566115458);
                h = h ^ (this.erName.GetHashCode() + 1674782248);
                h = h ^ (this.mappingName.GetHashCode() + -1684604631);
                // A null optional field contributes only its offset, so a null and a string whose
                // hash is 0 hash the same (0 + offset = offset). eq still tells the two apart.
                h = h ^ (this.selectedParam != null ? (this.selectedParam.GetHashCode() + -1521403038) : -1521403038);
                h = h ^ (this.returnEntity != null ? (this.returnEntity.GetHashCode() + 1988130435) : 1988130435);
                // A computed 0 is swapped for TYPE_HASH so the hash == 0 check keeps meaning "not
                // yet computed".
                hash = h != 0 ? h : TYPE_HASH;
            }

            return hash;
        }
    }
}
