/*
 * Models an immutable record with a string name and a DataSourceBody, both required to be non-null
 * by create and the set methods. Each set method returns a new instance and leaves this one
 * unchanged. Equality compares both fields, and the hash is computed on first use and then cached.
 * Constr builds an instance field by field through the untyped constructor protocol.
 * nextFieldConstr hands out a builder for the name and then one for the body, and each previous
 * builder is finalized before the next one opens. Calling done and then dispose yields the result,
 * and FieldTraverser exposes the same two fields by index 0 and 1 for the reverse walk.
 */
using System;
using schema.runtime;
using schema.runtime.datatypes;
using java.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.types;
using schema.runtime.err;
using schema.runtime;

namespace genrap.fileformat.types.ufn
{
	public class DataSource : schema.runtime.datatypes.ImmObject
	{
        /// <summary>
        /// Key of the record: DataSources uses getName as its map key.
        /// </summary>
        private readonly string name;

        private readonly DataSourceBody body;

		#region Static Fields

        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(DataSource));

        public const string TYPE_NAME = "DataSource";

		// Cached type hash.
		private const int TYPE_HASH = -1029031803;
		
		#endregion Static Fields

        /// <summary>
        /// Filled lazily by GetHashCode. Zero means "not yet computed", which is why a computed
        /// zero is replaced by TYPE_HASH.
        /// </summary>
        private int hash;
		
		#region Construction

		/**
	     * Private constructor. Java Constructor does not check the values. Use create() to pass only valid values.
	     */
	    private DataSource(string name, DataSourceBody body)
	    {
	        this.name = name;
	        this.body = body;
	    }

		/**
	     * Safe factory method.
	     * Checks the ranges of constructor args and throws if the values are invalid.
	     */
	    public static DataSource create(System.String name, DataSourceBody body)
	    {
	        // A null name or body raises a SchemaException. The private constructor checks
	        // nothing, so create, the set methods and Constr.dispose all pass through these
	        // guards.
	        SchemaException.ensure(name != null);
	        SchemaException.ensure(body != null);
	        return new DataSource(name, body);
	    }

		#endregion Construction

        #region Accessor methods (getters)

		public virtual string getName()
		{
			return name;
		}
		
		public virtual DataSourceBody getBody()
		{
			return body;
		}
		
		#endregion Accessor methods (getters)

        #region Change methods (mutators)

		/// <summary>
		/// Returns a copy with the new name and the same body.
		/// </summary>
		public virtual DataSource setName(System.String name)
		{
			SchemaException.ensure(name != null);
			
			return new DataSource(name, this.body);
			}
		
		public virtual DataSource setBody(DataSourceBody body)
		{
			SchemaException.ensure(body != null);
			
			return new DataSource(this.name, body);
			}
		
		#endregion Change methods (mutators)

        #region Equality Comparator for Immutable Objects

        public override bool Equals(object obj)
		{
			// Only another DataSource can be equal; the field comparison is done in eq.
			return obj is DataSource && eq((DataSource)obj);
	    }
		
		public virtual bool eq(DataSource obj)
		{
			// A null argument yields false instead of throwing, and the same reference
			// short-circuits to true.
			if ( obj == null ) return false;
			if ( this == obj ) return true;
			
			return eqName(this, obj) &&
				eqBody(this, obj);
			}
		
		private static bool eqName(DataSource o1, DataSource o2)
		{
			System.String v1 = o1.getName();
			System.String v2 = o2.getName();
			// Treats two nulls as equal, even though create keeps both fields non-null.
			return v1 == null ? v2 == null : (v2 != null && v1.Equals(v2));
		}
		private static bool eqBody(DataSource o1, DataSource o2)
		{
			DataSourceBody v1 = o1.getBody();
			DataSourceBody v2 = o2.getBody();
			// Delegates to DataSourceBody.eq, so bodies compare by variant and payload rather than
			// by reference.
			return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
		}
		
		#endregion Equality Comparator for Immutable Objects

        #region Human-Readable String Conversion

		/// <summary>
		/// For example, a record named sales with the cached unknown body prints as {name=sales,
		/// body=unknownVariant}.
		/// </summary>
		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			
			buf.Append("name=");
			buf.Append(getName());
			buf.Append(", ");
			
			buf.Append("body=");
			buf.Append(getBody());

			buf.Append("}");
			
			return buf.ToString();
		}

		#endregion Human-Readable String Conversion

        #region HashCode

        public override int GetHashCode()
		{
            // Computed on the first call only: the type hash is XORed with offset hashes of the
            // name and the body. Equal records get equal hashes as long as DataSourceBody hashes
            // consistently with its eq.
            if (this.hash == 0)
            {
				int hc = TYPE_HASH;
				hc ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
				hc ^= body.GetHashCode() + -606169358;
				this.hash = hc != 0 ? hc : TYPE_HASH;
			}
			return this.hash;
			}

		#endregion HashCode

		/// <summary>
		/// Mutable builder state. next counts the field builders handed out (0 none, 1 name, 2
		/// body), and isDone records that done has run.
		/// </summary>
		public class Constr
		{
			private int next;
			private bool isDone;
				
			/// <summary>
			/// Builder for the field that is currently open. It is set by nextFieldConstr and
			/// cleared once its value has been taken.
			/// </summary>
			private SimpleConstr nameConstrOrNull;
				
			private DataSourceBody.Constr bodyConstrOrNull;
				
			private string nameVal;
			private DataSourceBody bodyVal;
						
			public Constr()
			{
				this.next = 0;
				this.isDone = false;
				
				this.nameConstrOrNull = null;
				
				this.bodyConstrOrNull = null;
			}
				
			/// <summary>
			/// Each wrapper made from one Constr shares that Constr's state.
			/// </summary>
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new FieldConstr(this));
			}
			
			public class FieldConstr : StructConstr
			{
				[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
				private DataSource.Constr enclosing_instance1;
				
				/// <summary>
				/// Finalizes the builder opened by the last nextFieldConstr call. With next at 1 it
				/// stores the name string; with next at 2 it stores the body; with next at 0
				/// nothing is open; any other count raises an error.
				/// </summary>
				private void  disposePrevious()
				{
					switch (enclosing_instance1.next - 1)
					{
						case -1:
						{
							break;
						}
						
						case 0:
						{
							
							SchemaException.ensure(enclosing_instance1.nameConstrOrNull != null);
							enclosing_instance1.nameVal = enclosing_instance1.nameConstrOrNull.dispose().asString();
							enclosing_instance1.nameConstrOrNull = null;
							break;
						}
						
						case 1:
						{
							
							SchemaException.ensure(enclosing_instance1.bodyConstrOrNull != null);
							enclosing_instance1.bodyVal = enclosing_instance1.bodyConstrOrNull.dispose();
							enclosing_instance1.bodyConstrOrNull = null;
							break;
						}
						
						default: 
						{
							throw SchemaException.err();
						}
						
					}
				}
			
				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					// The post-increment means the switch sees the old count: the first call opens
					// the name builder, the second opens the body builder, and a third call
					// throws.
					switch (enclosing_instance1.next++)
					{
						
						case 0:
						{
							
							enclosing_instance1.nameConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(enclosing_instance1.nameConstrOrNull);
						}
						
						case 1:
						{
							
							enclosing_instance1.bodyConstrOrNull = DataSourceBody.constructor();
							return enclosing_instance1.bodyConstrOrNull.asUntyped();
						}
						
						default: 
						{
							
							throw SchemaException.err();
						}
						
					}
				}
				
				/// <summary>
				/// Neither field is optional, so this always throws, after the previous field is
				/// closed and the counter has advanced.
				/// </summary>
				public virtual void  skipNextOptField()
				{
					disposePrevious();
					switch (enclosing_instance1.next++)
					{
						
						default: 
						{
							
							throw SchemaException.err();
						}
						
					}
				}
				
				
				/// <summary>
				/// No field has a default value, so skipping one is always an error.
				/// </summary>
				public virtual void  skipNextDefField()
				{
					throw SchemaException.err();
				}
				
				/// <summary>
				/// Requires exactly two opened fields and done not yet called. It closes the body
				/// builder so that bodyVal is set before dispose.
				/// </summary>
				public virtual void  done()
				{
					SchemaException.ensure(!enclosing_instance1.isDone);
					SchemaException.ensure(enclosing_instance1.next == 2);
					disposePrevious();
					enclosing_instance1.isDone = true;
				}

				public FieldConstr(DataSource.Constr enclosing_instance)
				{
					this.enclosing_instance1 = enclosing_instance;
				}
			} // End of class FieldConstr

			/// <summary>
			/// Valid only after done. It passes through create, so a null name or body still fails
			/// here.
			/// </summary>
			public virtual DataSource dispose()
			{
				SchemaException.ensure(isDone);
				return DataSource.create(nameVal, bodyVal);
			}
		} // End of inner class Constr

		/// <summary>
		/// Read-only view that walks a DataSource field by field, with indexes matching the
		/// construction order.
		/// </summary>
		public class FieldTraverser
			: StructTraverser
		{
			[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
			private DataSource enclosing_instance;
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					case 0:
					{
						// The name is wrapped as a simple string value, while the body supplies
						// its own traverser.
						return new SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(enclosing_instance.getName()));
					}
	
					case 1:
					{
						return enclosing_instance.getBody().traverser();
					}

					default: 
					{
						throw SchemaException.err();
					}			
				}
			}

		    /// <summary>
		    /// No field has a default value, so none is reported as default.
		    /// </summary>
		    public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}
				
			public FieldTraverser(DataSource enclosing_instance)
			{
				this.enclosing_instance = enclosing_instance;
			}
		} // End of inner class FieldTraverser

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new FieldTraverser(this));
		}

		/// <summary>
		/// Returns a fresh builder on each call. A builder yields one result and rejects a second
		/// done.
		/// </summary>
		public static Constr constructor()
		{
			return new Constr();
		}
	} // End of class DataSource
} // End of namespace
