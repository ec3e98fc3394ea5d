/*
 * Holds one parameter prompt row as an immutable value: a string key and label, five display flags
 * and a ParameterInputValueUI payload. Callers build rows through create or the set methods, which
 * run their non-null checks and then call the private constructor, so key, label and input are
 * non-null on those paths. eq compares the fields in declaration order and hands the payload to
 * ParameterInputValueUI.eq, and Equals wraps eq with a type test. GetHashCode mixes the same
 * fields into one value and keeps it in hash after the first call. ParameterInputsUI stores these
 * rows under the value returned by getKey.
 */
using com.ms.vjsharp.lang;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;

namespace genrap.ui.appLogic.mgrs.prompting.types
{
    /// <summary>
    /// Immutable parameter prompt row. Each set method returns a copy with one field replaced, and
    /// checks the same non-null rules as create.
    /// </summary>
    public class ParameterInputUI : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Lazy hash cache. Zero means not yet computed.
        /// </summary>
        private int hash;

        /// <summary>
        /// Identity of the row within a ParameterInputsUI, which uses getKey() as its map key.
        /// create and setKey both check that it is non-null.
        /// </summary>
        private readonly string key;

        /// <summary>
        /// Display text. It has the same non-null rule as key and is compared by string value in
        /// eqLabel.
        /// </summary>
        private readonly string label;

        /// <summary>
        /// The five flags below carry no invariant: create and the set methods accept every
        /// combination, and each flag has its own salt in GetHashCode.
        /// </summary>
        private readonly bool visible;

        private readonly bool checkBoxVal;

        private readonly bool checkBoxEnabled;

        private readonly bool valueValid;

        private readonly bool detailEnabled;

        /// <summary>
        /// Variant payload shown for this row. Row equality defers to ParameterInputValueUI.eq for
        /// it, so two rows whose flags match but whose payload variants differ are unequal.
        /// </summary>
        private readonly genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValueUI input;

        /// <summary>
        /// Seed for GetHashCode and the replacement for a computed zero. GetHashCode writes the
        /// literal -850788331 instead of naming this constant, so the two must be changed together.
        /// </summary>
        private const int TYPE_HASH = -850788331;

        /// <summary>
        /// Stores the arguments as given, with no checks of its own. create and the set methods run
        /// the non-null checks before calling it.
        /// </summary>
        private ParameterInputUI(string key, string label, bool visible, bool checkBoxVal, bool checkBoxEnabled, bool valueValid, bool detailEnabled, genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValueUI input)
            : base()
        {
            // A hash of 0 marks the cache as empty, so each new row, including every copy from a
            // set method, computes its own hash on first use.
            this.hash = 0;
            this.key = key;
            this.label = label;
            this.visible = visible;
            this.checkBoxVal = checkBoxVal;
            this.checkBoxEnabled = checkBoxEnabled;
            this.valueValid = valueValid;
            this.detailEnabled = detailEnabled;
            this.input = input;
        }

        /// <summary>
        /// key, label and input must be non-null. The flag checks that follow always pass and never
        /// reject input.
        /// </summary>
        public static genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI create(string key, string label, bool visible, bool checkBoxVal, bool checkBoxEnabled, bool valueValid, bool detailEnabled, genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValueUI input)
        {
            bool retValNotNull0;
            // The key is checked first, so a call where both key and label are null fails on the
            // key check before label is examined.
            if (key == null)
            {
                retValNotNull0 = false;
            }
            else
            {
                retValNotNull0 = true;
            }

            schema.runtime.err.SchemaException.ensure(retValNotNull0);
            bool retValNotNull1;
            // label gets the same null test as key, and it runs only after the key check has
            // passed.
            if (label == null)
            {
                retValNotNull1 = false;
            }
            else
            {
                retValNotNull1 = true;
            }

            schema.runtime.err.SchemaException.ensure(retValNotNull1);
            // These ensure(true) calls accept any bool value, so they never throw.
            bool anyBool2 = true;
            schema.runtime.err.SchemaException.ensure(anyBool2);
            bool anyBool3 = true;
            schema.runtime.err.SchemaException.ensure(anyBool3);
            bool anyBool4 = true;
            schema.runtime.err.SchemaException.ensure(anyBool4);
            bool anyBool5 = true;
            schema.runtime.err.SchemaException.ensure(anyBool5);
            bool anyBool6 = true;
            schema.runtime.err.SchemaException.ensure(anyBool6);
            bool retValNotNull7;
            // input is checked last, after the flag checks, which accept any value.
            if (input == null)
            {
                retValNotNull7 = false;
            }
            else
            {
                retValNotNull7 = true;
            }

            schema.runtime.err.SchemaException.ensure(retValNotNull7);
            // This point is reached only after all three reference checks pass. The flags are
            // stored exactly as passed.
            return new genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI(key, label, visible, checkBoxVal, checkBoxEnabled, valueValid, detailEnabled, input);
        }

        /// <summary>
        /// ParameterInputsUI.getKey reads this value, so it decides the slot where a row is stored
        /// and later looked up.
        /// </summary>
        public virtual string getKey()
        {
            return this.key;
        }

        public virtual string getLabel()
        {
            return this.label;
        }

        public virtual bool getVisible()
        {
            return this.visible;
        }

        public virtual bool getCheckBoxVal()
        {
            return this.checkBoxVal;
        }

        public virtual bool getCheckBoxEnabled()
        {
            return this.checkBoxEnabled;
        }

        public virtual bool getValueValid()
        {
            return this.valueValid;
        }

        public virtual bool getDetailEnabled()
        {
            return this.detailEnabled;
        }

        /// <summary>
        /// Returns the stored reference. Every set method except setInput passes this same
        /// reference to the new row, so those copies share one payload object.
        /// </summary>
        public virtual genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValueUI getInput()
        {
            return this.input;
        }

        /// <summary>
        /// A new key does not move the element within a ParameterInputsUI that already holds it.
        /// The set must put the new copy, which is stored under the new key, and remove the old key
        /// itself.
        /// </summary>
        public virtual genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI setKey(string key)
        {
            // Same rule as create: a null key fails here, before any copy is built.
            bool retValNotNull0;
            if (key == null)
            {
                retValNotNull0 = false;
            }
            else
            {
                retValNotNull0 = true;
            }

            schema.runtime.err.SchemaException.ensure(retValNotNull0);
            // label, the flags and input are carried over by reference. The constructor resets
            // hash to 0, so the copy's hash is computed fresh from the new key.
            return new genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI(key, this.label, this.visible, this.checkBoxVal, this.checkBoxEnabled, this.valueValid, this.detailEnabled, this.input);
        }

        public virtual genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI setLabel(string label)
        {
            bool retValNotNull0;
            // A null label fails the check, and no copy is returned.
            if (label == null)
            {
                retValNotNull0 = false;
            }
            else
            {
                retValNotNull0 = true;
            }

            schema.runtime.err.SchemaException.ensure(retValNotNull0);
            return new genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI(this.key, label, this.visible, this.checkBoxVal, this.checkBoxEnabled, this.valueValid, this.detailEnabled, this.input);
        }

        /// <summary>
        /// Either value is accepted. If visible keeps its current value, the new row is eq to this
        /// one but is a separate object.
        /// </summary>
        public virtual genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI setVisible(bool visible)
        {
            bool anyBool1 = true;
            schema.runtime.err.SchemaException.ensure(anyBool1);
            return new genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI(this.key, this.label, visible, this.checkBoxVal, this.checkBoxEnabled, this.valueValid, this.detailEnabled, this.input);
        }

        /// <summary>
        /// A new object is always returned, even when checkBoxVal already holds the requested
        /// value.
        /// </summary>
        public virtual genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI setCheckBoxVal(bool checkBoxVal)
        {
            bool anyBool1 = true;
            schema.runtime.err.SchemaException.ensure(anyBool1);
            return new genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI(this.key, this.label, this.visible, checkBoxVal, this.checkBoxEnabled, this.valueValid, this.detailEnabled, this.input);
        }

        /// <summary>
        /// Only checkBoxEnabled changes. It is not checked against checkBoxVal or any other flag.
        /// </summary>
        public virtual genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI setCheckBoxEnabled(bool checkBoxEnabled)
        {
            bool anyBool1 = true;
            schema.runtime.err.SchemaException.ensure(anyBool1);
            return new genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI(this.key, this.label, this.visible, this.checkBoxVal, checkBoxEnabled, this.valueValid, this.detailEnabled, this.input);
        }

        /// <summary>
        /// Only valueValid changes. It is not checked against the payload, so any pairing of this
        /// flag and input is accepted.
        /// </summary>
        public virtual genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI setValueValid(bool valueValid)
        {
            bool anyBool1 = true;
            schema.runtime.err.SchemaException.ensure(anyBool1);
            return new genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI(this.key, this.label, this.visible, this.checkBoxVal, this.checkBoxEnabled, valueValid, this.detailEnabled, this.input);
        }

        /// <summary>
        /// Only detailEnabled changes. Every other field is copied from this row.
        /// </summary>
        public virtual genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI setDetailEnabled(bool detailEnabled)
        {
            bool anyBool1 = true;
            schema.runtime.err.SchemaException.ensure(anyBool1);
            return new genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI(this.key, this.label, this.visible, this.checkBoxVal, this.checkBoxEnabled, this.valueValid, detailEnabled, this.input);
        }

        /// <summary>
        /// input must be non-null. GetHashCode calls input.GetHashCode() without a null check.
        /// </summary>
        public virtual genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI setInput(genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValueUI input)
        {
            bool retValNotNull0;
            // A null input fails here. That check protects the unguarded input.GetHashCode() call
            // in GetHashCode.
            if (input == null)
            {
                retValNotNull0 = false;
            }
            else
            {
                retValNotNull0 = true;
            }

            schema.runtime.err.SchemaException.ensure(retValNotNull0);
            // key, label and the five flags are copied from this row. Only the payload is
            // replaced.
            return new genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI(this.key, this.label, this.visible, this.checkBoxVal, this.checkBoxEnabled, this.valueValid, this.detailEnabled, input);
        }

        public override bool Equals(object obj)
        {
            bool result;
            // null and objects of other types fail the is test, so eq is called only with a
            // ParameterInputUI.
            if (!(obj is genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI) || !this.eq((genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI)obj))
            {
                result = false;
            }
            else
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Compares every field, including key, with string value equality and input.eq. Reference
        /// identity short-circuits to true.
        /// </summary>
        public virtual bool eq(genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI obj)
        {
            // A null argument is unequal. This test comes before the identity test, so eq(null)
            // never throws.
            if (obj == null)
            {
                return false;
            }

            if ((object)this == (object)obj)
            {
                return true;
            }

            bool result;
            // The checks stop at the first field that differs. input is compared last, so the
            // payload comparison runs only when key, label and all five flags already agree.
            if (!genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI.eqKey(this, obj) || !genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI.eqLabel(this, obj) || !genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI.eqVisible(this, obj) || !genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI.eqCheckBoxVal(this, obj) || !genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI.eqCheckBoxEnabled(this, obj) || !genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI.eqValueValid(this, obj) || !genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI.eqDetailEnabled(this, obj) || !genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI.eqInput(this, obj))
            {
                result = false;
            }
            else
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Null-tolerant string comparison: two null keys count as equal, one null as unequal, and
        /// otherwise StringImpl.equals compares by value. Rows built through create and setKey
        /// always reach the value branch.
        /// </summary>
        private static bool eqKey(genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI o1, genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI o2)
        {
            string f1 = o1.getKey();
            string f2 = o2.getKey();
            bool result;
            if (f1 == null)
            {
                if (f2 != null)
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
            }
            else if (f2 == null || !com.ms.vjsharp.lang.StringImpl.equals(f1, (object)f2))
            {
                result = false;
            }
            else
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Same null-tolerant pattern as eqKey, applied to label.
        /// </summary>
        private static bool eqLabel(genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI o1, genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI o2)
        {
            string f1 = o1.getLabel();
            string f2 = o2.getLabel();
            bool result;
            if (f1 == null)
            {
                if (f2 != null)
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
            }
            else if (f2 == null || !com.ms.vjsharp.lang.StringImpl.equals(f1, (object)f2))
            {
                result = false;
            }
            else
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// The flag comparisons need no null handling because a bool field always holds a value.
        /// </summary>
        private static bool eqVisible(genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI o1, genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI o2)
        {
            bool f1 = o1.getVisible();
            bool f2 = o2.getVisible();

            {
                return f1 == f2;
            }
        }

        private static bool eqCheckBoxVal(genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI o1, genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI o2)
        {
            bool f1 = o1.getCheckBoxVal();
            bool f2 = o2.getCheckBoxVal();

            {
                return f1 == f2;
            }
        }

        private static bool eqCheckBoxEnabled(genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI o1, genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI o2)
        {
            bool f1 = o1.getCheckBoxEnabled();
            bool f2 = o2.getCheckBoxEnabled();

            {
                return f1 == f2;
            }
        }

        private static bool eqValueValid(genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI o1, genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI o2)
        {
            bool f1 = o1.getValueValid();
            bool f2 = o2.getValueValid();

            {
                return f1 == f2;
            }
        }

        private static bool eqDetailEnabled(genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI o1, genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI o2)
        {
            bool f1 = o1.getDetailEnabled();
            bool f2 = o2.getDetailEnabled();

            {
                return f1 == f2;
            }
        }

        /// <summary>
        /// The payloads are compared with ParameterInputValueUI.eq, which needs the same variant
        /// and Equals-equal contents, not with reference identity.
        /// </summary>
        private static bool eqInput(genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI o1, genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI o2)
        {
            genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValueUI f1 = o1.getInput();
            genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValueUI f2 = o2.getInput();
            bool result;
            if (f1 == null)
            {
                if (f2 != null)
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
            }
            else if (f2 == null || !f1.eq(f2))
            {
                result = false;
            }
            else
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Output looks like "{key=..., label=..., visible=true, ...}". The input part uses its own
        /// ToString.
        /// </summary>
        public override string ToString()
        {
            // Fields are appended in declaration order, with ", " between them and none after the
            // last.
            java.lang.StringBuffer buff = new java.lang.StringBuffer();
            buff.append("{");
            buff.append("key");
            buff.append("=");
            buff.append(this.getKey());
            buff.append(", ");
            buff.append("label");
            buff.append("=");
            buff.append(this.getLabel());
            buff.append(", ");
            buff.append("visible");
            buff.append("=");
            buff.append(this.getVisible());
            buff.append(", ");
            buff.append("checkBoxVal");
            buff.append("=");
            buff.append(this.getCheckBoxVal());
            buff.append(", ");
            buff.append("checkBoxEnabled");
            buff.append("=");
            buff.append(this.getCheckBoxEnabled());
            buff.append(", ");
            buff.append("valueValid");
            buff.append("=");
            buff.append(this.getValueValid());
            buff.append(", ");
            buff.append("detailEnabled");
            buff.append("=");
            buff.append(this.getDetailEnabled());
            buff.append(", ");
            buff.append("input");
            buff.append("=");
            // append on the payload object uses its ToString. A variant 1 payload holding abc
            // therefore prints input=singleValue(abc).
            buff.append(this.getInput());
            buff.append("}");
            return buff.ToString();
        }

        /// <summary>
        /// Each field is XORed in with its own salt, so fields with equal values still contribute
        /// differently. Each bool uses x when false and -x-1, which is ~x, when true.
        /// </summary>
        public override int GetHashCode()
        {
            // After the first call the stored value is nonzero, so later calls return it without
            // reading the fields again.
            if (this.hash == 0)
            {
                // Starts from the same value as TYPE_HASH.
                int h = -850788331;
                // A null key hashes as 0 here, although create and setKey never allow a null key.
                h = h ^ (((this.key == null) ? 0 : com.ms.vjsharp.lang.StringImpl.hashCode(this.key)) + 1227380495);
                // The label salt is subtracted, while the key salt is added. A null label would
                // contribute just -1602565212.
                h = h ^ (((this.label == null) ? 0 : com.ms.vjsharp.lang.StringImpl.hashCode(this.label)) - 1602565212);
                // Each true value is the bitwise complement of the false value, and h ^ ~x equals
                // ~(h ^ x). So two rows that differ only in visible get complementary hashes,
                // unless a zero substitution applies.
                h = h ^ (!this.visible ? 1936928477 : -1936928478);
                h = h ^ (!this.checkBoxVal ? 226169553 : -226169554);
                h = h ^ (!this.checkBoxEnabled ? 1320754481 : -1320754482);
                h = h ^ (!this.valueValid ? 60002724 : -60002725);
                // For this flag the negative salt is used for false and its complement 829282912
                // for true. The ~x pattern is the same as for the other flags.
                h = h ^ (!this.detailEnabled ? -829282913 : 829282912);
                // No null check here, because every constructor path ensures input is non-null.
                h = h ^ (this.input.GetHashCode() - 1604934534);
                // Zero is swapped for the type constant so the value can still be cached.
                this.hash = ((h != 0) ? h : -850788331);
            }

            // The value comes from the cache, which is nonzero once filled.
            return this.hash;
        }

        /// <summary>
        /// The copy comes from base.MemberwiseClone and is shallow: it shares the key, label and
        /// input references and also copies the cached hash, which stays valid because no field can
        /// change.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(0x408005)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
