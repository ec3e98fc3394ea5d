/*
 * Represents how the function editor dialog ended: either OK, carrying a
 * FunctionEditorDialogState, or cancel, carrying nothing. The integer variant selects the case,
 * with 0 for OK and 1 for cancel, and value holds the OK payload. Callers test with isOK or
 * isCancel before calling asOK, because asOK fails on cancel. Every cancel result is one shared
 * instance, and equality and hashing combine the variant with the payload.
 */
namespace genrap.ui.appLogic.metadataEditor.types
{
    using System;
    using genrap.odl.intf.types.erschema;
    using genrap.ui.appLogic.dialog.types;
    using schema.runtime.datatypes;
    using schema.runtime.err;

    public class FunctionEditorDialogResult : ImmObject
    {
        private const int TYPE_HASH = -785917014;
        /// <summary>
        /// Cached hash; 0 means it has not been computed yet.
        /// </summary>
        private int hash;
        /// <summary>
        /// The single cancel instance that createCancel returns, so all cancel results are the same
        /// object.
        /// </summary>
        private static readonly FunctionEditorDialogResult CONST_CANCEL = new FunctionEditorDialogResult(1);

        private readonly int variant;
        private readonly object value;

        private FunctionEditorDialogResult(int variant)
        {
            this.variant = variant;
            this.value = null;
        }

        /// <summary>
        /// A variant that carries a payload must have a non-null value; only the one-argument
        /// constructor leaves value null.
        /// </summary>
        private FunctionEditorDialogResult(int variant, object value)
        {
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        /* Constructors: */

        public static FunctionEditorDialogResult createOK(FunctionEditorDialogState value)
        {
            return new FunctionEditorDialogResult(0, value);
        }

        public static FunctionEditorDialogResult createCancel()
        {
            return CONST_CANCEL;
        }

        /// <summary>
        /// Builds the state through FunctionEditorDialogState.create, so its non-null checks on the
        /// five required arguments run before the state is wrapped as OK.
        /// </summary>
        public static FunctionEditorDialogResult mkOK(string funRef, Function def, SQLFunction mapping, StringInput erName, StringInput mappingName, string selectedParamOrNull, genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogState returnEntityOrNull)
        {
            return createOK(genrap.ui.appLogic.metadataEditor.types.FunctionEditorDialogState.create(funRef, def, mapping, erName, mappingName, selectedParamOrNull, returnEntityOrNull));
        }

        /* Public instance methods: */

        public virtual bool isOK()
        {
            return variant == 0;
        }

        public virtual genrap.ui.appLogic.metadataEditor.types.FunctionEditorDialogState asOK()
        {
            // Fails on a cancel result instead of returning null.
            SchemaException.ensure(isOK());
            return (genrap.ui.appLogic.metadataEditor.types.FunctionEditorDialogState) value;
        }

        public virtual bool isCancel()
        {
            return variant == 1;
        }

        public virtual void match()
        {
            if (isOK())
            {
            }
            else if (isCancel())
            {
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }

            return ;
        }

        public virtual void matchUnpack()
        {
            if (isOK())
            {
                this.asOK();
            }
            else if (isCancel())
            {
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }

            return ;
        }

        public override String ToString()
        {
            if (isOK())
            {
                // Append(asOK()) uses the state's own ToString, which gives text such as
                // "OK({funRef=..., def=..., ...})".
                return new System.Text.StringBuilder().Append("OK(").Append(asOK()).Append(")").ToString();
            }
            else if (isCancel())
            {
                return "cancel";
            }

            throw SchemaException.err();
        }

        public override bool Equals(Object obj)
        {
            return obj is FunctionEditorDialogResult && this.eq((FunctionEditorDialogResult) obj);
        }

        public virtual bool eq(FunctionEditorDialogResult obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }

            if (variant == obj.variant)
            {
                // The payload is compared with Equals, which for a FunctionEditorDialogState runs
                // its field-by-field eq. Two cancel results both have a null value, so they
                // compare equal.
                if (value == null ? (obj.value == null) : (obj.value != null && value.Equals(obj.value)))
                {
                    return true;
                }
            }

            return false;
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                // The variant term gives 1601 for OK and 1*(1-79)+1601 = 1523 for cancel. OK then
                // XORs in the state's hash, while cancel has no value and XORs in TYPE_HASH.
                int h = variant * (variant - 79) + 1601;
                if (value != null)
                {
                    h = h ^ (value is string ? ((string) value).GetHashCode() : value.GetHashCode());
                }
                else
                {
                    h = h ^ TYPE_HASH;
                }

                // A computed 0 is replaced by TYPE_HASH so the hash == 0 check above does not
                // treat it as unset and recompute it on every call.
                hash = h != 0 ? h : TYPE_HASH;
            }

            return hash;
        }
    }
}
