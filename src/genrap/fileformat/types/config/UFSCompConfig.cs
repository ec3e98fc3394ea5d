namespace genrap.fileformat.types.config
{
	/// <summary>
	/// Immutable pair of a user-mode flag and non-null compilation options. Every setter returns a
	/// new instance, so the cached hash below never goes stale.
	/// </summary>
	public class UFSCompConfig : schema.runtime.datatypes.ImmObject
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(UFSCompConfig));
		
		public const string TYPE_NAME = "UFSCompConfig";
		
		private const int TYPE_HASH = - 1554151245;
		
		private int hash = 0;
		
		private readonly bool userMode;
		
		private readonly genrap.fileformat.types.config.UFSLorveNorions lorveNors;
		
		/// <summary>
		/// Private so that every instance passes the null check in create or setLorveNors.
		/// </summary>
		private UFSCompConfig(bool userMode, genrap.fileformat.types.config.UFSLorveNorions lorveNors)
		{
			this.userMode = userMode;
			this.lorveNors = lorveNors;
		}
		
		/// <summary>
		/// <p>Fields: bool, genrap.fileformat.types.config.UFSLorveNorions</p>
		/// </summary>
		public static genrap.fileformat.types.config.UFSCompConfig create(bool userMode, genrap.fileformat.types.config.UFSLorveNorions lorveNors)
		{
			schema.runtime.err.SchemaException.ensure(true);
			int JavaTemp1 = (lorveNors == null)?0:1;
			schema.runtime.err.SchemaException.ensure(JavaTemp1 != 0);
			return new genrap.fileformat.types.config.UFSCompConfig(userMode, lorveNors);
		}
		
		/// <summary>
		/// <p>Result: bool</p>
		/// </summary>
		public virtual bool getUserMode()
		{
			return userMode;
		}
		
		/// <summary>
		/// <p>Result: genrap.fileformat.types.config.UFSLorveNorions</p>
		/// </summary>
		public virtual genrap.fileformat.types.config.UFSLorveNorions getLorveNors()
		{
			return lorveNors;
		}
		
		/// <summary>
		/// <p>Parameter: bool</p>
		/// 
		/// <p>Result: types.config.UFSCompConfig</p>
		/// </summary>
		public virtual genrap.fileformat.types.config.UFSCompConfig setUserMode(bool userMode)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.fileformat.types.config.UFSCompConfig(userMode, lorveNors);
		}
		
		/// <summary>
		/// <p>Parameter: genrap.fileformat.types.config.UFSLorveNorions</p>
		/// 
		/// <p>Result: types.config.UFSCompConfig</p>
		/// </summary>
		public virtual genrap.fileformat.types.config.UFSCompConfig setLorveNors(genrap.fileformat.types.config.UFSLorveNorions lorveNors)
		{
			int JavaTemp2 = (lorveNors == null)?0:1;
			schema.runtime.err.SchemaException.ensure(JavaTemp2 != 0);
			return new genrap.fileformat.types.config.UFSCompConfig(userMode, lorveNors);
		}
		
		/// <summary>
		/// <p>Parameter: Object</p>
		/// 
		/// <p>Result: bool</p>
		/// </summary>
		public override bool Equals(object obj)
		{
			int JavaTemp3 = (!(obj is UFSCompConfig) || !eq((UFSCompConfig) obj))?0:1;
			return JavaTemp3 != 0;
		}
		
		/// <summary>
		/// <p>Parameter: genrap.fileformat.types.config.UFSCompConfig</p>
		/// 
		/// <p>Result: bool</p>
		/// </summary>
		public virtual bool eq(genrap.fileformat.types.config.UFSCompConfig obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object)this == (object)obj)
			{
				return true;
			}
			int JavaTemp5 = (!eqUserMode(this, obj) || !eqLorveNors(this, obj))?0:1;
			return JavaTemp5 != 0;
		}
		
		/// <summary>
		/// <p>Parameter: types.config.UFSCompConfig</p>
		/// 
		/// <p>Parameter: types.config.UFSCompConfig</p>
		/// 
		/// <p>Result: bool</p>
		/// </summary>
		private static bool eqUserMode(genrap.fileformat.types.config.UFSCompConfig o1, genrap.fileformat.types.config.UFSCompConfig o2)
		{
			bool s1 = o1.getUserMode();
			bool s2 = o2.getUserMode();
			return (s1 == s2)?true:false;
		}
		
		/// <summary>
		/// <p>Parameter: types.config.UFSCompConfig</p>
		/// 
		/// <p>Parameter: types.config.UFSCompConfig</p>
		/// 
		/// <p>Result: bool</p>
		/// </summary>
		private static bool eqLorveNors(genrap.fileformat.types.config.UFSCompConfig o1, genrap.fileformat.types.config.UFSCompConfig o2)
		{
			genrap.fileformat.types.config.UFSLorveNorions s1 = o1.getLorveNors();
			genrap.fileformat.types.config.UFSLorveNorions s2 = o2.getLorveNors();
			if (s1 == null)
			{
				int JavaTemp14 = (s2 == null)?1:0;
				return JavaTemp14 != 0;
			}
			else
			{
				int JavaTemp15 = (s2 == null || !s1.eq(s2))?0:1;
				return JavaTemp15 != 0;
			}
		}
		
		/// <summary>
		/// <p>Result: string</p>
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder s = new System.Text.StringBuilder();
			s.Append("{");
			s.Append("userMode" + "=");
			s.Append(getUserMode() ? "true" : "false");
			s.Append(", ");
			s.Append("lorveNors" + "=");
			s.Append(getLorveNors());
			s.Append("}");
			return s.ToString();
		}
		
		/// <summary>
		/// <p>Result: int</p>
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h ^=((!userMode)?1766067873:(- 1766067874));
				// lorveNors is never null here, because every constructor path checks it.
				h ^= lorveNors.GetHashCode() + (- 2099683041);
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
		/// Builds a UFSCompConfig one field at a time, in schema order: 0 = userMode, 1 = lorveNors.
		/// The field counter next tells which field is open. Each field's sub-constructor is
		/// finished only when the following field starts or when done is called.
		/// </summary>
		public class Constr
		{
			private int next;
			
			private bool isDone;
			
			private schema.runtime.accessors.constructors.SimpleConstr userModeConstrOrNull;
			
			private genrap.fileformat.types.config.UFSLorveNorions.Constr lorveNorsConstrOrNull;
			
			private bool userModeVal;
			
			private genrap.fileformat.types.config.UFSLorveNorions lorveNorsVal;
			
			public Constr()
			{
				next = 0;
				isDone = false;
				userModeConstrOrNull = null;
				lorveNorsConstrOrNull = null;
			}

            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
            {
                return new schema.runtime.accessors.constructors.UntypedConstr(new FieldConstr(this));
            }
			
			/// <summary>
			/// Valid only after done has run. The final values then go through create, so a null
			/// lorveNors is still rejected here.
			/// </summary>
			public virtual genrap.fileformat.types.config.UFSCompConfig dispose()
			{
				schema.runtime.err.SchemaException.ensure(isDone);
				return genrap.fileformat.types.config.UFSCompConfig.create(userModeVal, lorveNorsVal);
			}
			
			public class FieldConstr : schema.runtime.accessors.constructors.StructConstr
			{
				private genrap.fileformat.types.config.UFSCompConfig.Constr constr;

				/// <summary>
				/// Finishes the field opened by the last nextFieldConstr (index next - 1) and
				/// stores its value. At -1 no field has been opened yet, so there is nothing to
				/// finish.
				/// </summary>
				private void disposePrevious()
				{
					switch (constr.next - 1)
					{
						
						case -1: 
							break;
						
						case 0: 
							int JavaTemp6 = (constr.userModeConstrOrNull == null)?0:1;
							schema.runtime.err.SchemaException.ensure(JavaTemp6 != 0);
							// Clearing the sub-constructor afterwards means a second finish of the
							// same field fails the null check instead of reading the value twice.
							constr.userModeVal = constr.userModeConstrOrNull.dispose().asBool();
							constr.userModeConstrOrNull = null;
							break;
						
						case 1: 
							int JavaTemp8 = (constr.lorveNorsConstrOrNull == null)?0:1;
							schema.runtime.err.SchemaException.ensure(JavaTemp8 != 0);
							constr.lorveNorsVal = constr.lorveNorsConstrOrNull.dispose();
							constr.lorveNorsConstrOrNull = null;
							break;
						
						default: 
							throw schema.runtime.err.SchemaException.err();
						
					}
				}
				
				/// <summary>
				/// Finishes the previous field, then opens the next one and advances the counter.
				/// Asking for a third field throws.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					switch (constr.next++)
					{
						
						case 0: 
							constr.userModeConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
							return new schema.runtime.accessors.constructors.UntypedConstr(constr.userModeConstrOrNull);
						
						case 1: 
							constr.lorveNorsConstrOrNull = genrap.fileformat.types.config.UFSLorveNorions.constructor();
							return constr.lorveNorsConstrOrNull.asUntyped();
						
						default: 
							throw schema.runtime.err.SchemaException.err();
						
					}
				}
				
				/// <summary>
				/// Both fields are required, so skipping a field always throws, even though it
				/// first finishes the previous field and advances the counter.
				/// </summary>
				public virtual void skipNextOptField()
				{
					disposePrevious();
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
				
				/// <summary>
				/// Checks that done has not already been called and that exactly two fields were
				/// opened. The last field is finished before the constructor is marked done;
				/// without that step, lorveNorsVal would stay unset.
				/// </summary>
				public virtual void done()
				{
					bool isDoneB = true;
					schema.runtime.err.SchemaException.ensure(constr.isDone ^ isDoneB);
					int JavaTemp9 = (constr.next == 2)?1:0;
					schema.runtime.err.SchemaException.ensure(JavaTemp9 != 0);
					disposePrevious();
					constr.isDone = true;
				}
				
				public FieldConstr(genrap.fileformat.types.config.UFSCompConfig.Constr constr)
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
		
        /// <summary>
        /// Read-only view of a UFSCompConfig by field index, in the same order the constructor
        /// uses.
        /// </summary>
        public class Traverser : schema.runtime.accessors.traversers.StructTraverser
		{
            private genrap.fileformat.types.config.UFSCompConfig config;
			
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					
					case 0: 
						// The flag is wrapped as a simple bool value, while lorveNors hands over
						// its own traverser.
						return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(config.getUserMode()));
					
					case 1: 
						return config.getLorveNors().traverser();
					
					default: 
						throw schema.runtime.err.SchemaException.err();
					
				}
			}
			
			/// <summary>
			/// No field has a default, so this is false for every index.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}
			
			public Traverser(genrap.fileformat.types.config.UFSCompConfig config)
			{
				this.config = config;
				if (config == null)
				{
					com.ms.vjsharp.lang.ObjectImpl.getClass(config);
				}
			}
			
			public override string ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
	}
}
