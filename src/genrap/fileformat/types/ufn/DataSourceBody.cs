/*
 * Represents a tagged choice between two variants: odbc, which carries an ODBCDriverInfo payload,
 * and unknownVariant, which carries nothing and exists as one cached shared instance. The variant
 * number (0 for odbc, 1 for unknownVariant) drives the checks, getters, string form, equality and
 * hash. Constr builds a value by variant name through the untyped protocol. A variant is chosen
 * once; for odbc a nested ODBCDriverInfo builder is then filled, and done followed by dispose
 * produces the instance. VariantTraverserImpl reports the variant name and the payload traverser
 * for the reverse direction.
 */
using System;
using ocean.common;
using schema.runtime;
using schema.runtime.datatypes;
using java.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.types;
using System.Runtime.CompilerServices;
using schema.runtime.err;
using schema.runtime;

namespace genrap.fileformat.types.ufn
{
	public class DataSourceBody : schema.runtime.datatypes.ImmObject
	{
        #region Static Fields

        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(DataSourceBody));

        public const string TYPE_NAME = "DataSourceBody";

		// Cached type hash.
		private const int TYPE_HASH = 2051021767;
		
		// Cached values.
	    private static readonly DataSourceBody CONST_UNKNOWNVARIANT = new DataSourceBody(1);
		#endregion Static Fields

        /// <summary>
        /// Lazy hash cache; zero marks "not yet computed".
        /// </summary>
        private int hash;
		
		/// <summary>
		/// 0 means odbc and 1 means unknownVariant. The private constructors are called with no
		/// other values.
		/// </summary>
		private readonly int variant;
		/// <summary>
		/// Payload of the odbc variant; null for unknownVariant.
		/// </summary>
		private readonly System.Object value;

		#region Construction

		/**
		* Private constructor. Java Constructor does not check the values.
		*/
		private DataSourceBody(int variant)
		{
            this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		
		/**
		* Private constructor.
		*/
		private DataSourceBody(int variant, System.Object value)
		{
            this.hash = 0;
			// The payload variant needs a value, so a null ODBCDriverInfo fails here.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static DataSourceBody createOdbc(ODBCDriverInfo value)
		{
			return new DataSourceBody(0, value);
		}
	
		/// <summary>
		/// Returns the same cached instance every time, so a reference comparison also identifies
		/// this variant.
		/// </summary>
		public static DataSourceBody createUnknownVariant() 
		{
		    return CONST_UNKNOWNVARIANT;
		}

		#endregion Construction

        #region Accessor methods (variant constructors)

		/// <summary>
		/// Builds the ODBCDriverInfo from its parts and wraps it as the odbc variant.
		/// </summary>
		public static DataSourceBody mkOdbc(System.String name, ODBCParameters parameters, ODBCDriverKind kind, bool advExprs)
		{
			return createOdbc(ODBCDriverInfo.create(name, parameters, kind, advExprs));
		}
		#endregion Accessor methods (variant constructors)

		#region Accessor methods (variant getters)

		public virtual bool isOdbc()
		{
			return variant == 0;
		}
		
		public virtual ODBCDriverInfo asOdbc()
		{
			// Throws a SchemaException on unknownVariant, so callers check isOdbc first.
			SchemaException.ensure(isOdbc());
			return (ODBCDriverInfo)this.value;
		}

		public virtual bool isUnknownVariant() 
		{
		    return variant == 1;
		}

		/// <summary>
		/// Only checks that the variant is a known one. Neither branch does any work, and any other
		/// variant raises an error from Err.errM.
		/// </summary>
		public virtual void match()
		{
			if ( isOdbc() ) {
			}
			else if ( !isUnknownVariant() ) {
				throw Err.errM(this);
			}
		}

		/// <summary>
		/// Same as match, but also reads the odbc payload, which runs the cast on value.
		/// </summary>
		public virtual void matchUnpack()
		{
			if ( isOdbc() ) {
				asOdbc();
			}
			else if ( !isUnknownVariant() ) {
				throw Err.errM(this);
			}
		}

		#endregion Accessor methods (variant getters)

		#region Human-Readable String Conversion

		public override System.String ToString()
		{
			if ( isOdbc() ) {
				// Prints odbc( followed by the ODBCDriverInfo text and a closing parenthesis.
				return new System.Text.StringBuilder().Append("odbc(").Append(asOdbc()).Append(")").ToString();
			}
			else if ( isUnknownVariant() ) {
				return "unknownVariant";
			}
			throw SchemaException.err();
		}
		#endregion Human-Readable String Conversion

		#region Equality Comparator for Immutable Objects

		public virtual bool eq(DataSourceBody obj)
		{
			if ( obj == null ) return false;
			if ( this == obj ) return true;
			// Equal when the variant numbers match and the payloads are both null or equal by
			// Equals.
			return	variant == obj.variant &&
					(value == null ? obj.value == null : (obj.value != null && value.Equals(obj.value)));
		}

		public override bool Equals(object pobj)
		{
            return pobj is DataSourceBody && this.eq((DataSourceBody)pobj);
		}

		#endregion Equality Comparator for Immutable Objects

        #region HashCode

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // Seeds the hash with the variant: variant 0 gives 1601, and variant 1 gives
                // 1*(1-79)+1601 = 1523. The payload hash is then XORed in, or TYPE_HASH when there
                // is no payload.
                int hv = variant * (variant - 79) + 1601;
                if (value != null)
                {
                    object obj = value;
                    // A string payload uses the runtime's string hash helper; any other payload,
                    // such as ODBCDriverInfo, uses its own GetHashCode.
                    hv ^= obj is System.String ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String)obj) : obj.GetHashCode();
                }
                else
                    hv ^= TYPE_HASH;
                // A computed zero would look uncached, so it is stored as TYPE_HASH.
                this.hash = hv != 0 ? hv : TYPE_HASH;
            }
            return this.hash;
        }
		#endregion HashCode

		/// <summary>
		/// Builder state: chosen is -1 until a variant is picked and then 0 or 1, and resultOrNull
		/// is set once done runs.
		/// </summary>
		public class Constr
		{
			private ODBCDriverInfo.Constr odbcConstr;

			private int chosen;

			private DataSourceBody resultOrNull;
				
			public Constr()
			{
				this.odbcConstr = null;
				
				this.chosen = - 1;
				
				this.resultOrNull = null;
			}
				
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new VariantConstrImpl(this));
			}
			
			public class VariantConstrImpl : VariantConstr
			{
				[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
				private DataSourceBody.Constr enclosing_instance1;
				public virtual UntypedConstr typedVariantConstr(System.String variantName)
				{
					
					// A variant may be picked only once per builder; a second pick fails.
					SchemaException.ensure(enclosing_instance1.chosen == -1);
					// Only odbc has a payload, so it is the only name accepted here. The returned
					// builder must be filled before done.
					if ( variantName.Equals("odbc") ) {
						enclosing_instance1.chosen = 0;
						enclosing_instance1.odbcConstr = ODBCDriverInfo.constructor();
						return enclosing_instance1.odbcConstr.asUntyped();
					}
	
					throw SchemaException.err();
				}

			
				/// <summary>
				/// Picks a variant without a payload; only unknownVariant qualifies.
				/// </summary>
				public virtual void  untypedVariantConstr(System.String variantName)
				{
					
					SchemaException.ensure(enclosing_instance1.chosen == -1);
					if ( variantName.Equals("unknownVariant") ) {
						enclosing_instance1.chosen = 1;
					}
                    else {
	
					    throw SchemaException.err();
                    }
				}

			
				public virtual void  done()
				{
					// Rejects a second call. For odbc it then finalizes the nested ODBCDriverInfo
					// builder, and if no variant was picked it throws.
					SchemaException.ensure(enclosing_instance1.resultOrNull == null);
	
					switch (enclosing_instance1.chosen)
					{
						case 0:
						enclosing_instance1.resultOrNull = DataSourceBody.createOdbc(enclosing_instance1.odbcConstr.dispose());
						break;
                    
                        case 1:
                        enclosing_instance1.resultOrNull = DataSourceBody.createUnknownVariant();
                        break;

					    default: 
						    throw SchemaException.err();
					}
				}

				public VariantConstrImpl(DataSourceBody.Constr enclosing_instance)
				{
					this.enclosing_instance1 = enclosing_instance;
				}
			} // End of class VariantConstrImpl

			public virtual DataSourceBody dispose()
			{
				// Valid only after done has set the result.
				SchemaException.ensure(resultOrNull != null);
				return resultOrNull;
			}
		} // End of inner class Constr

		public class VariantTraverserImpl
			: VariantTraverser
		{
			[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
			private DataSourceBody enclosing_instance;
			/// <summary>
			/// Returns the payload traverser for odbc, and null for unknownVariant, which has no
			/// value to walk.
			/// </summary>
			public virtual SchemaTraverser tryGetValue()
			{
				if ( enclosing_instance.isOdbc() ) {
					return enclosing_instance.asOdbc().traverser();
				}
				if ( enclosing_instance.isUnknownVariant() ) {
					return null;
				}
					
				throw SchemaException.err();
			}
	
			public virtual string getVariantName()
			{
				if ( enclosing_instance.isOdbc() ) {
					return "odbc";
				}
				if ( enclosing_instance.isUnknownVariant() ) {
					return "unknownVariant";
				}
					
				throw SchemaException.err();
			}
	
			public VariantTraverserImpl(DataSourceBody enclosing_instance)
			{
				this.enclosing_instance = enclosing_instance;
			}
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new VariantTraverserImpl(this));
		}


		public static Constr constructor()
		{
			return new Constr();
		}

	
	}
}
