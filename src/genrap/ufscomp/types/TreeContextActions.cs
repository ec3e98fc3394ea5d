/*
 * Holds one of two immutable states for a tree node's context actions: empty, or a
 * TreeContextActionMatrix of flags. The private variant field tells which state it is (0 for
 * empty, 1 for actions), and value carries the matrix only for variant 1. Callers build instances
 * through createEmpty, createActions or mkActions, test the state with isEmpty or isActions, and
 * call asActions only after isActions is true. Equality and the cached hash both combine variant
 * with value.
 */
using System;
using schema.runtime.err;
using schema.runtime;
using java.io;
using java.lang;
using java.math;
using java.util;
using schema.runtime.datatypes;
using genrap.ufn.intf.types;

namespace genrap.ufscomp.types
{
	public class TreeContextActions : ImmObject
	{
		private const int TYPE_HASH = 1015089068;
		private int hash;


		/// <summary>
		/// The only variant-0 instance; createEmpty hands out this same object on every call.
		/// </summary>
		private static readonly TreeContextActions CONST_EMPTY = new TreeContextActions(0);


		private readonly int variant;
		private readonly object value;

		private TreeContextActions(int variant)
		{
			hash = 0;
			this.variant = variant;
			this.value = null;
		}

		private TreeContextActions(int variant, object value)
		{
			hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static TreeContextActions createEmpty()
		{
			return CONST_EMPTY;
		}

		public static TreeContextActions createActions(TreeContextActionMatrix value)
		{
			return new TreeContextActions(1, value);
		}

		/// <summary>
		/// All seventeen flags are bool, so they must stay in the same order as
		/// TreeContextActionMatrix.create's parameters; a swapped pair still compiles but sets the
		/// wrong flag.
		/// </summary>
		public static TreeContextActions mkActions(
			bool insert,
			bool insertSpecial,
			bool newFolder,
			bool moveToFolder,
			bool ufName,
			bool autoAddUFName,
			bool defaultFormat,
			bool favourites,
			bool primaryKey,
			bool addColumn,
			bool addRel,
			bool addParam,
			bool remove,
			bool removeParam,
			bool properties,
			bool addFilterEnt,
			bool addUnionEnt
			)
		{
			return
			   TreeContextActions.createActions(
				  TreeContextActionMatrix.create(
					  insert,
					  insertSpecial,
					  newFolder,
					  moveToFolder,
					  ufName,
					  autoAddUFName,
					  defaultFormat,
					  favourites,
					  primaryKey,
					  addColumn,
					  addRel,
					  addParam,
					  remove,
					  removeParam,
					  properties,
					  addFilterEnt,
					  addUnionEnt
					  )
				  );
		}

		public virtual bool isEmpty()
		{
			return (variant == 0);
		}

		public virtual bool isActions()
		{
			return (variant == 1);
		}

		public virtual TreeContextActionMatrix asActions()
		{
			// Requires the actions variant; calling this on the empty instance fails the ensure
			// check.
			SchemaException.ensure(this.isActions());
			return (TreeContextActionMatrix)value;
		}

		public virtual void match()
		{
			if (isEmpty())
			{
				// nop
			}
			else if (isActions())
			{
				// nop
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}

		public virtual void matchUnpack()
		{
			if (isEmpty())
			{
				// nop
			}
			else if (isActions())
			{
				TreeContextActionMatrix
					actions = this.asActions();
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}

		public override string ToString()
		{
			if (isEmpty())
			{
				return "empty";
			}

			if (isActions())
			{
				return "actions(" + asActions() + ")";
			}


			throw SchemaException.err();
		}

		public virtual bool eq(TreeContextActions obj)
		{
			if (obj == null)
			{
				return false; // (optimization)
			}

			if (this == obj)
			{
				return true; // (copy)
			}


			// Empty instances match only other variant-0 instances, where both values are null;
			// actions instances match when their matrices are Equals-equal.
			return ((variant == obj.variant) && ((value == null) ? (obj.value == null) : ((obj.value != null) && value.Equals(obj.value))));
		}

		public override bool Equals(object obj)
		{
			return ((obj is TreeContextActions) && eq((TreeContextActions)obj));
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Worked example: empty gives (0*-79)+1601 = 1601 XOR TYPE_HASH; actions gives
				// (1*-78)+1601 = 1523 XOR the matrix's hash.
				int val = (((variant * (variant - 79)) + 1601) ^ ((value != null) ? (value is string ? ((string)value).GetHashCode() : value.GetHashCode()) : TYPE_HASH));
				// Zero marks "not yet computed", so a computed zero is replaced by TYPE_HASH to
				// keep the cache from recomputing on every call.
				hash = (val != 0) ? val : TYPE_HASH;
			}

			return hash;
		}
	}
}
