namespace genrap.ui.appLogic.mgrs.types
{
	using System;
	using schema.runtime;
	using schema.runtime.err;
	using schema.runtime.@internal.datatypes;
	using com.ms.vjsharp.lang;
	using schema.runtime.datatypes;
	/// <public />
	/// <summary>
	/// Representation of a list of objects.
	/// </summary>
	public class UnionFirstStepExtCmds : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// The empty list.
		/// </summary>
		public static readonly genrap.ui.appLogic.mgrs.types.UnionFirstStepExtCmds EMPTY = new genrap.ui.appLogic.mgrs.types.UnionFirstStepExtCmds();
		/// <summary>
		/// The wrapped array is never reassigned. Every edit below builds a new list around the
		/// array that the operation returns.
		/// </summary>
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		private UnionFirstStepExtCmds(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}

		/// <summary>
		/// Creates an empty list.
		/// </summary>
		public UnionFirstStepExtCmds() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}

		/// <summary>
		/// Equality.
		/// </summary>
		/// <param name="obj">The object to compare to.</param>
		/// <returns>True if the object is equal to this.</returns>
		public virtual bool eq(genrap.ui.appLogic.mgrs.types.UnionFirstStepExtCmds obj)
		{
			// Requires a non-null argument, because obj.arr is read without a check. Equals
			// filters out null and other types before calling this.
			return arr.Equals(obj.arr);
		}

		/// <summary>
		/// Equality test.
		/// </summary>
		/// <param name="obj">Other object.</param>
		/// <returns>Result of test.</returns>
		public override bool Equals(object obj)
		{
			int retVal_1;
			// The type test comes first, so null or another type gives false before eq is reached.
			if (!(obj is UnionFirstStepExtCmds) || !eq((UnionFirstStepExtCmds) obj))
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
		/// Returns the size of the list.
		/// </summary>
		/// <returns>size of list (number of elements).</returns>
		public virtual int size()
		{
			return arr.size();
		}

		/// <summary>
		/// Appends the given element to the end of the list.
		/// </summary>
		/// <param name="elem">The element to add.</param>
		/// <returns>The new list.</returns>
		public virtual genrap.ui.appLogic.mgrs.types.UnionFirstStepExtCmds add(genrap.ui.appLogic.mgrs.types.UnionFirstStepExtCmd elem)
		{
			bool retVal_1;
			if (retVal_1 = elem != null)
			{
				retVal_1 = true;
			}

			// Null elements are rejected here, so a list built through add, put or insert never
			// holds null.
			SchemaException.ensure(retVal_1);
			return new genrap.ui.appLogic.mgrs.types.UnionFirstStepExtCmds(arr.add(elem));
		}

		/// <summary>
		/// Puts an element at the given index.
		/// </summary>
		/// <param name="i">index.</param>
		/// <param name="elem">element to replace the current one.</param>
		/// <returns>The new list.</returns>
		public virtual genrap.ui.appLogic.mgrs.types.UnionFirstStepExtCmds put(int i, genrap.ui.appLogic.mgrs.types.UnionFirstStepExtCmd elem)
		{
			bool retVal_1;
			if (retVal_1 = elem != null)
			{
				retVal_1 = true;
			}

			// This is the same null rule as add. Without it, get could return null to callers that
			// expect a command.
			SchemaException.ensure(retVal_1);
			return new genrap.ui.appLogic.mgrs.types.UnionFirstStepExtCmds(arr.put(i, elem));
		}

		/// <summary>
		/// Inserts an element at the given position.
		/// </summary>
		/// <param name="pos">position to insert at.</param>
		/// <param name="elem">element to insert.</param>
		/// <returns>The new list.</returns>
		public virtual genrap.ui.appLogic.mgrs.types.UnionFirstStepExtCmds insert(int pos, genrap.ui.appLogic.mgrs.types.UnionFirstStepExtCmd elem)
		{
			bool retVal_1;
			if (retVal_1 = elem != null)
			{
				retVal_1 = true;
			}

			SchemaException.ensure(retVal_1);
			return new genrap.ui.appLogic.mgrs.types.UnionFirstStepExtCmds(arr.insert(pos, elem));
		}

		/// <summary>
		/// Removes the element at the given index.
		/// </summary>
		/// <param name="index">index to remove.</param>
		/// <returns>The new list.</returns>
		public virtual genrap.ui.appLogic.mgrs.types.UnionFirstStepExtCmds remove(int index)
		{
			return new genrap.ui.appLogic.mgrs.types.UnionFirstStepExtCmds(arr.remove(index));
		}

		/// <summary>
		/// Moves an element between indexes.
		/// </summary>
		/// <param name="oldpos">old position.</param>
		/// <param name="newpos">new position.</param>
		/// <returns>The new list.</returns>
		public virtual genrap.ui.appLogic.mgrs.types.UnionFirstStepExtCmds move(int oldpos, int newpos)
		{
			return new genrap.ui.appLogic.mgrs.types.UnionFirstStepExtCmds(arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Concatenation.
		/// </summary>
		/// <param name="obj">List to concatenate with.</param>
		/// <returns>The new list.</returns>
		public virtual genrap.ui.appLogic.mgrs.types.UnionFirstStepExtCmds concat(genrap.ui.appLogic.mgrs.types.UnionFirstStepExtCmds obj)
		{
			// If obj is empty, this same instance is returned unchanged. A null obj throws on
			// obj.size().
			genrap.ui.appLogic.mgrs.types.UnionFirstStepExtCmds retVal_1 = this;
			for (int i = 0; i < obj.size(); i++)
			{
				// Each element goes through add, so the null rule still holds, and each step
				// builds an intermediate list.
				retVal_1 = retVal_1.add(obj.get(i));
			}

			return retVal_1;
		}

		/// <summary>
		/// Returns the element at the given index.
		/// </summary>
		/// <param name="ix">index.</param>
		/// <returns>The element.</returns>
		public virtual genrap.ui.appLogic.mgrs.types.UnionFirstStepExtCmd get(int ix)
		{
			// The cast holds because only UnionFirstStepExtCmd elements are ever stored.
			return (UnionFirstStepExtCmd) arr.get(ix);
		}

		/// <summary>
		/// Finds the index of the given element.
		/// </summary>
		/// <param name="elem">element to search for.</param>
		/// <returns>The index of the first occurrence of the given element; -1 if the list does not contain the element.</returns>
		public virtual int find(genrap.ui.appLogic.mgrs.types.UnionFirstStepExtCmd elem)
		{
			// Returns -1 when the element is absent. Matching is done by the array.
			return arr.find(elem);
		}

		/// <summary>
		/// Returns a string representation.
		/// </summary>
		/// <returns>Object represented as string.</returns>
		public override string ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("[");
			for (int i = 0; i < size(); i++)
			{
				sb.append(get(i));
				// A separator goes only between elements. Three elements give "[a, b, c]" and an
				// empty list gives "[]".
				if (i < (size() - 1))
				{
					sb.append(", ");
				}
			}

			sb.append("]");
			return sb.ToString();
		}

		/// <summary>
		/// Returns a hash code value for the object.
		/// </summary>
		/// <returns>Hash value.</returns>
		public override int GetHashCode()
		{
			// Hashes the array, so two lists that are equal under eq also hash alike.
			return arr.GetHashCode();
		}

		/// <summary>
		/// Creates and returns a copy of this object.
		/// </summary>
		/// <returns>A clone of this instance.</returns>
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <public />
		/// <summary>
		/// Interface for accumulators.
		/// </summary>
		[com.ms.vjsharp.cor.JavaInterface]
		public interface AccIntfFunc
		{
			void post(genrap.ui.appLogic.mgrs.types.UnionFirstStepExtCmd cmd);
		}


		/// <public />
		/// <summary>
		/// Class for accumulators.
		/// </summary>
		public class AccST : genrap.ui.appLogic.mgrs.types.UnionFirstStepExtCmds.AccIntfFunc
		{
			private genrap.ui.appLogic.mgrs.types.UnionFirstStepExtCmds resOrNull;
			public virtual genrap.ui.appLogic.mgrs.types.UnionFirstStepExtCmds getResult()
			{
				genrap.ui.appLogic.mgrs.types.UnionFirstStepExtCmds retVal_1 = this.resOrNull;
				// The result is cleared before the check. A second call therefore sees null and
				// fails the ensure.
				this.resOrNull = null;
				bool retVal_2;
				if (retVal_2 = retVal_1 != null)
				{
					retVal_2 = true;
				}

				ocean.common.Err.ensure(retVal_2);
				return retVal_1;
			}

			public virtual void post(genrap.ui.appLogic.mgrs.types.UnionFirstStepExtCmd cmd)
			{
				genrap.ui.appLogic.mgrs.types.UnionFirstStepExtCmds retVal_1 = this.resOrNull;
				bool retVal_2;
				if (retVal_2 = retVal_1 != null)
				{
					retVal_2 = true;
				}

				// Posting after getResult fails here, because resOrNull has been set to null.
				ocean.common.Err.ensure(retVal_2);
				retVal_1 = retVal_1.add(cmd);
				this.resOrNull = retVal_1;
			}

			public AccST()
			{
				this.resOrNull = UnionFirstStepExtCmds.EMPTY;
			}

			/// <summary>
			/// Creates and returns a copy of this object.
			/// </summary>
			/// <returns>A clone of this instance.</returns>
			new public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			/// <returns>String representing object.</returns>
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
	}
}
