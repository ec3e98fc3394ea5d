/*
 * Holds the immutable state of a second step: the current columns, the selected column and a table
 * of step errors. create and each set method check that their arguments are non-null, so along
 * these paths no field is null. Each set method returns a new state with one field replaced and
 * the other two carried over. Equality compares the three fields in order with their own eq
 * methods, and the hash combines their hashes and is cached after first use. The column and
 * selection field types match the payloads of the setColumnsExtCmd and setSelectedColumnCmd
 * commands.
 */
namespace genrap.ui.appLogic.mgrs.types {
	using System;
	using c = com.ms.vjsharp.cor;
	using err = schema.runtime.err;
	using dt = schema.runtime.datatypes;

	[c::JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UnionSecondStepState :
		dt::ImmObject
	{
		const int TYPE_HASH = -849606558;
		/// <summary>
		/// Stays zero until GetHashCode fills it.
		/// </summary>
		private int hash;
		private readonly UnionColumnsResult columns;
		private readonly UnionSelectedCol selectedColumn;
		private readonly UnionErrorTable stepErrors;

		// (columns: genrap/ui/appLogic/mgrs/types/UnionColumnsResult,
		//  selectedColumn: genrap/ui/appLogic/mgrs/types/UnionSelectedCol,
		//  stepErrors: genrap/ui/appLogic/mgrs/types/UnionErrorTable)
		private UnionSecondStepState(
			UnionColumnsResult columns,
			UnionSelectedCol selectedColumn,
			UnionErrorTable stepErrors
		) {
			// Takes its arguments unchecked; only create and the set methods call it, and they
			// check for null first.
			this.hash = 0;
			this.columns = columns;
			this.selectedColumn = selectedColumn;
			this.stepErrors = stepErrors;
		}

		// (columns: genrap/ui/appLogic/mgrs/types/UnionColumnsResult,
		//  selectedColumn: genrap/ui/appLogic/mgrs/types/UnionSelectedCol,
		//  stepErrors: genrap/ui/appLogic/mgrs/types/UnionErrorTable)
		//  => genrap/ui/appLogic/mgrs/types/UnionSecondStepState
		public static UnionSecondStepState create(
			UnionColumnsResult columns,
			UnionSelectedCol selectedColumn,
			UnionErrorTable stepErrors
		) {
			err::SchemaException.ensure(columns != null);
			err::SchemaException.ensure(selectedColumn != null);
			err::SchemaException.ensure(stepErrors != null);
			return new UnionSecondStepState(columns, selectedColumn, stepErrors);
		}

		// () => genrap/ui/appLogic/mgrs/types/UnionColumnsResult
		public virtual UnionColumnsResult getColumns() {
			return this.columns;
		}

		// () => genrap/ui/appLogic/mgrs/types/UnionSelectedCol
		public virtual UnionSelectedCol getSelectedColumn() {
			return this.selectedColumn;
		}

		// () => genrap/ui/appLogic/mgrs/types/UnionErrorTable
		public virtual UnionErrorTable getStepErrors() {
			return this.stepErrors;
		}

		// (columns: genrap/ui/appLogic/mgrs/types/UnionColumnsResult)
		//  => genrap/ui/appLogic/mgrs/types/UnionSecondStepState
		public virtual UnionSecondStepState setColumns(
			UnionColumnsResult columns
		) {
			err::SchemaException.ensure(columns != null);
			// Keeps selectedColumn and stepErrors from this state and leaves this state unchanged.
			return new UnionSecondStepState(columns, this.selectedColumn, this.stepErrors);
		}

		// (selectedColumn: genrap/ui/appLogic/mgrs/types/UnionSelectedCol)
		//  => genrap/ui/appLogic/mgrs/types/UnionSecondStepState
		public virtual UnionSecondStepState setSelectedColumn(
			UnionSelectedCol selectedColumn
		) {
			err::SchemaException.ensure(selectedColumn != null);
			return new UnionSecondStepState(this.columns, selectedColumn, this.stepErrors);
		}

		// (stepErrors: genrap/ui/appLogic/mgrs/types/UnionErrorTable)
		//  => genrap/ui/appLogic/mgrs/types/UnionSecondStepState
		public virtual UnionSecondStepState setStepErrors(
			UnionErrorTable stepErrors
		) {
			err::SchemaException.ensure(stepErrors != null);
			return new UnionSecondStepState(this.columns, this.selectedColumn, stepErrors);
		}

		// (obj: java/lang/Object) => c::boolean
		public  override bool Equals(object obj) {
			return obj is UnionSecondStepState && this.eq((UnionSecondStepState)obj);
		}

		// (obj: genrap/ui/appLogic/mgrs/types/UnionSecondStepState) => c::boolean
		public virtual bool eq(UnionSecondStepState obj) {
			if (obj == null) {
				return false;
			}

			if (this == obj) {
				return true;
			}

			// Stops at the first field that differs, checking columns, then selectedColumn, then
			// stepErrors.
			return eqColumns(this, obj) && eqSelectedColumn(this, obj) && eqStepErrors(this, obj);
		}

		// (o1: genrap/ui/appLogic/mgrs/types/UnionSecondStepState,
		//  o2: genrap/ui/appLogic/mgrs/types/UnionSecondStepState)
		//  => c::boolean
		private static bool eqColumns(UnionSecondStepState o1, UnionSecondStepState o2) {
			UnionColumnsResult val1 = (UnionColumnsResult)o1.getColumns();
			UnionColumnsResult val2 = (UnionColumnsResult)o2.getColumns();
			// Two nulls count as equal and a single null as unequal; with the non-null fields that
			// create and the set methods enforce, this reduces to val1.eq(val2).
			return val1 == null ? val2 == null : val2 != null && val1.eq(val2);
		}

		// (o1: genrap/ui/appLogic/mgrs/types/UnionSecondStepState,
		//  o2: genrap/ui/appLogic/mgrs/types/UnionSecondStepState)
		//  => c::boolean
		private static bool eqSelectedColumn(
			UnionSecondStepState o1,
			UnionSecondStepState o2
		) {
			UnionSelectedCol val1 = (UnionSelectedCol)o1.getSelectedColumn();
			UnionSelectedCol val2 = (UnionSelectedCol)o2.getSelectedColumn();
			return val1 == null ? val2 == null : val2 != null && val1.eq(val2);
		}

		// (o1: genrap/ui/appLogic/mgrs/types/UnionSecondStepState,
		//  o2: genrap/ui/appLogic/mgrs/types/UnionSecondStepState)
		//  => c::boolean
		private static bool eqStepErrors(UnionSecondStepState o1, UnionSecondStepState o2) {
			UnionErrorTable val1 = (UnionErrorTable)o1.getStepErrors();
			UnionErrorTable val2 = (UnionErrorTable)o2.getStepErrors();
			return val1 == null ? val2 == null : val2 != null && val1.eq(val2);
		}

		// () => java/lang/String
		public  override string ToString() {
			// Produces text such as {columns=..., selectedColumn=none, stepErrors=...}, with each
			// field printed through its own ToString.
			System.Text.StringBuilder buffer = new System.Text.StringBuilder();
			buffer.Append("{");
			buffer.Append("columns=");
			buffer.Append(this.getColumns());
			buffer.Append(", ");
			buffer.Append("selectedColumn=");
			buffer.Append(this.getSelectedColumn());
			buffer.Append(", ");
			buffer.Append("stepErrors=");
			buffer.Append(this.getStepErrors());
			buffer.Append("}");
			return buffer.ToString();
		}

		// () => c::int
		public  override int GetHashCode() {
			if (this.hash == 0) {
				int hashResult = TYPE_HASH;
				// Each field hash is offset by its own constant before the XOR, so two fields with
				// equal hashes do not simply cancel out. The fields are dereferenced directly,
				// which relies on their being non-null.
				hashResult ^= this.columns.GetHashCode() + -1453950835;
				hashResult ^= this.selectedColumn.GetHashCode() + -278263007;
				hashResult ^= this.stepErrors.GetHashCode() + 200555175;
				// A result of zero falls back to TYPE_HASH, which keeps zero free to mean not
				// computed.
				this.hash = hashResult == 0 ? TYPE_HASH : hashResult;
			}

			return this.hash;
		}

		[c::JavaFlags(4227077)]
		[c::JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual new object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
