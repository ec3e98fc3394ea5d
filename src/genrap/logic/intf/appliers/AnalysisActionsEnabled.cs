/*
 * Holds seven immutable boolean flags, benfordOne through dateStratification, with value equality,
 * a text form and a cached hash code. You get an instance from create or from one of the seven
 * setters. Each setter copies the other six flags into a new object through the private
 * constructor, so an existing instance never changes. Equals narrows the argument's type and
 * passes it to eq, which compares the flags one at a time in declaration order through a static
 * helper per flag. GetHashCode folds all seven flags into one value on first use and keeps it in
 * the hash field.
 */
using System;
using schema.runtime;

namespace genrap.logic.intf.appliers {
    public class AnalysisActionsEnabled : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Starting value for GetHashCode, and also the value stored when the folded result comes
        /// out as 0.
        /// </summary>
        private const int TYPE_HASH = -1803571808;
        /// <summary>
        /// Lazily filled hash code that stays 0 until GetHashCode runs. The constructor sets it to
        /// 0, so every new copy made by a setter computes the hash for its own flags.
        /// </summary>
        private int hash;
        /// <summary>
        /// The seven flags are readonly, so only a new instance can carry different values.
        /// </summary>
        private readonly bool benfordOne;
        private readonly bool benfordTwo;
        private readonly bool benfordThree;
        private readonly bool gapDetection;
        private readonly bool duplicateDetection;
        private readonly bool stratification;
        private readonly bool dateStratification;
        private AnalysisActionsEnabled(bool benfordOne, bool benfordTwo, bool benfordThree, bool gapDetection, bool duplicateDetection, bool stratification, bool dateStratification) {
            hash = 0;
            this.benfordOne = benfordOne;
            this.benfordTwo = benfordTwo;
            this.benfordThree = benfordThree;
            this.gapDetection = gapDetection;
            this.duplicateDetection = duplicateDetection;
            this.stratification = stratification;
            this.dateStratification = dateStratification;
        }
        /// <summary>
        /// Arguments follow the constructor's order. Swapping two positional booleans swaps which
        /// flags are set, and the compiler cannot catch that because all seven parameters have the
        /// same type.
        /// </summary>
        public static AnalysisActionsEnabled create(bool benfordOne, bool benfordTwo, bool benfordThree, bool gapDetection, bool duplicateDetection, bool stratification, bool dateStratification) {
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            return new AnalysisActionsEnabled(benfordOne, benfordTwo, benfordThree, gapDetection, duplicateDetection, stratification, dateStratification);
        }
        public virtual bool getBenfordOne() {
            return benfordOne;
        }
        public virtual bool getBenfordTwo() {
            return benfordTwo;
        }
        public virtual bool getBenfordThree() {
            return benfordThree;
        }
        public virtual bool getGapDetection() {
            return gapDetection;
        }
        public virtual bool getDuplicateDetection() {
            return duplicateDetection;
        }
        public virtual bool getStratification() {
            return stratification;
        }
        public virtual bool getDateStratification() {
            return dateStratification;
        }
        /// <summary>
        /// Each setter rebuilds the object with one flag taken from the parameter, which hides the
        /// field of the same name, and the other six taken from this instance. To change several
        /// flags, chain the calls, for example x.setGapDetection(true).setStratification(false),
        /// which creates two new objects.
        /// </summary>
        public virtual AnalysisActionsEnabled setBenfordOne(bool benfordOne) {
            schema.runtime.err.SchemaException.ensure(true);
            return new AnalysisActionsEnabled(benfordOne, benfordTwo, benfordThree, gapDetection, duplicateDetection, stratification, dateStratification);
        }
        public virtual AnalysisActionsEnabled setBenfordTwo(bool benfordTwo) {
            schema.runtime.err.SchemaException.ensure(true);
            return new AnalysisActionsEnabled(benfordOne, benfordTwo, benfordThree, gapDetection, duplicateDetection, stratification, dateStratification);
        }
        public virtual AnalysisActionsEnabled setBenfordThree(bool benfordThree) {
            schema.runtime.err.SchemaException.ensure(true);
            return new AnalysisActionsEnabled(benfordOne, benfordTwo, benfordThree, gapDetection, duplicateDetection, stratification, dateStratification);
        }
        public virtual AnalysisActionsEnabled setGapDetection(bool gapDetection) {
            schema.runtime.err.SchemaException.ensure(true);
            return new AnalysisActionsEnabled(benfordOne, benfordTwo, benfordThree, gapDetection, duplicateDetection, stratification, dateStratification);
        }
        public virtual AnalysisActionsEnabled setDuplicateDetection(bool duplicateDetection) {
            schema.runtime.err.SchemaException.ensure(true);
            return new AnalysisActionsEnabled(benfordOne, benfordTwo, benfordThree, gapDetection, duplicateDetection, stratification, dateStratification);
        }
        public virtual AnalysisActionsEnabled setStratification(bool stratification) {
            schema.runtime.err.SchemaException.ensure(true);
            return new AnalysisActionsEnabled(benfordOne, benfordTwo, benfordThree, gapDetection, duplicateDetection, stratification, dateStratification);
        }
        public virtual AnalysisActionsEnabled setDateStratification(bool dateStratification) {
            schema.runtime.err.SchemaException.ensure(true);
            return new AnalysisActionsEnabled(benfordOne, benfordTwo, benfordThree, gapDetection, duplicateDetection, stratification, dateStratification);
        }
        /// <summary>
        /// The type test is false for null and for any other type, so both return false before eq
        /// is reached.
        /// </summary>
        public override bool Equals(object obj) {
            int result;
            if (!(obj is AnalysisActionsEnabled) || !eq((AnalysisActionsEnabled) obj)) {
                result = 0;
            } else {
                result = 1;
            }
            return result != 0;
        }
        /// <summary>
        /// The || chain stops at the first flag that differs, so the helpers after it are not
        /// called once a mismatch is found.
        /// </summary>
        public virtual bool eq(AnalysisActionsEnabled obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            int result;
            if (!AnalysisActionsEnabled.eqBenfordOne(this, obj) || !AnalysisActionsEnabled.eqBenfordTwo(this, obj) || !AnalysisActionsEnabled.eqBenfordThree(this, obj) || !AnalysisActionsEnabled.eqGapDetection(this, obj) || !AnalysisActionsEnabled.eqDuplicateDetection(this, obj) || !AnalysisActionsEnabled.eqStratification(this, obj) || !AnalysisActionsEnabled.eqDateStratification(this, obj)) {
                result = 0;
            } else {
                result = 1;
            }
            return result != 0;
        }
        /// <summary>
        /// Each helper reads its flag through the virtual getter on both objects. A subclass that
        /// overrides a getter therefore changes what equality compares, while GetHashCode still
        /// reads the fields directly.
        /// </summary>
        private static bool eqBenfordOne(AnalysisActionsEnabled o1, AnalysisActionsEnabled o2) {
            bool first = o1.getBenfordOne();
            bool second = o2.getBenfordOne();
            return first == second;
        }
        private static bool eqBenfordTwo(AnalysisActionsEnabled o1, AnalysisActionsEnabled o2) {
            bool first = o1.getBenfordTwo();
            bool second = o2.getBenfordTwo();
            return first == second;
        }
        private static bool eqBenfordThree(AnalysisActionsEnabled o1, AnalysisActionsEnabled o2) {
            bool first = o1.getBenfordThree();
            bool second = o2.getBenfordThree();
            return first == second;
        }
        private static bool eqGapDetection(AnalysisActionsEnabled o1, AnalysisActionsEnabled o2) {
            bool first = o1.getGapDetection();
            bool second = o2.getGapDetection();
            return first == second;
        }
        private static bool eqDuplicateDetection(AnalysisActionsEnabled o1, AnalysisActionsEnabled o2) {
            bool first = o1.getDuplicateDetection();
            bool second = o2.getDuplicateDetection();
            return first == second;
        }
        private static bool eqStratification(AnalysisActionsEnabled o1, AnalysisActionsEnabled o2) {
            bool first = o1.getStratification();
            bool second = o2.getStratification();
            return first == second;
        }
        private static bool eqDateStratification(AnalysisActionsEnabled o1, AnalysisActionsEnabled o2) {
            bool first = o1.getDateStratification();
            bool second = o2.getDateStratification();
            return first == second;
        }

        /// <summary>
        /// Lists the flags in declaration order as name=value pairs, for example {benfordOne=true,
        /// benfordTwo=false, benfordThree=false, gapDetection=true, duplicateDetection=false,
        /// stratification=false, dateStratification=false}.
        /// </summary>
        public override String ToString() {
            System.Text.StringBuilder text = new System.Text.StringBuilder();
            text.Append("{");
            text.Append("benfordOne=");
            text.Append(getBenfordOne() ? "true" : "false");
            text.Append(", ");
            text.Append("benfordTwo=");
            text.Append(getBenfordTwo() ? "true" : "false");
            text.Append(", ");
            text.Append("benfordThree=");
            text.Append(getBenfordThree() ? "true" : "false");
            text.Append(", ");
            text.Append("gapDetection=");
            text.Append(getGapDetection() ? "true" : "false");
            text.Append(", ");
            text.Append("duplicateDetection=");
            text.Append(getDuplicateDetection() ? "true" : "false");
            text.Append(", ");
            text.Append("stratification=");
            text.Append(getStratification() ? "true" : "false");
            text.Append(", ");
            text.Append("dateStratification=");
            text.Append(getDateStratification() ? "true" : "false");
            text.Append("}");
            return text.ToString();
        }
        /// <summary>
        /// Starts from TYPE_HASH and XORs in one of two constants per flag. The two constants in
        /// each pair are bitwise complements (~-10628625 is 10628624), so a flag that differs flips
        /// every bit of its share. XOR does not depend on order, so reordering these lines keeps
        /// the same result, but changing a constant changes every hash.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                int h = TYPE_HASH;
                h ^= !benfordOne ? -10628625 : 10628624;
                h ^= !benfordTwo ? -10633719 : 10633718;
                h ^= !benfordThree ? -1628627657 : 1628627656;
                h ^= !gapDetection ? 922568288 : -922568289;
                h ^= !duplicateDetection ? -1556278027 : 1556278026;
                h ^= !stratification ? -1138218507 : 1138218506;
                h ^= !dateStratification ? 521903783 : -521903784;
                // A result of 0 is stored as TYPE_HASH so that the cache is not mistaken for an
                // uncomputed value on the next call.
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }
    }
}
