/*
 * Models a closed set of twenty-two named actions as an immutable value whose only state is an
 * integer code from 0 to 21, with one shared instance per code handed out by the create methods.
 * The is methods, ToString, eq, Equals and GetHashCode all read that code, and ToString yields the
 * same names that VariantReader reports through traverser. Building a value from a name goes
 * through Constr: asUntyped wraps it in a VariantSetter, untypedVariantConstr records the code for
 * one name, done picks the matching shared instance, and dispose returns it. Codes and names must
 * agree in all these places.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.types;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.err;

namespace genrap.fileformat.ui
{
    /// <summary>Generated typesafe-enum class.</summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UFSAction : ImmObject
    {
        /// <summary>
        /// Built once at class initialization from this class's own Type; as the first static field
        /// it is created before the twenty-two constants below, since static fields initialize in
        /// textual order.
        /// </summary>
        public static readonly Schema SCHEMA = new Schema(typeof(UFSAction));
        public const string TYPE_NAME = "UFSAction";

        /// <summary>
        /// Mixed into every hash code by GetHashCode; it is the only part of that formula that
        /// differs from UserQueriesAction, which uses the same expression with its own constant.
        /// </summary>
        private const int TYPE_HASH = 1032110264;
        /// <summary>
        /// Each constant's argument is its variant code, and the same number appears in the
        /// matching is method, in the ToString and getVariantName order, in untypedVariantConstr
        /// and in the done switch, so renumbering or inserting a variant means editing all of them
        /// together. The constructor is private and only called here, so these are the only
        /// instances the class creates itself.
        /// </summary>
        private static readonly UFSAction CONST_PASTE = new UFSAction(0);

        private static readonly UFSAction CONST_SPECIALPASTE = new UFSAction(1);

        private static readonly UFSAction CONST_SHOWUFSPROPERTIESDIALOG = new UFSAction(2);

        private static readonly UFSAction CONST_SHOWTREEOPTIONS = new UFSAction(3);

        private static readonly UFSAction CONST_AUTOADDUFNAMES = new UFSAction(4);

        private static readonly UFSAction CONST_EDITUFNAME = new UFSAction(5);

        private static readonly UFSAction CONST_ADDUFEXPR = new UFSAction(6);

        private static readonly UFSAction CONST_ADDUSERDEFREL = new UFSAction(7);

        private static readonly UFSAction CONST_EDITUFFORMAT = new UFSAction(8);

        private static readonly UFSAction CONST_EDITENTITYUFFIELDS = new UFSAction(9);

        private static readonly UFSAction CONST_ADDODDLPARAM = new UFSAction(10);

        private static readonly UFSAction CONST_SETPRIMARYKEYS = new UFSAction(11);

        private static readonly UFSAction CONST_REMOVE = new UFSAction(12);

        private static readonly UFSAction CONST_PROPERTIES = new UFSAction(13);

        private static readonly UFSAction CONST_ADDFILTERENT = new UFSAction(14);

        private static readonly UFSAction CONST_MOVETOFOLDER = new UFSAction(15);

        private static readonly UFSAction CONST_NEWFOLDER = new UFSAction(16);

        private static readonly UFSAction CONST_ADDUFEXPRFROMREPORT = new UFSAction(17);

        private static readonly UFSAction CONST_ADDUNION = new UFSAction(18);

        private static readonly UFSAction CONST_SHOWTREEFILTEROPTIONS = new UFSAction(19);

        private static readonly UFSAction CONST_CLEARFILTERTEXT = new UFSAction(20);

        /// <summary>
        /// Code 21 is a regular member of the set: match, ToString, the name lookup and done accept
        /// it like any other variant, and no unrecognised name is mapped to it.
        /// </summary>
        private static readonly UFSAction CONST_UNKNOWNVARIANT = new UFSAction(21);

        /// <summary>
        /// Set once by the private constructor; the literals passed to it keep it within 0 through
        /// 21, and every query method compares it against one of those codes.
        /// </summary>
        private readonly int variant;

        private UFSAction(int variant)
        {
            // No range check is made here; only code inside this class can reach the private
            // constructor.
            this.variant = variant;
        }

        /// <summary>static factory method for constructing 'paste' instances.</summary>
        public static UFSAction createPaste()
        {
            // Returns the shared instance rather than allocating, as every create method does, so
            // repeated calls give the same reference; done builds its results through these same
            // methods.
            return CONST_PASTE;
        }

        /// <summary>static factory method for constructing 'specialPaste' instances.</summary>
        public static UFSAction createSpecialPaste()
        {
            return CONST_SPECIALPASTE;
        }

        /// <summary>static factory method for constructing 'showUFSPropertiesDialog' instances.</summary>
        public static UFSAction createShowUFSPropertiesDialog()
        {
            return CONST_SHOWUFSPROPERTIESDIALOG;
        }

        /// <summary>static factory method for constructing 'showTreeOptions' instances.</summary>
        public static UFSAction createShowTreeOptions()
        {
            return CONST_SHOWTREEOPTIONS;
        }

        /// <summary>static factory method for constructing 'autoAddUFNames' instances.</summary>
        public static UFSAction createAutoAddUFNames()
        {
            return CONST_AUTOADDUFNAMES;
        }

        /// <summary>static factory method for constructing 'editUFName' instances.</summary>
        public static UFSAction createEditUFName()
        {
            return CONST_EDITUFNAME;
        }

        /// <summary>static factory method for constructing 'addUFExpr' instances.</summary>
        public static UFSAction createAddUFExpr()
        {
            return CONST_ADDUFEXPR;
        }

        /// <summary>static factory method for constructing 'addUserDefRel' instances.</summary>
        public static UFSAction createAddUserDefRel()
        {
            return CONST_ADDUSERDEFREL;
        }

        /// <summary>static factory method for constructing 'editUFFormat' instances.</summary>
        public static UFSAction createEditUFFormat()
        {
            return CONST_EDITUFFORMAT;
        }

        /// <summary>static factory method for constructing 'editEntityUFFields' instances.</summary>
        public static UFSAction createEditEntityUFFields()
        {
            return CONST_EDITENTITYUFFIELDS;
        }

        /// <summary>static factory method for constructing 'addOddlParam' instances.</summary>
        public static UFSAction createAddOddlParam()
        {
            return CONST_ADDODDLPARAM;
        }

        /// <summary>static factory method for constructing 'setPrimaryKeys' instances.</summary>
        public static UFSAction createSetPrimaryKeys()
        {
            return CONST_SETPRIMARYKEYS;
        }

        /// <summary>static factory method for constructing 'remove' instances.</summary>
        public static UFSAction createRemove()
        {
            return CONST_REMOVE;
        }

        /// <summary>static factory method for constructing 'properties' instances.</summary>
        public static UFSAction createProperties()
        {
            return CONST_PROPERTIES;
        }

        /// <summary>static factory method for constructing 'addFilterEnt' instances.</summary>
        public static UFSAction createAddFilterEnt()
        {
            return CONST_ADDFILTERENT;
        }

        /// <summary>static factory method for constructing 'moveToFolder' instances.</summary>
        public static UFSAction createMoveToFolder()
        {
            return CONST_MOVETOFOLDER;
        }

        /// <summary>static factory method for constructing 'newFolder' instances.</summary>
        public static UFSAction createNewFolder()
        {
            return CONST_NEWFOLDER;
        }

        /// <summary>static factory method for constructing 'addUFExprFromReport' instances.</summary>
        public static UFSAction createAddUFExprFromReport()
        {
            return CONST_ADDUFEXPRFROMREPORT;
        }

        /// <summary>static factory method for constructing 'addUnion' instances.</summary>
        public static UFSAction createAddUnion()
        {
            return CONST_ADDUNION;
        }

        /// <summary>static factory method for constructing 'showTreeFilterOptions' instances.</summary>
        public static UFSAction createShowTreeFilterOptions()
        {
            return CONST_SHOWTREEFILTEROPTIONS;
        }

        /// <summary>static factory method for constructing 'clearFilterText' instances.</summary>
        public static UFSAction createClearFilterText()
        {
            return CONST_CLEARFILTERTEXT;
        }

        /// <summary>static factory method for constructing 'unknownVariant' instances.</summary>
        public static UFSAction createUnknownVariant()
        {
            return CONST_UNKNOWNVARIANT;
        }

        /// <summary>Switch/case function.</summary>
        public virtual void match()
        {
            // Returns normally when exactly one of the is methods is true, which holds for any
            // code 0 through 21; it runs no per-variant action, so its only effect is the throw
            // below.
            if (!isPaste()
                && !isSpecialPaste()
                && !isShowUFSPropertiesDialog()
                && !isShowTreeOptions()
                && !isAutoAddUFNames()
                && !isEditUFName()
                && !isAddUFExpr()
                && !isAddUserDefRel()
                && !isEditUFFormat()
                && !isEditEntityUFFields()
                && !isAddOddlParam()
                && !isSetPrimaryKeys()
                && !isRemove()
                && !isProperties()
                && !isAddFilterEnt()
                && !isMoveToFolder()
                && !isNewFolder()
                && !isAddUFExprFromReport()
                && !isAddUnion()
                && !isShowTreeFilterOptions()
                && !isClearFilterText()
                && !isUnknownVariant())
            {
                // The error is built by Err.errM from this instance, unlike ToString and the name
                // lookups, which throw SchemaException.err.
                throw ocean.common.Err.errM(this);
            }
        }

        /// <summary>Returns true if this object is an instance of 'paste'.</summary>
        public virtual bool isPaste()
        {
            int result;
            // The if/else into an int flag amounts to variant == 0; the other is methods express
            // the same test in one conditional.
            if (variant != 0)
            {
                result = 0;
            }
            else
            {
                result = 1;
            }
            return result != 0;
        }

        /// <summary>Returns true if this object is an instance of 'specialPaste'.</summary>
        public virtual bool isSpecialPaste()
        {
            // (variant == 1 ? 1 : 0) != 0 is simply variant == 1; each remaining is method repeats
            // this form with its own code.
            return (variant == 1 ? 1 : 0) != 0;
        }

        /// <summary>Returns true if this object is an instance of
        /// 'showUFSPropertiesDialog'.</summary>
        public virtual bool isShowUFSPropertiesDialog()
        {
            return (variant == 2 ? 1 : 0) != 0;
        }

        /// <summary>Returns true if this object is an instance of 'showTreeOptions'.</summary>
        public virtual bool isShowTreeOptions()
        {
            return (variant == 3 ? 1 : 0) != 0;
        }

        /// <summary>Returns true if this object is an instance of 'autoAddUFNames'.</summary>
        public virtual bool isAutoAddUFNames()
        {
            return (variant == 4 ? 1 : 0) != 0;
        }

        /// <summary>Returns true if this object is an instance of 'editUFName'.</summary>
        public virtual bool isEditUFName()
        {
            return (variant == 5 ? 1 : 0) != 0;
        }

        /// <summary>Returns true if this object is an instance of 'addUFExpr'.</summary>
        public virtual bool isAddUFExpr()
        {
            return (variant == 6 ? 1 : 0) != 0;
        }

        /// <summary>Returns true if this object is an instance of 'addUserDefRel'.</summary>
        public virtual bool isAddUserDefRel()
        {
            return (variant == 7 ? 1 : 0) != 0;
        }

        /// <summary>Returns true if this object is an instance of 'editUFFormat'.</summary>
        public virtual bool isEditUFFormat()
        {
            return (variant == 8 ? 1 : 0) != 0;
        }

        /// <summary>Returns true if this object is an instance of 'editEntityUFFields'.</summary>
        public virtual bool isEditEntityUFFields()
        {
            return (variant == 9 ? 1 : 0) != 0;
        }

        /// <summary>Returns true if this object is an instance of 'addOddlParam'.</summary>
        public virtual bool isAddOddlParam()
        {
            return (variant == 10 ? 1 : 0) != 0;
        }

        /// <summary>Returns true if this object is an instance of 'setPrimaryKeys'.</summary>
        public virtual bool isSetPrimaryKeys()
        {
            return (variant == 11 ? 1 : 0) != 0;
        }

        /// <summary>Returns true if this object is an instance of 'remove'.</summary>
        public virtual bool isRemove()
        {
            return (variant == 12 ? 1 : 0) != 0;
        }

        /// <summary>Returns true if this object is an instance of 'properties'.</summary>
        public virtual bool isProperties()
        {
            return (variant == 13 ? 1 : 0) != 0;
        }

        /// <summary>Returns true if this object is an instance of 'addFilterEnt'.</summary>
        public virtual bool isAddFilterEnt()
        {
            return (variant == 14 ? 1 : 0) != 0;
        }

        /// <summary>Returns true if this object is an instance of 'moveToFolder'.</summary>
        public virtual bool isMoveToFolder()
        {
            return (variant == 15 ? 1 : 0) != 0;
        }

        /// <summary>Returns true if this object is an instance of 'newFolder'.</summary>
        public virtual bool isNewFolder()
        {
            return (variant == 16 ? 1 : 0) != 0;
        }

        /// <summary>Returns true if this object is an instance of 'addUFExprFromReport'.</summary>
        public virtual bool isAddUFExprFromReport()
        {
            return (variant == 17 ? 1 : 0) != 0;
        }

        /// <summary>Returns true if this object is an instance of 'addUnion'.</summary>
        public virtual bool isAddUnion()
        {
            return (variant == 18 ? 1 : 0) != 0;
        }

        /// <summary>Returns true if this object is an instance of 'showTreeFilterOptions'.</summary>
        public virtual bool isShowTreeFilterOptions()
        {
            return (variant == 19 ? 1 : 0) != 0;
        }

        /// <summary>Returns true if this object is an instance of 'clearFilterText'.</summary>
        public virtual bool isClearFilterText()
        {
            return (variant == 20 ? 1 : 0) != 0;
        }

        /// <summary>Returns true if this object is an instance of 'unknownVariant'.</summary>
        public virtual bool isUnknownVariant()
        {
            return (variant == 21 ? 1 : 0) != 0;
        }

        /// <summary>Method from the Immutable class hierarchy.</summary>
        public override string ToString()
        {
            // Tests the codes in ascending order and returns the first match; since one code
            // matches one test, the order only decides how many checks run, e.g. code 12 passes
            // through thirteen tests before returning "remove". Each string equals a name accepted
            // by untypedVariantConstr, so feeding ToString output through a Constr yields the same
            // shared instance.
            if (isPaste())
            {
                return "paste";
            }
            if (isSpecialPaste())
            {
                return "specialPaste";
            }
            if (isShowUFSPropertiesDialog())
            {
                return "showUFSPropertiesDialog";
            }
            if (isShowTreeOptions())
            {
                return "showTreeOptions";
            }
            if (isAutoAddUFNames())
            {
                return "autoAddUFNames";
            }
            if (isEditUFName())
            {
                return "editUFName";
            }
            if (isAddUFExpr())
            {
                return "addUFExpr";
            }
            if (isAddUserDefRel())
            {
                return "addUserDefRel";
            }
            if (isEditUFFormat())
            {
                return "editUFFormat";
            }
            if (isEditEntityUFFields())
            {
                return "editEntityUFFields";
            }
            if (isAddOddlParam())
            {
                return "addOddlParam";
            }
            if (isSetPrimaryKeys())
            {
                return "setPrimaryKeys";
            }
            if (isRemove())
            {
                return "remove";
            }
            if (isProperties())
            {
                return "properties";
            }
            if (isAddFilterEnt())
            {
                return "addFilterEnt";
            }
            if (isMoveToFolder())
            {
                return "moveToFolder";
            }
            if (isNewFolder())
            {
                return "newFolder";
            }
            if (isAddUFExprFromReport())
            {
                return "addUFExprFromReport";
            }
            if (isAddUnion())
            {
                return "addUnion";
            }
            if (isShowTreeFilterOptions())
            {
                return "showTreeFilterOptions";
            }
            if (isClearFilterText())
            {
                return "clearFilterText";
            }
            if (isUnknownVariant())
            {
                return "unknownVariant";
            }
            // Reached only for a code outside 0 through 21.
            throw SchemaException.err();
        }

        /// <summary>Method from the Immutable class hierarchy.</summary>
        public virtual bool eq(UFSAction obj)
        {
            // A null argument gives false rather than an exception. Equality is by code, not by
            // reference, so a copy made through MemberwiseClone still equals the constant it came
            // from.
            if (obj == null)
            {
                return false;
            }
            return (variant == obj.variant ? 1 : 0) != 0;
        }

        /// <summary>Method from the Immutable class hierarchy.</summary>
        public override bool Equals(object obj)
        {
            int result;
            // The type test also rejects null, since null is never a UFSAction, and the cast runs
            // only after it passes, so an object of another type yields false instead of an
            // InvalidCastException.
            if (!(obj is UFSAction) || !eq((UFSAction)obj))
            {
                result = 0;
            }
            else
            {
                result = 1;
            }
            return result != 0;
        }

        /// <summary>Method from the Immutable class hierarchy.</summary>
        public override int GetHashCode()
        {
            // Parsed as (variant * (variant - 79) + 1601) ^ TYPE_HASH, because * and + bind
            // tighter than ^. For code 3: 3 * (3 - 79) = -228, plus 1601 gives 1373, then XOR with
            // TYPE_HASH. Over 0 through 21 the product strictly falls as the code rises (0, -78,
            // -154, ...), and XOR with one constant keeps values distinct, so all twenty-two codes
            // hash differently while equal objects, having equal codes, hash alike.
            return variant * (variant - 79) + 1601 ^ TYPE_HASH;
        }

        /// <summary>A method to access the fields of this Type via reflection.</summary>
        public virtual SchemaTraverser traverser()
        {
            // Each call wraps this instance in a fresh VariantReader; the traversal exposes only
            // the variant name, since the class holds no other data.
            return new SchemaTraverser(new UFSAction.VariantReader(this));
        }

        /// <summary>
        /// Each call returns a new Constr with no chosen code and no result; a Constr serves one
        /// build, as the ensure checks in untypedVariantConstr and done show.
        /// </summary>
        [JavaFlags(25)]
        public static UFSAction.Constr constructor()
        {
            return new UFSAction.Constr();
        }

        /// <summary>Standard java.lang.Object method.</summary>
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            // Hides object.MemberwiseClone with a public virtual method. ObjectImpl.clone is
            // called first and its return value is discarded; the object returned is the shallow
            // copy from base.MemberwiseClone, which carries the same variant code.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Mutable builder that turns a variant name into an instance. Expected order: asUntyped,
        /// then untypedVariantConstr once on the returned setter, then done, then dispose; giving a
        /// second name or calling done twice fails an ensure check, and skipping the name or done
        /// step ends in a throw or a failed ensure further on.
        /// </summary>
        [JavaFlags(41)]
        public class Constr
        {
            /// <summary>
            /// -1 means no variant name has been accepted yet; otherwise it holds the 0 through 21
            /// code recorded by untypedVariantConstr.
            /// </summary>
            private int chosen;
            /// <summary>
            /// Stays null until done maps chosen to a shared instance; dispose and done both test
            /// it.
            /// </summary>
            private UFSAction resultOrNull;

            [JavaFlags(2)]
            public Constr()
            {
                chosen = -1;
                resultOrNull = null;
            }

            /// <summary>A method used for converting Constr objects to UntypedConstr objects.
            /// 
            /// <panel>You should never make direct us of this method. This method is only to be used
            /// if you wish to perform saves or update via an Untyped save.</panel></summary>
            public virtual UntypedConstr asUntyped()
            {
                // Every call wraps this same Constr in a new VariantSetter, so all setters made
                // from one Constr write to its chosen and resultOrNull, and the once-only checks
                // apply across them.
                return new UntypedConstr(new UFSAction.Constr.VariantSetter(this));
            }

            /// <summary>A method to disposes this Constr object and return its result.
            /// 
            /// <panel>You should never make direct use of this method. It should only ever be used
            /// by the generated code.</panel></summary>
            public virtual UFSAction dispose()
            {
                int hasResult;
                // The condition given to SchemaException.ensure is false when done has not yet
                // stored a result. The field is not cleared afterwards, so repeated dispose calls
                // return the same shared instance.
                if (resultOrNull == null)
                {
                    hasResult = 0;
                }
                else
                {
                    hasResult = 1;
                }
                schema.runtime.err.SchemaException.ensure(hasResult != 0);
                return resultOrNull;
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                // The shallow copy gets its own chosen and resultOrNull values, so later calls on
                // the copy and on the original do not affect each other; setters made earlier
                // still point at the original.
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            /// <summary>
            /// Adapter through which an UntypedConstr drives the owning Constr by variant name;
            /// every state change it makes lands in the owner's fields.
            /// </summary>
            [JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
            [JavaFlags(32)]
            [InnerAttribute]
            public class VariantSetter : VariantConstr
            {
                /// <summary>
                /// The Constr whose state this setter reads and writes; the setter keeps no state
                /// of its own.
                /// </summary>
                [JavaFlags(32770)]
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                private UFSAction.Constr owner;

                /// <summary>This method is not supported. Don't try to call this method.</summary>
                public virtual UntypedConstr typedVariantConstr(string variantName)
                {
                    // Throws for every name, valid ones included; a variant is selected only
                    // through untypedVariantConstr, as no variant of this type carries a nested
                    // value to construct.
                    throw schema.runtime.err.SchemaException.err();
                }

                /// <summary>This method is used by the generated code to set a variant.</summary>
                public virtual void untypedVariantConstr(string variantName)
                {
                    // The ensure check passes only while chosen is still -1, so a second name on
                    // the same Constr fails it. Names are compared one by one in code order; for
                    // example "remove" matches at the thirteenth test and sets chosen to 12, which
                    // done later turns into CONST_REMOVE. An unmatched name throws before chosen
                    // changes, so another name may still be tried.
                    schema.runtime.err.SchemaException.ensure((owner.chosen == -1 ? 1 : 0) != 0);
                    if (StringImpl.equals(variantName, "paste"))
                    {
                        owner.chosen = 0;
                    }
                    else if (StringImpl.equals(variantName, "specialPaste"))
                    {
                        owner.chosen = 1;
                    }
                    else if (StringImpl.equals(variantName, "showUFSPropertiesDialog"))
                    {
                        owner.chosen = 2;
                    }
                    else if (StringImpl.equals(variantName, "showTreeOptions"))
                    {
                        owner.chosen = 3;
                    }
                    else if (StringImpl.equals(variantName, "autoAddUFNames"))
                    {
                        owner.chosen = 4;
                    }
                    else if (StringImpl.equals(variantName, "editUFName"))
                    {
                        owner.chosen = 5;
                    }
                    else if (StringImpl.equals(variantName, "addUFExpr"))
                    {
                        owner.chosen = 6;
                    }
                    else if (StringImpl.equals(variantName, "addUserDefRel"))
                    {
                        owner.chosen = 7;
                    }
                    else if (StringImpl.equals(variantName, "editUFFormat"))
                    {
                        owner.chosen = 8;
                    }
                    else if (StringImpl.equals(variantName, "editEntityUFFields"))
                    {
                        owner.chosen = 9;
                    }
                    else if (StringImpl.equals(variantName, "addOddlParam"))
                    {
                        owner.chosen = 10;
                    }
                    else if (StringImpl.equals(variantName, "setPrimaryKeys"))
                    {
                        owner.chosen = 11;
                    }
                    else if (StringImpl.equals(variantName, "remove"))
                    {
                        owner.chosen = 12;
                    }
                    else if (StringImpl.equals(variantName, "properties"))
                    {
                        owner.chosen = 13;
                    }
                    else if (StringImpl.equals(variantName, "addFilterEnt"))
                    {
                        owner.chosen = 14;
                    }
                    else if (StringImpl.equals(variantName, "moveToFolder"))
                    {
                        owner.chosen = 15;
                    }
                    else if (StringImpl.equals(variantName, "newFolder"))
                    {
                        owner.chosen = 16;
                    }
                    else if (StringImpl.equals(variantName, "addUFExprFromReport"))
                    {
                        owner.chosen = 17;
                    }
                    else if (StringImpl.equals(variantName, "addUnion"))
                    {
                        owner.chosen = 18;
                    }
                    else if (StringImpl.equals(variantName, "showTreeFilterOptions"))
                    {
                        owner.chosen = 19;
                    }
                    else if (StringImpl.equals(variantName, "clearFilterText"))
                    {
                        owner.chosen = 20;
                    }
                    else if (StringImpl.equals(variantName, "unknownVariant"))
                    {
                        owner.chosen = 21;
                    }
                    else
                    {
                        throw schema.runtime.err.SchemaException.err();
                    }
                }

                /// <summary>This method tells the Constr object that we are done.</summary>
                public virtual void done()
                {
                    // Requires that no result is stored yet, so done can complete only once per
                    // Constr.
                    int isEmpty;
                    if (owner.resultOrNull != null)
                    {
                        isEmpty = 0;
                    }
                    else
                    {
                        isEmpty = 1;
                    }
                    schema.runtime.err.SchemaException.ensure(isEmpty != 0);
                    // Maps the recorded code back through the create methods, yielding the same
                    // shared instance the is methods recognise; chosen 12 gives CONST_REMOVE,
                    // whose isRemove is true and whose ToString is "remove".
                    switch (owner.chosen)
                    {
                        case 0:
                            owner.resultOrNull = UFSAction.createPaste();
                            break;
                        case 1:
                            owner.resultOrNull = UFSAction.createSpecialPaste();
                            break;
                        case 2:
                            owner.resultOrNull = UFSAction.createShowUFSPropertiesDialog();
                            break;
                        case 3:
                            owner.resultOrNull = UFSAction.createShowTreeOptions();
                            break;
                        case 4:
                            owner.resultOrNull = UFSAction.createAutoAddUFNames();
                            break;
                        case 5:
                            owner.resultOrNull = UFSAction.createEditUFName();
                            break;
                        case 6:
                            owner.resultOrNull = UFSAction.createAddUFExpr();
                            break;
                        case 7:
                            owner.resultOrNull = UFSAction.createAddUserDefRel();
                            break;
                        case 8:
                            owner.resultOrNull = UFSAction.createEditUFFormat();
                            break;
                        case 9:
                            owner.resultOrNull = UFSAction.createEditEntityUFFields();
                            break;
                        case 10:
                            owner.resultOrNull = UFSAction.createAddOddlParam();
                            break;
                        case 11:
                            owner.resultOrNull = UFSAction.createSetPrimaryKeys();
                            break;
                        case 12:
                            owner.resultOrNull = UFSAction.createRemove();
                            break;
                        case 13:
                            owner.resultOrNull = UFSAction.createProperties();
                            break;
                        case 14:
                            owner.resultOrNull = UFSAction.createAddFilterEnt();
                            break;
                        case 15:
                            owner.resultOrNull = UFSAction.createMoveToFolder();
                            break;
                        case 16:
                            owner.resultOrNull = UFSAction.createNewFolder();
                            break;
                        case 17:
                            owner.resultOrNull = UFSAction.createAddUFExprFromReport();
                            break;
                        case 18:
                            owner.resultOrNull = UFSAction.createAddUnion();
                            break;
                        case 19:
                            owner.resultOrNull = UFSAction.createShowTreeFilterOptions();
                            break;
                        case 20:
                            owner.resultOrNull = UFSAction.createClearFilterText();
                            break;
                        case 21:
                            owner.resultOrNull = UFSAction.createUnknownVariant();
                            break;
                        // Taken when no name was accepted and chosen is still -1, so calling done
                        // before untypedVariantConstr throws here and leaves resultOrNull null.
                        default:
                            throw schema.runtime.err.SchemaException.err();
                    }
                }

                public VariantSetter(UFSAction.Constr owner)
                {
                    // The field is assigned before the null test; the null branch only passes the
                    // null owner to ObjectImpl.getClass.
                    this.owner = owner;
                    if (owner == null)
                    {
                        ObjectImpl.getClass(owner);
                    }
                }

                /// <summary>Standard java.lang.Object method.</summary>
                [JavaFlags(4227077)]
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone()
                {
                    // The copy refers to the same owner Constr, so it writes into the same chosen
                    // and resultOrNull as the original setter.
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(4227073)]
                public override string ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }
        }

        /// <summary>
        /// Read side of the name mapping: wraps one instance for a SchemaTraverser and reports
        /// which variant it is.
        /// </summary>
        [JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
        [JavaFlags(32)]
        [InnerAttribute]
        public class VariantReader : VariantTraverser
        {
            /// <summary>
            /// The instance being traversed; it is only read, through its is methods.
            /// </summary>
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private UFSAction owner;

            /// <summary>This method is not supported. Don't try to call this method.</summary>
            public virtual SchemaTraverser tryGetValue()
            {
                // Always null, because a variant of this type carries no nested value; a traversal
                // learns everything from getVariantName.
                return null;
            }

            /// <summary>This method returns the name of the specific variant represented by this
            /// traversal.</summary>
            public virtual string getVariantName()
            {
                // Uses the same ordered checks and strings as ToString, kept as a separate copy;
                // each returned name is accepted by untypedVariantConstr and maps back to the same
                // code, so reading a value and rebuilding it through Constr gives the identical
                // shared instance.
                if (owner.isPaste())
                {
                    return "paste";
                }
                if (owner.isSpecialPaste())
                {
                    return "specialPaste";
                }
                if (owner.isShowUFSPropertiesDialog())
                {
                    return "showUFSPropertiesDialog";
                }
                if (owner.isShowTreeOptions())
                {
                    return "showTreeOptions";
                }
                if (owner.isAutoAddUFNames())
                {
                    return "autoAddUFNames";
                }
                if (owner.isEditUFName())
                {
                    return "editUFName";
                }
                if (owner.isAddUFExpr())
                {
                    return "addUFExpr";
                }
                if (owner.isAddUserDefRel())
                {
                    return "addUserDefRel";
                }
                if (owner.isEditUFFormat())
                {
                    return "editUFFormat";
                }
                if (owner.isEditEntityUFFields())
                {
                    return "editEntityUFFields";
                }
                if (owner.isAddOddlParam())
                {
                    return "addOddlParam";
                }
                if (owner.isSetPrimaryKeys())
                {
                    return "setPrimaryKeys";
                }
                if (owner.isRemove())
                {
                    return "remove";
                }
                if (owner.isProperties())
                {
                    return "properties";
                }
                if (owner.isAddFilterEnt())
                {
                    return "addFilterEnt";
                }
                if (owner.isMoveToFolder())
                {
                    return "moveToFolder";
                }
                if (owner.isNewFolder())
                {
                    return "newFolder";
                }
                if (owner.isAddUFExprFromReport())
                {
                    return "addUFExprFromReport";
                }
                if (owner.isAddUnion())
                {
                    return "addUnion";
                }
                if (owner.isShowTreeFilterOptions())
                {
                    return "showTreeFilterOptions";
                }
                if (owner.isClearFilterText())
                {
                    return "clearFilterText";
                }
                if (owner.isUnknownVariant())
                {
                    return "unknownVariant";
                }
                // Reached only for a code outside 0 through 21.
                throw schema.runtime.err.SchemaException.err();
            }

            public VariantReader(UFSAction owner)
            {
                // Assigned before the null test, as in VariantSetter; the null branch only calls
                // ObjectImpl.getClass on the null owner.
                this.owner = owner;
                if (owner == null)
                {
                    ObjectImpl.getClass(owner);
                }
            }

            /// <summary>Standard java.lang.Object method.</summary>
            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                // The copy points at the same UFSAction, so it reports the same variant name as
                // the original reader.
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}
