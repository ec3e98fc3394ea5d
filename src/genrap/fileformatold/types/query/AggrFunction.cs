using System;
using System.ComponentModel;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.types;
using schema.runtime.err;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;
//PROTECTED REGION ID(customUsingAggrFunction) ENABLED START
//PROTECTED REGION END

namespace genrap.fileformatold.types.query
{
	/// <summary>
	/// Class AggrFunction.
	/// </summary>
	/// <generated>
	/// It contains generated source code of the AggrFunction schema type, which represents aggregate functions.
	/// </generated>
	
	//PROTECTED REGION ID(underAggrFunction) ENABLED START
	//PROTECTED REGION END
	
	public class AggrFunction : ImmObject
	{
		//PROTECTED REGION ID(typeProgAggrFunction) ENABLED START
		//PROTECTED REGION END
		/// <summary>
		/// <see cref="Schema">Schema</see> of this type.
		/// </summary>
		public static readonly Schema SCHEMA = new Schema(typeof(AggrFunction));

		/// <summary>
		/// <see cref="TypeName">TypeName</see> of this type.
		/// </summary>
		public const String TYPE_NAME = "AggrFunction";

		/// <summary>
		/// Constant mixed into every hash of this type, so AggrFunction hashes differ from those of
		/// other schema types with the same variant number.
		/// </summary>
		private const int TYPE_HASH = -2108771671;
		/// <summary>
		/// The four values are shared singletons; every creator returns one of them, so at most
		/// four AggrFunction instances exist through the public creators.
		/// </summary>
		private static readonly AggrFunction CONST_SUM = new AggrFunction(0);
		private static readonly AggrFunction CONST_AVG = new AggrFunction(1);
		private static readonly AggrFunction CONST_MAX = new AggrFunction(2);
		private static readonly AggrFunction CONST_MIN = new AggrFunction(3);

		/// <summary>
		/// Variant index: 0 sum, 1 avg, 2 max, 3 min. Every is-check, the text form and the hash
		/// depend on this numbering, so it must stay in step with the constructor adapter's chosen
		/// numbers.
		/// </summary>
		private readonly int variant;


		/// <summary>
		/// Private so that values come only from the creators or the constructor, which keeps
		/// variant within 0 to 3.
		/// </summary>
		private AggrFunction(int variant)
		{
			this.variant = variant;
		}


		/// <summary>
		/// Creator to create a new <see cref="AggrFunction">AggrFunction</see> value.
		/// </summary>
		/// <returns><see cref="AggrFunction">AggrFunction</see>.</returns>
		/// <generated> This method is generated.</generated>
		public static AggrFunction createSum()
		{
			return CONST_SUM;
		}


		/// <summary>
		/// Creator to create a new <see cref="AggrFunction">AggrFunction</see> value.
		/// </summary>
		/// <returns><see cref="AggrFunction">AggrFunction</see>.</returns>
		/// <generated> This method is generated.</generated>
		public static AggrFunction createAvg()
		{
			return CONST_AVG;
		}


		/// <summary>
		/// Creator to create a new <see cref="AggrFunction">AggrFunction</see> value.
		/// </summary>
		/// <returns><see cref="AggrFunction">AggrFunction</see>.</returns>
		/// <generated> This method is generated.</generated>
		public static AggrFunction createMax()
		{
			return CONST_MAX;
		}


		/// <summary>
		/// Creator to create a new <see cref="AggrFunction">AggrFunction</see> value.
		/// </summary>
		/// <returns><see cref="AggrFunction">AggrFunction</see>.</returns>
		/// <generated> This method is generated.</generated>
		public static AggrFunction createMin()
		{
			return CONST_MIN;
		}


		/// <summary>
		/// Check that this <see cref="AggrFunction">AggrFunction</see> value is one of the known variants.
		/// </summary>
		/// <generated> This method is generated.</generated>
		public virtual void match()
		{
			if (isSum())
			{
				return;
			}
			else if (isAvg())
			{
				return;
			}
			else if (isMax())
			{
				return;
			}
			else if (isMin())
			{
				return;
			}

			// Reached only if variant lies outside 0 to 3, which the private constructor and the
			// creators do not produce.
			throw Err.errM(this);
		}


		/// <summary>
		/// Check if this <see cref="AggrFunction">AggrFunction</see> value is <code>sum()</code>.
		/// </summary>
		/// <returns><code>true</code> if this value is <code>sum()</code>, <code>false</code> otherwise.</returns>
		/// <generated> This method is generated.</generated>
		public virtual bool isSum()
		{
			return variant == 0;
		}


		/// <summary>
		/// Check if this <see cref="AggrFunction">AggrFunction</see> value is <code>avg()</code>.
		/// </summary>
		/// <returns><code>true</code> if this value is <code>avg()</code>, <code>false</code> otherwise.</returns>
		/// <generated> This method is generated.</generated>
		public virtual bool isAvg()
		{
			return variant == 1;
		}


		/// <summary>
		/// Check if this <see cref="AggrFunction">AggrFunction</see> value is <code>max()</code>.
		/// </summary>
		/// <returns><code>true</code> if this value is <code>max()</code>, <code>false</code> otherwise.</returns>
		/// <generated> This method is generated.</generated>
		public virtual bool isMax()
		{
			return variant == 2;
		}


		/// <summary>
		/// Check if this <see cref="AggrFunction">AggrFunction</see> value is <code>min()</code>.
		/// </summary>
		/// <returns><code>true</code> if this value is <code>min()</code>, <code>false</code> otherwise.</returns>
		/// <generated> This method is generated.</generated>
		public virtual bool isMin()
		{
			return variant == 3;
		}


		/// <summary>
		/// Return a string representation of this <see cref="AggrFunction">AggrFunction</see> value.
		/// </summary>
		/// <returns>string representation.</returns>
		/// <generated> This method is generated.</generated>
		public override String ToString()
		{
			if (isSum())
			{
				return "sum";
			}
			else if (isAvg())
			{
				return "avg";
			}
			else if (isMax())
			{
				return "max";
			}
			else if (isMin())
			{
				return "min";
			}

			// Same fall-through as match: a variant outside 0 to 3 has no text form.
			throw SchemaException.err();
		}


		/// <summary>
		/// Compare logically this <see cref="AggrFunction">AggrFunction</see> value with another one.
		/// </summary>
		/// <param name="obj">A <see cref="AggrFunction">AggrFunction</see> value.</param>
		/// <returns><code>true</code> if the two values are logically equal, <code>false</code> otherwise.</returns>
		/// <generated> This method is generated.</generated>
		public virtual bool eq(AggrFunction obj)
		{
			if (obj == null) { return false; }

			return variant == obj.variant;
		}


		/// <summary>
		/// Compare logically this <see cref="AggrFunction">AggrFunction</see> value with another one.
		/// </summary>
		/// <param name="obj">An object to be compared.</param>
		/// <returns><code>true</code> if the two values are logically equal, <code>false</code> otherwise.</returns>
		/// <generated> This method is generated.</generated>
		public override bool Equals(Object obj)
		{
			return obj is AggrFunction && eq((AggrFunction) obj);
		}


		/// <summary>
		/// Get a hash code value for this <see cref="AggrFunction">AggrFunction</see> value.
		/// </summary>
		/// <returns>a hash code value.</returns>
		/// <generated> This method is generated.</generated>
		public override int GetHashCode()
		{
			// Multiplication binds tighter than +, and + tighter than ^, so this is ((variant *
			// (variant - 79)) + 1601) ^ TYPE_HASH. For sum (0) that is 1601 ^ TYPE_HASH; for avg
			// (1), 1 * -78 + 1601 = 1523, then ^ TYPE_HASH.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}


		/// <summary>
		/// Create a schema traverser to traverse this <see cref="AggrFunction">AggrFunction</see> value.
		/// </summary>
		/// <returns><see cref="SchemaTraverser">SchemaTraverser</see>.</returns>
		/// <generated> This method is generated.</generated>
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new Traverser(this));
		}


		/// <summary>
		/// Create a new constructor to gradually compute a <see cref="AggrFunction">AggrFunction</see> value.
		/// </summary>
		/// <returns><see cref="Constr">Constr</see> constructor.</returns>
		/// <generated> This method is generated.</generated>
		public static AggrFunction.Constr constructor()
		{
			return new AggrFunction.Constr();
		}


		//PROTECTED REGION ID(underAggrFunction413) ENABLED START
		//PROTECTED REGION END


		/// <summary>
		/// Class Constr.
		/// </summary>
		/// <generated>
		/// It contains generated source code of the constructor for the AggrFunction type.
		/// </generated>
		public class Constr
		{
			/// <summary>
			/// Index of the named variant, using the same numbers as variant; -1 until a name is
			/// given.
			/// </summary>
			private int chosen;
			/// <summary>
			/// Stays null until done() succeeds, and dispose() refuses to return before that.
			/// </summary>
			private AggrFunction resultOrNull;


			public Constr()
			{
				this.chosen = -1;
				this.resultOrNull = null;
			}


			/// <summary>
			/// <see cref="UntypedConstr">UntypedConstr</see> constructor to gradually compute a <see cref="AggrFunction">AggrFunction</see> value.
			/// </summary>
			/// <returns><see cref="UntypedConstr">UntypedConstr</see> constructor.</returns>
			/// <generated> This method is generated.</generated>
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new ConstrAdapter(this));
			}


			/// <summary>
			/// Implementation of the <code>dispose()</code> method to produce the final computed value.
			/// </summary>
			/// <returns>Create value.</returns>
			/// <generated> This method is generated.</generated>
			public virtual AggrFunction dispose()
			{
				SchemaException.ensure(this.resultOrNull != null);
				return this.resultOrNull;
			}


			/// <summary>
			///Class ConstrAdapter.
			/// </summary>
			/// <generated>
			/// It contains generated source code of the constructor for the AggrFunction type.
			/// </generated>
			public class ConstrAdapter : VariantConstr
			{
				/// <exclude/>
				[EditorBrowsable(EditorBrowsableState.Never)]
				private AggrFunction.Constr constr;
				/// <summary>
				/// Variants of this type carry no payload, so asking for a typed payload
				/// constructor always throws.
				/// </summary>
				public virtual UntypedConstr typedVariantConstr(String variantName)
				{
					//PROTECTED REGION ID(702331408) ENABLED START
					throw SchemaException.err(); 
					//PROTECTED REGION END
				}

				public virtual void untypedVariantConstr(String variantName)
				{
					// A variant name may be given only once per constructor.
					SchemaException.ensure(constr.chosen == -1);
					//PROTECTED REGION ID(1431086630) ENABLED START
					if (variantName.Equals("sum"))
					{
						constr.chosen = 0;
					}
					else if (variantName.Equals("avg"))
					{
						constr.chosen = 1;
					}
					else if (variantName.Equals("max"))
					{
						constr.chosen = 2;
					}
					else if (variantName.Equals("min"))
					{
						constr.chosen = 3;
					}
					else
					{
						throw SchemaException.err();
					}
					//PROTECTED REGION END
				}

				public virtual void done()
				{
					// done() may run only once; a second call throws instead of replacing the
					// result.
					SchemaException.ensure(constr.resultOrNull == null);
					//PROTECTED REGION ID(423302114) ENABLED START
					switch (constr.chosen)
					{
					case 0:
					{
						constr.resultOrNull = AggrFunction.createSum();
						return ;
					}

					case 1:
					{
						constr.resultOrNull = AggrFunction.createAvg();
						return ;
					}

					case 2:
					{
						constr.resultOrNull = AggrFunction.createMax();
						return ;
					}

					case 3:
					{
						constr.resultOrNull = AggrFunction.createMin();
						return ;
					}
					}
					// Reached when done() is called before any variant name was given, since
					// chosen is still -1.
					throw SchemaException.err();
					//PROTECTED REGION END
				}
				public ConstrAdapter(AggrFunction.Constr constr)
				{
					this.constr = constr;
					// Calling GetType on a null reference throws NullReferenceException, so a null
					// constr fails here, at construction time.
					if (constr == null)
						constr.GetType();
				}
				
			}
		}


		/// <summary>
		///Class Traverser.
		/// </summary>
		/// <generated>
		/// It contains generated source code of the traverser for the AggrFunction type.
		/// </generated>
		public class Traverser : VariantTraverser
		{
			/// <exclude/>
			[EditorBrowsable(EditorBrowsableState.Never)]
			private AggrFunction value;
			/// <summary>
			/// No variant of this type holds a value, so there is never a payload to traverse.
			/// </summary>
			public virtual SchemaTraverser tryGetValue()
			{
				//PROTECTED REGION ID(1955936144) ENABLED START
				return null; 
				//PROTECTED REGION END
			}

			public virtual String getVariantName()
			{
				//PROTECTED REGION ID(1613973042) ENABLED START
				if (value.isSum())
				{
					return "sum";
				}
				else if (value.isAvg())
				{
					return "avg";
				}
				else if (value.isMax())
				{
					return "max";
				}
				else if (value.isMin())
				{
					return "min";
				}

				throw SchemaException.err();
				//PROTECTED REGION END
			}
			public Traverser(AggrFunction value)
			{
				this.value = value;
				// A null value fails here through the NullReferenceException from GetType.
				if (value == null)
					value.GetType();
			}
			
		}

	}
}
