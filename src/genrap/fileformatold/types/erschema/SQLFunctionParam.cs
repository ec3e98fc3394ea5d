/*
 * Defines an immutable pair of a DataType and a Mode, along with its schema description, an
 * index-based field traverser and an ordered builder. The static constructor registers a two-entry
 * field map (type at index 0, mode at index 1) and ties it to the type name in SCHEMA. Instances
 * come only from create or the two set methods, all of which reject null. Equality compares type
 * then mode with their eq methods, and the hash is cached after first use. The builder hands out
 * one sub-builder per field in index order, and done followed by dispose produces the finished
 * value.
 */
using System;
using System.ComponentModel;
namespace genrap.fileformatold.types.erschema
{
	public class SQLFunctionParam : System.Object, schema.runtime.datatypes.ImmObject
	{
		// -----
		#region Schema object
		/// <summary>the Schema object describing this type </summary>
		public static readonly schema.runtime.types.Schema SCHEMA;

		/// <summary>
		/// Adds the type entry first and mode second; these positions must match the indexes used
		/// by FieldTraverser and FieldConstr.
		/// </summary>
		static SQLFunctionParam()
		{
			// Variables for storing sizeAcc and hcodeAcc while we construct the sContextMapData object 
			int sizeAcc = 1;
			// The unchecked cast lets an out-of-range long wrap into int instead of failing.
			int hcodeAcc = unchecked((int)4238870634L);
			// ContextMapData "sContextMapData" 
			schema.runtime.accessors.indexmaps.IxMapData sContextMapData;
			sContextMapData= new schema.runtime.accessors.indexmaps.IxMapData();
			//  FieldData "type" 
			schema.runtime.accessors.indexmaps.IxFieldData typeFieldDataQ;
			typeFieldDataQ = new schema.runtime.accessors.indexmaps.IxFieldData();
			typeFieldDataQ.nameQ = "type";
			typeFieldDataQ.sameAsPrev = false;
			sizeAcc = schema.runtime.util.SchemaUtils.nextSize(sizeAcc, "type");
			// Each field adds a fixed constant, its name's hash times 580356501, and the result of
			// CompareTo(null), which is 1 for a non-null string.
			hcodeAcc = hcodeAcc + -605623158 + "type".GetHashCode() * 580356501 + "type".CompareTo(null);
			sContextMapData.nameQ = "sContextMapData";
			sContextMapData.mapKind = schema.runtime.accessors.indexmaps.IxMapKind.IDX_FIXED_ARRAY;
			sContextMapData.keyType = schema.runtime.types.PrimType.STRING;
			// Two entries, matching the fieldData array length and the two fields of this type.
			sContextMapData.mapSize = 2;
			sContextMapData.size = sizeAcc * 2 + 10;
			sContextMapData.hcode = schema.runtime.util.SchemaUtils.muladd(hcodeAcc, 0, 449035267) * 3 + 4;   
			sContextMapData.fieldData0 = null;
			sContextMapData.fieldData = new schema.runtime.accessors.indexmaps.IxFieldData[2];   
			sContextMapData.fieldData[0] = typeFieldDataQ;     
			// FieldData "mode" 
			schema.runtime.accessors.indexmaps.IxFieldData modeFieldDataQ;
			modeFieldDataQ = new schema.runtime.accessors.indexmaps.IxFieldData();
			modeFieldDataQ.nameQ = "mode";
			modeFieldDataQ.sameAsPrev = false;
			sizeAcc = schema.runtime.util.SchemaUtils.nextSize(sizeAcc, "mode");
			hcodeAcc = hcodeAcc + -605841677 + "mode".GetHashCode() * 580356501 + "mode".CompareTo(null);
			sContextMapData.fieldData[1] = modeFieldDataQ;     
			// ContextMap "sContextMap" 
			schema.runtime.accessors.indexmaps.IxMap sContextMap;
			sContextMap = schema.runtime.accessors.indexmaps.IxMaps.create((schema.runtime.accessors.indexmaps.IxMapData) sContextMapData);

			// types 
			System.String[] schemasQ = new System.String[]{"sContextMap"};

			System.String[] schemaNamesQ = new System.String[]{"SQLFunctionParam"};

			// Schema 
			schema.runtime.types.Schema _schema;
			_schema = schema.runtime.types.Schema.create(null, schemasQ, null, schemaNamesQ);

			// types.SQLFunctionParam 
			System.String contextMapKey = "sContextMap";
			schema.runtime.accessors.indexmaps.IxMap sContextMapQ;
			// Looked up by the same key string handed to Schema.create, then attached to the
			// SQLFunctionParam type entry, so both strings must match those passed above.
			sContextMapQ = _schema.ctx.get(contextMapKey);
			_schema.get("SQLFunctionParam").initContextMaps(sContextMapQ);
			// final part 
			SCHEMA = _schema;
		}
		#endregion
		// -----

		public const System.String TYPE_NAME = "SQLFunctionParam";
		/// <summary>
		/// Start value for GetHashCode, and its replacement when the combination is zero.
		/// </summary>
		const int TYPE_HASH = 1203434631;

		/// <summary>
		/// Zero marks the hash as not yet computed.
		/// </summary>
		int hash;

		readonly genrap.fileformatold.types.datatypes.DataType type;
		readonly genrap.fileformatold.types.erschema.Mode mode;

		/// <summary>
		/// Private; reached only through create, setType and setMode, which null-check first.
		/// </summary>
		SQLFunctionParam(genrap.fileformatold.types.datatypes.DataType type, genrap.fileformatold.types.erschema.Mode mode)
		{
			hash = 0;
			this.type = type;
			this.mode = mode;
		}

		/// <summary>
		/// Rejects a null type or mode through SchemaException.ensure before building.
		/// </summary>
		public static SQLFunctionParam create(genrap.fileformatold.types.datatypes.DataType type, genrap.fileformatold.types.erschema.Mode mode)
		{
			schema.runtime.err.SchemaException.ensure(type != null);
			schema.runtime.err.SchemaException.ensure(mode != null);
			return new SQLFunctionParam(type, mode);
		}

		public virtual genrap.fileformatold.types.datatypes.DataType getType()
		{
			return type;
		}

		public virtual genrap.fileformatold.types.erschema.Mode getMode()
		{
			return mode;
		}

		/// <summary>
		/// Returns a new instance with the given type and the current mode; the original is not
		/// modified, and setMode mirrors this.
		/// </summary>
		public virtual SQLFunctionParam setType(genrap.fileformatold.types.datatypes.DataType type)
		{
			schema.runtime.err.SchemaException.ensure(type != null);
			return new SQLFunctionParam(type, mode);
		}

		public virtual SQLFunctionParam setMode(genrap.fileformatold.types.erschema.Mode mode)
		{
			schema.runtime.err.SchemaException.ensure(mode != null);
			return new SQLFunctionParam(type, mode);
		}

		public override System.Boolean Equals(System.Object obj)
		{
			return (obj is SQLFunctionParam) && (eq((SQLFunctionParam) obj));
		}

		/// <summary>
		/// Null is never equal and the same reference always is; otherwise type is compared before
		/// mode, with short-circuit evaluation.
		/// </summary>
		public virtual System.Boolean eq(SQLFunctionParam obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			return eqType(this, obj) && eqMode(this, obj);
		}

		/// <summary>
		/// Null on both sides counts as equal; the object casts keep the null checks as reference
		/// comparisons, as in eqMode below.
		/// </summary>
		private static System.Boolean eqType(SQLFunctionParam o1, SQLFunctionParam o2)
		{
			genrap.fileformatold.types.datatypes.DataType v1 = o1.getType();
			genrap.fileformatold.types.datatypes.DataType v2 = o2.getType();
			if (v1 == null)
			{
				return ((System.Object) v2 == null);
			}
			return (((System.Object) v2 != (System.Object) null)  &&  (v1.eq(v2)));
		}

		private static System.Boolean eqMode(SQLFunctionParam o1, SQLFunctionParam o2)
		{
			genrap.fileformatold.types.erschema.Mode v1 = o1.getMode();
			genrap.fileformatold.types.erschema.Mode v2 = o2.getMode();
			if (v1 == null)
			{
				return ((System.Object) v2 == null);
			}
			return (((System.Object) v2 != (System.Object) null)  &&  (v1.eq(v2)));
		}

		/// <summary>
		/// Yields {type=..., mode=...}, using the nested values' own ToString.
		/// </summary>
		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("type=");
			buf.Append(getType());
			buf.Append(", ");
			buf.Append("mode=");
			buf.Append(getMode());
			buf.Append("}");
			return buf.ToString();
		}

		/// <summary>
		/// Cached lazily; each field hash is offset by a constant and XORed into TYPE_HASH. If the
		/// XOR result were 0, 1203434631 is stored instead, so the check at the top does not treat
		/// the value as missing and recompute it on every call.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int hcode = TYPE_HASH;
				hcode ^= type.GetHashCode() + -605623158;
				hcode ^= mode.GetHashCode() + -605841677;
				hash = hcode != 0 ? hcode : TYPE_HASH;
			}
			return hash;
		}

		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new schema.runtime.accessors.traversers.SchemaTraverser(new FieldTraverser(this));
		}

		[com.ms.vjsharp.cor.JavaFlags(32)]
		public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser
		{
			/// <summary>
			/// Index 0 gives the type's traverser and index 1 the mode's; other indexes throw.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(System.Int32 fieldIndex)
			{
				switch (fieldIndex)
				{
					case (int)0: return this_SQLFunctionParam.getType().traverser();
					case (int)1: return this_SQLFunctionParam.getMode().traverser();
					default: throw schema.runtime.err.SchemaException.err();
				}
			}
			/// <summary>
			/// No field is reported as defaulted.
			/// </summary>
			public virtual System.Boolean isDefault(System.Int32 fieldIndex)
			{
				return false;
			}

			public FieldTraverser(SQLFunctionParam this_SQLFunctionParam)
			{
				this.this_SQLFunctionParam = this_SQLFunctionParam;
			}

			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			private SQLFunctionParam this_SQLFunctionParam;
		}


		/// <summary>
		/// Each call yields an independent builder that can produce one value.
		/// </summary>
		public static Constr constructor()
		{
			return new Constr();
		}

		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class Constr : System.Object
		{
			/// <summary>
			/// next is the number of field builders handed out so far; the OrNull fields hold the
			/// builder still open, and the Val fields hold completed results.
			/// </summary>
			private int next;
			private bool isDone;
			private genrap.fileformatold.types.datatypes.DataType.Constr typeConstrOrNull;
			private Mode.Constr modeConstrOrNull;
			private genrap.fileformatold.types.datatypes.DataType typeVal;
			private Mode modeVal;

			[com.ms.vjsharp.cor.JavaFlags(2)]
			public Constr()
			{
				this.next = 0;
				this.isDone = false;
				this.typeConstrOrNull = null;
				this.modeConstrOrNull = null;
			}

			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new FieldConstr(this));
			}

			/// <summary>
			/// Requires done to have run; create then rechecks both values for null.
			/// </summary>
			public virtual SQLFunctionParam dispose()
			{
				schema.runtime.err.SchemaException.ensure(this.isDone);
				return SQLFunctionParam.create(typeVal, modeVal);
			}

			[com.ms.vjsharp.cor.JavaFlags(32)]
			[com.ms.vjsharp.cor.InnerAttribute]
			public class FieldConstr : schema.runtime.accessors.constructors.StructConstr
			{
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				[com.ms.vjsharp.cor.JavaFlags(32770)]
				private Constr owner;

				/// <summary>
				/// Closes the builder opened by the previous nextFieldConstr call: next - 1 of 0
				/// finishes type, 1 finishes mode, -1 means none was opened, and anything else
				/// throws.
				/// </summary>
				private void disposePrevious()
				{
					switch (owner.next - 1)
					{
						case 0: 
						{
							schema.runtime.err.SchemaException.ensure(owner.typeConstrOrNull != null);
						    owner.typeVal = owner.typeConstrOrNull.dispose();
							owner.typeConstrOrNull = null;
							break;
						}

						case 1: 
						{
							schema.runtime.err.SchemaException.ensure(owner.modeConstrOrNull != null);
						    owner.modeVal = owner.modeConstrOrNull.dispose();
							owner.modeConstrOrNull = null;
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
				/// Call once for type and once for mode, in that order. With next 0 it returns the
				/// DataType builder and sets next to 1. With next 1 it first stores the finished
				/// type, then returns the Mode builder and sets next to 2. A third call stores mode
				/// and then throws.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					switch (owner.next++)
					{
						case 0: 
						{
							owner.typeConstrOrNull = genrap.fileformatold.types.datatypes.DataType.constructor();
							return owner.typeConstrOrNull.asUntyped();
						}

						case 1: 
						{
							owner.modeConstrOrNull = Mode.constructor();
							return owner.modeConstrOrNull.asUntyped();
						}

						default: 
						{
							throw schema.runtime.err.SchemaException.err();
						}

					}

				} //End of nextFieldConstr

				/// <summary>
				/// Neither field is optional, so this throws for every position once the previous
				/// field is closed.
				/// </summary>
				public virtual void skipNextOptField()
				{
					disposePrevious();
					switch (owner.next++)
					{
						case 0: 
						case 1: 
						default: 
						{
							throw schema.runtime.err.SchemaException.err();
						}

					}

				} //End of skipNextOptField

				/// <summary>
				/// No defaults exist for either field, so this always throws.
				/// </summary>
				public virtual void skipNextDefField()
				{
					throw schema.runtime.err.SchemaException.err();
				} //End of skipNextDefField

				/// <summary>
				/// Needs next to equal 2 and done not yet called; it stores the mode result, the
				/// last one open, and sets isDone so dispose can run.
				/// </summary>
				public virtual void done()
				{
					schema.runtime.err.SchemaException.ensure(!owner.isDone);
					schema.runtime.err.SchemaException.ensure(owner.next == 2);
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
