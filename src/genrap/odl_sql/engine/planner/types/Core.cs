/*
 * Groups seven parts into one immutable value: the tables, the values, the filter expressions, a
 * grouping flag, an optional Subcore, the aggregate extensions and the simple detail aggregates.
 * create checks that every part except the flag and the Subcore is non-null. The Subcore may be
 * null and is read with tryGetSubcore. Each setter copies all other fields into a new Core, so a
 * change never touches an existing instance. Equality compares the seven parts in declaration
 * order and stops at the first mismatch, and the hash mixes all seven and is cached after the
 * first call.
 */
#pragma warning disable 108, 114, 439, 628, 1591

namespace genrap.odl_sql.engine.planner.types
{
	using java.lang;
	using com.ms.vjsharp.lang;
	using com.ms.vjsharp.util;
	using com.ms.vjsharp.cor;
	
	using genrap.odl.intf.types.datatypes;
	using ocean.common;
	using schema.runtime.err;

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Core : schema.runtime.datatypes.ImmObject
	{
		private static readonly int TYPE_HASH = 2106303;
		/// <summary>
		/// Cached hash code; zero means it has not been computed yet.
		/// </summary>
		private int hash;
		private readonly CTables tables;
		private readonly CValues values;
		private readonly CExprs filters;
		private readonly bool isGroupped;
		/// <summary>
		/// The only reference field allowed to be null.
		/// </summary>
		private readonly Subcore subcore;
		private readonly CoreAggrExts aggrExts;
		private readonly CSimpleAggrExprs simpleDetailAggrs;

		/// <summary>
		/// Copies the arguments without checks; create and the setters validate first.
		/// </summary>
		private Core(CTables tables, CValues values, CExprs filters, bool isGroupped, Subcore subcore, CoreAggrExts aggrExts, CSimpleAggrExprs simpleDetailAggrs)
		{
			this.hash = 0;
			this.tables = tables;
			this.values = values;
			this.filters = filters;
			this.isGroupped = isGroupped;
			this.subcore = subcore;
			this.aggrExts = aggrExts;
			this.simpleDetailAggrs = simpleDetailAggrs;
		}
		
		public static Core create(CTables tables, CValues values, CExprs filters, bool isGroupped, Subcore subcoreOrNull, CoreAggrExts aggrExts, CSimpleAggrExprs simpleDetailAggrs)
		{
			SchemaException.ensure(tables != null);
			SchemaException.ensure(values != null);
			SchemaException.ensure(filters != null);
			SchemaException.ensure(true);
			SchemaException.ensure(aggrExts != null);
			SchemaException.ensure(simpleDetailAggrs != null);
			return new Core(tables, values, filters, isGroupped, subcoreOrNull, aggrExts, simpleDetailAggrs);
		}
		
		public virtual CTables getTables() { return tables; }
		public virtual CValues getValues() { return values; }
		public virtual CExprs getFilters() { return filters; }
		public virtual bool getIsGroupped() { return isGroupped; }
		/// <summary>
		/// Returns null when the core has no Subcore.
		/// </summary>
		public virtual Subcore tryGetSubcore() { return subcore; }
		public virtual CoreAggrExts getAggrExts() { return aggrExts; }
		public virtual CSimpleAggrExprs getSimpleDetailAggrs() { return simpleDetailAggrs; }
		
		/// <summary>
		/// Callers must keep the returned Core; a setter whose result is ignored has no effect.
		/// </summary>
		public virtual Core setTables(CTables tables)
		{
			SchemaException.ensure(tables != null);
			return new Core(tables, values, filters, isGroupped, subcore, aggrExts, simpleDetailAggrs);
		}
		
		public virtual Core setValues(CValues values)
		{
			SchemaException.ensure(values != null);
			return new Core(tables, values, filters, isGroupped, subcore, aggrExts, simpleDetailAggrs);
		}
		
		public virtual Core setFilters(CExprs filters)
		{
			SchemaException.ensure(filters != null);
			return new Core(tables, values, filters, isGroupped, subcore, aggrExts, simpleDetailAggrs);
		}
		
		public virtual Core setIsGroupped(bool isGroupped)
		{
			SchemaException.ensure(true);
			return new Core(tables, values, filters, isGroupped, subcore, aggrExts, simpleDetailAggrs);
		}
		
		/// <summary>
		/// Passing null removes the Subcore; this is the only setter that checks no argument.
		/// </summary>
		public virtual Core setSubcore(Subcore subcoreOrNull)
		{
			return new Core(tables, values, filters, isGroupped, subcoreOrNull, aggrExts, simpleDetailAggrs);
		}
		
		public virtual Core setAggrExts(CoreAggrExts aggrExts)
		{
			SchemaException.ensure(aggrExts != null);
			return new Core(tables, values, filters, isGroupped, subcore, aggrExts, simpleDetailAggrs);
		}
		
		public virtual Core setSimpleDetailAggrs(CSimpleAggrExprs simpleDetailAggrs)
		{
			SchemaException.ensure(simpleDetailAggrs != null);
			return new Core(tables, values, filters, isGroupped, subcore, aggrExts, simpleDetailAggrs);
		}
		
		/// <summary>
		/// Only another Core can be equal; any other object, including null, gives false.
		/// </summary>
		public override bool Equals(object obj) { return obj is Core && eq((Core)obj); }
		public virtual bool eq(Core obj)
		{
			if (obj == null) return false;
			if (this == obj) return true;
			// The checks run in field order and short-circuit at the first part that differs.
			return eqTables(this, obj) && eqValues(this, obj) && eqFilters(this, obj) && eqIsGroupped(this, obj) && eqSubcore(this, obj) && eqAggrExts(this, obj) && eqSimpleDetailAggrs(this, obj);
		}
		
		private static bool eqTables(Core o1, Core o2)
		{
			CTables first = o1.getTables();
			CTables second = o2.getTables();
			if (first == null) { if (second != null) { return false; } else { return true; } }
			else {
				if (second == null || !first.eq(second)) return false;
				else return true;
			}
		}
		
		private static bool eqValues(Core o1, Core o2)
		{
			CValues first = o1.getValues();
			CValues second = o2.getValues();
			if (first == null) { if (second != null) { return false; } else { return true; } }
			else {
				if (second == null || !first.eq(second)) return false;
				else return true;
			}
		}
		
		private static bool eqFilters(Core o1, Core o2)
		{
			CExprs first = o1.getFilters();
			CExprs second = o2.getFilters();
			if (first == null) { if (second != null) { return false; } else { return true; } }
			else {
				if (second == null || !first.eq(second)) return false;
				else return true;
			}
		}
		
		private static bool eqIsGroupped(Core o1, Core o2)
		{
			bool first = o1.getIsGroupped();
			bool second = o2.getIsGroupped();
			return first == second;
		}
		
		private static bool eqSubcore(Core o1, Core o2)
		{
			Subcore first = o1.tryGetSubcore();
			Subcore second = o2.tryGetSubcore();
			// A null Subcore equals only another null Subcore; otherwise Subcore.eq decides.
			if (first == null) { if (second != null) { return false; } else { return true; } }
			else {
				if (second == null || !first.eq(second)) return false;
				else return true;
			}
		}
		
		private static bool eqAggrExts(Core o1, Core o2)
		{
			CoreAggrExts first = o1.getAggrExts();
			CoreAggrExts second = o2.getAggrExts();
			if (first == null) { if (second != null) { return false; } else { return true; } }
			else {
				if (second == null || !first.eq(second)) return false;
				else return true;
			}
		}
		
		private static bool eqSimpleDetailAggrs(Core o1, Core o2)
		{
			CSimpleAggrExprs first = o1.getSimpleDetailAggrs();
			CSimpleAggrExprs second = o2.getSimpleDetailAggrs();
			if (first == null) { if (second != null) { return false; } else { return true; } }
			else {
				if (second == null || !first.eq(second)) return false;
				else return true;
			}
		}
		
		/// <summary>
		/// Prints every part as name=value in field order, with the flag as true or false.
		/// </summary>
		public override string ToString()
		{
			StringBuffer buffer = new StringBuffer();
			buffer.append("{");
			buffer.append("tables");
			buffer.append("=");
			buffer.append(getTables());
			buffer.append(", ");
			buffer.append("values");
			buffer.append("=");
			buffer.append(getValues());
			buffer.append(", ");
			buffer.append("filters");
			buffer.append("=");
			buffer.append(getFilters());
			buffer.append(", ");
			buffer.append("isGroupped");
			buffer.append("=");
			buffer.append(getIsGroupped());
			buffer.append(", ");
			buffer.append("subcore");
			buffer.append("=");
			buffer.append(tryGetSubcore());
			buffer.append(", ");
			buffer.append("aggrExts");
			buffer.append("=");
			buffer.append(getAggrExts());
			buffer.append(", ");
			buffer.append("simpleDetailAggrs");
			buffer.append("=");
			buffer.append(getSimpleDetailAggrs());
			buffer.append("}");
			return buffer.ToString();
		}
		
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int result = TYPE_HASH;
				// Each part adds a fixed constant to its own hash before it is XORed into
				// TYPE_HASH.
				result ^= (tables).GetHashCode() + 2089125813;
				result ^= (values).GetHashCode() + 2146690674;
				result ^= (filters).GetHashCode() + 1036747947;
				// The flag contributes one of two different fixed values, so two cores that differ
				// only in isGroupped get different hashes.
				result ^= ((!isGroupped) ? -1913618123 : 1913618122);
				// A missing Subcore contributes the bare constant 23211663, which keeps the hash
				// defined when the field is null.
				result ^= ((subcore != null ? subcore.GetHashCode() + 23211663 : 23211663));
				result ^= (aggrExts).GetHashCode() + 29350643;
				result ^= (simpleDetailAggrs).GetHashCode() + 777872591;
				// Stores TYPE_HASH instead of zero, so a zero result does not force a
				// recomputation on every call.
				hash = result != 0 ? result : TYPE_HASH;
			}
			return hash;
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
        public new virtual object MemberwiseClone()
		{
			// Returns the shallow copy made by base.MemberwiseClone, so the copy shares all seven
			// parts with this core, including its cached hash.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
