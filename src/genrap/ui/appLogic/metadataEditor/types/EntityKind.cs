/*
 * Represents one of three entity kinds, table, filterEnt or sqlDefEnt, as an integer variant 0, 1
 * or 2. The constructor is private and the factories return three shared instances, so each kind
 * has a single object. The is* tests, eq, ToString and GetHashCode all work on the variant alone.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.appLogic.metadataEditor.types
{
	[JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
	public class EntityKind : ImmObject
	{
		private const int TYPE_HASH = 510182967;
		private static readonly EntityKind CONST_TABLE = new EntityKind(0);
		private static readonly EntityKind CONST_FILTERENT = new EntityKind(1);
		private static readonly EntityKind CONST_SQLDEFENT = new EntityKind(2);
		private readonly int variant;

		private EntityKind(int variant)
		{
			this.variant = variant;
		}

		public static EntityKind createTable()
		{
			return CONST_TABLE;
		}

		public static EntityKind createFilterEnt()
		{
			return CONST_FILTERENT;
		}

		public static EntityKind createSqlDefEnt()
		{
			return CONST_SQLDEFENT;
		}

		/// <summary>
		/// Throws through Err.errM when the variant is none of 0, 1 or 2, which checks that the
		/// value is one of the known kinds.
		/// </summary>
		public virtual void match()
		{
			if (!isTable() && !isFilterEnt() && !isSqlDefEnt())
				throw ocean.common.Err.errM((object)this);
		}

		public virtual bool isTable()
		{
			return variant == 0;
		}

		public virtual bool isFilterEnt()
		{
			return variant == 1;
		}

		public virtual bool isSqlDefEnt()
		{
			return variant == 2;
		}

		public override string ToString()
		{
			if (isTable())
				return "table";
			if (isFilterEnt())
				return "filterEnt";
			if (isSqlDefEnt())
				return "sqlDefEnt";
			// This is reached only for a variant outside 0 to 2.
			throw SchemaException.err();
		}

		public virtual bool eq(EntityKind obj)
		{
			if (obj == null)
				return false;
			return variant == obj.variant;
		}

		public override bool Equals(object obj)
		{
			return obj is EntityKind && eq((EntityKind)obj);
		}

		public override int GetHashCode()
		{
			// C# precedence makes this (variant*(variant-79)+1601) XOR TYPE_HASH. Variant 0 gives
			// 1601, variant 1 gives 1*(-78)+1601 = 1523 and variant 2 gives 2*(-77)+1601 = 1447,
			// so the three values differ before the XOR.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
