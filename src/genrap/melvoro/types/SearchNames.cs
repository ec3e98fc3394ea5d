/*
 * Represents an immutable choice among three search scopes. Each scope is a shared instance with
 * variant 0, 1 or 2, returned by its create method. The is methods test the variant, ToString maps
 * it to a fixed name, and equality and hashing depend on the variant alone.
 */
namespace genrap.melvoro.types
{
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SearchNames : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 733815300;
		/// <summary>
		/// Built once and returned by each call to the matching create method, so the factories
		/// allocate nothing.
		/// </summary>
		private readonly static genrap.melvoro.types.SearchNames CONST_UFNANDSCHEMA = new genrap.melvoro.types.SearchNames(0);
		private readonly static genrap.melvoro.types.SearchNames CONST_UFNONLY = new genrap.melvoro.types.SearchNames(1);
		private readonly static genrap.melvoro.types.SearchNames CONST_SCHEMAONLY = new genrap.melvoro.types.SearchNames(2);
		private readonly int variant;
		
		private SearchNames(int variant)
		{
			this.variant = variant;
		}
		
		public static genrap.melvoro.types.SearchNames createUfnAndSchema()
		{
			return genrap.melvoro.types.SearchNames.CONST_UFNANDSCHEMA;
		}
		
		public static genrap.melvoro.types.SearchNames createUfnOnly()
		{
			return genrap.melvoro.types.SearchNames.CONST_UFNONLY;
		}
		
		public static genrap.melvoro.types.SearchNames createSchemaOnly()
		{
			return genrap.melvoro.types.SearchNames.CONST_SCHEMAONLY;
		}
		
		/// <summary>
		/// Only checks that the variant is one of the three known values and throws through
		/// Err.errM otherwise. For a known variant it does nothing.
		/// </summary>
		public virtual void match()
		{
			if (this.isUfnAndSchema())
			{
			}
			else
			{
				if (this.isUfnOnly())
				{
				}
				else
				{
					if (this.isSchemaOnly())
					{
					}
					else
					{
						throw ocean.common.Err.errM(this);
					}
				}
			}
		}
		
		public virtual bool isUfnAndSchema()
		{
			return this.variant == 0;
		}
		
		public virtual bool isUfnOnly()
		{
			return this.variant == 1;
		}
		
		public virtual bool isSchemaOnly()
		{
			return this.variant == 2;
		}
		
		/// <summary>
		/// Maps variants 0, 1 and 2 to ufnAndSchema, ufnOnly and schemaOnly. Any other variant
		/// throws SchemaException.err.
		/// </summary>
		public override string ToString()
		{
			if (this.isUfnAndSchema())
			{
				return "ufnAndSchema";
			}
			else
			{
				if (this.isUfnOnly())
				{
					return "ufnOnly";
				}
				else
				{
					if (this.isSchemaOnly())
					{
						return "schemaOnly";
					}
					else
					{
						throw schema.runtime.err.SchemaException.err();
					}
				}
			}
		}
		
		/// <summary>
		/// Compares variants rather than references, so a copy made by MemberwiseClone still equals
		/// its shared instance.
		/// </summary>
		public virtual bool eq(genrap.melvoro.types.SearchNames obj)
		{
			return ((obj == null)?false:(this.variant == obj.variant));
		}
		
		public override bool Equals(object obj)
		{
			return obj is genrap.melvoro.types.SearchNames && this.eq((genrap.melvoro.types.SearchNames) obj);
		}
		
		public override int GetHashCode()
		{
			// Not cached. Because + binds tighter than ^, variant 2 gives 2*(2-79)+1601 = 1447
			// before the XOR with TYPE_HASH.
			return this.variant * (this.variant - 79) + 1601 ^ genrap.melvoro.types.SearchNames.TYPE_HASH;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
			return base.MemberwiseClone();
		}
	}
}
