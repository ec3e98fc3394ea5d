/*
 * Bundles eighteen independent booleans for field-structure editing actions into one value that
 * callers compare and hash. The public create method passes all eighteen flags by position to the
 * private constructor. Each setter calls the same constructor again with one parameter swapped in
 * for the matching field, so every instance is built through that one constructor. eq runs a
 * short-circuit chain of per-flag helpers that read the virtual getters, and GetHashCode folds a
 * per-flag constant into a seed and caches the result in the one writable field. ToString reads
 * the same getters in declaration order.
 */
using System;
using java.io;
using schema.runtime;
using schema.runtime.err;
using genrap.logic.intf.types;
using genrap.logic.intf.appliers;
namespace genrap.logic.intf.appliers
{
    /// <summary>
    /// Immutable set of flags for which field-structure editing actions are enabled. Every field is
    /// readonly and each setter returns a new instance, so a shared instance can be handed around
    /// without copying. Two instances are equal exactly when all eighteen flags match.
    /// </summary>
    public class UFSActionsEnabled : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Seed for the hash, XORed with one constant per flag in GetHashCode. Changing it changes
        /// every hash value, so stored hashes from an earlier run would no longer match.
        /// </summary>
        private const int TYPE_HASH = 191091718;
        /// <summary>
        /// Lazily cached hash, where zero means not yet computed. GetHashCode never stores zero, so
        /// a computed value is never recomputed.
        /// </summary>
        private int hash = 0;
        /// <summary>
        /// Each of the eighteen flags is written only by the private constructor. eq and ToString
        /// read the flags through their virtual getters, but GetHashCode reads the fields directly.
        /// </summary>
        private readonly /*System.Boolean*/bool addFilterEnt;
        /// <summary>
        /// Second position in the constructor, create and every setter call. It sits fifteen slots
        /// away from addUFExpr, which is the seventeenth.
        /// </summary>
        private readonly /*System.Boolean*/bool addUFExpression;
        private readonly /*System.Boolean*/bool addUnionEnt;
        private readonly /*System.Boolean*/bool addUserDefRel;
        /// <summary>
        /// Fifth position. autoAddUFNames is the last of the five flags whose names begin with
        /// "add" or "autoAdd" before the editing flags start.
        /// </summary>
        private readonly /*System.Boolean*/bool autoAddUFNames;
        private readonly /*System.Boolean*/bool editEntityUFFields;
        private readonly /*System.Boolean*/bool editUFFormat;
        private readonly /*System.Boolean*/bool editUFName;
        private readonly /*System.Boolean*/bool moveToFolder;
        /// <summary>
        /// Tenth position, between moveToFolder and properties.
        /// </summary>
        private readonly /*System.Boolean*/bool newFolder;
        private readonly /*System.Boolean*/bool properties;
        /// <summary>
        /// Twelfth position. This is a flag field, not a method; it is reached through getRemove
        /// and setRemove.
        /// </summary>
        private readonly /*System.Boolean*/bool remove;
        private readonly /*System.Boolean*/bool setPrimaryKeys;
        /// <summary>
        /// Fourteenth position. specialPaste comes before paste in the field list, the constructor,
        /// the equality chain, ToString and the hash.
        /// </summary>
        private readonly /*System.Boolean*/bool specialPaste;
        private readonly /*System.Boolean*/bool paste;
        /// <summary>
        /// Sixteenth position, just before addUFExpr.
        /// </summary>
        private readonly /*System.Boolean*/bool showUfsPropertiesDialog;
        /// <summary>
        /// This flag is separate from addUFExpression. Each has its own getter, setter, equality
        /// check and hash constant.
        /// </summary>
        private readonly /*System.Boolean*/bool addUFExpr;
        /// <summary>
        /// Eighteenth and last flag. It is the final argument everywhere and the final entry in
        /// ToString.
        /// </summary>
        private readonly /*System.Boolean*/bool clearFilterText;
        /// <summary>
        /// Private so that instances come only from create or the copy-on-change setters. Parameter
        /// order must match every call site that forwards all eighteen flags by position.
        /// </summary>
        private UFSActionsEnabled(
            /*System.Boolean*/bool addFilterEnt,
            /*System.Boolean*/bool addUFExpression,
            /*System.Boolean*/bool addUnionEnt,
            /*System.Boolean*/bool addUserDefRel,
            /*System.Boolean*/bool autoAddUFNames,
            /*System.Boolean*/bool editEntityUFFields,
            /*System.Boolean*/bool editUFFormat,
            /*System.Boolean*/bool editUFName,
            /*System.Boolean*/bool moveToFolder,
            /*System.Boolean*/bool newFolder,
            /*System.Boolean*/bool properties,
            /*System.Boolean*/bool remove,
            /*System.Boolean*/bool setPrimaryKeys,
            /*System.Boolean*/bool specialPaste,
            /*System.Boolean*/bool paste,
            /*System.Boolean*/bool showUfsPropertiesDialog,
            /*System.Boolean*/bool addUFExpr,
            /*System.Boolean*/bool clearFilterText
        )
        {
            // Each readonly field gets its value here and nowhere else. The constructor never
            // touches the hash cache, so every new instance, including each setter result, starts
            // with the initializer value of zero and computes its own hash on first use.
            this.addFilterEnt = addFilterEnt;
            this.addUFExpression = addUFExpression;
            this.addUnionEnt = addUnionEnt;
            this.addUserDefRel = addUserDefRel;
            this.autoAddUFNames = autoAddUFNames;
            this.editEntityUFFields = editEntityUFFields;
            this.editUFFormat = editUFFormat;
            this.editUFName = editUFName;
            this.moveToFolder = moveToFolder;
            this.newFolder = newFolder;
            this.properties = properties;
            this.remove = remove;
            this.setPrimaryKeys = setPrimaryKeys;
            this.specialPaste = specialPaste;
            this.paste = paste;
            this.showUfsPropertiesDialog = showUfsPropertiesDialog;
            // addUFExpr takes the seventeenth argument. It is assigned independently of
            // addUFExpression two lines up and never shares its value.
            this.addUFExpr = addUFExpr;
            // After this assignment no flag can change again, which is what makes caching the hash
            // in GetHashCode valid for the life of the instance.
            this.clearFilterText = clearFilterText;
        }
        /// <summary>
        /// Factory for a new instance. Arguments are positional and all of the same type, so
        /// swapping two of them compiles silently and yields wrong flags.
        /// </summary>
        public static UFSActionsEnabled create(
            /*System.Boolean*/bool addFilterEnt,
            /*System.Boolean*/bool addUFExpression,
            /*System.Boolean*/bool addUnionEnt,
            /*System.Boolean*/bool addUserDefRel,
            /*System.Boolean*/bool autoAddUFNames,
            /*System.Boolean*/bool editEntityUFFields,
            /*System.Boolean*/bool editUFFormat,
            /*System.Boolean*/bool editUFName,
            /*System.Boolean*/bool moveToFolder,
            /*System.Boolean*/bool newFolder,
            /*System.Boolean*/bool properties,
            /*System.Boolean*/bool remove,
            /*System.Boolean*/bool setPrimaryKeys,
            /*System.Boolean*/bool specialPaste,
            /*System.Boolean*/bool paste,
            /*System.Boolean*/bool showUfsPropertiesDialog,
            /*System.Boolean*/bool addUFExpr,
            /*System.Boolean*/bool clearFilterText
        )
        {
            // One check per parameter, each always true, because a plain bool has no invalid value
            // to reject. If a flag becomes a nullable or reference type, its check must test that
            // argument.
            SchemaException.ensure(true);
            // Every call here gets the literal true, so none of them looks at any argument.
            // Whatever flags are passed reach the constructor unchanged.
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            // The order must match the private constructor exactly. Nothing checks the names, so a
            // misordered argument only shows up as a wrong flag at run time.
            return new UFSActionsEnabled(
                addFilterEnt,
                addUFExpression,
                addUnionEnt,
                addUserDefRel,
                autoAddUFNames,
                editEntityUFFields,
                editUFFormat,
                editUFName,
                moveToFolder,
                newFolder,
                properties,
                remove,
                setPrimaryKeys,
                specialPaste,
                paste,
                showUfsPropertiesDialog,
                addUFExpr,
                clearFilterText
            );
        }
        /// <summary>
        /// The getters are virtual and return the stored field as it is. The eq helpers and
        /// ToString go through them, so they are the single read path for everything except the
        /// hash.
        /// </summary>
        public virtual /*System.Boolean*/bool getAddFilterEnt()
        {
            return addFilterEnt;
        }
        public virtual /*System.Boolean*/bool getAddUFExpression()
        {
            return addUFExpression;
        }
        public virtual /*System.Boolean*/bool getAddUnionEnt()
        {
            return addUnionEnt;
        }
        public virtual /*System.Boolean*/bool getAddUserDefRel()
        {
            return addUserDefRel;
        }
        public virtual /*System.Boolean*/bool getAutoAddUFNames()
        {
            return autoAddUFNames;
        }
        public virtual /*System.Boolean*/bool getEditEntityUFFields()
        {
            return editEntityUFFields;
        }
        public virtual /*System.Boolean*/bool getEditUFFormat()
        {
            return editUFFormat;
        }
        public virtual /*System.Boolean*/bool getEditUFName()
        {
            return editUFName;
        }
        public virtual /*System.Boolean*/bool getMoveToFolder()
        {
            return moveToFolder;
        }
        public virtual /*System.Boolean*/bool getNewFolder()
        {
            // Read by eqNewFolder and by the tenth ToString entry.
            return newFolder;
        }
        public virtual /*System.Boolean*/bool getProperties()
        {
            return properties;
        }
        public virtual /*System.Boolean*/bool getRemove()
        {
            return remove;
        }
        public virtual /*System.Boolean*/bool getSetPrimaryKeys()
        {
            return setPrimaryKeys;
        }
        public virtual /*System.Boolean*/bool getSpecialPaste()
        {
            return specialPaste;
        }
        public virtual /*System.Boolean*/bool getPaste()
        {
            return paste;
        }
        public virtual /*System.Boolean*/bool getShowUfsPropertiesDialog()
        {
            return showUfsPropertiesDialog;
        }
        /// <summary>
        /// Returns the seventeenth flag. It is read by eqAddUFExpr and by the "addUFExpr=" entry in
        /// ToString.
        /// </summary>
        public virtual /*System.Boolean*/bool getAddUFExpr()
        {
            return addUFExpr;
        }
        public virtual /*System.Boolean*/bool getClearFilterText()
        {
            // Last getter. ToString calls it for the entry just before the closing brace.
            return clearFilterText;
        }
        /// <summary>
        /// Each setter below returns a copy with one flag replaced and the other seventeen carried
        /// over, leaving this instance unchanged. The replaced argument sits in the same position
        /// as in the constructor.
        /// </summary>
        public virtual UFSActionsEnabled setAddFilterEnt(
            /*System.Boolean*/bool addFilterEnt
        )
        {
            // Always true, since a bool argument cannot be invalid.
            SchemaException.ensure(true);
            // The parameter addFilterEnt shadows the field of the same name, so the first argument
            // here is the new value and the other seventeen names still resolve to this instance's
            // fields. For example, on an instance whose addFilterEnt is false,
            // setAddFilterEnt(true) returns a copy holding true, and the original still reports
            // false.
            return new UFSActionsEnabled(
                addFilterEnt,
                addUFExpression,
                addUnionEnt,
                addUserDefRel,
                autoAddUFNames,
                editEntityUFFields,
                editUFFormat,
                editUFName,
                moveToFolder,
                newFolder,
                properties,
                remove,
                setPrimaryKeys,
                specialPaste,
                paste,
                showUfsPropertiesDialog,
                addUFExpr,
                clearFilterText
            );
        }
        public virtual UFSActionsEnabled setAddUFExpression(
            /*System.Boolean*/bool addUFExpression
        )
        {
            SchemaException.ensure(true);
            // Only the second argument comes from the parameter. The seventeenth argument,
            // addUFExpr, is still this instance's field, so this setter leaves that flag as it
            // was.
            return new UFSActionsEnabled(
                addFilterEnt,
                addUFExpression,
                addUnionEnt,
                addUserDefRel,
                autoAddUFNames,
                editEntityUFFields,
                editUFFormat,
                editUFName,
                moveToFolder,
                newFolder,
                properties,
                remove,
                setPrimaryKeys,
                specialPaste,
                paste,
                showUfsPropertiesDialog,
                addUFExpr,
                clearFilterText
            );
        }
        public virtual UFSActionsEnabled setAddUnionEnt(
            /*System.Boolean*/bool addUnionEnt
        )
        {
            SchemaException.ensure(true);
            // A new instance is built even when the value passed equals the current flag. The
            // result is then equal to this instance under eq, but it is a different reference.
            return new UFSActionsEnabled(
                addFilterEnt,
                addUFExpression,
                addUnionEnt,
                addUserDefRel,
                autoAddUFNames,
                editEntityUFFields,
                editUFFormat,
                editUFName,
                moveToFolder,
                newFolder,
                properties,
                remove,
                setPrimaryKeys,
                specialPaste,
                paste,
                showUfsPropertiesDialog,
                addUFExpr,
                clearFilterText
            );
        }
        public virtual UFSActionsEnabled setAddUserDefRel(
            /*System.Boolean*/bool addUserDefRel
        )
        {
            SchemaException.ensure(true);
            // Fourth position takes the parameter. The copy gets a zero hash cache of its own, so
            // it does not take this instance's cached value even when the flags are identical.
            return new UFSActionsEnabled(
                addFilterEnt,
                addUFExpression,
                addUnionEnt,
                addUserDefRel,
                autoAddUFNames,
                editEntityUFFields,
                editUFFormat,
                editUFName,
                moveToFolder,
                newFolder,
                properties,
                remove,
                setPrimaryKeys,
                specialPaste,
                paste,
                showUfsPropertiesDialog,
                addUFExpr,
                clearFilterText
            );
        }
        public virtual UFSActionsEnabled setAutoAddUFNames(
            /*System.Boolean*/bool autoAddUFNames
        )
        {
            SchemaException.ensure(true);
            // Setters can be chained, and each call allocates one more instance. For example,
            // x.setAutoAddUFNames(true).setNewFolder(false) creates two objects and returns the
            // second.
            return new UFSActionsEnabled(
                addFilterEnt,
                addUFExpression,
                addUnionEnt,
                addUserDefRel,
                autoAddUFNames,
                editEntityUFFields,
                editUFFormat,
                editUFName,
                moveToFolder,
                newFolder,
                properties,
                remove,
                setPrimaryKeys,
                specialPaste,
                paste,
                showUfsPropertiesDialog,
                addUFExpr,
                clearFilterText
            );
        }
        public virtual UFSActionsEnabled setEditEntityUFFields(
            /*System.Boolean*/bool editEntityUFFields
        )
        {
            SchemaException.ensure(true);
            // The sixth argument is the parameter. editUFFormat and editUFName right after it are
            // still the fields of this instance.
            return new UFSActionsEnabled(
                addFilterEnt,
                addUFExpression,
                addUnionEnt,
                addUserDefRel,
                autoAddUFNames,
                editEntityUFFields,
                editUFFormat,
                editUFName,
                moveToFolder,
                newFolder,
                properties,
                remove,
                setPrimaryKeys,
                specialPaste,
                paste,
                showUfsPropertiesDialog,
                addUFExpr,
                clearFilterText
            );
        }
        public virtual UFSActionsEnabled setEditUFFormat(
            /*System.Boolean*/bool editUFFormat
        )
        {
            SchemaException.ensure(true);
            // Seventh position. Because the bare name editUFFormat resolves to the parameter
            // inside this method, renaming the parameter without renaming the argument would
            // silently pass the old field value instead.
            return new UFSActionsEnabled(
                addFilterEnt,
                addUFExpression,
                addUnionEnt,
                addUserDefRel,
                autoAddUFNames,
                editEntityUFFields,
                editUFFormat,
                editUFName,
                moveToFolder,
                newFolder,
                properties,
                remove,
                setPrimaryKeys,
                specialPaste,
                paste,
                showUfsPropertiesDialog,
                addUFExpr,
                clearFilterText
            );
        }
        public virtual UFSActionsEnabled setEditUFName(
            /*System.Boolean*/bool editUFName
        )
        {
            SchemaException.ensure(true);
            // Eighth position takes the parameter. The field editUFName of this instance is not
            // read in this method.
            return new UFSActionsEnabled(
                addFilterEnt,
                addUFExpression,
                addUnionEnt,
                addUserDefRel,
                autoAddUFNames,
                editEntityUFFields,
                editUFFormat,
                editUFName,
                moveToFolder,
                newFolder,
                properties,
                remove,
                setPrimaryKeys,
                specialPaste,
                paste,
                showUfsPropertiesDialog,
                addUFExpr,
                clearFilterText
            );
        }
        public virtual UFSActionsEnabled setMoveToFolder(
            /*System.Boolean*/bool moveToFolder
        )
        {
            SchemaException.ensure(true);
            // Ninth position, moveToFolder. The eight flags before it and the nine after it are
            // copied from this instance.
            return new UFSActionsEnabled(
                addFilterEnt,
                addUFExpression,
                addUnionEnt,
                addUserDefRel,
                autoAddUFNames,
                editEntityUFFields,
                editUFFormat,
                editUFName,
                moveToFolder,
                newFolder,
                properties,
                remove,
                setPrimaryKeys,
                specialPaste,
                paste,
                showUfsPropertiesDialog,
                addUFExpr,
                clearFilterText
            );
        }
        public virtual UFSActionsEnabled setNewFolder(
            /*System.Boolean*/bool newFolder
        )
        {
            SchemaException.ensure(true);
            // Tenth position takes the new value. Every other argument is the field of this
            // instance.
            return new UFSActionsEnabled(
                addFilterEnt,
                addUFExpression,
                addUnionEnt,
                addUserDefRel,
                autoAddUFNames,
                editEntityUFFields,
                editUFFormat,
                editUFName,
                moveToFolder,
                newFolder,
                properties,
                remove,
                setPrimaryKeys,
                specialPaste,
                paste,
                showUfsPropertiesDialog,
                addUFExpr,
                clearFilterText
            );
        }
        public virtual UFSActionsEnabled setProperties(
            /*System.Boolean*/bool properties
        )
        {
            SchemaException.ensure(true);
            // Eleventh position, properties, comes from the parameter.
            return new UFSActionsEnabled(
                addFilterEnt,
                addUFExpression,
                addUnionEnt,
                addUserDefRel,
                autoAddUFNames,
                editEntityUFFields,
                editUFFormat,
                editUFName,
                moveToFolder,
                newFolder,
                properties,
                remove,
                setPrimaryKeys,
                specialPaste,
                paste,
                showUfsPropertiesDialog,
                addUFExpr,
                clearFilterText
            );
        }
        public virtual UFSActionsEnabled setRemove(
            /*System.Boolean*/bool remove
        )
        {
            SchemaException.ensure(true);
            // Twelfth position. Calling setRemove(false) on an instance whose remove is already
            // false still returns a new object; eq reports it equal to the original only after
            // running its per-flag comparisons, because the references differ.
            return new UFSActionsEnabled(
                addFilterEnt,
                addUFExpression,
                addUnionEnt,
                addUserDefRel,
                autoAddUFNames,
                editEntityUFFields,
                editUFFormat,
                editUFName,
                moveToFolder,
                newFolder,
                properties,
                remove,
                setPrimaryKeys,
                specialPaste,
                paste,
                showUfsPropertiesDialog,
                addUFExpr,
                clearFilterText
            );
        }
        public virtual UFSActionsEnabled setSetPrimaryKeys(
            /*System.Boolean*/bool setPrimaryKeys
        )
        {
            SchemaException.ensure(true);
            // Thirteenth position takes the parameter setPrimaryKeys. The method name and the
            // field name differ only by the leading "set".
            return new UFSActionsEnabled(
                addFilterEnt,
                addUFExpression,
                addUnionEnt,
                addUserDefRel,
                autoAddUFNames,
                editEntityUFFields,
                editUFFormat,
                editUFName,
                moveToFolder,
                newFolder,
                properties,
                remove,
                setPrimaryKeys,
                specialPaste,
                paste,
                showUfsPropertiesDialog,
                addUFExpr,
                clearFilterText
            );
        }
        public virtual UFSActionsEnabled setSpecialPaste(
            /*System.Boolean*/bool specialPaste
        )
        {
            SchemaException.ensure(true);
            // The parameter fills position fourteen. The field paste stays in position fifteen
            // right after it, so the two paste flags stay apart.
            return new UFSActionsEnabled(
                addFilterEnt,
                addUFExpression,
                addUnionEnt,
                addUserDefRel,
                autoAddUFNames,
                editEntityUFFields,
                editUFFormat,
                editUFName,
                moveToFolder,
                newFolder,
                properties,
                remove,
                setPrimaryKeys,
                specialPaste,
                paste,
                showUfsPropertiesDialog,
                addUFExpr,
                clearFilterText
            );
        }
        public virtual UFSActionsEnabled setPaste(
            /*System.Boolean*/bool paste
        )
        {
            SchemaException.ensure(true);
            // Fifteenth position. specialPaste before it is this instance's field.
            return new UFSActionsEnabled(
                addFilterEnt,
                addUFExpression,
                addUnionEnt,
                addUserDefRel,
                autoAddUFNames,
                editEntityUFFields,
                editUFFormat,
                editUFName,
                moveToFolder,
                newFolder,
                properties,
                remove,
                setPrimaryKeys,
                specialPaste,
                paste,
                showUfsPropertiesDialog,
                addUFExpr,
                clearFilterText
            );
        }
        public virtual UFSActionsEnabled setShowUfsPropertiesDialog(
            /*System.Boolean*/bool showUfsPropertiesDialog
        )
        {
            SchemaException.ensure(true);
            // Sixteenth position takes the parameter. The two flags after it, addUFExpr and
            // clearFilterText, are copied from this instance.
            return new UFSActionsEnabled(
                addFilterEnt,
                addUFExpression,
                addUnionEnt,
                addUserDefRel,
                autoAddUFNames,
                editEntityUFFields,
                editUFFormat,
                editUFName,
                moveToFolder,
                newFolder,
                properties,
                remove,
                setPrimaryKeys,
                specialPaste,
                paste,
                showUfsPropertiesDialog,
                addUFExpr,
                clearFilterText
            );
        }
        public virtual UFSActionsEnabled setAddUFExpr(
            /*System.Boolean*/bool addUFExpr
        )
        {
            SchemaException.ensure(true);
            // The seventeenth position takes the parameter addUFExpr. The second argument is still
            // the field addUFExpression, so the two flags can differ.
            return new UFSActionsEnabled(
                addFilterEnt,
                addUFExpression,
                addUnionEnt,
                addUserDefRel,
                autoAddUFNames,
                editEntityUFFields,
                editUFFormat,
                editUFName,
                moveToFolder,
                newFolder,
                properties,
                remove,
                setPrimaryKeys,
                specialPaste,
                paste,
                showUfsPropertiesDialog,
                addUFExpr,
                clearFilterText
            );
        }
        public virtual UFSActionsEnabled setClearFilterText(
            /*System.Boolean*/bool clearFilterText
        )
        {
            SchemaException.ensure(true);
            // Eighteenth and last position. All seventeen preceding arguments are this instance's
            // fields.
            return new UFSActionsEnabled(
                addFilterEnt,
                addUFExpression,
                addUnionEnt,
                addUserDefRel,
                autoAddUFNames,
                editEntityUFFields,
                editUFFormat,
                editUFName,
                moveToFolder,
                newFolder,
                properties,
                remove,
                setPrimaryKeys,
                specialPaste,
                paste,
                showUfsPropertiesDialog,
                addUFExpr,
                clearFilterText
            );
        }
        /// <summary>
        /// False for null or for any object that is not a UFSActionsEnabled. Otherwise the result
        /// is delegated to eq.
        /// </summary>
        public override Boolean Equals(object obj)
        {
            // a holds the outcome of the single if/else, so the method has one return.
            bool a;
            // The is-test rejects null and other types before the cast, so the cast cannot throw.
            if (!(obj is UFSActionsEnabled) || !eq((UFSActionsEnabled) obj)) {
                // 0 != 0 is the constant false. It is reached when obj has another type or when eq
                // found a differing flag.
                a = 0 != 0;
            }
            else {
                // 0 == 0 is the constant true. It is reached only when obj is a UFSActionsEnabled
                // and eq returned true.
                a = 0 == 0;
            }
            // Mapping a to 1 or 0 and comparing with 0 gives back a unchanged. Boolean here is
            // System.Boolean, the same type as bool.
            return (Boolean) ((a ? 1 : 0) != 0);
        }
        /// <summary>
        /// Field-by-field equality that stops at the first differing flag. When adding a flag, it
        /// must also go into this chain, the hash and ToString, or Equals and GetHashCode will
        /// disagree.
        /// </summary>
        public virtual Boolean eq(UFSActionsEnabled obj)
        {
            if (obj == null) {
                // A null argument gives false instead of throwing, so eq can be called directly
                // with a value that may be null.
                return 0 != 0;
            }
            // Reference-equal instances skip the eighteen comparisons.
            if ((object) this == (object) obj) {
                // Returning true for the same reference keeps eq reflexive. The object casts in
                // the test force a reference comparison.
                return 0 == 0;
            }
            // a collects the result of the whole chain so that this method also has a single
            // return.
            bool a;
            // The eighteen calls are joined by ||, so the first helper that returns false ends the
            // evaluation. For example, if only addUnionEnt differs, the third helper fails and the
            // remaining fifteen are never called.
            if (!eqAddFilterEnt(
                this,
                obj
            ) || !eqAddUFExpression(
                this,
                obj
            ) || !eqAddUnionEnt(
                this,
                obj
            ) || !eqAddUserDefRel(
                this,
                obj
            ) || !eqAutoAddUFNames(
                this,
                obj
            ) || !eqEditEntityUFFields(
                this,
                obj
            ) || !eqEditUFFormat(
                this,
                obj
            ) || !eqEditUFName(
                this,
                obj
            ) || !eqMoveToFolder(
                this,
                obj
            ) || !eqNewFolder(
                this,
                obj
            ) || !eqProperties(
                this,
                obj
            ) || !eqRemove(
                this,
                obj
            ) || !eqSetPrimaryKeys(
                this,
                obj
            ) || !eqSpecialPaste(
                this,
                obj
            ) || !eqPaste(
                this,
                obj
            ) || !eqShowUfsPropertiesDialog(
                this,
                obj
            ) || !eqAddUFExpr(
                this,
                obj
            ) || !eqClearFilterText(
                this,
                obj
            )) {
                // Reached as soon as any one flag differs between the two instances.
                a = 0 != 0;
            }
            else {
                // Reached only after all eighteen helpers returned true.
                a = 0 == 0;
            }
            // Gives back a unchanged, as in Equals, converted to the declared Boolean return type.
            return (Boolean) ((a ? 1 : 0) != 0);
        }
        /// <summary>
        /// Each helper below compares one flag through its getter. The getters are virtual, so an
        /// override would take part in equality.
        /// </summary>
        private static bool eqAddFilterEnt(UFSActionsEnabled o1, UFSActionsEnabled o2)
        {
            /*System.Boolean*/bool a = o1.getAddFilterEnt();
            /*System.Boolean*/bool b = o2.getAddFilterEnt();
            // Plain bool comparison: true when both flags are set or both are clear.
            return a == b;
        }
        private static bool eqAddUFExpression(UFSActionsEnabled o1, UFSActionsEnabled o2)
        {
            /*System.Boolean*/bool a = o1.getAddUFExpression();
            /*System.Boolean*/bool b = o2.getAddUFExpression();
            // Compares addUFExpression only; addUFExpr is checked later by its own helper.
            return a == b;
        }
        private static bool eqAddUnionEnt(UFSActionsEnabled o1, UFSActionsEnabled o2)
        {
            /*System.Boolean*/bool a = o1.getAddUnionEnt();
            /*System.Boolean*/bool b = o2.getAddUnionEnt();
            return a == b;
        }
        private static bool eqAddUserDefRel(UFSActionsEnabled o1, UFSActionsEnabled o2)
        {
            /*System.Boolean*/bool a = o1.getAddUserDefRel();
            /*System.Boolean*/bool b = o2.getAddUserDefRel();
            return a == b;
        }
        private static bool eqAutoAddUFNames(UFSActionsEnabled o1, UFSActionsEnabled o2)
        {
            /*System.Boolean*/bool a = o1.getAutoAddUFNames();
            /*System.Boolean*/bool b = o2.getAutoAddUFNames();
            return a == b;
        }
        private static bool eqEditEntityUFFields(UFSActionsEnabled o1, UFSActionsEnabled o2)
        {
            /*System.Boolean*/bool a = o1.getEditEntityUFFields();
            /*System.Boolean*/bool b = o2.getEditEntityUFFields();
            return a == b;
        }
        private static bool eqEditUFFormat(UFSActionsEnabled o1, UFSActionsEnabled o2)
        {
            /*System.Boolean*/bool a = o1.getEditUFFormat();
            /*System.Boolean*/bool b = o2.getEditUFFormat();
            return a == b;
        }
        private static bool eqEditUFName(UFSActionsEnabled o1, UFSActionsEnabled o2)
        {
            /*System.Boolean*/bool a = o1.getEditUFName();
            /*System.Boolean*/bool b = o2.getEditUFName();
            return a == b;
        }
        private static bool eqMoveToFolder(UFSActionsEnabled o1, UFSActionsEnabled o2)
        {
            /*System.Boolean*/bool a = o1.getMoveToFolder();
            /*System.Boolean*/bool b = o2.getMoveToFolder();
            // Ninth link in the chain. It runs only if the eight flags before it all matched.
            return a == b;
        }
        private static bool eqNewFolder(UFSActionsEnabled o1, UFSActionsEnabled o2)
        {
            /*System.Boolean*/bool a = o1.getNewFolder();
            /*System.Boolean*/bool b = o2.getNewFolder();
            return a == b;
        }
        private static bool eqProperties(UFSActionsEnabled o1, UFSActionsEnabled o2)
        {
            /*System.Boolean*/bool a = o1.getProperties();
            /*System.Boolean*/bool b = o2.getProperties();
            return a == b;
        }
        private static bool eqRemove(UFSActionsEnabled o1, UFSActionsEnabled o2)
        {
            /*System.Boolean*/bool a = o1.getRemove();
            /*System.Boolean*/bool b = o2.getRemove();
            return a == b;
        }
        private static bool eqSetPrimaryKeys(UFSActionsEnabled o1, UFSActionsEnabled o2)
        {
            /*System.Boolean*/bool a = o1.getSetPrimaryKeys();
            /*System.Boolean*/bool b = o2.getSetPrimaryKeys();
            return a == b;
        }
        private static bool eqSpecialPaste(UFSActionsEnabled o1, UFSActionsEnabled o2)
        {
            /*System.Boolean*/bool a = o1.getSpecialPaste();
            /*System.Boolean*/bool b = o2.getSpecialPaste();
            // specialPaste is compared before paste, following the field order.
            return a == b;
        }
        private static bool eqPaste(UFSActionsEnabled o1, UFSActionsEnabled o2)
        {
            /*System.Boolean*/bool a = o1.getPaste();
            /*System.Boolean*/bool b = o2.getPaste();
            return a == b;
        }
        private static bool eqShowUfsPropertiesDialog(UFSActionsEnabled o1, UFSActionsEnabled o2)
        {
            /*System.Boolean*/bool a = o1.getShowUfsPropertiesDialog();
            /*System.Boolean*/bool b = o2.getShowUfsPropertiesDialog();
            return a == b;
        }
        private static bool eqAddUFExpr(UFSActionsEnabled o1, UFSActionsEnabled o2)
        {
            /*System.Boolean*/bool a = o1.getAddUFExpr();
            /*System.Boolean*/bool b = o2.getAddUFExpr();
            // Compares addUFExpr, the seventeenth flag, independently of eqAddUFExpression.
            return a == b;
        }
        private static bool eqClearFilterText(UFSActionsEnabled o1, UFSActionsEnabled o2)
        {
            /*System.Boolean*/bool a = o1.getClearFilterText();
            /*System.Boolean*/bool b = o2.getClearFilterText();
            // Last helper in the chain. It runs only when the first seventeen flags matched.
            return a == b;
        }
        /// <summary>
        /// Lists all flags in declaration order, for example "{addFilterEnt=true,
        /// addUFExpression=false, ...}".
        /// </summary>
        public override String ToString()
        {
            // Built with java.lang.StringBuffer, whose append for a boolean writes "true" or
            // "false".
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            // Each entry appends the name, then the value from the getter. Every entry except the
            // last is followed by ", ".
            sb.append("addFilterEnt=").append(getAddFilterEnt());
            sb.append(", ");
            sb.append("addUFExpression=").append(getAddUFExpression());
            sb.append(", ");
            sb.append("addUnionEnt=").append(getAddUnionEnt());
            sb.append(", ");
            sb.append("addUserDefRel=").append(getAddUserDefRel());
            sb.append(", ");
            sb.append("autoAddUFNames=").append(getAutoAddUFNames());
            sb.append(", ");
            sb.append("editEntityUFFields=").append(getEditEntityUFFields());
            sb.append(", ");
            sb.append("editUFFormat=").append(getEditUFFormat());
            sb.append(", ");
            sb.append("editUFName=").append(getEditUFName());
            sb.append(", ");
            sb.append("moveToFolder=").append(getMoveToFolder());
            sb.append(", ");
            sb.append("newFolder=").append(getNewFolder());
            sb.append(", ");
            sb.append("properties=").append(getProperties());
            sb.append(", ");
            sb.append("remove=").append(getRemove());
            sb.append(", ");
            sb.append("setPrimaryKeys=").append(getSetPrimaryKeys());
            sb.append(", ");
            sb.append("specialPaste=").append(getSpecialPaste());
            sb.append(", ");
            // paste is printed after specialPaste, in the same order as the fields.
            sb.append("paste=").append(getPaste());
            sb.append(", ");
            sb.append("showUfsPropertiesDialog=").append(getShowUfsPropertiesDialog());
            sb.append(", ");
            sb.append("addUFExpr=").append(getAddUFExpr());
            sb.append(", ");
            // The final entry has no separator after it, so the text ends with
            // "clearFilterText=true}" or "clearFilterText=false}".
            sb.append("clearFilterText=").append(getClearFilterText());
            sb.append("}");
            // There are always eighteen entries, whatever the flag values; no shorter form is
            // produced.
            return sb.ToString();
        }
        /// <summary>
        /// XORs one constant per flag into TYPE_HASH. The true and false constants of each pair
        /// differ, for example 547671042 versus -547671043, so flipping any single flag always
        /// changes the hash. The result depends only on the flag values, matching eq.
        /// </summary>
        public override int GetHashCode()
        {
            // Only the first call on an instance enters this block. Later calls skip straight to
            // the return of the stored value.
            if (hash == 0) {
                // The value is built in a local and written to the shared field once, after it is
                // complete, so the field goes straight from zero to the final value.
                int _hash = TYPE_HASH;
                // Each false constant is the bitwise complement of its true constant: ~547671042
                // equals -547671042 - 1, which is -547671043. Each flag therefore contributes
                // either its constant c or ~c.
                _hash ^= addFilterEnt ? 547671042 : -547671043;
                _hash ^= addUFExpression ? -1456605222 : 1456605221;
                _hash ^= addUnionEnt ? -1774467059 : 1774467058;
                _hash ^= addUserDefRel ? -1795067344 : 1795067343;
                _hash ^= autoAddUFNames ? -799001643 : 799001642;
                _hash ^= editEntityUFFields ? -517568633 : 517568632;
                _hash ^= editUFFormat ? 1668337474 : -1668337475;
                _hash ^= editUFName ? -141055850 : 141055849;
                _hash ^= moveToFolder ? -813343990 : 813343989;
                _hash ^= newFolder ? -208965922 : 208965921;
                // Same pattern for properties: ~1274457731 is -1274457732.
                _hash ^= properties ? 1274457731 : -1274457732;
                _hash ^= remove ? 2035892692 : -2035892693;
                _hash ^= setPrimaryKeys ? -661024092 : 661024091;
                _hash ^= specialPaste ? 287999658 : -287999659;
                _hash ^= paste ? -1598854333 : 1598854332;
                _hash ^= showUfsPropertiesDialog ? -1539419408 : 1539419407;
                _hash ^= addUFExpr ? 778025143 : -778025144;
                // Last of the eighteen XORs. XOR does not depend on order, so reordering these
                // lines would not change the result.
                _hash ^= clearFilterText ? 1550520226 : -1550520227;
                // Zero is reserved as the not-yet-computed marker, so a zero result is stored as
                // TYPE_HASH. Without this, a zero hash would be recomputed on every call. Racing
                // threads may both compute the value, but they store the same result.
                hash = _hash == 0 ? TYPE_HASH : _hash;
            }
            // Returns the stored value, which is never zero once the block above has run.
            return hash;
        }
        /// <summary>
        /// Hides the inherited MemberwiseClone so the J# runtime clone hook runs before the shallow
        /// copy. The copy keeps the cached hash, which stays valid because the fields are
        /// identical.
        /// </summary>
        new public virtual object MemberwiseClone()
        {
            // Runs the runtime clone hook first, so a CloneNotSupportedException it may raise
            // comes before any copy is made.
            com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
            // Makes the shallow copy. All fields are bool or int value types, so the copy shares
            // no mutable state with the original.
            return base.MemberwiseClone();
        }
    }
}
