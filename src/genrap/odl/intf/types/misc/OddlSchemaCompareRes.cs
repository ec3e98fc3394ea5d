/*
 * Represents the result of comparing two schemas as a three-way tagged value. Variant 0, subset,
 * and variant 1, differentMapping, are shared instances with no payload, while variant 2,
 * conflicts, wraps an AllCompareConflicts. mkConflicts builds that payload from three
 * CompareConflicts through AllCompareConflicts.create and passes it to createConflicts. The is
 * methods test the variant, asConflicts reads the payload after a check, and eq, ToString and the
 * cached hash switch on the same variant number.
 */
using System;
using com.ms.vjsharp.util;
using com.ms.vjsharp.lang;
using schema.runtime.err;
using ocean.common;
using genrap.odl.intf.types;
using schema.runtime.datatypes;

namespace genrap.odl.intf.types.misc
{
	public class OddlSchemaCompareRes : ImmObject
	{
		private const int TYPE_HASH = 1440444761;
		private int hash = 0;

		/// <summary>
		/// createSubset and createDifferentMapping return these shared instances, so those results
		/// can be compared by reference.
		/// </summary>
		private static readonly OddlSchemaCompareRes CONST_SUBSET = new OddlSchemaCompareRes(0);

		private static readonly OddlSchemaCompareRes CONST_DIFFERENTMAPPING = new OddlSchemaCompareRes(1);

		private readonly int variant;
		private readonly System.Object value_Renamed;

		private OddlSchemaCompareRes(int variant)
		{
			hash = 0;
			this.variant = variant;
			value_Renamed = null;
		}

		private OddlSchemaCompareRes(int variant, System.Object value)
		{
			hash = 0;
			if (value == null)
			{
				SchemaException.ensure(false);
			}
			this.variant = variant;
			this.value_Renamed = value;
		}

		public static OddlSchemaCompareRes createSubset()
		{
			return CONST_SUBSET;
		}

		public static OddlSchemaCompareRes createDifferentMapping()
		{
			return CONST_DIFFERENTMAPPING;
		}

		/// <summary>
		/// A null value reaches the payload constructor, which passes it to
		/// SchemaException.ensure(false).
		/// </summary>
		public static OddlSchemaCompareRes createConflicts(AllCompareConflicts value)
		{
			return new OddlSchemaCompareRes(2, value);
		}

		/// <summary>
		/// Bundles the entity, function and relation conflicts into one AllCompareConflicts and
		/// wraps it as a conflicts result.
		/// </summary>
		public static OddlSchemaCompareRes mkConflicts(CompareConflicts ents, CompareConflicts funcs, CompareConflicts rels)
		{
			return createConflicts(AllCompareConflicts.create(ents, funcs, rels));
		}

		public virtual bool isSubset()
		{
			return this.variant == 0;
		}

		public virtual bool isDifferentMapping()
		{
			return this.variant == 1;
		}

		public virtual bool isConflicts()
		{
			return this.variant == 2;
		}

		public virtual AllCompareConflicts asConflicts()
		{
			// Calling this on a subset or differentMapping result sends false to
			// SchemaException.ensure before the cast.
			SchemaException.ensure(isConflicts());
			return (AllCompareConflicts)value_Renamed;
		}

		public virtual void  match()
		{
			if (isSubset())
			{
			}
			else if (isDifferentMapping())
			{
			}
			else if (isConflicts())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}

		/// <summary>
		/// Only the conflicts case does work here, calling asConflicts for its variant check and
		/// discarding the payload.
		/// </summary>
		public virtual void  matchUnpack()
		{
			if (isSubset())
			{
			}
			else if (isDifferentMapping())
			{
			}
			else if (isConflicts())
			{
				asConflicts();
			}
			else
			{
				throw Err.errM(this);
			}
		}

		public override System.String ToString()
		{
			if (isSubset())
			{
				return "subset";
			}
			else if (isDifferentMapping())
			{
				return "differentMapping";
			}
			else if (isConflicts())
			{
				// The payload's own string form appears between the parentheses, as in
				// conflicts(...).
				return "conflicts(" + asConflicts() + ")";
			}
			else
			{
				throw SchemaException.err();
			}
		}


		public virtual bool eq(OddlSchemaCompareRes obj)
		{
			OddlSchemaCompareRes o1;
			OddlSchemaCompareRes o2;
			if (obj == null)
			{
				return false;
			}
			if ((System.Object) this == (System.Object) obj)
			{
				return true;
			}
			if (variant == obj.variant)
			{
				o1 = this;
				o2 = obj;
				// Subset and differentMapping values of the same variant both have null payloads
				// and match. Conflicts values compare their AllCompareConflicts payloads with
				// Equals.
				return (o1.value_Renamed == null)?(o2.value_Renamed == null):(o2.value_Renamed != null && o1.value_Renamed.Equals(o2.value_Renamed));
			}
			return false;
		}

		public  override bool Equals(System.Object obj)
		{
			if (!(obj is OddlSchemaCompareRes) || !eq((OddlSchemaCompareRes) obj))
			{
				return false;
			}
			return true;
		}

		public  override int GetHashCode()
		{
			System.Object value_Renamed;
			if (hash == 0)
			{
				// Variant seeds: 0 gives 1601, 1 gives 1523, and 2 gives 2*(2-79)+1601 = 1447.
				// Payload-free variants are then XORed with TYPE_HASH, and conflicts with its
				// payload's hash.
				int aggrHash = variant * (variant - 79) + 1601;
				value_Renamed = this.value_Renamed;
				if (value_Renamed != null)
				{
					aggrHash ^= (!(value_Renamed is System.String) ? value_Renamed.GetHashCode() : StringImpl.hashCode((System.String) value_Renamed)
						);
				}
				else
				{
					aggrHash ^= TYPE_HASH;
				}
				// A computed 0 would read as "not cached", so TYPE_HASH is stored instead.
				hash = (aggrHash != 0)?aggrHash:TYPE_HASH;
			}
			return (int) hash;
		}
	}
}
