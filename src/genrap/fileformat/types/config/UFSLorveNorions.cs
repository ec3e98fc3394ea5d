/*
 * Holds a single working-mode value as an immutable object whose only way in is through create,
 * the setter or the builder, all of which check the value for null first. Equality, the string
 * form and the hash come from that one field, and the hash is worked out once and then cached.
 * Constr builds an instance step by step: asUntyped hands out a FieldConstr, nextFieldConstr opens
 * the working-mode sub-constructor, done finishes it, and Constr.dispose then produces the object
 * through create. Traverser lets schema code read the field by index.
 */
namespace genrap.fileformat.types.config
{
	public class UFSLorveNorions : schema.runtime.datatypes.ImmObject
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(UFSLorveNorions));
		
		public const string TYPE_NAME = "UFSLorveNorions";
		
		private const int TYPE_HASH = 1160326989;
		
		private int hash = 0;
		
		private readonly genrap.fileformat.types.config.UFSWorkingMode ufsWorkingMode;
		
		/// <summary>
		/// Private, so every instance comes from create or setUfsWorkingMode, both of which check
		/// for a null mode first; GetHashCode depends on that to call ufsWorkingMode without a null
		/// test.
		/// </summary>
		private UFSLorveNorions(genrap.fileformat.types.config.UFSWorkingMode ufsWorkingMode)
		{
			this.ufsWorkingMode = ufsWorkingMode;
		}
		
		/// <summary>
		/// <p>Fields: types.config.UFSWorkingMode</p>
		/// </summary>
		public static genrap.fileformat.types.config.UFSLorveNorions create(genrap.fileformat.types.config.UFSWorkingMode ufsWorkingMode)
		{
			int JavaTemp1 = (ufsWorkingMode == null)?0:1;
			schema.runtime.err.SchemaException.ensure(JavaTemp1 != 0);
			return new genrap.fileformat.types.config.UFSLorveNorions(ufsWorkingMode);
		}
		
		/// <summary>
		/// <p>Result: types.config.UFSWorkingMode</p>
		/// </summary>
		public virtual genrap.fileformat.types.config.UFSWorkingMode getUfsWorkingMode()
		{
			return ufsWorkingMode;
		}
		
		/// <summary>
		/// <p>Parameter: types.config.UFSWorkingMode</p>
		/// 
		/// <p>Result: types.config.UFSLorveNorions</p>
		/// </summary>
		public virtual genrap.fileformat.types.config.UFSLorveNorions setUfsWorkingMode(genrap.fileformat.types.config.UFSWorkingMode ufsWorkingMode)
		{
			// Returns a new instance and leaves this one unchanged, so holders of the old object
			// never see the change.
			int JavaTemp2 = (ufsWorkingMode == null)?0:1;
			schema.runtime.err.SchemaException.ensure(JavaTemp2 != 0);
			return new genrap.fileformat.types.config.UFSLorveNorions(ufsWorkingMode);
		}
		
		/// <summary>
		/// <p>Parameter: Object</p>
		/// 
		/// <p>Result: bool</p>
		/// </summary>
		public override bool Equals(object obj)
		{
			// Any non-UFSLorveNorions argument, null included, gives false before eq is reached.
			int JavaTemp3 = (!(obj is UFSLorveNorions) || !eq((UFSLorveNorions) obj))?0:1;
			return JavaTemp3 != 0;
		}
		
		/// <summary>
		/// <p>Parameter: types.config.UFSLorveNorions</p>
		/// 
		/// <p>Result: bool</p>
		/// </summary>
		public virtual bool eq(genrap.fileformat.types.config.UFSLorveNorions obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object)this == (object)obj)
			{
				return true;
			}
			// Only reached for two distinct non-null objects, so equality rests wholly on the
			// working-mode comparison.
			int JavaTemp4 = (eqUfsWorkingMode(this, obj))?1:0;
			return JavaTemp4 != 0;
		}
		
		/// <summary>
		/// <p>Parameter: types.config.UFSLorveNorions</p>
		/// 
		/// <p>Parameter: types.config.UFSLorveNorions</p>
		/// 
		/// <p>Result: bool</p>
		/// </summary>
		private static bool eqUfsWorkingMode(genrap.fileformat.types.config.UFSLorveNorions o1, genrap.fileformat.types.config.UFSLorveNorions o2)
		{
			genrap.fileformat.types.config.UFSWorkingMode s1 = o1.getUfsWorkingMode();
			genrap.fileformat.types.config.UFSWorkingMode s2 = o2.getUfsWorkingMode();
			if (s1 == null)
			{
				int JavaTemp10 = (s2 == null)?1:0;
				return JavaTemp10 != 0;
			}
			else
			{
				// Every instance holds a non-null mode, so for real objects this branch runs and
				// the result is whatever s1.eq(s2) returns.
				int JavaTemp11 = (s2 == null || !s1.eq(s2))?0:1;
				return JavaTemp11 != 0;
			}
		}
		
		/// <summary>
		/// <p>Result: string</p>
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder s = new System.Text.StringBuilder();
			s.Append("{");
			s.Append("ufsWorkingMode" + "=");
			s.Append(getUfsWorkingMode());
			s.Append("}");
			return s.ToString();
		}
		
		/// <summary>
		/// <p>Result: int</p>
		/// </summary>
		public override int GetHashCode()
		{
			// Zero marks an uncomputed hash, which is why a computed zero is replaced below; the
			// fields are readonly, so the cached value stays valid.
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h ^= ufsWorkingMode.GetHashCode() + - 1097695134;
				// Example: if the mode's hash is -2036945173, adding -1097695134 wraps to
				// 1160326989, the XOR gives 0, and TYPE_HASH is stored instead so the cache is not
				// recomputed on every call.
				hash = ((h != 0)?h:TYPE_HASH);
			}
			return hash;
		}
		
		/// <summary>
		/// <p>Result: schema.runtime.accessors.traversers.SchemaTraverser</p>
		/// </summary>
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new schema.runtime.accessors.traversers.SchemaTraverser(new Traverser(this));
		}
		
		public static Constr constructor()
		{
			return new Constr();
		}
		
		/// <summary>
		/// Builds a UFSLorveNorions with its single field, index 0 = ufsWorkingMode. The field is
		/// finished on done.
		/// </summary>
		public class Constr
		{
			/// <summary>
			/// Number of fields opened so far: 0 before nextFieldConstr, 1 after it.
			/// </summary>
			private int next;
			
			private bool isDone;
			
			private genrap.fileformat.types.config.UFSWorkingMode.Constr ufsWorkingModeConstrOrNull;
			
			private genrap.fileformat.types.config.UFSWorkingMode ufsWorkingModeVal;
			
			public Constr()
			{
				next = 0;
				isDone = false;
				ufsWorkingModeConstrOrNull = null;
			}

            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
            {
                return new schema.runtime.accessors.constructors.UntypedConstr(new FieldConstr(this));
            }
			
			public virtual genrap.fileformat.types.config.UFSLorveNorions dispose()
			{
				// Valid only after done; the value still goes through create, so a null mode from
				// the sub-constructor is rejected here too.
				schema.runtime.err.SchemaException.ensure(isDone);
				return genrap.fileformat.types.config.UFSLorveNorions.create(ufsWorkingModeVal);
			}
			
			public class FieldConstr : schema.runtime.accessors.constructors.StructConstr
			{
				private genrap.fileformat.types.config.UFSLorveNorions.Constr constr;

				private void disposePrevious()
				{
					// next - 1 is the index of the most recently opened field; -1 means none is
					// open yet. Clearing the reference after finishing means a second finish of
					// the same field fails the check.
					switch (constr.next - 1)
					{
						
						case -1: 
							break;
						
						case 0: 
							int JavaTemp12 = (constr.ufsWorkingModeConstrOrNull == null)?0:1;
							schema.runtime.err.SchemaException.ensure(JavaTemp12 != 0);
							constr.ufsWorkingModeVal = constr.ufsWorkingModeConstrOrNull.dispose();
							constr.ufsWorkingModeConstrOrNull = null;
							break;
						
						default: 
							throw schema.runtime.err.SchemaException.err();
						
					}
				}
				
				public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					// Post-increment: the switch sees the old value, so the first call opens field
					// 0 and leaves next at 1, and any later call lands in default.
					switch (constr.next++)
					{
						
						case 0: 
							constr.ufsWorkingModeConstrOrNull = genrap.fileformat.types.config.UFSWorkingMode.constructor();
							return constr.ufsWorkingModeConstrOrNull.asUntyped();
						
						default: 
							throw schema.runtime.err.SchemaException.err();
						
					}
				}
				
				public virtual void skipNextOptField()
				{
					disposePrevious();
					// This type has no optional field, so every call ends in the default branch.
					switch (constr.next++)
					{
						
						default: 
							throw schema.runtime.err.SchemaException.err();
						
					}
				}
				
				public virtual void skipNextDefField()
				{
					throw schema.runtime.err.SchemaException.err();
				}
				
				public virtual void done()
				{
					bool isDoneB = true;
					// XOR with true negates, so this passes only if done has not run before.
					schema.runtime.err.SchemaException.ensure(constr.isDone ^ isDoneB);
					// Exactly one field must have been opened; calling done with next still 0
					// fails here.
					int JavaTemp13 = (constr.next == 1)?1:0;
					schema.runtime.err.SchemaException.ensure(JavaTemp13 != 0);
					// Finishes the open field so ufsWorkingModeVal is set before dispose reads it.
					disposePrevious();
					constr.isDone = true;
				}
				
				public FieldConstr(genrap.fileformat.types.config.UFSLorveNorions.Constr constr)
				{
					this.constr = constr;
					if (constr == null)
					{
						com.ms.vjsharp.lang.ObjectImpl.getClass(constr);
					}
				}
				
				public override string ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}
		}
		
        public class Traverser : schema.runtime.accessors.traversers.StructTraverser
		{
            private genrap.fileformat.types.config.UFSLorveNorions options;

			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					
					case 0: 
						// The single field is itself a structure, so its own traverser is returned
						// rather than a simple value.
						return options.getUfsWorkingMode().traverser();
					
					default: 
						throw schema.runtime.err.SchemaException.err();
					
				}
			}
			
			/// <summary>
			/// No field has a default, so none is ever reported as one.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}
			
			public Traverser(genrap.fileformat.types.config.UFSLorveNorions options)
			{
				this.options = options;
				if (options == null)
				{
					com.ms.vjsharp.lang.ObjectImpl.getClass(options);
				}
			}
			
			public override string ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
	}
}
