/*
 * An immutable two-way union of descriptor variants. Variant 0, "jdbcThin", is built from an
 * address and a database, and variant 1, "dotnetOleDb", from a provider and a data source. The
 * variant number decides which as-method may cast the stored value, and each as-method checks it
 * before casting. VariantsTraverser reports the chosen variant's name and value traverser. Constr
 * builds an instance through VariantsConstr in order: pick one variant name, fill the returned
 * constructor, call done, then dispose. Equality and hashing combine the variant number with the
 * value's own Equals and GetHashCode.
 */
using System;
using System.Text;
using System.ComponentModel;
using ocean.common;

namespace genrap.fileformatold.types.ufn
{
    /**
     * Deskryptor serwera bazy danych Oracle
     */
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public partial class OracleDatabaseServerDescriptor 
        : schema.runtime.datatypes.ImmObject
    {
        public const string TYPE_NAME = "OracleDatabaseServerDescriptor";
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(OracleDatabaseServerDescriptor));
        /// <summary>
        /// Stored instead of a computed hash of zero, because 0 marks the hash as not yet computed.
        /// </summary>
        private const int TYPE_HASH = 824408683;

        /**
         * @poleWyliczalne - true: obliczany pole, false: atrybut struktury
         */
        private int hash;

        /**
         * @pole numer wybranego wariantu
         */
        private readonly int variant;

        /**
         * @pole wartoc typu dla konkretnego wariantu
         */
        private readonly object value;

        /// <summary>
        /// Rejects a null value. The only callers are createJdbcThin and createDotnetOleDb, so
        /// variant is always 0 or 1 and always matches the runtime type of value.
        /// </summary>
        private OracleDatabaseServerDescriptor(int variant, object value)
            : base()
        {
            this.hash = 0;
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static OracleDatabaseServerDescriptor createJdbcThin(OracleJdbcThinDatabaseServerDescriptor value)
        {
            return new OracleDatabaseServerDescriptor(0, (object)value);
        }

        public static OracleDatabaseServerDescriptor createDotnetOleDb(OracleDotnetOleDbDatabaseServerDescriptor value)
        {
            return new OracleDatabaseServerDescriptor(1, (object)value);
        }

        /// <summary>
        /// Builds the inner variant descriptor from plain strings, then wraps it in the matching
        /// variant.
        /// </summary>
        public static OracleDatabaseServerDescriptor mkJdbcThin(string address, string database)
        {
            return OracleDatabaseServerDescriptor.createJdbcThin((OracleJdbcThinDatabaseServerDescriptor.create(address, database)));
        }

        public static OracleDatabaseServerDescriptor mkDotnetOleDb(string provider, string datasource)
        {
            return OracleDatabaseServerDescriptor.createDotnetOleDb((OracleDotnetOleDbDatabaseServerDescriptor.create(provider, datasource)));
        }

        /**
         * Sprawdza czy badana warto nalezy do wariantu jdbcThin
         * @result true := badana warto nalezy do wariantu jdbcThin, false wpp.
         */
        public virtual bool isJdbcThin()
        {
            return this.variant == 0;
        }

        /**
         * Pobiera wskanik na wano jeli nalezy do wariantu jdbcThin
         * @result wskanik na wano jeli nalezy do wariantu jdbcThin. W przeciwnym wypadku generuje bd.
         */
        public virtual OracleJdbcThinDatabaseServerDescriptor asJdbcThin()
        {
            // Throws SchemaException for the other variant, so the cast below only runs on the
            // type that createJdbcThin stored.
            schema.runtime.err.SchemaException.ensure(this.isJdbcThin());
            return (OracleJdbcThinDatabaseServerDescriptor)this.value;
        }

        /**
         * Sprawdza czy badana warto nalezy do wariantu dotnetOleDb
         * @result true := badana warto nalezy do wariantu dotnetOleDb, false wpp.
         */
        public virtual bool isDotnetOleDb()
        {
            return this.variant == 1;
        }

        /**
         * Pobiera wskanik na wano jeli nalezy do wariantu dotnetOleDb
         * @result wskanik na wano jeli nalezy do wariantu dotnetOleDb. W przeciwnym wypadku generuje bd.
         */
        public virtual OracleDotnetOleDbDatabaseServerDescriptor asDotnetOleDb()
        {
            // Same tag check as asJdbcThin, for variant 1.
            schema.runtime.err.SchemaException.ensure(this.isDotnetOleDb());
            return (OracleDotnetOleDbDatabaseServerDescriptor)this.value;
        }

        /**
         * Dokonuje dopasowania do wariantu
         */
        public virtual void match()
        {
            // Only confirms the variant is one of the two known ones and throws through Err.errM
            // otherwise; matchUnpack also performs the checked cast.
            if (isJdbcThin()) {}
            else if (isDotnetOleDb()) {}
            else
            throw ocean.common.Err.errM(this);
        }

        /**
         * Dokonuje dopasowania do wariantu i odczytuje jego wartość.
         */
        public virtual void matchUnpack()
        {
			if (isJdbcThin()) { this.asJdbcThin(); }
			else if (isDotnetOleDb()) { this.asDotnetOleDb(); }
			else
				throw ocean.common.Err.errM(this);
        }

        public override string ToString()
        {
            if (this.isJdbcThin())
                return (new StringBuilder()).Append("jdbcThin(").Append(this.asJdbcThin()).Append(")").ToString();
            if (this.isDotnetOleDb())
                return (new StringBuilder()).Append("dotnetOleDb(").Append(this.asDotnetOleDb()).Append(")").ToString();
            throw schema.runtime.err.SchemaException.err();
        }

        public virtual bool eq(OracleDatabaseServerDescriptor obj)
        {
            if (obj == null)
                return false;
            if (System.Object.ReferenceEquals(this, obj))
                return true;
            // Different variants are never equal, even when their values would compare equal.
            // Within one variant the values decide through their own Equals.
            if (this.variant == obj.variant)
            {
				if (this.value == null)
					return obj.value == null;
				return obj.value != null && this.value.Equals(obj.value);
            }
            return false;
        }

        public override bool Equals(object obj)
        {
            return obj is OracleDatabaseServerDescriptor && this.eq((OracleDatabaseServerDescriptor)obj);
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
            	// The base depends only on the variant: variant 0 gives 0 * (0 - 79) + 1601 =
            	// 1601, and variant 1 gives 1 * (1 - 79) + 1601 = 1523. The value's hash is then
            	// XORed in, with strings hashed through com.ms.vjsharp.lang.StringImpl.
            	int hsh = this.variant * (this.variant - 79) + 1601;
            	if (this.value != null)
				{
					object vHsh = this.value;
					hsh = hsh ^ (vHsh is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)vHsh) : vHsh.GetHashCode());
				}
				else
					hsh ^= TYPE_HASH;
				// Keeps a computed zero from looking uncached, as in
				// OracleDatabaseServer.GetHashCode.
				this.hash = hsh != 0 ? hsh : TYPE_HASH;
            }
            return this.hash;
        }

        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
        {
            return new schema.runtime.accessors.traversers.SchemaTraverser(
				(schema.runtime.accessors.traversers.VariantTraverser)new OracleDatabaseServerDescriptor.VariantsTraverser(this)
            );
        }

		/**
		 * combinator tworzenia typu OracleDatabaseServerDescriptor
		 */
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static OracleDatabaseServerDescriptor.Constr constructor()
		{
			return new OracleDatabaseServerDescriptor.Constr();
		}
		
		[com.ms.vjsharp.cor.JavaFlags(41)]
		public partial class Constr 
		{
		    private OracleJdbcThinDatabaseServerDescriptor.Constr jdbcThinConstr;

		    private OracleDotnetOleDbDatabaseServerDescriptor.Constr dotnetOleDbConstr;

		    /// <summary>
		    /// -1 until typedVariantConstr picks a variant, then 0 for "jdbcThin" or 1 for
		    /// "dotnetOleDb".
		    /// </summary>
		    private int chosen;

		    /// <summary>
		    /// Set by VariantsConstr.done and returned by dispose.
		    /// </summary>
		    private OracleDatabaseServerDescriptor resultOrNull;

			[com.ms.vjsharp.cor.JavaFlags(2)]
			public Constr()
			    : base()
			{ 
                jdbcThinConstr = null;
                dotnetOleDbConstr = null;
                chosen = -1;
                resultOrNull = null;
			}

            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
            {
                return new schema.runtime.accessors.constructors.UntypedConstr(
				    (schema.runtime.accessors.constructors.VariantConstr)new OracleDatabaseServerDescriptor.Constr.VariantsConstr(this)
				);
            }

            /// <summary>
            /// Throws until done has built the result; repeated calls return the same instance.
            /// </summary>
            public virtual OracleDatabaseServerDescriptor dispose()
            {
                schema.runtime.err.SchemaException.ensure(this.resultOrNull != null);
				return this.resultOrNull;
            }

			[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
			[com.ms.vjsharp.cor.InnerAttribute]
			[com.ms.vjsharp.cor.JavaFlags(32)]
			public class VariantsConstr 
				: schema.runtime.accessors.constructors.VariantConstr
			{
				[com.ms.vjsharp.cor.JavaFlags(32770)]
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private OracleDatabaseServerDescriptor.Constr owner;

				public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) 
				{
					// A Constr accepts one variant choice only, so a second call fails. An unknown
					// name throws without changing chosen, leaving the choice open.
					schema.runtime.err.SchemaException.ensure(this.owner.chosen == -1);
					if (variantName.Equals("jdbcThin"))
					{
	                    this.owner.chosen = 0;
	                    this.owner.jdbcThinConstr = OracleJdbcThinDatabaseServerDescriptor.constructor();
						return this.owner.jdbcThinConstr.asUntyped();
					}
					else if (variantName.Equals("dotnetOleDb"))
					{
	                    this.owner.chosen = 1;
	                    this.owner.dotnetOleDbConstr = OracleDotnetOleDbDatabaseServerDescriptor.constructor();
						return this.owner.dotnetOleDbConstr.asUntyped();
					}
					throw schema.runtime.err.SchemaException.err();
				}

				/// <summary>
				/// Both variants need a typed constructor, so this path always throws, after the
				/// same single-choice check.
				/// </summary>
				public virtual void untypedVariantConstr(string variantName) 
				{
					schema.runtime.err.SchemaException.ensure(this.owner.chosen == -1);
					throw schema.runtime.err.SchemaException.err();
				}
				
				public virtual void done() 
				{
					// Runs once per Constr. With no variant chosen, chosen is still -1 and the
					// default case throws. Otherwise the inner constructor's result is wrapped in
					// the matching variant.
					schema.runtime.err.SchemaException.ensure(this.owner.resultOrNull == null);
					switch (this.owner.chosen)
					{
						case 0: 
						{
							this.owner.resultOrNull = OracleDatabaseServerDescriptor.createJdbcThin(this.owner.jdbcThinConstr.dispose());
						}					
						break;
						case 1: 
						{
							this.owner.resultOrNull = OracleDatabaseServerDescriptor.createDotnetOleDb(this.owner.dotnetOleDbConstr.dispose());
						}					
						break;
						
						default: 
						{
							throw schema.runtime.err.SchemaException.err();
						}					
					}
				}

				public VariantsConstr(OracleDatabaseServerDescriptor.Constr owner)
				{
					this.owner = owner;
				}
			}
		}

		[com.ms.vjsharp.cor.InnerAttribute]
		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		public class VariantsTraverser 
			: schema.runtime.accessors.traversers.VariantTraverser
		{
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private OracleDatabaseServerDescriptor owner;

			/// <summary>
			/// Delegates to the traverser of the inner descriptor for the current variant.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() 
			{
				if (this.owner.isJdbcThin())
				{
					return this.owner.asJdbcThin().traverser();					
				}
				else if (this.owner.isDotnetOleDb())
				{
					return this.owner.asDotnetOleDb().traverser();					
				}
				throw schema.runtime.err.SchemaException.err();
			}
			
			/// <summary>
			/// Returns the same names that typedVariantConstr accepts, so a traversal can be fed
			/// back into a Constr to rebuild an equal value.
			/// </summary>
			public virtual string getVariantName()
			{
				if (this.owner.isJdbcThin())
				{
					return "jdbcThin";					
				}
				else if (this.owner.isDotnetOleDb())
				{
					return "dotnetOleDb";					
				}
				throw schema.runtime.err.SchemaException.err();
			}

			public VariantsTraverser(OracleDatabaseServerDescriptor owner)
			{
				this.owner = owner;
			}
		}
    }
}
