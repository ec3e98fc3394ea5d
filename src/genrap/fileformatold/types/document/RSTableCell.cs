/*
 * Holds one table cell as an immutable value: four integer span fields that default to 1, and a
 * required RSCell. Instances are built through create and changed only by setters that return a
 * fresh instance. Equality, hashing and ToString all walk the same five fields in the same order.
 * FieldTraverser exposes those fields by index 0 to 4 for generic schema walking. Constr and its
 * FieldConstr rebuild an instance field by field in that same index order, hand off to
 * RSCell.Constr for the cell, and finish through create.
 */
using schema.runtime;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using System.ComponentModel;
using java.lang;
using schema.runtime.@internal.datatypes;
using vjsharp;
using schema.runtime.types;
using schema.runtime.accessors.types;
namespace genrap.fileformatold.types.document
{
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716", Justification="Generated for fields called same as langauge keywords")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated classes with many field have tight coupling")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Generated classes with many fields have high cyclomatic complexity")]
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSTableCell : ImmObject
	{

		/// <summary>
		/// Cached result of GetHashCode, where 0 means not yet computed. It is the only field that
		/// isn't readonly, and it is written the first time a hash is requested.
		/// </summary>
		private int hash;
		private readonly int colspan;

		private readonly int rowspan;

		private readonly int deprecatedColspan;

		private readonly int deprecatedRowspan;

		private readonly RSCell cell;

		public static readonly Schema SCHEMA;

		public const string TYPE_NAME = "RSTableCell";

		/// <summary>
		/// The same value seeds GetHashCode and replaces a computed hash of 0.
		/// </summary>
		private const int TYPE_HASH = -436948721;

		/// <summary>
		/// isDefault compares against this value and skipNextDefField writes it for colspan. The
		/// other three defaults below play the same role for their fields.
		/// </summary>
		private const int DEFAULT_COLSPAN_VALUE = 1;

		private const int DEFAULT_ROWSPAN_VALUE = 1;

		private const int DEFAULT_DEPRECATEDCOLSPAN_VALUE = 1;

		private const int DEFAULT_DEPRECATEDROWSPAN_VALUE = 1;
		/// <summary>
		/// Stores its arguments without checks. Callers outside the class go through create or the
		/// setters, which keep cell non-null so GetHashCode and traversal can call into it.
		/// </summary>
		private RSTableCell(int colspan, int rowspan, int deprecatedColspan, int deprecatedRowspan, RSCell cell)
		{
			this.hash = 0;
			this.colspan = colspan;
			this.rowspan = rowspan;
			this.deprecatedColspan = deprecatedColspan;
			this.deprecatedRowspan = deprecatedRowspan;
			this.cell = cell;
		}

		/// <summary>
		/// The only check here that can fail is a null cell, which raises SchemaException. Any
		/// integer spans are accepted, including zero or negative ones.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(9)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;schema/runtime/err/SchemaException;")]
		public static RSTableCell create(int colspan, int rowspan, int deprecatedColspan, int deprecatedRowspan, RSCell cell)
		{

			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(cell != null);
			return new RSTableCell(colspan, rowspan, deprecatedColspan, deprecatedRowspan, cell);
		}

		[com.ms.vjsharp.cor.JavaFlags(1)]
		public virtual int getColspan()
		{
			return this.colspan;
		}

		[com.ms.vjsharp.cor.JavaFlags(1)]
		public virtual int getRowspan()
		{
			return this.rowspan;
		}

		[com.ms.vjsharp.cor.JavaFlags(1)]
		public virtual int getDeprecatedColspan()
		{
			return this.deprecatedColspan;
		}

		[com.ms.vjsharp.cor.JavaFlags(1)]
		public virtual int getDeprecatedRowspan()
		{
			return this.deprecatedRowspan;
		}

		[com.ms.vjsharp.cor.JavaFlags(1)]
		public virtual RSCell getCell()
		{
			return this.cell;
		}

		/// <summary>
		/// Returns a new instance with colspan replaced and the other four fields copied from this
		/// one, leaving the receiver as it was. The next three setters follow the same pattern for
		/// their own field.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(1)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;schema/runtime/err/SchemaException;")]
		public virtual RSTableCell setColspan(int colspan)
		{
			SchemaException.ensure(true);
			return new RSTableCell(colspan, this.rowspan, this.deprecatedColspan, this.deprecatedRowspan, this.cell);
		}

		[com.ms.vjsharp.cor.JavaFlags(1)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;schema/runtime/err/SchemaException;")]
		public virtual RSTableCell setRowspan(int rowspan)
		{
			SchemaException.ensure(true);
			return new RSTableCell(this.colspan, rowspan, this.deprecatedColspan, this.deprecatedRowspan, this.cell);
		}

		[com.ms.vjsharp.cor.JavaFlags(1)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;schema/runtime/err/SchemaException;")]
		public virtual RSTableCell setDeprecatedColspan(int deprecatedColspan)
		{
			SchemaException.ensure(true);
			return new RSTableCell(this.colspan, this.rowspan, deprecatedColspan, this.deprecatedRowspan, this.cell);
		}

		[com.ms.vjsharp.cor.JavaFlags(1)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;schema/runtime/err/SchemaException;")]
		public virtual RSTableCell setDeprecatedRowspan(int deprecatedRowspan)
		{
			SchemaException.ensure(true);
			return new RSTableCell(this.colspan, this.rowspan, this.deprecatedColspan, deprecatedRowspan, this.cell);
		}

		/// <summary>
		/// Unlike the integer setters, this rejects a null cell with SchemaException, so the
		/// non-null rule from create holds on every instance.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(1)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;schema/runtime/err/SchemaException;")]
		public virtual RSTableCell setCell(RSCell cell)
		{
			SchemaException.ensure(cell != null);
			return new RSTableCell(this.colspan, this.rowspan, this.deprecatedColspan, this.deprecatedRowspan, cell);
		}

		/// <summary>
		/// Reaches eq only for RSTableCell instances, so comparing with null or with another type
		/// gives false.
		/// </summary>
		public override bool Equals(object obj) {
			return (obj is RSTableCell) && eq((RSTableCell) obj);
		}

		/// <summary>
		/// Checks for null and reference identity first, then compares fields in index order and
		/// stops at the first mismatch. The cell comparison is delegated to RSCell.eq.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(1)]
		public virtual bool eq(RSTableCell obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return RSTableCell.eqColspan(this, obj) && RSTableCell.eqRowspan(this, obj) && RSTableCell.eqDeprecatedColspan(this, obj) && RSTableCell.eqDeprecatedRowspan(this, obj) && RSTableCell.eqCell(this, obj);
		}

		[com.ms.vjsharp.cor.JavaFlags(10)]
		private static bool eqColspan(RSTableCell o1, RSTableCell o2)
		{
			int val = o1.getColspan();
			int val2 = o2.getColspan();
			return val == val2;
		}

		[com.ms.vjsharp.cor.JavaFlags(10)]
		private static bool eqRowspan(RSTableCell o1, RSTableCell o2)
		{
			int val = o1.getRowspan();
			int val2 = o2.getRowspan();
			return val == val2;
		}

		[com.ms.vjsharp.cor.JavaFlags(10)]
		private static bool eqDeprecatedColspan(RSTableCell o1, RSTableCell o2)
		{
			int val = o1.getDeprecatedColspan();
			int val2 = o2.getDeprecatedColspan();
			return val == val2;
		}

		[com.ms.vjsharp.cor.JavaFlags(10)]
		private static bool eqDeprecatedRowspan(RSTableCell o1, RSTableCell o2)
		{
			int val = o1.getDeprecatedRowspan();
			int val2 = o2.getDeprecatedRowspan();
			return val == val2;
		}

		[com.ms.vjsharp.cor.JavaFlags(10)]
		private static bool eqCell(RSTableCell o1, RSTableCell o2)
		{
			RSCell val = o1.getCell();
			RSCell val2 = o2.getCell();
            return ((val == null) ? (val2 == null) : val.eq(val2));
		}

		/// <summary>
		/// Produces text such as {colspan=2, rowspan=1, deprecatedColspan=1, deprecatedRowspan=1,
		/// cell=...}, with the cell appended through StringBuffer.
		/// </summary>
		public override string ToString() {
			StringBuffer val = new StringBuffer();
			val.append("{");
			val.append("colspan=");
			val.append(this.getColspan());
			val.append(", ");
			val.append("rowspan=");
			val.append(this.getRowspan());
			val.append(", ");
			val.append("deprecatedColspan=");
			val.append(this.getDeprecatedColspan());
			val.append(", ");
			val.append("deprecatedRowspan=");
			val.append(this.getDeprecatedRowspan());
			val.append(", ");
			val.append("cell=");
			val.append(this.getCell());
			val.append("}");
			return val.ToString();
		}

		/// <summary>
		/// XORs each field, offset by its own constant, into the seed. Instances equal by eq get
		/// equal hashes as long as RSCell's hash agrees with RSCell.eq.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(1)]
		public override int GetHashCode() {
			if (this.hash == 0)
			{
				int num = -436948721;
				num ^= this.colspan + -1454007942;
				num ^= this.rowspan + -1016195884;
				num ^= this.deprecatedColspan + 228814919;
				num ^= this.deprecatedRowspan + 666626977;
				num ^= this.cell.GetHashCode() + -606148942;
				// A computed value of 0 would read as "not cached" and be recomputed on every
				// call, so it is swapped for the seed.
				this.hash = ((num != 0) ? num : -436948721);
			}
			return this.hash;
		}

		[com.ms.vjsharp.cor.JavaFlags(1)]
		public virtual SchemaTraverser traverser()
		{

			return new SchemaTraverser(new FieldTraverser(this));
		}

		/// <summary>
		/// Maps field indices 0 to 4 (colspan, rowspan, deprecatedColspan, deprecatedRowspan, cell)
		/// onto values for the schema runtime. It reads from the owning instance on each call.
		/// </summary>
		[com.ms.vjsharp.cor.InnerAttribute]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		public class FieldTraverser : StructTraverser
{
		
		[com.ms.vjsharp.cor.JavaFlags(32770)]
		[EditorBrowsable(EditorBrowsableState.Never)]
	
		private RSTableCell owner;
			
		/// <summary>
		/// Indices 0 to 3 are wrapped as int SimpleVal values. Index 4 returns the cell's own
		/// traverser, so a walk descends into it. Any other index throws SchemaException.
		/// </summary>
		public virtual SchemaTraverser tryGetField(int fieldIndex) {

				int num = fieldIndex;
				switch (num)
				{
				case 0:

					return new SchemaTraverser(SimpleVal.createInt(this.owner.getColspan()));
				case 1:

					return new SchemaTraverser(SimpleVal.createInt(this.owner.getRowspan()));
				case 2:

					return new SchemaTraverser(SimpleVal.createInt(this.owner.getDeprecatedColspan()));
				case 3:

					return new SchemaTraverser(SimpleVal.createInt(this.owner.getDeprecatedRowspan()));
				case 4:

					return this.owner.getCell().traverser();
				default:

					throw SchemaException.err();
				}
			}
			
			/// <summary>
			/// Reports whether a span field equals its default of 1. Index 4 and out-of-range
			/// indices give false rather than throwing, so the cell is never reported as defaulted.
			/// </summary>
			public virtual bool isDefault(int fieldIndex) {

				int num = fieldIndex;
				switch (num)
				{
				case 0:

					return 1 == this.owner.getColspan();
				case 1:

					return 1 == this.owner.getRowspan();
				case 2:

					return 1 == this.owner.getDeprecatedColspan();
				case 3:

					return 1 == this.owner.getDeprecatedRowspan();
				default:

					return false;
				}
			}

			public FieldTraverser(RSTableCell a) {
				this.owner = a;
				if (a == null)
				{
					throw new NullPointerException();
				}
			}
}

		/// <summary>
		/// incrementally constructs an RSTableCell imm object
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Cursor of fields started so far. nextFieldConstr and the skip methods use it as the
			/// index of the field to start and then increment it, and disposePrevious finalizes
			/// field next - 1.
			/// </summary>
			int next;
			/// <summary>
			/// Set by done. dispose refuses to build until it is true, and done refuses to run a
			/// second time.
			/// </summary>
			bool isDone;
			/// <summary>
			/// Sub-constructor of the field being filled, kept until disposePrevious turns it into
			/// the matching value field and clears it. The next four fields hold the same for the
			/// other indices.
			/// </summary>
			SimpleConstr colspanConstrOrNull;
			SimpleConstr rowspanConstrOrNull;
			SimpleConstr deprecatedColspanConstrOrNull;
			SimpleConstr deprecatedRowspanConstrOrNull;
			RSCell.Constr cellConstrOrNull;
			/// <summary>
			/// Finished field values that dispose passes to create. Each is set either by
			/// disposePrevious from a sub-constructor or by skipNextDefField.
			/// </summary>
			int colspanVal;
			int rowspanVal;
			int deprecatedColspanVal;
			int deprecatedRowspanVal;
			RSCell cellVal;

			[com.ms.vjsharp.cor.JavaFlags(2)]
			public Constr() {
				this.next = 0;
				this.isDone = false;
				this.colspanConstrOrNull = null;
				this.rowspanConstrOrNull = null;
				this.deprecatedColspanConstrOrNull = null;
				this.deprecatedRowspanConstrOrNull = null;
				this.cellConstrOrNull = null;
			}
			[com.ms.vjsharp.cor.JavaFlags(1)]
			public virtual UntypedConstr asUntyped() {

				return new UntypedConstr(new FieldConstr(this));
			}

			/// <summary>
			/// Builds the instance only once done has succeeded, and throws SchemaException
			/// otherwise. Because it goes through create, the null-cell check applies again.
			/// </summary>
			[com.ms.vjsharp.cor.JavaFlags(1)]
			public virtual RSTableCell dispose() {

				SchemaException.ensure(this.isDone);
				return RSTableCell.create(this.colspanVal, this.rowspanVal, this.deprecatedColspanVal, this.deprecatedRowspanVal, this.cellVal);
			}

			/// <summary>
			/// Drives Constr as a strict sequence. For each index from 0 to 4 in order, the caller
			/// either calls nextFieldConstr and fills the returned constructor, or, for indices 0
			/// to 3 only, calls skipNextDefField. Then done is called once.
			/// </summary>
			[com.ms.vjsharp.cor.InnerAttribute]
			[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			[com.ms.vjsharp.cor.JavaFlags(32)]
			public class FieldConstr : StructConstr
			{
				[com.ms.vjsharp.cor.JavaFlags(32770)]
				[EditorBrowsable(EditorBrowsableState.Never)]
				 Constr owner;

				/// <summary>
				/// Finalizes the field begun by the previous step, found at next - 1. When next is
				/// 0, nothing has started yet (case -1). A span whose slot is null was skipped and
				/// already holds its default, so it is left alone.
				/// </summary>
				private void disposePrevious() {
					int num = this.owner.next - 1;
					switch (num)
					{
					case -1:
						break;
					case 0:
						if (this.owner.colspanConstrOrNull != null)
						{
							this.owner.colspanVal = this.owner.colspanConstrOrNull.dispose().asInt();
							this.owner.colspanConstrOrNull = null;
						}
						break;
					case 1:
						if (this.owner.rowspanConstrOrNull != null)
						{
							this.owner.rowspanVal = this.owner.rowspanConstrOrNull.dispose().asInt();
							this.owner.rowspanConstrOrNull = null;
						}
						break;
					case 2:
						if (this.owner.deprecatedColspanConstrOrNull != null)
						{
							this.owner.deprecatedColspanVal = this.owner.deprecatedColspanConstrOrNull.dispose().asInt();
							this.owner.deprecatedColspanConstrOrNull = null;
						}
						break;
					case 3:
						if (this.owner.deprecatedRowspanConstrOrNull != null)
						{
							this.owner.deprecatedRowspanVal = this.owner.deprecatedRowspanConstrOrNull.dispose().asInt();
							this.owner.deprecatedRowspanConstrOrNull = null;
						}
						break;
					case 4:
						// The cell has no default, so finalizing index 4 without a cell
						// sub-constructor throws SchemaException.
						SchemaException.ensure(this.owner.cellConstrOrNull != null);
						this.owner.cellVal = this.owner.cellConstrOrNull.dispose();
						this.owner.cellConstrOrNull = null;
						break;
					default:
						throw SchemaException.err();
					}
				}
				/// <summary>
				/// Finalizes the previous field, then starts the one at the cursor and returns its
				/// constructor for the caller to fill. Example: after two calls next is 2, so a
				/// third call disposes the rowspan constructor (case 1) and returns a fresh one for
				/// deprecatedColspan. A sixth call finalizes the cell and then throws.
				/// </summary>
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;schema/runtime/err/SchemaException;")]
				public virtual UntypedConstr nextFieldConstr() {
					FieldConstr bgVar = this;
					bgVar.disposePrevious();
					Constr constr = this.owner;
					int num;
					// Reads the old cursor into num and stores num + 1, so the switch works on the
					// index being started.
					constr.next = (num = constr.next) + 1;
					switch (num)
					{
					case 0:
						this.owner.colspanConstrOrNull = SimpleConstr.create();
						return new UntypedConstr(this.owner.colspanConstrOrNull);
					case 1:
						this.owner.rowspanConstrOrNull = SimpleConstr.create();
						return new UntypedConstr(this.owner.rowspanConstrOrNull);
					case 2:
						this.owner.deprecatedColspanConstrOrNull = SimpleConstr.create();
						return new UntypedConstr(this.owner.deprecatedColspanConstrOrNull);
					case 3:
						this.owner.deprecatedRowspanConstrOrNull = SimpleConstr.create();
						return new UntypedConstr(this.owner.deprecatedRowspanConstrOrNull);
					case 4:
						this.owner.cellConstrOrNull = RSCell.constructor();
						return this.owner.cellConstrOrNull.asUntyped();
					default:
						throw SchemaException.err();
					}
				}
				
				/// <summary>
				/// Every call throws SchemaException after finalizing the previous field and
				/// advancing the cursor, so none of the five fields can be passed over this way.
				/// </summary>
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;schema/runtime/err/SchemaException;")]
				public virtual void skipNextOptField() {
					FieldConstr bgVar = this;
					bgVar.disposePrevious();
					Constr constr = this.owner;
					int num;
					constr.next = (num = constr.next) + 1;
					switch (num)
					{
					default:
						throw SchemaException.err();
					}
				}

				/// <summary>
				/// Passes over a span field by writing its default of 1 directly. The field's
				/// sub-constructor slot stays null, so disposePrevious leaves it alone later. Index
				/// 4 and beyond fall through to the throw.
				/// </summary>
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;schema/runtime/err/SchemaException;")]
				public virtual void skipNextDefField() {
					FieldConstr bgVar = this;
					bgVar.disposePrevious();
					Constr constr = this.owner;
					int num;
					constr.next = (num = constr.next) + 1;
					switch (num)
					{
					case 0:
						this.owner.colspanVal = 1;
						return;
					case 1:
						this.owner.rowspanVal = 1;
						return;
					case 2:
						this.owner.deprecatedColspanVal = 1;
						return;
					case 3:
						this.owner.deprecatedRowspanVal = 1;
						return;
					}
					throw SchemaException.err();
				}

				/// <summary>
				/// Accepts the call only when the builder is not yet done and all five indices have
				/// been started. It then finalizes the cell, which must have come from
				/// nextFieldConstr, and marks the builder so dispose can run.
				/// </summary>
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;schema/runtime/err/SchemaException;")]
				public virtual void done() {
					bool value = true;
					FieldConstr bgVar = this;
					// isDone ^ true is true only while isDone is false, so a second call to done
					// throws.
					SchemaException.ensure(this.owner.isDone ^ value);
					SchemaException.ensure(this.owner.next == 5);
					bgVar.disposePrevious();
					this.owner.isDone = true;
				}

				[com.ms.vjsharp.cor.JavaFlags(17)]
				public FieldConstr(Constr a) {
					this.owner = a;
					if (a == null)
					{
						throw new NullPointerException();
					}
				}
			}
		}
		/// <summary>
		/// Returns a fresh builder with its cursor at field 0.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static new Constr constructor() {
			return new Constr();
		}
/// <summary>
/// Registers the schema under the name genrap.types.document and RSTableCell when the type is first
/// initialized.
/// </summary>
static RSTableCell()
	{
		SCHEMA = new Schema(new SchemaName("genrap.types.document", "RSTableCell"), null, null, new bgc());
	}
}
}
