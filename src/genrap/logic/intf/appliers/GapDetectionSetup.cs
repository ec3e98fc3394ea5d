/*
 * Holds an immutable set of seven gap-detection settings: a detection type, an integer gap, a
 * presenting type, additional options, a data type and two title strings. Instances are built only
 * through create or through one of the set methods. Each of these checks its reference argument
 * for null and then calls the private constructor, so a change always yields a new object and
 * leaves the old one untouched. Equality compares all seven values in declaration order. The hash
 * code is computed on first request and cached in a mutable field, the only state that changes
 * after construction.
 */
using System;

namespace genrap.logic.intf.appliers {
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class GapDetectionSetup : schema.runtime.datatypes.ImmObject {
		/// <summary>
		/// Seed for GetHashCode; the other classes here use different seeds, so their hashes start
		/// from different values.
		/// </summary>
		const int TYPE_HASH = 1841510222;
		/// <summary>
		/// Cached hash code, where 0 means not yet computed, which is why GetHashCode never stores
		/// 0.
		/// </summary>
		int hash;
		readonly DetectionType field;
		/// <summary>
		/// The only value field with no range check: zero and negative gaps are kept as given.
		/// </summary>
		readonly int gap;
		readonly PresentingType presentingType;
		readonly AdditionalOptions additionalOptions;
		readonly genrap.odl.intf.types.query.DataTypeExt dataType;
		readonly string gapTitle;
		readonly string gapRangeTitle;
		
		/// <summary>
		/// Private, so every instance passes through create or a set method and their null checks;
		/// hash starts at 0 so the first GetHashCode call fills it.
		/// </summary>
		GapDetectionSetup(DetectionType field, int gap, PresentingType presentingType, AdditionalOptions additionalOptions, genrap.odl.intf.types.query.DataTypeExt dataType, string gapTitle, string gapRangeTitle) {
			this.hash = 0;
			this.field = field;
			this.gap = gap;
			this.presentingType = presentingType;
			this.additionalOptions = additionalOptions;
			this.dataType = dataType;
			this.gapTitle = gapTitle;
			this.gapRangeTitle = gapRangeTitle;
		}
		/// <summary>
		/// Rejects a null for any reference argument through SchemaException.ensure before the
		/// constructor runs, so the fields that GetHashCode dereferences are not null here.
		/// </summary>
		public static GapDetectionSetup create(DetectionType field, int gap, PresentingType presentingType, AdditionalOptions additionalOptions, genrap.odl.intf.types.query.DataTypeExt dataType, string gapTitle, string gapRangeTitle) {
			schema.runtime.err.SchemaException.ensure(field != null);
			// The gap has no constraint, so any int value passes.
			schema.runtime.err.SchemaException.ensure((true));
			schema.runtime.err.SchemaException.ensure(presentingType != null);
			schema.runtime.err.SchemaException.ensure(additionalOptions != null);
			schema.runtime.err.SchemaException.ensure(dataType != null);
			schema.runtime.err.SchemaException.ensure(gapTitle != null);
			schema.runtime.err.SchemaException.ensure(gapRangeTitle != null);
			return new GapDetectionSetup(field, gap, presentingType, additionalOptions, dataType, gapTitle, gapRangeTitle);
		}
		public virtual DetectionType getField() {
			return field;
		}
		public virtual int getGap() {
			return gap;
		}
		public virtual PresentingType getPresentingType() {
			return presentingType;
		}
		public virtual AdditionalOptions getAdditionalOptions() {
			return additionalOptions;
		}
		public virtual genrap.odl.intf.types.query.DataTypeExt getDataType() {
			return dataType;
		}
		public virtual string getGapTitle() {
			return gapTitle;
		}
		public virtual string getGapRangeTitle() {
			return gapRangeTitle;
		}
		/// <summary>
		/// Each set method copies the six other fields into a new instance with one value replaced,
		/// and the new object starts with an empty hash cache; for example, setGap(5) on a setup
		/// with gap 3 returns a second object with gap 5 while the first still reports 3.
		/// </summary>
		public virtual GapDetectionSetup setField(DetectionType field) {
			schema.runtime.err.SchemaException.ensure(field != null);
			return new GapDetectionSetup(field, gap, presentingType, additionalOptions, dataType, gapTitle, gapRangeTitle);
		}
		public virtual GapDetectionSetup setGap(int gap) {
			schema.runtime.err.SchemaException.ensure((true));
			return new GapDetectionSetup(field, gap, presentingType, additionalOptions, dataType, gapTitle, gapRangeTitle);
		}
		public virtual GapDetectionSetup setPresentingType(PresentingType presentingType) {
			schema.runtime.err.SchemaException.ensure(presentingType != null);
			return new GapDetectionSetup(field, gap, presentingType, additionalOptions, dataType, gapTitle, gapRangeTitle);
		}
		public virtual GapDetectionSetup setAdditionalOptions(AdditionalOptions additionalOptions) {
			schema.runtime.err.SchemaException.ensure(additionalOptions != null);
			return new GapDetectionSetup(field, gap, presentingType, additionalOptions, dataType, gapTitle, gapRangeTitle);
		}
		public virtual GapDetectionSetup setDataType(genrap.odl.intf.types.query.DataTypeExt dataType) {
			schema.runtime.err.SchemaException.ensure(dataType != null);
			return new GapDetectionSetup(field, gap, presentingType, additionalOptions, dataType, gapTitle, gapRangeTitle);
		}
		public virtual GapDetectionSetup setGapTitle(string gapTitle) {
			schema.runtime.err.SchemaException.ensure(gapTitle != null);
			return new GapDetectionSetup(field, gap, presentingType, additionalOptions, dataType, gapTitle, gapRangeTitle);
		}
		public virtual GapDetectionSetup setGapRangeTitle(string gapRangeTitle) {
			schema.runtime.err.SchemaException.ensure(gapRangeTitle != null);
			return new GapDetectionSetup(field, gap, presentingType, additionalOptions, dataType, gapTitle, gapRangeTitle);
		}
		/// <summary>
		/// Accepts only objects that pass the GapDetectionSetup type test and defers to eq; null
		/// fails the is test and yields false.
		/// </summary>
		public override bool Equals(object obj) {
			return ((obj is GapDetectionSetup) && (eq((GapDetectionSetup)(obj))));
		}
		public virtual bool eq(GapDetectionSetup obj) {
			if (obj == null) return false;
			// Reference shortcut: the same instance is equal without comparing any fields.
			if (((GapDetectionSetup)this == (GapDetectionSetup)(obj))) return true;
			// Fields are compared in declaration order, and && stops at the first mismatch, so
			// later helpers are not called once a field differs.
			return ((eqField(this, obj)) && (eqGap(this, obj)) && (eqPresentingType(this, obj)) && (eqAdditionalOptions(this, obj)) && (eqDataType(this, obj)) && (eqGapTitle(this, obj)) && (eqGapRangeTitle(this, obj)));
		}
		/// <summary>
		/// Treats two nulls as equal and one null as unequal before delegating to DetectionType.eq;
		/// the other reference fields use the same pattern.
		/// </summary>
		static bool eqField(GapDetectionSetup o1, GapDetectionSetup o2) {
			DetectionType v1 = o1.getField();
			DetectionType v2 = o2.getField();
			if ((v1 == null)) {
				return (v2 == null);
			}
			else {
				return ((v2 != null) && v1.eq(v2));
			}
		}
		static bool eqGap(GapDetectionSetup o1, GapDetectionSetup o2) {
			int v1 = o1.getGap();
			int v2 = o2.getGap();
			return ((v1 == v2));
		}
		static bool eqPresentingType(GapDetectionSetup o1, GapDetectionSetup o2) {
			PresentingType v1 = o1.getPresentingType();
			PresentingType v2 = o2.getPresentingType();
			if ((v1 == null)) {
				return (v2 == null);
			}
			else {
				return ((v2 != null) && v1.eq(v2));
			}
		}
		static bool eqAdditionalOptions(GapDetectionSetup o1, GapDetectionSetup o2) {
			AdditionalOptions v1 = o1.getAdditionalOptions();
			AdditionalOptions v2 = o2.getAdditionalOptions();
			if ((v1 == null)) {
				return (v2 == null);
			}
			else {
				return ((v2 != null) && v1.eq(v2));
			}
		}
		static bool eqDataType(GapDetectionSetup o1, GapDetectionSetup o2) {
			genrap.odl.intf.types.query.DataTypeExt v1 = o1.getDataType();
			genrap.odl.intf.types.query.DataTypeExt v2 = o2.getDataType();
			if ((v1 == null)) {
				return (v2 == null);
			}
			else {
				return ((v2 != null) && v1.eq(v2));
			}
		}
		static bool eqGapTitle(GapDetectionSetup o1, GapDetectionSetup o2) {
			string v1 = o1.getGapTitle();
			string v2 = o2.getGapTitle();
			if ((v1 == null)) {
				return (v2 == null);
			}
			else {
				// Titles compare by string value, so two distinct string objects with the same
				// characters are equal.
				return ((v2 != null) && ((v1).Equals(v2)));
			}
		}
		static bool eqGapRangeTitle(GapDetectionSetup o1, GapDetectionSetup o2) {
			string v1 = o1.getGapRangeTitle();
			string v2 = o2.getGapRangeTitle();
			if ((v1 == null)) {
				return (v2 == null);
			}
			else {
				return ((v2 != null) && ((v1).Equals(v2)));
			}
		}
		/// <summary>
		/// Builds text such as {field=..., gap=3, presentingType=..., ...} with the fields in
		/// declaration order; each reference field is appended through its own ToString.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder _sb = new System.Text.StringBuilder();
			_sb.Append("{");
			_sb.Append("field=");
			_sb.Append(getField());
			_sb.Append(", ");
			_sb.Append("gap=");
			_sb.Append(getGap());
			_sb.Append(", ");
			_sb.Append("presentingType=");
			_sb.Append(getPresentingType());
			_sb.Append(", ");
			_sb.Append("additionalOptions=");
			_sb.Append(getAdditionalOptions());
			_sb.Append(", ");
			_sb.Append("dataType=");
			_sb.Append(getDataType());
			_sb.Append(", ");
			_sb.Append("gapTitle=");
			_sb.Append(getGapTitle());
			_sb.Append(", ");
			_sb.Append("gapRangeTitle=");
			_sb.Append(getGapRangeTitle());
			_sb.Append("}");
			return _sb.ToString();
		}
		/// <summary>
		/// Computed lazily: the seed is XORed with each field's hash plus a fixed offset, and the
		/// int additions wrap on overflow under C#'s default unchecked arithmetic.
		/// </summary>
		public override int GetHashCode() {
			if ((hash == 0)) {
				int h = TYPE_HASH;
				// Dereferences field without a null check, relying on create and the set methods
				// having already rejected null.
				h = h ^ (field.GetHashCode() - 1607864918);
				h = h ^ (gap + 1227376518);
				h = h ^ (presentingType.GetHashCode() + 732701297);
				h = h ^ (additionalOptions.GetHashCode() + 277004583);
				h = h ^ (dataType.GetHashCode() + 289686356);
				h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(gapTitle) + 1097248370);
				h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(gapRangeTitle) + 1584606017);
				// A combined value of 0 is replaced by TYPE_HASH, because 0 would look like an
				// empty cache and force recomputation on every call.
				hash = ((h != 0) ? h : TYPE_HASH);
			}
			return hash;
		}
		public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
