/*
 * Defines an immutable record of a name string, a Function definition and a FunctKind, together
 * with its schema description, a field traverser and a step-by-step builder. A static constructor
 * builds the schema once, before the type is first used. Values are made only through create or
 * the set methods, each of which rejects null and returns a new instance. Equality compares the
 * three fields in order, and the hash is computed lazily and cached. The traverser and the builder
 * both address fields by index (0 name, 1 def, 2 kind), matching the order of the schema's field
 * entries, and the builder needs its fields supplied strictly in that order before done and
 * dispose.
 */
using System;
using System.ComponentModel;
namespace genrap.fileformatold.types.erschema
{
	public class SQLFunction : System.Object, schema.runtime.datatypes.ImmObject
	{
		// -----
		#region Schema object
		/// <summary>the Schema object describing this type </summary>
		public static readonly schema.runtime.types.Schema SCHEMA;

		/// <summary>
		/// Runs once, before SCHEMA is first read; field entries are added in the same index order
		/// that FieldTraverser and FieldConstr use, so the order here must match those indexes.
		/// </summary>
		static SQLFunction()
		{
			// Variables for storing sizeAcc and hcodeAcc while we construct the sContextMapData object 
			int sizeAcc = 1;
			// The unchecked cast wraps a long that is outside int range into a negative int
			// instead of raising an overflow error.
			int hcodeAcc = unchecked((int)4289359237L);
			// ContextMapData "sContextMapData" 
			schema.runtime.accessors.indexmaps.IxMapData sContextMapData;
			sContextMapData= new schema.runtime.accessors.indexmaps.IxMapData();
			//  FieldData "name" 
			schema.runtime.accessors.indexmaps.IxFieldData nameFieldDataQ;
			nameFieldDataQ = new schema.runtime.accessors.indexmaps.IxFieldData();
			nameFieldDataQ.nameQ = "name";
			nameFieldDataQ.sameAsPrev = false;
			sizeAcc = schema.runtime.util.SchemaUtils.nextSize(sizeAcc, "name");
			// String.CompareTo(null) returns 1 for any non-null string, so each field adds a fixed
			// per-field constant, its scaled name hash and 1.
			hcodeAcc = hcodeAcc + 1227346375 + "name".GetHashCode() * 580356501 + "name".CompareTo(null);
			sContextMapData.nameQ = "sContextMapData";
			sContextMapData.mapKind = schema.runtime.accessors.indexmaps.IxMapKind.IDX_FIXED_ARRAY;
			sContextMapData.keyType = schema.runtime.types.PrimType.STRING;
			// The map size and the length of the fieldData array both equal the field count of
			// three; adding a field means changing both and adding another entry below.
			sContextMapData.mapSize = 3;
			sContextMapData.size = sizeAcc * 3 + 10;
			sContextMapData.hcode = schema.runtime.util.SchemaUtils.muladd(hcodeAcc, 0, 449035267) * 3 + 4;   
			sContextMapData.fieldData0 = null;
			sContextMapData.fieldData = new schema.runtime.accessors.indexmaps.IxFieldData[3];   
			sContextMapData.fieldData[0] = nameFieldDataQ;     
			// FieldData "def" 
			schema.runtime.accessors.indexmaps.IxFieldData defFieldDataQ;
			defFieldDataQ = new schema.runtime.accessors.indexmaps.IxFieldData();
			defFieldDataQ.nameQ = "def";
			defFieldDataQ.sameAsPrev = false;
			sizeAcc = schema.runtime.util.SchemaUtils.nextSize(sizeAcc, "def");
			hcodeAcc = hcodeAcc + 1227373749 + "def".GetHashCode() * 580356501 + "def".CompareTo(null);
			sContextMapData.fieldData[1] = defFieldDataQ;     
			// FieldData "kind" 
			schema.runtime.accessors.indexmaps.IxFieldData kindFieldDataQ;
			kindFieldDataQ = new schema.runtime.accessors.indexmaps.IxFieldData();
			kindFieldDataQ.nameQ = "kind";
			kindFieldDataQ.sameAsPrev = false;
			sizeAcc = schema.runtime.util.SchemaUtils.nextSize(sizeAcc, "kind");
			hcodeAcc = hcodeAcc + -605906716 + "kind".GetHashCode() * 580356501 + "kind".CompareTo(null);
			sContextMapData.fieldData[2] = kindFieldDataQ;     
			// ContextMap "sContextMap" 
			schema.runtime.accessors.indexmaps.IxMap sContextMap;
			// Built only after all three field entries are filled in; the schema below is given
			// the key name in schemasQ, and the map is read back through _schema.ctx by that same
			// key.
			sContextMap = schema.runtime.accessors.indexmaps.IxMaps.create((schema.runtime.accessors.indexmaps.IxMapData) sContextMapData);

			// types 
			System.String[] schemasQ = new System.String[]{"sContextMap"};

			System.String[] schemaNamesQ = new System.String[]{"SQLFunction"};

			// Schema 
			schema.runtime.types.Schema _schema;
			_schema = schema.runtime.types.Schema.create(null, schemasQ, null, schemaNamesQ);

			// types.SQLFunction 
			System.String contextMapKey = "sContextMap";
			schema.runtime.accessors.indexmaps.IxMap sContextMapQ;
			// Fetches the context map under the same key string passed in schemasQ and attaches it
			// to the type entry named in schemaNamesQ, so both strings must match those given to
			// Schema.create.
			sContextMapQ = _schema.ctx.get(contextMapKey);
			_schema.get("SQLFunction").initContextMaps(sContextMapQ);
			// final part 
			SCHEMA = _schema;
		}
		#endregion
		// -----

		public const System.String TYPE_NAME = "SQLFunction";
		/// <summary>
		/// Seed for GetHashCode, and also its fallback when the combined hash comes out as zero.
		/// </summary>
		const int TYPE_HASH = -337802330;

		/// <summary>
		/// Lazily filled hash cache; zero means not yet computed, which is why GetHashCode never
		/// stores zero.
		/// </summary>
		int hash;

		readonly System.String name;
		readonly genrap.fileformatold.types.erschema.Function def;
		readonly genrap.fileformatold.types.erschema.FunctKind kind;

		/// <summary>
		/// Private so that every instance goes through create or a set method, which check their
		/// arguments for null first.
		/// </summary>
		SQLFunction(System.String name, genrap.fileformatold.types.erschema.Function def, genrap.fileformatold.types.erschema.FunctKind kind)
		{
			hash = 0;
			this.name = name;
			this.def = def;
			this.kind = kind;
		}

		/// <summary>
		/// Fails through SchemaException.ensure if any argument is null, so every instance holds
		/// three non-null fields.
		/// </summary>
		public static SQLFunction create(System.String name, genrap.fileformatold.types.erschema.Function def, genrap.fileformatold.types.erschema.FunctKind kind)
		{
			schema.runtime.err.SchemaException.ensure(name != null);
			schema.runtime.err.SchemaException.ensure(def != null);
			schema.runtime.err.SchemaException.ensure(kind != null);
			return new SQLFunction(name, def, kind);
		}

		public virtual System.String getName()
		{
			return name;
		}

		public virtual genrap.fileformatold.types.erschema.Function getDef()
		{
			return def;
		}

		public virtual genrap.fileformatold.types.erschema.FunctKind getKind()
		{
			return kind;
		}

		/// <summary>
		/// Leaves this instance unchanged and returns a copy with the new name and the same def and
		/// kind references; setDef and setKind below follow the same pattern.
		/// </summary>
		public virtual SQLFunction setName(System.String name)
		{
			schema.runtime.err.SchemaException.ensure(name != null);
			return new SQLFunction(name, def, kind);
		}

		public virtual SQLFunction setDef(genrap.fileformatold.types.erschema.Function def)
		{
			schema.runtime.err.SchemaException.ensure(def != null);
			return new SQLFunction(name, def, kind);
		}

		public virtual SQLFunction setKind(genrap.fileformatold.types.erschema.FunctKind kind)
		{
			schema.runtime.err.SchemaException.ensure(kind != null);
			return new SQLFunction(name, def, kind);
		}

		public override System.Boolean Equals(System.Object obj)
		{
			return (obj is SQLFunction) && (eq((SQLFunction) obj));
		}

		/// <summary>
		/// Checks null, then reference identity as a shortcut, then compares name, def and kind in
		/// that order, stopping at the first mismatch; def and kind use their own eq rather than
		/// Equals.
		/// </summary>
		public virtual System.Boolean eq(SQLFunction obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			return eqName(this, obj) && eqDef(this, obj) && eqKind(this, obj);
		}

		/// <summary>
		/// Two nulls count as equal and a null against a non-null counts as different; the casts to
		/// object make the null tests plain reference comparisons, as in eqDef and eqKind below.
		/// </summary>
		private static System.Boolean eqName(SQLFunction o1, SQLFunction o2)
		{
			System.String v1 = o1.getName();
			System.String v2 = o2.getName();
			if (v1 == null)
			{
				return ((System.Object) v2 == null);
			}
			return (((System.Object) v2 != (System.Object) null)  &&  (v1.Equals(v2)));
		}

		private static System.Boolean eqDef(SQLFunction o1, SQLFunction o2)
		{
			genrap.fileformatold.types.erschema.Function v1 = o1.getDef();
			genrap.fileformatold.types.erschema.Function v2 = o2.getDef();
			if (v1 == null)
			{
				return ((System.Object) v2 == null);
			}
			return (((System.Object) v2 != (System.Object) null)  &&  (v1.eq(v2)));
		}

		private static System.Boolean eqKind(SQLFunction o1, SQLFunction o2)
		{
			genrap.fileformatold.types.erschema.FunctKind v1 = o1.getKind();
			genrap.fileformatold.types.erschema.FunctKind v2 = o2.getKind();
			if (v1 == null)
			{
				return ((System.Object) v2 == null);
			}
			return (((System.Object) v2 != (System.Object) null)  &&  (v1.eq(v2)));
		}

		/// <summary>
		/// Produces text such as {name=f, def=..., kind=...}, where def and kind are rendered by
		/// their own ToString through StringBuilder.Append(object).
		/// </summary>
		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("name=");
			buf.Append(getName());
			buf.Append(", ");
			buf.Append("def=");
			buf.Append(getDef());
			buf.Append(", ");
			buf.Append("kind=");
			buf.Append(getKind());
			buf.Append("}");
			return buf.ToString();
		}

		/// <summary>
		/// Computed on the first call and cached in hash, which works because the fields are
		/// readonly. The name goes through StringImpl.hashCode, while def and kind use their own
		/// GetHashCode, and each is offset by a constant before the XOR. If the XOR result were 0,
		/// -337802330 is stored instead, so later calls skip the recomputation.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int hcode = TYPE_HASH;
				hcode ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
				hcode ^= def.GetHashCode() + 1227373749;
				hcode ^= kind.GetHashCode() + -605906716;
				hash = hcode != 0 ? hcode : TYPE_HASH;
			}
			return hash;
		}

		/// <summary>
		/// Each call wraps a new FieldTraverser over this instance, and it reads fields on demand
		/// through the getters.
		/// </summary>
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new schema.runtime.accessors.traversers.SchemaTraverser(new FieldTraverser(this));
		}

		[com.ms.vjsharp.cor.JavaFlags(32)]
		public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser
		{
			/// <summary>
			/// Index 0 wraps the name string as a simple string value, while indexes 1 and 2 hand
			/// over to the nested values' own traversers; any other index throws a SchemaException.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(System.Int32 fieldIndex)
			{
				switch (fieldIndex)
				{
					case (int)0: return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(this_SQLFunction.getName()));
					case (int)1: return this_SQLFunction.getDef().traverser();
					case (int)2: return this_SQLFunction.getKind().traverser();
					default: throw schema.runtime.err.SchemaException.err();
				}
			}
			/// <summary>
			/// Returns false for every index, so each field is treated as explicitly present.
			/// </summary>
			public virtual System.Boolean isDefault(System.Int32 fieldIndex)
			{
				return false;
			}

			public FieldTraverser(SQLFunction this_SQLFunction)
			{
				this.this_SQLFunction = this_SQLFunction;
			}

			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			private SQLFunction this_SQLFunction;
		}


		/// <summary>
		/// Starts a fresh builder; each Constr yields one value, since done may be called only
		/// once.
		/// </summary>
		public static Constr constructor()
		{
			return new Constr();
		}

		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class Constr : System.Object
		{
			/// <summary>
			/// next counts the field builders handed out so far; the ConstrOrNull fields hold the
			/// one still in progress, and the Val fields hold finished results.
			/// </summary>
			private int next;
			private bool isDone;
			private schema.runtime.accessors.constructors.SimpleConstr nameConstrOrNull;
			private Function.Constr defConstrOrNull;
			private FunctKind.Constr kindConstrOrNull;
			private System.String nameVal;
			private Function defVal;
			private FunctKind kindVal;

			[com.ms.vjsharp.cor.JavaFlags(2)]
			public Constr()
			{
				this.next = 0;
				this.isDone = false;
				this.nameConstrOrNull = null;
				this.defConstrOrNull = null;
				this.kindConstrOrNull = null;
			}

			/// <summary>
			/// Every FieldConstr made here reads and writes this same Constr, so all wrappers share
			/// one build state.
			/// </summary>
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new FieldConstr(this));
			}

			/// <summary>
			/// Valid only after done; builds the value through create, which rejects any field left
			/// null.
			/// </summary>
			public virtual SQLFunction dispose()
			{
				schema.runtime.err.SchemaException.ensure(this.isDone);
				return SQLFunction.create(nameVal, defVal, kindVal);
			}

			[com.ms.vjsharp.cor.JavaFlags(32)]
			[com.ms.vjsharp.cor.InnerAttribute]
			public class FieldConstr : schema.runtime.accessors.constructors.StructConstr
			{
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				[com.ms.vjsharp.cor.JavaFlags(32770)]
				private Constr owner;

				/// <summary>
				/// Finishes the field builder handed out by the previous nextFieldConstr call,
				/// chosen by next - 1, stores its result and clears the slot. For example, after
				/// the second nextFieldConstr call next is 2, so case 1 disposes the def builder
				/// into defVal. Before any field has been started, next - 1 is -1 and nothing
				/// happens.
				/// </summary>
				private void disposePrevious()
				{
					switch (owner.next - 1)
					{
						case 0: 
						{
							schema.runtime.err.SchemaException.ensure(owner.nameConstrOrNull != null);
						    // The name builder yields a simple value, which is converted to the
						    // stored string through asString.
						    owner.nameVal = owner.nameConstrOrNull.dispose().asString();
							owner.nameConstrOrNull = null;
							break;
						}

						case 1: 
						{
							schema.runtime.err.SchemaException.ensure(owner.defConstrOrNull != null);
						    owner.defVal = owner.defConstrOrNull.dispose();
							owner.defConstrOrNull = null;
							break;
						}

						case 2: 
						{
							schema.runtime.err.SchemaException.ensure(owner.kindConstrOrNull != null);
						    owner.kindVal = owner.kindConstrOrNull.dispose();
							owner.kindConstrOrNull = null;
							break;
						}

						case -1: 
						{
							break;
						}

						default: 
						{
							throw schema.runtime.err.SchemaException.err();
						}

					}

				} //End of disposePrevious

				/// <summary>
				/// Call once per field, in order. The first call sees next 0, disposes nothing,
				/// returns the name builder and leaves next at 1. The second finishes name and
				/// returns the def builder. The third finishes def, returns the kind builder and
				/// leaves next at 3. A fourth call disposes kind and then throws, because next is
				/// 3.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					switch (owner.next++)
					{
						case 0: 
						{
							owner.nameConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
							return new schema.runtime.accessors.constructors.UntypedConstr(owner.nameConstrOrNull);
						}

						case 1: 
						{
							owner.defConstrOrNull = Function.constructor();
							return owner.defConstrOrNull.asUntyped();
						}

						case 2: 
						{
							owner.kindConstrOrNull = FunctKind.constructor();
							return owner.kindConstrOrNull.asUntyped();
						}

						default: 
						{
							throw schema.runtime.err.SchemaException.err();
						}

					}

				} //End of nextFieldConstr

				/// <summary>
				/// Every field is required, so this throws for each index, after finishing the
				/// previous field and advancing next.
				/// </summary>
				public virtual void skipNextOptField()
				{
					disposePrevious();
					switch (owner.next++)
					{
						case 0: 
						case 1: 
						case 2: 
						default: 
						{
							throw schema.runtime.err.SchemaException.err();
						}

					}

				} //End of skipNextOptField

				/// <summary>
				/// No field has a default value, so skipping one always throws.
				/// </summary>
				public virtual void skipNextDefField()
				{
					throw schema.runtime.err.SchemaException.err();
				} //End of skipNextDefField

				/// <summary>
				/// Requires exactly three nextFieldConstr calls and no earlier done; finishes the
				/// kind builder, which no later call would dispose, then marks the build complete
				/// so dispose can run.
				/// </summary>
				public virtual void done()
				{
					schema.runtime.err.SchemaException.ensure(!owner.isDone);
					schema.runtime.err.SchemaException.ensure(owner.next == 3);
					disposePrevious();
					owner.isDone = true;
				}

				public FieldConstr(Constr owner)
				{
					this.owner = owner;
				}
			}
		}
	}
}
