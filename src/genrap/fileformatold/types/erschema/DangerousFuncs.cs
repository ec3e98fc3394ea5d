/*
 * Holds an immutable record of two boolean fields, sql and where, whose setters return new
 * instances. FieldTraverser exposes the fields by index (0 is sql, 1 is where) for generic
 * walking. Constr builds a record field by field. Its FieldConstr hands out one SimpleConstr per
 * field in that fixed order and collects each field's value when the next field starts or when
 * done runs. dispose then passes the collected values to create. Equality compares both fields,
 * and the hash is computed once and cached.
 */
using System;
using System.ComponentModel;
using java.lang;
using java.util;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.err;
using schema.runtime.types;
namespace genrap.fileformatold.types.erschema
{
	using cor = com.ms.vjsharp.cor;
	
	[cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class DangerousFuncs:
		schema.runtime.datatypes.ImmObject
	{
		[cor.InnerAttribute, cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;"), cor.JavaFlags(0x20)]
		public class FieldTraverser:
			schema.runtime.accessors.traversers.StructTraverser
		{
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), cor.JavaFlags(0x8002)]
			private genrap.fileformatold.types.erschema.DangerousFuncs owner;
			
			/// <summary>
			/// Index 0 maps to sql and index 1 to where, each wrapped as a boolean SimpleVal; any
			/// other index throws.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				int ordinal = fieldIndex;
				switch (ordinal)
				{
					
					case 0: 
						return new SchemaTraverser((SimpleVal) SimpleVal.createBool(owner.getSql()));
					
					case 1:
						return new SchemaTraverser((SimpleVal) SimpleVal.createBool(owner.getWhere()));
					
					default: 
						throw SchemaException.err();
					
				}
			}
			
			/// <summary>
			/// Neither field is ever reported as holding a default value.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}
			
			public FieldTraverser(genrap.fileformatold.types.erschema.DangerousFuncs a)
			{
				owner = a;
			}
			
			[cor.JavaFlags(0x408005), cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[cor.JavaFlags(0x408001)]
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
		
		[cor.JavaFlags(0x29)]
		public class Constr
		{
			private void  InitBlock()
			{
				sqlConstrOrNull = null;
				whereConstrOrNull = null;
			}
			
			/// <summary>
			/// Index of the next field to start, from 0 to 2; FieldConstr reads next - 1 to find
			/// the field whose value is still pending.
			/// </summary>
			private int next;
			private bool isDone;
			private SimpleConstr sqlConstrOrNull;
			private SimpleConstr whereConstrOrNull;
			/// <summary>
			/// Filled by disposePrevious; dispose requires done, which requires both fields to have
			/// been collected, so dispose never returns these initial false values.
			/// </summary>
			private bool sqlVal;
			private bool whereVal;
			
			[cor.JavaFlags(0x2)]
			public Constr()
			{
				InitBlock();
				next = 0;
				isDone = false;
			}
			
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr((StructConstr) new Constr.FieldConstr(this));
			}
			
			/// <summary>
			/// Fails unless FieldConstr.done has run.
			/// </summary>
			public virtual DangerousFuncs dispose()
			{
				SchemaException.ensure(isDone);
				return DangerousFuncs.create(sqlVal, whereVal);
			}
			
			[cor.JavaFlags(0x408005), cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[cor.JavaFlags(0x408001)]
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
			[cor.InnerAttribute, cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;"), cor.JavaFlags(0x20)]
			
			public class FieldConstr:
				schema.runtime.accessors.constructors.StructConstr
			{
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), cor.JavaFlags(0x8002)]
				private DangerousFuncs.Constr owner;
				
				/// <summary>
				/// Turns the pending SimpleConstr of field next - 1 into a bool and clears it.
				/// Example: the first nextFieldConstr sees next 0 and hits case -1; the second sees
				/// next 1 and stores sqlVal; done sees next 2 and stores whereVal.
				/// </summary>
				private void disposePrevious()
				{
					switch (this.owner.next - 1)
					{
						
						case - 1: 
							break;
						
						case 0: 
							SchemaException.ensure(this.owner.sqlConstrOrNull != null);
							owner.sqlVal = (bool) (this.owner.sqlConstrOrNull.dispose().asBool());
							owner.sqlConstrOrNull = null;
							break;
						
						case 1: 
							SchemaException.ensure(this.owner.whereConstrOrNull != null);
							owner.whereVal = (bool) (this.owner.whereConstrOrNull.dispose().asBool());
							owner.whereConstrOrNull = null;
							break;
						
						default: 
							throw SchemaException.err();
						
					}
				}
				
				public virtual UntypedConstr nextFieldConstr()
				{
					this.disposePrevious();
					// The post-increment moves next past the field being started, so the following
					// disposePrevious finds it; next is incremented even when the default case
					// throws.
					switch (this.owner.next++)
					{
						
						case 0: 
							owner.sqlConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(owner.sqlConstrOrNull);
						
						case 1: 
							this.owner.whereConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(owner.whereConstrOrNull);
						
						default: 
							throw SchemaException.err();
						
					}
				}
				
				/// <summary>
				/// Neither field is optional, so after collecting the previous field this always
				/// throws.
				/// </summary>
				public virtual void  skipNextOptField()
				{
					this.disposePrevious();
					switch (this.owner.next++)
					{
						
						default: 
							throw SchemaException.err();
						
					}
				}
				
				/// <summary>
				/// No field has a default value, so skipping one always fails.
				/// </summary>
				public virtual void  skipNextDefField()
				{
					throw SchemaException.err();
				}
				
				public virtual void  done()
				{
					bool a = true;
					SchemaException.ensure(this.owner.isDone ^ a);
					// Requires both fields to have been started; calling done after starting only
					// sql fails here.
					SchemaException.ensure((this.owner.next == 2?1:0) != 0);
					// Collects the where value, which no later nextFieldConstr call would pick up.
					disposePrevious();
					owner.isDone = true;
				}
				
				public FieldConstr(genrap.fileformatold.types.erschema.DangerousFuncs.Constr a)
				{
					owner = a;
				}
				
				[cor.JavaFlags(0x408005), cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual System.Object MemberwiseClone()
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				[cor.JavaFlags(0x408001)]
				public override System.String ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}
		}
		
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(DangerousFuncs));
		
		public const System.String TYPE_NAME = "DangerousFuncs";
		
		private const int TYPE_HASH = - 58380763;
		/// <summary>
		/// Cached result of GetHashCode; 0 means not yet computed.
		/// </summary>
		private int hash;
		private readonly bool sql;
		private readonly bool where;
		
		private DangerousFuncs(bool sql, bool where)
		{
			hash = 0;
			this.sql = sql;
			this.where = where;
		}
		
		public static DangerousFuncs create(bool sql, bool where)
		{
			// The ensure calls receive a constant true, so every pair of booleans is accepted.
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new DangerousFuncs(sql, where);
		}
		
		public virtual bool getSql()
		{
			return sql;
		}
		
		public virtual bool getWhere()
		{
			return where;
		}
		
		/// <summary>
		/// Returns a copy with sql replaced and where kept; the fields are readonly, so the
		/// receiver stays unchanged.
		/// </summary>
		public virtual DangerousFuncs setSql(bool sql)
		{
			SchemaException.ensure(true);
			return new DangerousFuncs(sql, where);
		}
		
		public virtual DangerousFuncs setWhere(bool where)
		{
			SchemaException.ensure(true);
			return new DangerousFuncs(sql, where);
		}
		public override bool Equals(System.Object obj)
		{
			return(obj is DangerousFuncs && eq((DangerousFuncs) obj))?true:false;
		}
		
		/// <summary>
		/// Null gives false and the same reference gives true; otherwise both fields must match.
		/// </summary>
		public virtual bool eq(DangerousFuncs obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			return(eqSql(this, obj) && eqWhere(this, obj))?true:false;
		}
		
		private static bool eqSql(DangerousFuncs o1, DangerousFuncs o2)
		{
			bool v1 = o1.getSql();
			bool v2 = o2.getSql();
			return(v1 == v2?1:0) != 0;
		}
		
		private static bool eqWhere(DangerousFuncs o1, DangerousFuncs o2)
		{
			bool v1 = o1.getWhere();
			bool v2 = o2.getWhere();
			return(v1 == v2?1:0) != 0;
		}
		/// <summary>
		/// Produces for example "{sql=true, where=false}".
		/// </summary>
		public override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			
			sb.Append("{");
			sb.Append("sql" + "=" + (getSql() ? "true" : "false"));
			sb.Append(", ");
			sb.Append("where" + "=" + (getWhere() ? "true" : "false"));
			sb.Append("}");
			
			return sb.ToString();
		}
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int res = TYPE_HASH;
				// Each field XORs in one of two constants chosen by its value; the two constants
				// in each pair are bitwise complements, so flipping one field inverts every bit of
				// the result.
				res ^= !sql?- 1227388543:1227388542;
				res ^= !where?1592194664:- 1592194665;
				// A result of 0 is replaced by TYPE_HASH so that 0 can keep meaning "not yet
				// computed".
				hash = res != 0?res:TYPE_HASH;
			}
			return hash;
		}
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser((StructTraverser) new FieldTraverser(this));
		}
		
		[cor.JavaFlags(0x19)]
		public static DangerousFuncs.Constr constructor()
		{
			return new DangerousFuncs.Constr();
		}
		
		[cor.JavaFlags(0x408005), cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
