/*
 * Holds an immutable number format made of a digit separator string, a count of digits after the
 * separator, a grouping format and a number format. `create` and the `set*` methods each build a
 * new instance and never change an existing one. `Constr` fills the four fields one at a time
 * through the schema runtime's untyped constructor protocol: `nextFieldConstr` for fields 0 to 3
 * in order, then `done`, then `dispose`. `StructTraverserAdapter` reads the same four fields back
 * by index, and field 3 can be reported as the European default.
 */
namespace genrap.fileformatold.types.document {
	using System;
	using com.ms.vjsharp.lang;


	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class BaseNumberFormat : schema.runtime.datatypes.ImmObject {
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(BaseNumberFormat));
		public const System.String TYPE_NAME = "BaseNumberFormat";
		private const int TYPE_HASH = -162442703;
		/// <summary>
		/// Cached hash code, where 0 means not yet computed; `GetHashCode` never stores 0, so a
		/// computed value is reused on every later call.
		/// </summary>
		private int hash;
		private readonly System.String digtSep;
		private readonly int digtsAfterSep;
		private readonly GroupFormat grouping;
		private readonly NumberFormat numberFormat;
		/// <summary>
		/// Default for field 3, used when the constructor skips that field and by `isDefault` when
		/// traversing.
		/// </summary>
		private static readonly NumberFormat DEFAULT_NUMBERFORMAT_VALUE = NumberFormat.createEuropean();

		/// <summary>
		/// Does no checking; `create` and the `set*` methods do the null checks before calling it.
		/// </summary>
		private BaseNumberFormat(System.String digtSep, int digtsAfterSep, GroupFormat grouping, NumberFormat numberFormat)
			: base() {
			hash = 0;
			this.digtSep = digtSep;
			this.digtsAfterSep = digtsAfterSep;
			this.grouping = grouping;
			this.numberFormat = numberFormat;
		}

		/// <summary>
		/// Fails through `SchemaException.ensure` if any of the three references is null;
		/// `digtsAfterSep` accepts any int, negative included.
		/// </summary>
		public static BaseNumberFormat create(System.String digtSep, int digtsAfterSep, GroupFormat grouping, NumberFormat numberFormat) {
			schema.runtime.err.SchemaException.ensure(digtSep != null);
			schema.runtime.err.SchemaException.ensure(((object)grouping) != null);
			schema.runtime.err.SchemaException.ensure(((object)numberFormat) != null);
			return new BaseNumberFormat(digtSep, digtsAfterSep, grouping, numberFormat);
		}

		public virtual System.String getDigtSep() {
			return digtSep;
		}

		public virtual int getDigtsAfterSep() {
			return digtsAfterSep;
		}

		public virtual GroupFormat getGrouping() {
			return grouping;
		}

		public virtual NumberFormat getNumberFormat() {
			return numberFormat;
		}

		/// <summary>
		/// Returns a copy with one field replaced and leaves this instance unchanged, so shared
		/// instances stay stable.
		/// </summary>
		public virtual BaseNumberFormat setDigtSep(System.String digtSep) {
			schema.runtime.err.SchemaException.ensure(digtSep != null);
			return new BaseNumberFormat(digtSep, digtsAfterSep, grouping, numberFormat);
		}

		/// <summary>
		/// The only setter without a check, since an int cannot be null.
		/// </summary>
		public virtual BaseNumberFormat setDigtsAfterSep(int digtsAfterSep) {
			return new BaseNumberFormat(digtSep, digtsAfterSep, grouping, numberFormat);
		}

		public virtual BaseNumberFormat setGrouping(GroupFormat grouping) {
			schema.runtime.err.SchemaException.ensure(((object)grouping) != null);
			return new BaseNumberFormat(digtSep, digtsAfterSep, grouping, numberFormat);
		}

		public virtual BaseNumberFormat setNumberFormat(NumberFormat numberFormat) {
			schema.runtime.err.SchemaException.ensure(((object)numberFormat) != null);
			return new BaseNumberFormat(digtSep, digtsAfterSep, grouping, numberFormat);
		}

		public override bool Equals(System.Object obj) {
			return ((obj is BaseNumberFormat) && eq((BaseNumberFormat)obj));
		}

		/// <summary>
		/// Null gives false and the same reference gives true; otherwise the four fields are
		/// compared in order, stopping at the first mismatch.
		/// </summary>
		public virtual bool eq(BaseNumberFormat obj) {
			if (((object)obj) == null) {
				return false;
			}
			if (((object)this) == ((object)obj)) {
				return true;
			}
			return (eqDigtSep(this, obj) && eqDigtsAfterSep(this, obj) && eqGrouping(this, obj) && eqNumberFormat(this, obj));
		}

		/// <summary>
		/// Tolerates null on either side, so two null separators compare equal and a null never
		/// equals a non-null.
		/// </summary>
		private static bool eqDigtSep(BaseNumberFormat o1, BaseNumberFormat o2) {
			System.String first = o1.getDigtSep();
			System.String second = o2.getDigtSep();
			if (first == null) {
				return (second == null);
			}
			return ((second != null) && first.Equals(second));
		}

		private static bool eqDigtsAfterSep(BaseNumberFormat o1, BaseNumberFormat o2) {
			return (o1.getDigtsAfterSep() == o2.getDigtsAfterSep());
		}

		private static bool eqGrouping(BaseNumberFormat o1, BaseNumberFormat o2) {
			GroupFormat first = o1.getGrouping();
			GroupFormat second = o2.getGrouping();
			if (((object)first) == null) {
				return (((object)second) == null);
			}
			return ((((object)second) != null) && first.eq(second));
		}

		private static bool eqNumberFormat(BaseNumberFormat o1, BaseNumberFormat o2) {
			NumberFormat first = o1.getNumberFormat();
			NumberFormat second = o2.getNumberFormat();
			if (((object)first) == null) {
				return (((object)second) == null);
			}
			return ((((object)second) != null) && first.eq(second));
		}

		public override System.String ToString() {
			java.lang.StringBuffer buffer = new java.lang.StringBuffer();
			buffer.append("{");
			buffer.append("digtSep=").append(getDigtSep()).append(", ");
			buffer.append("digtsAfterSep=").append(getDigtsAfterSep()).append(", ");
			buffer.append("grouping=").append((object)getGrouping()).append(", ");
			buffer.append("numberFormat=").append((object)getNumberFormat());
			buffer.append("}");
			return buffer.ToString();
		}

		/// <summary>
		/// Computed once and cached, which is consistent because every field is readonly.
		/// </summary>
		public override int GetHashCode() {
			if (hash == 0) {
				int h = TYPE_HASH;
				// Each field's hash plus its own constant is XORed into the type hash, so swapping
				// values between fields changes the result.
				h ^= (com.ms.vjsharp.lang.StringImpl.hashCode(digtSep) + -742894724);
				h ^= (digtsAfterSep + 370051891);
				h ^= (grouping.GetHashCode() + -993013165);
				h ^= (numberFormat.GetHashCode() + -2049281552);
				// A zero result is replaced by `TYPE_HASH`, because 0 is the "not computed" marker
				// and would force recomputation on every call.
				hash = ((h != 0) ? h : TYPE_HASH);
			}
			return hash;
		}

		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
			return new schema.runtime.accessors.traversers.SchemaTraverser((schema.runtime.accessors.traversers.StructTraverser)new StructTraverserAdapter(this));
		}

		public static BaseNumberFormat.Constr constructor() {
			return new BaseNumberFormat.Constr();
		}

		public virtual System.Object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Field builder: `next` is the index of the next field to start, each `*ConstrOrNull`
		/// holds the sub-constructor of a field in progress, and each `*Val` holds a finished
		/// value.
		/// </summary>
		public class Constr {
			private int next;
			private bool isDone;
			private schema.runtime.accessors.constructors.SimpleConstr digtSepConstrOrNull;
			private schema.runtime.accessors.constructors.SimpleConstr digtsAfterSepConstrOrNull;
			private GroupFormat.Constr groupingConstrOrNull;
			private NumberFormat.Constr numberFormatConstrOrNull;
			private System.String digtSepVal;
			private int digtsAfterSepVal;
			private GroupFormat groupingVal;
			private NumberFormat numberFormatVal;

			public Constr() {
				next = 0;
				isDone = false;
				digtSepConstrOrNull = null;
				digtsAfterSepConstrOrNull = null;
				groupingConstrOrNull = null;
				numberFormatConstrOrNull = null;
			}

			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
				return new schema.runtime.accessors.constructors.UntypedConstr((schema.runtime.accessors.constructors.StructConstr)new StructConstrAdapter(this));
			}

			/// <summary>
			/// Valid only after the adapter's `done`; `create` then checks the collected values for
			/// null again.
			/// </summary>
			public virtual BaseNumberFormat dispose() {
				schema.runtime.err.SchemaException.ensure(isDone);
				return BaseNumberFormat.create(digtSepVal, digtsAfterSepVal, groupingVal, numberFormatVal);
			}

			public virtual System.Object MemberwiseClone() {
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public override System.String ToString() {
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}

			public class StructConstrAdapter : schema.runtime.accessors.constructors.StructConstr {
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private BaseNumberFormat.Constr owner;

				/// <summary>
				/// Finalizes the sub-constructor of field `next - 1` and stores its value. For
				/// example, after field 1 was started `next` is 2, so case 1 converts its result
				/// with `asInt`; with `next` at 0 there is nothing to finalize.
				/// </summary>
				private void disposePrevious() {
					switch (owner.next - 1) {
						case -1:
						{
							break;
						}
						case 0:
						{
							schema.runtime.err.SchemaException.ensure(((object)owner.digtSepConstrOrNull) != null);
							owner.digtSepVal = owner.digtSepConstrOrNull.dispose().asString();
							owner.digtSepConstrOrNull = null;
							break;
						}
						case 1:
						{
							schema.runtime.err.SchemaException.ensure(((object)owner.digtsAfterSepConstrOrNull) != null);
							owner.digtsAfterSepVal = owner.digtsAfterSepConstrOrNull.dispose().asInt();
							owner.digtsAfterSepConstrOrNull = null;
							break;
						}
						case 2:
						{
							schema.runtime.err.SchemaException.ensure(((object)owner.groupingConstrOrNull) != null);
							owner.groupingVal = owner.groupingConstrOrNull.dispose();
							owner.groupingConstrOrNull = null;
							break;
						}
						case 3:
						{
							// Field 3 may have been skipped by `skipNextDefField`, which starts no
							// sub-constructor and stores the default directly, so a null here is
							// accepted.
							if (((object)owner.numberFormatConstrOrNull) != null) {
								owner.numberFormatVal = owner.numberFormatConstrOrNull.dispose();
								owner.numberFormatConstrOrNull = null;
							}
							break;
						}
						default:
						{
							throw schema.runtime.err.SchemaException.err();
						}
					}
				}

				/// <summary>
				/// Finalizes the previous field before starting the next. `next` is incremented
				/// even when the index is past 3 and the call throws.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
					disposePrevious();
					int index = owner.next++;
					switch (index) {
						case 0:
						{
							owner.digtSepConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
							return new schema.runtime.accessors.constructors.UntypedConstr(owner.digtSepConstrOrNull);
						}
						case 1:
						{
							owner.digtsAfterSepConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
							return new schema.runtime.accessors.constructors.UntypedConstr(owner.digtsAfterSepConstrOrNull);
						}
						case 2:
						{
							owner.groupingConstrOrNull = GroupFormat.constructor();
							return owner.groupingConstrOrNull.asUntyped();
						}
						case 3:
						{
							owner.numberFormatConstrOrNull = NumberFormat.constructor();
							return owner.numberFormatConstrOrNull.asUntyped();
						}
					}
					throw schema.runtime.err.SchemaException.err();
				}

				/// <summary>
				/// No field of this type is optional: this call finalizes the previous field,
				/// advances the counter and then throws.
				/// </summary>
				public virtual void skipNextOptField() {
					disposePrevious();
					owner.next++;
					throw schema.runtime.err.SchemaException.err();
				}

				/// <summary>
				/// Only field 3 has a default; skipping it stores `DEFAULT_NUMBERFORMAT_VALUE`, and
				/// skipping any other index throws.
				/// </summary>
				public virtual void skipNextDefField() {
					disposePrevious();
					int index = owner.next++;
					if (index == 3) {
						owner.numberFormatVal = BaseNumberFormat.DEFAULT_NUMBERFORMAT_VALUE;
						return;
					}
					throw schema.runtime.err.SchemaException.err();
				}

				/// <summary>
				/// All four fields must have been started (`next == 4`) and `done` may run only
				/// once; the last field is finalized here because no later `nextFieldConstr` call
				/// would do it.
				/// </summary>
				public virtual void done() {
					schema.runtime.err.SchemaException.ensure(!owner.isDone);
					schema.runtime.err.SchemaException.ensure(owner.next == 4);
					disposePrevious();
					owner.isDone = true;
				}

				public StructConstrAdapter(BaseNumberFormat.Constr a)
					: base() {
					owner = a;
					if (((object)a) == null) {
						com.ms.vjsharp.lang.ObjectImpl.getClass(a);
					}
				}

				public virtual System.Object MemberwiseClone() {
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				public override System.String ToString() {
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}
		}

		public class StructTraverserAdapter : schema.runtime.accessors.traversers.StructTraverser {
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private BaseNumberFormat owner;

			/// <summary>
			/// Fields 0 and 1 are wrapped as simple string and int values, fields 2 and 3 hand over
			/// their own traversers, and any other index throws.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
				switch (fieldIndex) {
					case 0:
					{
						return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(owner.getDigtSep()));
					}
					case 1:
					{
						return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createInt(owner.getDigtsAfterSep()));
					}
					case 2:
					{
						return owner.getGrouping().traverser();
					}
					case 3:
					{
						return owner.getNumberFormat().traverser();
					}
				}
				throw schema.runtime.err.SchemaException.err();
			}

			/// <summary>
			/// Only field 3 can be default; it counts as default when it equals the stored European
			/// format under `eq`.
			/// </summary>
			public virtual bool isDefault(int fieldIndex) {
				if (fieldIndex != 3) {
					return false;
				}
				NumberFormat current = owner.getNumberFormat();
				if (((object)BaseNumberFormat.DEFAULT_NUMBERFORMAT_VALUE) == null) {
					return (((object)current) == null);
				}
				return ((((object)current) != null) && BaseNumberFormat.DEFAULT_NUMBERFORMAT_VALUE.eq(current));
			}

			public StructTraverserAdapter(BaseNumberFormat a)
				: base() {
				owner = a;
				if (((object)a) == null) {
					com.ms.vjsharp.lang.ObjectImpl.getClass(a);
				}
			}

			public virtual System.Object MemberwiseClone() {
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public override System.String ToString() {
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
	}
}
