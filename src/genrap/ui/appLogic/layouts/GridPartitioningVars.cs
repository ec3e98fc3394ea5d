/*
 * Holds six values (a double, two ints, a bool and two GridPartialElems) as an immutable record
 * with value equality and a lazily cached hash. Instances come from create, which rejects null
 * GridPartialElems. Each set method builds a new instance with one field replaced and leaves the
 * receiver as it was. Equals goes through eq, which compares the fields in declaration order.
 * GetHashCode mixes the same six fields into a seed and stores the result.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.util;
using genrap.ui.appLogic.layouts;
using java.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.appLogic.layouts
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class GridPartitioningVars : ImmObject
	{
		/// <summary>
		/// Cached hash code, where 0 means not yet computed. It is not readonly so that GetHashCode
		/// can fill it on first use.
		/// </summary>
		private int hash;

		/// <summary>
		/// Same number as the seed and the nonzero fallback written literally in GetHashCode. Keep
		/// the two in step if either one changes.
		/// </summary>
		private const int TYPE_HASH = 1506792074;

		private readonly double elemValue;

		private readonly int begin;

		private readonly int end;

		private readonly bool firstElem;

		private readonly GridPartialElems partitions;

		private readonly GridPartialElems elemsArray;

		/// <summary>
		/// Private and unchecked, so the null rules depend on callers going through create or the
		/// set methods.
		/// </summary>
		private GridPartitioningVars(double elemValue, int begin, int end, bool firstElem, GridPartialElems partitions, GridPartialElems elemsArray)
		{
			hash = 0;
			this.elemValue = elemValue;
			this.begin = begin;
			this.end = end;
			this.firstElem = firstElem;
			this.partitions = partitions;
			this.elemsArray = elemsArray;
		}

		public static GridPartitioningVars create(double elemValue, int begin, int end, bool firstElem, GridPartialElems partitions, GridPartialElems elemsArray)
		{
			// These four checks are constant true, so any elemValue (including negative or NaN),
			// begin, end and firstElem is accepted. Only the two GridPartialElems must be
			// non-null.
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(partitions != null);
			SchemaException.ensure(elemsArray != null);
			return new GridPartitioningVars(elemValue, begin, end, firstElem, partitions, elemsArray);
		}

		public virtual double getElemValue()
		{
			return elemValue;
		}

		public virtual int getBegin()
		{
			return begin;
		}

		public virtual int getEnd()
		{
			return end;
		}

		public virtual bool getFirstElem()
		{
			return firstElem;
		}

		public virtual GridPartialElems getPartitions()
		{
			return partitions;
		}

		public virtual GridPartialElems getElemsArray()
		{
			return elemsArray;
		}

		/// <summary>
		/// Returns a fresh instance that shares the existing partitions and elemsArray references,
		/// so callers must keep the returned value.
		/// </summary>
		public virtual GridPartitioningVars setElemValue(double elemValue)
		{
			SchemaException.ensure(true);
			return new GridPartitioningVars(elemValue, begin, end, firstElem, partitions, elemsArray);
		}

		public virtual GridPartitioningVars setBegin(int begin)
		{
			SchemaException.ensure(true);
			return new GridPartitioningVars(elemValue, begin, end, firstElem, partitions, elemsArray);
		}

		public virtual GridPartitioningVars setEnd(int end)
		{
			SchemaException.ensure(true);
			return new GridPartitioningVars(elemValue, begin, end, firstElem, partitions, elemsArray);
		}

		public virtual GridPartitioningVars setFirstElem(bool firstElem)
		{
			SchemaException.ensure(true);
			return new GridPartitioningVars(elemValue, begin, end, firstElem, partitions, elemsArray);
		}

		/// <summary>
		/// Keeps the create invariant by rejecting a null partitions here as well.
		/// </summary>
		public virtual GridPartitioningVars setPartitions(GridPartialElems partitions)
		{
			SchemaException.ensure(partitions != null);
			return new GridPartitioningVars(elemValue, begin, end, firstElem, partitions, elemsArray);
		}

		public virtual GridPartitioningVars setElemsArray(GridPartialElems elemsArray)
		{
			SchemaException.ensure(elemsArray != null);
			return new GridPartitioningVars(elemValue, begin, end, firstElem, partitions, elemsArray);
		}

		public override bool Equals(object obj)
		{
			// A null argument or an object of another type yields false before eq is reached.
			return obj is GridPartitioningVars && eq((GridPartitioningVars)obj);
		}

		public virtual bool eq(GridPartitioningVars obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Stops at the first field that differs.
			return eqElemValue(this, obj) && eqBegin(this, obj) && eqEnd(this, obj) && eqFirstElem(this, obj) && eqPartitions(this, obj) && eqElemsArray(this, obj);
		}

		private static bool eqElemValue(GridPartitioningVars o1, GridPartitioningVars o2)
		{
			// Plain double comparison, so a NaN elemValue makes an instance unequal to a
			// field-for-field copy. Only the same-reference shortcut above still returns true.
			return o1.getElemValue() == o2.getElemValue();
		}

		private static bool eqBegin(GridPartitioningVars o1, GridPartitioningVars o2)
		{
			return o1.getBegin() == o2.getBegin();
		}

		private static bool eqEnd(GridPartitioningVars o1, GridPartitioningVars o2)
		{
			return o1.getEnd() == o2.getEnd();
		}

		private static bool eqFirstElem(GridPartitioningVars o1, GridPartitioningVars o2)
		{
			return o1.getFirstElem() == o2.getFirstElem();
		}

		private static bool eqPartitions(GridPartitioningVars o1, GridPartitioningVars o2)
		{
			GridPartialElems partitions = o1.getPartitions();
			GridPartialElems partitions2 = o2.getPartitions();
			bool result;
			// Both branches accept null, but create and the set methods never let null in. In
			// practice this delegates to GridPartialElems.eq.
			if (partitions == null)
			{
				result = (partitions2 == null);
			}
			else
			{
				result = (partitions2 != null && partitions.eq(partitions2));
			}
			return result;
		}

		private static bool eqElemsArray(GridPartitioningVars o1, GridPartitioningVars o2)
		{
			GridPartialElems elemsArray = o1.getElemsArray();
			GridPartialElems elemsArray2 = o2.getElemsArray();
			bool result;
			if (elemsArray == null)
			{
				result = (elemsArray2 == null);
			}
			else
			{
				result = (elemsArray2 != null && elemsArray.eq(elemsArray2));
			}
			return result;
		}

		public override string ToString()
		{
			// Produces text like {elemValue=1.5, begin=0, end=3, firstElem=true, partitions=...,
			// elemsArray=...}, with the two GridPartialElems shown by their own string form.
			StringBuffer stringBuffer = new StringBuffer();
			stringBuffer.append("{");
			stringBuffer.append("elemValue=");
			stringBuffer.append(getElemValue());
			stringBuffer.append(", ");
			stringBuffer.append("begin=");
			stringBuffer.append(getBegin());
			stringBuffer.append(", ");
			stringBuffer.append("end=");
			stringBuffer.append(getEnd());
			stringBuffer.append(", ");
			stringBuffer.append("firstElem=");
			stringBuffer.append(getFirstElem());
			stringBuffer.append(", ");
			stringBuffer.append("partitions=");
			stringBuffer.append(getPartitions());
			stringBuffer.append(", ");
			stringBuffer.append("elemsArray=");
			stringBuffer.append(getElemsArray());
			stringBuffer.append("}");
			return stringBuffer.ToString();
		}

		public override int GetHashCode()
		{
			// Computed only while the cache is still 0. Concurrent first calls each compute the
			// same value from the readonly fields.
			if (hash == 0)
			{
				int num = 1506792074;
				// elemValue contributes through two Utilities.doubleToInt results XORed together:
				// one of the value itself and one of the value times -2147483648.
				num ^= (Utilities.doubleToInt(elemValue) ^ Utilities.doubleToInt(elemValue * -2147483648.0)) + 490957778;
				num ^= begin + -1611676327;
				num ^= end + 1227374987;
				// firstElem selects one of two fixed constants instead of 0 or 1.
				num ^= ((!firstElem) ? -896298768 : 896298767);
				// Called without a null check because create guarantees both GridPartialElems are
				// non-null.
				num ^= partitions.GetHashCode() + -2054001639;
				num ^= elemsArray.GetHashCode() + -1159309499;
				// A result of 0 becomes the seed, so 0 stays reserved as the not-yet-computed
				// marker.
				hash = ((num != 0) ? num : 1506792074);
			}
			return hash;
		}
	}
}
