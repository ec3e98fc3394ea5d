/*
 * Holds the state of the union's first step as an immutable record of eleven fields. These are a
 * name, two flags, a MultiKind, two selected entities, two entity lists, an error table, UFNames
 * and an ODDLSchema. The static create checks that every reference field is non-null before
 * calling the private constructor. Each set* method re-checks its one argument and returns a new
 * record with only that field replaced, leaving the original untouched. Equality compares the
 * fields one by one in declaration order, and GetHashCode XORs per-field hashes into a value
 * cached on first use.
 */
namespace genrap.ui.appLogic.mgrs.types
{
	using System;
	using schema.runtime;
	using schema.runtime.err;
	using com.ms.vjsharp.lang;
	using genrap.odl.intf.types.erschema;
	using genrap.ufn.intf.types;
	using schema.runtime.datatypes;
	/// <summary>
	/// UnionFirstStepState
	/// </summary>
	public class UnionFirstStepState : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Type hash.
		/// </summary>
		private const int TYPE_HASH = -1628777244;
		/// <summary>
		/// Stays 0 until GetHashCode runs; a new record from any set* call starts at 0 again and
		/// computes its own hash.
		/// </summary>
		private int hash; // Note: non-final cache variable.
		private readonly string name;
		/// <summary>
		/// The two bool fields, this and isUserMode, have no null rule; every other field is a
		/// reference that create and the setters require to be non-null.
		/// </summary>
		private readonly bool isEdit;
		private readonly genrap.ui.appLogic.mgrs.types.MultiKind multiKind;
		private readonly genrap.ui.appLogic.mgrs.types.UnionSelectedEntity selectedAvailable;
		private readonly genrap.ui.appLogic.mgrs.types.UnionSelectedEntity selectedUnion;
		private readonly genrap.ui.appLogic.mgrs.types.UnionEntities available;
		private readonly genrap.ui.appLogic.mgrs.types.UnionEntities union;
		private readonly genrap.ui.appLogic.mgrs.types.UnionErrorTable stepErrors;
		private readonly genrap.ufn.intf.types.UFNames ufnNames;
		private readonly genrap.odl.intf.types.erschema.ODDLSchema schema;
		private readonly bool isUserMode;
		/// <summary>
		/// Performs no checks of its own; it is reached only from create and the set* methods,
		/// which validate first, so every reference field stored here is non-null.
		/// </summary>
		private UnionFirstStepState(string name, bool isEdit, genrap.ui.appLogic.mgrs.types.MultiKind multiKind, genrap.ui.appLogic.mgrs.types.UnionSelectedEntity selectedAvailable, genrap.ui.appLogic.mgrs.types.UnionSelectedEntity selectedUnion, genrap.ui.appLogic.mgrs.types.UnionEntities available, genrap.ui.appLogic.mgrs.types.UnionEntities union, genrap.ui.appLogic.mgrs.types.UnionErrorTable stepErrors, genrap.ufn.intf.types.UFNames ufnNames, genrap.odl.intf.types.erschema.ODDLSchema schema, bool isUserMode)
		{
			this.hash = 0;
			this.name = name;
			this.isEdit = isEdit;
			this.multiKind = multiKind;
			this.selectedAvailable = selectedAvailable;
			this.selectedUnion = selectedUnion;
			this.available = available;
			this.union = union;
			this.stepErrors = stepErrors;
			this.ufnNames = ufnNames;
			this.schema = schema;
			this.isUserMode = isUserMode;
		}

		/// <summary>
		/// Creates record.
		/// </summary>
		/// <param name="name">Component.</param>
		/// <param name="isEdit">Component.</param>
		/// <param name="multiKind">Component.</param>
		/// <param name="selectedAvailable">Component.</param>
		/// <param name="selectedUnion">Component.</param>
		/// <param name="available">Component.</param>
		/// <param name="union">Component.</param>
		/// <param name="stepErrors">Component.</param>
		/// <param name="ufnNames">Component.</param>
		/// <param name="schema">Component.</param>
		/// <param name="isUserMode">Component.</param>
		/// <returns>The result object.</returns>
		public static genrap.ui.appLogic.mgrs.types.UnionFirstStepState create(string name, bool isEdit, genrap.ui.appLogic.mgrs.types.MultiKind multiKind, genrap.ui.appLogic.mgrs.types.UnionSelectedEntity selectedAvailable, genrap.ui.appLogic.mgrs.types.UnionSelectedEntity selectedUnion, genrap.ui.appLogic.mgrs.types.UnionEntities available, genrap.ui.appLogic.mgrs.types.UnionEntities union, genrap.ui.appLogic.mgrs.types.UnionErrorTable stepErrors, genrap.ufn.intf.types.UFNames ufnNames, genrap.odl.intf.types.erschema.ODDLSchema schema, bool isUserMode)
		{
			// Checks run in parameter order, and the first null argument stops construction at its
			// ensure call.
			bool retVal_2;
			if (retVal_2 = name != null)
			{
				retVal_2 = true;
			}

			SchemaException.ensure(retVal_2);
			// isEdit is a bool and cannot be null, so its check is the constant true; isUserMode
			// gets the same treatment further down.
			SchemaException.ensure(true);
			bool retVal_40;
			if (retVal_40 = multiKind != null)
			{
				retVal_40 = true;
			}

			SchemaException.ensure(retVal_40);
			bool retVal_41;
			if (retVal_41 = selectedAvailable != null)
			{
				retVal_41 = true;
			}

			SchemaException.ensure(retVal_41);
			bool retVal_42;
			if (retVal_42 = selectedUnion != null)
			{
				retVal_42 = true;
			}

			SchemaException.ensure(retVal_42);
			bool retVal_43;
			if (retVal_43 = available != null)
			{
				retVal_43 = true;
			}

			SchemaException.ensure(retVal_43);
			bool retVal_44;
			if (retVal_44 = union != null)
			{
				retVal_44 = true;
			}

			SchemaException.ensure(retVal_44);
			bool retVal_45;
			if (retVal_45 = stepErrors != null)
			{
				retVal_45 = true;
			}

			SchemaException.ensure(retVal_45);
			bool retVal_46;
			if (retVal_46 = ufnNames != null)
			{
				retVal_46 = true;
			}

			SchemaException.ensure(retVal_46);
			bool retVal_47;
			if (retVal_47 = schema != null)
			{
				retVal_47 = true;
			}

			SchemaException.ensure(retVal_47);
			SchemaException.ensure(true);
			// Arguments are stored as given, with no copying, so the record shares these objects
			// with the caller.
			return new UnionFirstStepState(name, isEdit, multiKind, selectedAvailable, selectedUnion, available, union, stepErrors, ufnNames, schema, isUserMode);
		}

		/// <summary>
		/// Getters return the stored field directly; eq and ToString read fields through them.
		/// </summary>
		public virtual string getName()
		{
			return name;
		}

		public virtual bool getIsEdit()
		{
			return isEdit;
		}

		public virtual genrap.ui.appLogic.mgrs.types.MultiKind getMultiKind()
		{
			return multiKind;
		}

		public virtual genrap.ui.appLogic.mgrs.types.UnionSelectedEntity getSelectedAvailable()
		{
			return selectedAvailable;
		}

		public virtual genrap.ui.appLogic.mgrs.types.UnionSelectedEntity getSelectedUnion()
		{
			return selectedUnion;
		}

		public virtual genrap.ui.appLogic.mgrs.types.UnionEntities getAvailable()
		{
			return available;
		}

		public virtual genrap.ui.appLogic.mgrs.types.UnionEntities getUnion()
		{
			return union;
		}

		public virtual genrap.ui.appLogic.mgrs.types.UnionErrorTable getStepErrors()
		{
			return stepErrors;
		}

		public virtual genrap.ufn.intf.types.UFNames getUfnNames()
		{
			return ufnNames;
		}

		public virtual genrap.odl.intf.types.erschema.ODDLSchema getSchema()
		{
			return this.schema;
		}

		public virtual bool getIsUserMode()
		{
			return isUserMode;
		}

		/// <summary>
		/// Copy-on-write: all fields except name are passed through unchanged, so the old state
		/// remains valid and can still be compared with the new one.
		/// </summary>
		public virtual genrap.ui.appLogic.mgrs.types.UnionFirstStepState setName(string name)
		{
			bool retVal_1;
			if (retVal_1 = name != null)
			{
				retVal_1 = true;
			}

			SchemaException.ensure(retVal_1);
			return new UnionFirstStepState(name, isEdit, multiKind, selectedAvailable, selectedUnion, available, union, stepErrors, ufnNames, schema, isUserMode);
		}

		/// <summary>
		/// A bool needs no null check, so the ensure here always passes; setIsUserMode works the
		/// same way.
		/// </summary>
		public virtual genrap.ui.appLogic.mgrs.types.UnionFirstStepState setIsEdit(bool isEdit)
		{
			SchemaException.ensure(true);
			return new UnionFirstStepState(name, isEdit, multiKind, selectedAvailable, selectedUnion, available, union, stepErrors, ufnNames, schema, isUserMode);
		}

		public virtual genrap.ui.appLogic.mgrs.types.UnionFirstStepState setMultiKind(genrap.ui.appLogic.mgrs.types.MultiKind multiKind)
		{
			bool retVal_1;
			if (retVal_1 = multiKind != null)
			{
				retVal_1 = true;
			}

			SchemaException.ensure(retVal_1);
			return new UnionFirstStepState(name, isEdit, multiKind, selectedAvailable, selectedUnion, available, union, stepErrors, ufnNames, schema, isUserMode);
		}

		public virtual genrap.ui.appLogic.mgrs.types.UnionFirstStepState setSelectedAvailable(genrap.ui.appLogic.mgrs.types.UnionSelectedEntity selectedAvailable)
		{
			bool retVal_1;
			if (retVal_1 = selectedAvailable != null)
			{
				retVal_1 = true;
			}

			SchemaException.ensure(retVal_1);
			return new UnionFirstStepState(name, isEdit, multiKind, selectedAvailable, selectedUnion, available, union, stepErrors, ufnNames, schema, isUserMode);
		}

		public virtual genrap.ui.appLogic.mgrs.types.UnionFirstStepState setSelectedUnion(genrap.ui.appLogic.mgrs.types.UnionSelectedEntity selectedUnion)
		{
			bool retVal_1;
			if (retVal_1 = selectedUnion != null)
			{
				retVal_1 = true;
			}

			SchemaException.ensure(retVal_1);
			return new UnionFirstStepState(name, isEdit, multiKind, selectedAvailable, selectedUnion, available, union, stepErrors, ufnNames, schema, isUserMode);
		}

		public virtual genrap.ui.appLogic.mgrs.types.UnionFirstStepState setAvailable(genrap.ui.appLogic.mgrs.types.UnionEntities available)
		{
			bool retVal_1;
			if (retVal_1 = available != null)
			{
				retVal_1 = true;
			}

			SchemaException.ensure(retVal_1);
			return new UnionFirstStepState(name, isEdit, multiKind, selectedAvailable, selectedUnion, available, union, stepErrors, ufnNames, schema, isUserMode);
		}

		public virtual genrap.ui.appLogic.mgrs.types.UnionFirstStepState setUnion(genrap.ui.appLogic.mgrs.types.UnionEntities union)
		{
			bool retVal_1;
			if (retVal_1 = union != null)
			{
				retVal_1 = true;
			}

			SchemaException.ensure(retVal_1);
			return new UnionFirstStepState(name, isEdit, multiKind, selectedAvailable, selectedUnion, available, union, stepErrors, ufnNames, schema, isUserMode);
		}

		/// <summary>
		/// Like the other setters, a null error table is rejected rather than stored, which keeps
		/// GetHashCode free of null checks.
		/// </summary>
		public virtual genrap.ui.appLogic.mgrs.types.UnionFirstStepState setStepErrors(genrap.ui.appLogic.mgrs.types.UnionErrorTable stepErrors)
		{
			bool retVal_1;
			if (retVal_1 = stepErrors != null)
			{
				retVal_1 = true;
			}

			SchemaException.ensure(retVal_1);
			return new UnionFirstStepState(name, isEdit, multiKind, selectedAvailable, selectedUnion, available, union, stepErrors, ufnNames, schema, isUserMode);
		}

		public virtual genrap.ui.appLogic.mgrs.types.UnionFirstStepState setUfnNames(genrap.ufn.intf.types.UFNames ufnNames)
		{
			bool retVal_1;
			if (retVal_1 = ufnNames != null)
			{
				retVal_1 = true;
			}

			SchemaException.ensure(retVal_1);
			return new UnionFirstStepState(name, isEdit, multiKind, selectedAvailable, selectedUnion, available, union, stepErrors, ufnNames, schema, isUserMode);
		}

		public virtual genrap.ui.appLogic.mgrs.types.UnionFirstStepState setSchema(genrap.odl.intf.types.erschema.ODDLSchema schema)
		{
			bool retVal_1;
			if (retVal_1 = schema != null)
			{
				retVal_1 = true;
			}

			SchemaException.ensure(retVal_1);
			return new UnionFirstStepState(name, isEdit, multiKind, selectedAvailable, selectedUnion, available, union, stepErrors, ufnNames, schema, isUserMode);
		}

		public virtual genrap.ui.appLogic.mgrs.types.UnionFirstStepState setIsUserMode(bool isUserMode)
		{
			SchemaException.ensure(true);
			return new UnionFirstStepState(name, isEdit, multiKind, selectedAvailable, selectedUnion, available, union, stepErrors, ufnNames, schema, isUserMode);
		}

		/// <summary>
		/// Equality test.
		/// </summary>
		/// <param name="obj">Other object.</param>
		/// <returns>Result of test.</returns>
		public override bool Equals(object obj)
		{
			int retVal_1;
			// A null or non-UnionFirstStepState argument fails the `is` test, so Equals returns
			// false without reaching eq.
			if (!(obj is UnionFirstStepState) || !eq((UnionFirstStepState) obj))
			{
				retVal_1 = 0;
			}
			else
			{
				retVal_1 = 1;
			}

			return retVal_1 != 0;
		}

		/// <summary>
		/// Equality.
		/// </summary>
		/// <param name="obj">The object to compare to.</param>
		/// <returns>True if the object is equal to this.</returns>
		public virtual bool eq(genrap.ui.appLogic.mgrs.types.UnionFirstStepState obj)
		{
			if (obj == null)
			{
				return false;
			}

			// Identity gives a quick true; otherwise each field is compared in turn.
			if (this == obj)
			{
				return true;
			}

			int retVal_1;
			// Short-circuits at the first differing field, in the order name, isEdit, multiKind,
			// selectedAvailable, selectedUnion, available, union, stepErrors, ufnNames, schema,
			// isUserMode.
			if (!eqName(this, obj) || !eqIsEdit(this, obj) || !eqMultiKind(this, obj) || !eqSelectedAvailable(this, obj) || !eqSelectedUnion(this, obj) || !eqAvailable(this, obj) || !eqUnion(this, obj) || !eqStepErrors(this, obj) || !eqUfnNames(this, obj) || !eqSchema(this, obj) || !eqIsUserMode(this, obj))
			{
				retVal_1 = 0;
			}
			else
			{
				retVal_1 = 1;
			}

			return retVal_1 != 0;
		}

		/// <summary>
		/// Each reference-field helper follows one pattern: two nulls count as equal and one null
		/// as unequal, otherwise the values are compared. Records built through create never hold
		/// nulls, so in practice the value comparison decides.
		/// </summary>
		private static bool eqName(genrap.ui.appLogic.mgrs.types.UnionFirstStepState o1, genrap.ui.appLogic.mgrs.types.UnionFirstStepState o2)
		{
			string v1 = o1.getName();
			string v2 = o2.getName();
			int retVal_3;
			if (v1 == null)
			{
				if (v2 != null)
				{
					retVal_3 = 0;
				}
				else
				{
					retVal_3 = 1;
				}
			}
			else if (v2 == null || !StringImpl.equals(v1, v2))
			{
				retVal_3 = 0;
			}
			else
			{
				retVal_3 = 1;
			}

			return retVal_3 != 0;
		}

		/// <summary>
		/// Plain bool comparison; the same applies to eqIsUserMode.
		/// </summary>
		private static bool eqIsEdit(genrap.ui.appLogic.mgrs.types.UnionFirstStepState o1, genrap.ui.appLogic.mgrs.types.UnionFirstStepState o2)
		{
			bool v1 = o1.getIsEdit();
			bool v2 = o2.getIsEdit();
			return v1 == v2;
		}

		/// <summary>
		/// The remaining reference fields are compared with their own type's eq method, not with
		/// Equals.
		/// </summary>
		private static bool eqMultiKind(genrap.ui.appLogic.mgrs.types.UnionFirstStepState o1, genrap.ui.appLogic.mgrs.types.UnionFirstStepState o2)
		{
			genrap.ui.appLogic.mgrs.types.MultiKind v1 = o1.getMultiKind();
			genrap.ui.appLogic.mgrs.types.MultiKind v2 = o2.getMultiKind();
			int retVal_3;
			if (v1 == null)
			{
				if (v2 != null)
				{
					retVal_3 = 0;
				}
				else
				{
					retVal_3 = 1;
				}
			}
			else if (v2 == null || !v1.eq(v2))
			{
				retVal_3 = 0;
			}
			else
			{
				retVal_3 = 1;
			}

			return retVal_3 != 0;
		}

		private static bool eqSelectedAvailable(genrap.ui.appLogic.mgrs.types.UnionFirstStepState o1, genrap.ui.appLogic.mgrs.types.UnionFirstStepState o2)
		{
			genrap.ui.appLogic.mgrs.types.UnionSelectedEntity v1 = o1.getSelectedAvailable();
			genrap.ui.appLogic.mgrs.types.UnionSelectedEntity v2 = o2.getSelectedAvailable();
			int retVal_3;
			if (v1 == null)
			{
				if (v2 != null)
				{
					retVal_3 = 0;
				}
				else
				{
					retVal_3 = 1;
				}
			}
			else if (v2 == null || !v1.eq(v2))
			{
				retVal_3 = 0;
			}
			else
			{
				retVal_3 = 1;
			}

			return retVal_3 != 0;
		}

		private static bool eqSelectedUnion(genrap.ui.appLogic.mgrs.types.UnionFirstStepState o1, genrap.ui.appLogic.mgrs.types.UnionFirstStepState o2)
		{
			genrap.ui.appLogic.mgrs.types.UnionSelectedEntity v1 = o1.getSelectedUnion();
			genrap.ui.appLogic.mgrs.types.UnionSelectedEntity v2 = o2.getSelectedUnion();
			int retVal_3;
			if (v1 == null)
			{
				if (v2 != null)
				{
					retVal_3 = 0;
				}
				else
				{
					retVal_3 = 1;
				}
			}
			else if (v2 == null || !v1.eq(v2))
			{
				retVal_3 = 0;
			}
			else
			{
				retVal_3 = 1;
			}

			return retVal_3 != 0;
		}

		private static bool eqAvailable(genrap.ui.appLogic.mgrs.types.UnionFirstStepState o1, genrap.ui.appLogic.mgrs.types.UnionFirstStepState o2)
		{
			genrap.ui.appLogic.mgrs.types.UnionEntities v1 = o1.getAvailable();
			genrap.ui.appLogic.mgrs.types.UnionEntities v2 = o2.getAvailable();
			int retVal_3;
			if (v1 == null)
			{
				if (v2 != null)
				{
					retVal_3 = 0;
				}
				else
				{
					retVal_3 = 1;
				}
			}
			else if (v2 == null || !v1.eq(v2))
			{
				retVal_3 = 0;
			}
			else
			{
				retVal_3 = 1;
			}

			return retVal_3 != 0;
		}

		private static bool eqUnion(genrap.ui.appLogic.mgrs.types.UnionFirstStepState o1, genrap.ui.appLogic.mgrs.types.UnionFirstStepState o2)
		{
			genrap.ui.appLogic.mgrs.types.UnionEntities v1 = o1.getUnion();
			genrap.ui.appLogic.mgrs.types.UnionEntities v2 = o2.getUnion();
			int retVal_3;
			if (v1 == null)
			{
				if (v2 != null)
				{
					retVal_3 = 0;
				}
				else
				{
					retVal_3 = 1;
				}
			}
			else if (v2 == null || !v1.eq(v2))
			{
				retVal_3 = 0;
			}
			else
			{
				retVal_3 = 1;
			}

			return retVal_3 != 0;
		}

		private static bool eqStepErrors(genrap.ui.appLogic.mgrs.types.UnionFirstStepState o1, genrap.ui.appLogic.mgrs.types.UnionFirstStepState o2)
		{
			genrap.ui.appLogic.mgrs.types.UnionErrorTable v1 = o1.getStepErrors();
			genrap.ui.appLogic.mgrs.types.UnionErrorTable v2 = o2.getStepErrors();
			int retVal_3;
			if (v1 == null)
			{
				if (v2 != null)
				{
					retVal_3 = 0;
				}
				else
				{
					retVal_3 = 1;
				}
			}
			else if (v2 == null || !v1.eq(v2))
			{
				retVal_3 = 0;
			}
			else
			{
				retVal_3 = 1;
			}

			return retVal_3 != 0;
		}

		private static bool eqUfnNames(genrap.ui.appLogic.mgrs.types.UnionFirstStepState o1, genrap.ui.appLogic.mgrs.types.UnionFirstStepState o2)
		{
			genrap.ufn.intf.types.UFNames v1 = o1.getUfnNames();
			genrap.ufn.intf.types.UFNames v2 = o2.getUfnNames();
			int retVal_3;
			if (v1 == null)
			{
				if (v2 != null)
				{
					retVal_3 = 0;
				}
				else
				{
					retVal_3 = 1;
				}
			}
			else if (v2 == null || !v1.eq(v2))
			{
				retVal_3 = 0;
			}
			else
			{
				retVal_3 = 1;
			}

			return retVal_3 != 0;
		}

		private static bool eqSchema(genrap.ui.appLogic.mgrs.types.UnionFirstStepState o1, genrap.ui.appLogic.mgrs.types.UnionFirstStepState o2)
		{
			genrap.odl.intf.types.erschema.ODDLSchema v1 = o1.getSchema();
			genrap.odl.intf.types.erschema.ODDLSchema v2 = o2.getSchema();
			int retVal_3;
			if (v1 == null)
			{
				if (v2 != null)
				{
					retVal_3 = 0;
				}
				else
				{
					retVal_3 = 1;
				}
			}
			else if (v2 == null || !v1.eq(v2))
			{
				retVal_3 = 0;
			}
			else
			{
				retVal_3 = 1;
			}

			return retVal_3 != 0;
		}

		private static bool eqIsUserMode(genrap.ui.appLogic.mgrs.types.UnionFirstStepState o1, genrap.ui.appLogic.mgrs.types.UnionFirstStepState o2)
		{
			bool v1 = o1.getIsUserMode();
			bool v2 = o2.getIsUserMode();
			return v1 == v2;
		}

		/// <returns>String representing object.</returns>
		public override string ToString()
		{
			// Produces text like {name=..., isEdit=true, multiKind=..., ..., isUserMode=false},
			// listing fields in declaration order and rendering each one through its own ToString.
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("name=");
			sb.append(getName());
			sb.append(", ");
			sb.append("isEdit=");
			sb.append(getIsEdit());
			sb.append(", ");
			sb.append("multiKind=");
			sb.append(getMultiKind());
			sb.append(", ");
			sb.append("selectedAvailable=");
			sb.append(getSelectedAvailable());
			sb.append(", ");
			sb.append("selectedUnion=");
			sb.append(getSelectedUnion());
			sb.append(", ");
			sb.append("available=");
			sb.append(getAvailable());
			sb.append(", ");
			sb.append("union=");
			sb.append(getUnion());
			sb.append(", ");
			sb.append("stepErrors=");
			sb.append(getStepErrors());
			sb.append(", ");
			sb.append("ufnNames=");
			sb.append(getUfnNames());
			sb.append(", ");
			sb.append("schema=");
			sb.append(getSchema());
			sb.append(", ");
			sb.append("isUserMode=");
			sb.append(getIsUserMode());
			sb.append("}");
			return sb.ToString();
		}

		/// <summary>
		/// Returns a hash code value for the object.
		/// </summary>
		/// <returns>Hash value.</returns>
		public override int GetHashCode()
		{
			// Computed once per record; the cached value never goes stale because every field is
			// readonly.
			if (hash == 0)
			{
				int result = TYPE_HASH;
				// Each field's hash is offset by its own constant before the XOR, so two fields
				// with equal hashes do not simply cancel each other out.
				result ^= StringImpl.hashCode(name) + (-605825061);
				// The true and false constants are bitwise complements of each other (~1789957028
				// is -1789957029), so flipping isEdit flips every bit of its contribution;
				// isUserMode below works the same way.
				result ^= (isEdit) ? ((+1789957028)) : ((-1789957029));
				// No null checks are needed here because create and the setters never let a null
				// reference field into a record.
				result ^= multiKind.GetHashCode() + (-443501283);
				result ^= selectedAvailable.GetHashCode() + (965950238);
				result ^= selectedUnion.GetHashCode() + (-1516406364);
				result ^= available.GetHashCode() + (29818745);
				result ^= union.GetHashCode() + (-1593859201);
				result ^= stepErrors.GetHashCode() + (200555175);
				result ^= ufnNames.GetHashCode() + (-193704293);
				result ^= schema.GetHashCode() + (2062515953);
				result ^= (isUserMode) ? ((+1140556968)) : ((-1140556969));

				// XORing eleven terms can happen to yield 0, which would look like "not computed";
				// storing TYPE_HASH instead keeps the cache working.
				if (result == 0)
				{
					result = TYPE_HASH; // Make sure there's no recalculation of hash.
				}

				this.hash = result;
			}

			return hash;
		}

		/// <summary>
		/// Creates and returns a copy of this object.
		/// </summary>
		/// <returns>A clone of this instance.</returns>
		public virtual object MemberwiseClone()
		{
			// base.MemberwiseClone makes a shallow copy, so the clone shares every field object
			// and keeps the cached hash.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
