/*
 * Holds an immutable record of an identifier, a name, an optional backward name and a UserDefRel,
 * compared by value over all four fields. Setters return modified copies. create and each setter
 * reject null for the three required fields, while the backward name may be null. The nested
 * Constr fills fields strictly in order 0 to 3 through FieldConstr and finishes each field's
 * constructor only when the next field is requested or done is called. It then builds the result
 * through create. FieldTraverser exposes the same four fields by the same indexes.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.types;

namespace genrap.fileformatold.types.ufn
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UFUserDefRel : ImmObject
	{
		
		/// <summary>
		/// Lazily cached hash code; 0 means not yet computed.
		/// </summary>
		private int hash;
		private readonly String ident;
		private readonly String name;
		private readonly String nameBkw;
		private readonly genrap.fileformatold.types.erschema.UserDefRel rel;
		
		private UFUserDefRel(String ident, String name, String nameBkw, genrap.fileformatold.types.erschema.UserDefRel rel)
		{
			this.hash = 0;
			this.ident = ident;
			this.name = name;
			this.nameBkw = nameBkw;
			this.rel = rel;
		}
		
		
		/// <summary>
		/// The private constructor is reached only through here and the setters; Constr.dispose
		/// also builds through create, so its values pass the same null checks.
		/// </summary>
		public static UFUserDefRel create(String ident, String name, String nameBkwOrNull, genrap.fileformatold.types.erschema.UserDefRel rel)
		{
			SchemaException.ensure(ident != null);
			SchemaException.ensure(name != null);
			SchemaException.ensure(rel != null);
			return new UFUserDefRel(ident, name, nameBkwOrNull, rel);
		}
		
		public virtual String getIdent()
		{
			return this.ident;
		}
		
		public virtual String getName()
		{
			return this.name;
		}
		
		public virtual String tryGetNameBkw()
		{
			return this.nameBkw;
		}
		
		public virtual genrap.fileformatold.types.erschema.UserDefRel getRel()
		{
			return this.rel;
		}
		
		public virtual UFUserDefRel setIdent(String ident)
		{
			SchemaException.ensure(ident != null);
			return new UFUserDefRel(ident, this.name, this.nameBkw, this.rel);
		}
		
		public virtual UFUserDefRel setName(String name)
		{
			SchemaException.ensure(name != null);
			return new UFUserDefRel(this.ident, name, this.nameBkw, this.rel);
		}
		
		/// <summary>
		/// No check here, since null marks an absent backward name.
		/// </summary>
		public virtual UFUserDefRel setNameBkw(String nameBkwOrNull)
		{
			return new UFUserDefRel(this.ident, this.name, nameBkwOrNull, this.rel);
		}
		
		public virtual UFUserDefRel setRel(genrap.fileformatold.types.erschema.UserDefRel rel)
		{
			SchemaException.ensure(rel != null);
			return new UFUserDefRel(this.ident, this.name, this.nameBkw, rel);
		}
		
		public override bool Equals(Object obj)
		{
			return (obj is UFUserDefRel) && eq((UFUserDefRel) obj);
		}
		
		/// <summary>
		/// Reference equality short-circuits; otherwise all four field comparisons must hold, over
		/// the same fields the hash uses.
		/// </summary>
		public virtual bool eq(UFUserDefRel obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return (
				eqIdent(this, obj) &&
				eqName(this, obj) &&
				eqNameBkw(this, obj) &&
				eqRel(this, obj)
			);
		}
		
		/// <summary>
		/// Null-tolerant comparison: two nulls are equal and one null is not. Every instance passes
		/// create's or a setter's checks, so of the four helpers only eqNameBkw can actually meet a
		/// null.
		/// </summary>
		private static bool eqIdent(UFUserDefRel o1, UFUserDefRel o2)
		{
			String a = o1.getIdent();
			String b = o2.getIdent();
			return ((a == null) ? (b == null) : (((b != null) && StringImpl.equals(a, b))));
		}
		
		private static bool eqName(UFUserDefRel o1, UFUserDefRel o2)
		{
			String a = o1.getName();
			String b = o2.getName();
			return ((a == null) ? (b == null) : (((b != null) && StringImpl.equals(a, b))));
		}
		
		private static bool eqNameBkw(UFUserDefRel o1, UFUserDefRel o2)
		{
			String a = o1.tryGetNameBkw();
			String b = o2.tryGetNameBkw();
			return ((a == null) ? (b == null) : (((b != null) && StringImpl.equals(a, b))));
		}
		
		/// <summary>
		/// Uses the relation's own eq rather than reference identity.
		/// </summary>
		private static bool eqRel(UFUserDefRel o1, UFUserDefRel o2)
		{
			genrap.fileformatold.types.erschema.UserDefRel a = o1.getRel();
			genrap.fileformatold.types.erschema.UserDefRel b = o2.getRel();
			return ((a == null) ? (b == null) : (((b != null) && a.eq(b))));
		}
		
		public override String ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("ident=");
			sb.append(this.getIdent());
			sb.append(", ");
			sb.append("name=");
			sb.append(this.getName());
			sb.append(", ");
			sb.append("nameBkw=");
			sb.append(this.tryGetNameBkw());
			sb.append(", ");
			sb.append("rel=");
			sb.append(this.getRel());
			sb.append("}");
			return sb.ToString();
		}
		
		private const int TYPE_HASH = -3490960;
		public override int GetHashCode()
		{
			int hash = 0;
			if (this.hash == 0)
			{
				hash ^= TYPE_HASH;
				hash ^= StringImpl.hashCode(this.ident) + -1605243232;
				hash ^= StringImpl.hashCode(this.name) + -605825061;
				// A null backward name contributes just its constant, so the optional field still
				// feeds a defined value into the hash.
				hash ^= (this.nameBkw != null ? StringImpl.hashCode(this.nameBkw) + -681747597 : -681747597);
				hash ^= this.rel.GetHashCode() + 1227387209;
				
				// A computed 0 would look like "not yet cached" and be recomputed on every call,
				// so it is replaced by TYPE_HASH.
				this.hash = (hash != 0 ? hash : TYPE_HASH);
			}
			return this.hash;
		}
		
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new FieldTraverser(this));
			
		}
		
		
		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Index of the next field to hand out (0 ident, 1 name, 2 nameBkw, 3 rel); it reaches
			/// 4 once all fields are handed out or skipped.
			/// </summary>
			private int next;
			private bool isDone;
			/// <summary>
			/// Constructor of a field being filled; it is set when the field is handed out and
			/// cleared once its value is taken.
			/// </summary>
			private SimpleConstr identConstrOrNull;
			private SimpleConstr nameConstrOrNull;
			private SimpleConstr nameBkwConstrOrNull;
			private genrap.fileformatold.types.erschema.UserDefRel.Constr relConstrOrNull;
			/// <summary>
			/// Finished field values, filled in as each field's constructor is disposed.
			/// </summary>
			private String identVal;
			private String nameVal;
			private String nameBkwVal;
			private genrap.fileformatold.types.erschema.UserDefRel relVal;
			
			[JavaFlags(2)]
			public Constr()
			{
				this.next = 0;
				this.isDone = false;
				this.identConstrOrNull = null;
				this.nameConstrOrNull = null;
				this.nameBkwConstrOrNull = null;
				this.relConstrOrNull = null;
			}
			
			public virtual UntypedConstr asUntyped()
			{
				// FieldConstr keeps only a reference to this builder, so every wrapper returned
				// here shares the same progress.
				return new UntypedConstr(new FieldConstr(this));
			}
			
			public virtual UFUserDefRel dispose()
			{
				SchemaException.ensure(isDone);
				return UFUserDefRel.create(
					this.identVal,
					this.nameVal,
					this.nameBkwVal,
					this.relVal
				);
			}
			
			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(4227073)]
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
			
			[JavaFlags(32)]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			[InnerAttribute]
			public class FieldConstr : StructConstr
			{
		
               [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				[JavaFlags(32770)]
				private UFUserDefRel.Constr owner;
				
				/// <summary>
				/// Finishes the field handed out last, which is next - 1, where -1 means nothing
				/// has been handed out yet. For example, after ident and name are handed out next
				/// is 2, so this finishes name. Field 2 may lack a constructor because
				/// skipNextOptField advances next without creating one.
				/// </summary>
				private void  disposePrevious()
				{
					switch (owner.next - 1)
					{
						case -1: 
							break;
						
						case 0: 
							SchemaException.ensure(owner.identConstrOrNull != null);
							owner.identVal = owner.identConstrOrNull.dispose().asString();
							owner.identConstrOrNull = null;
							break;
						
						case 1: 
							SchemaException.ensure(owner.nameConstrOrNull != null);
							owner.nameVal = owner.nameConstrOrNull.dispose().asString();
							owner.nameConstrOrNull = null;
							break;
						
						case 2: 
							if (owner.nameBkwConstrOrNull != null)
							{
								owner.nameBkwVal = owner.nameBkwConstrOrNull.dispose().asString();
								owner.nameBkwConstrOrNull = null;
							}
							break;
						
						case 3: 
							SchemaException.ensure(owner.relConstrOrNull != null);
							owner.relVal = owner.relConstrOrNull.dispose();
							owner.relConstrOrNull = null;
							break;
						
						default: 
							// Reached only when next is past 4. nextFieldConstr and
							// skipNextOptField post-increment next before their switch, so a call
							// that throws at next 4 still leaves next at 5.
							throw SchemaException.err();
						
					}
				}
				
				public virtual UntypedConstr nextFieldConstr()
				{
					FieldConstr enclosingInstance = this;
					enclosingInstance.disposePrevious();
					switch (owner.next++)
					{
						
						case 0: 
							owner.identConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(owner.identConstrOrNull);
						
						case 1: 
							owner.nameConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(owner.nameConstrOrNull);
						
						case 2: 
							owner.nameBkwConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(owner.nameBkwConstrOrNull);
						
						case 3: 
							owner.relConstrOrNull = genrap.fileformatold.types.erschema.UserDefRel.constructor();
							return owner.relConstrOrNull.asUntyped();
						
						default: 
							throw SchemaException.err();
						
					}
				}
				
				/// <summary>
				/// Only field 2 (nameBkw) is optional. Skipping it records null and advances next
				/// without a constructor, so the following disposePrevious has nothing to finish.
				/// </summary>
				public virtual void  skipNextOptField()
				{
					FieldConstr enclosingInstance = this;
					enclosingInstance.disposePrevious();
					switch (owner.next++)
					{
						
						case 0: 
						case 1: 
						case 3: 
							throw SchemaException.err();
						
						case 2: 
							owner.nameBkwVal = null;
							return ;
						
						default: 
							throw SchemaException.err();
						
					}
				}
				
				/// <summary>
				/// No field has a default value, matching isDefault returning false for every
				/// index.
				/// </summary>
				public virtual void  skipNextDefField()
				{
					throw SchemaException.err();
				}
				
				public virtual void  done()
				{
					bool alwaysTrue = true;
					FieldConstr enclosingInstance = this;
					// XOR with true negates isDone, so done may run only once. next must be 4,
					// meaning all four fields were handed out or skipped, and the final
					// disposePrevious finishes rel.
					SchemaException.ensure(owner.isDone ^ alwaysTrue);
					SchemaException.ensure(owner.next == 4);
					enclosingInstance.disposePrevious();
					owner.isDone = true;
				}
				
				public FieldConstr(UFUserDefRel.Constr a)
				{
					this.owner = a;
					if (a == null)
					{
						ObjectImpl.getClass(a);
					}
				}
				
				[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual Object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				[JavaFlags(4227073)]
				public override String ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
		}
		
		
		[JavaFlags(32)]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		[InnerAttribute]
		public class FieldTraverser : StructTraverser
		{
	
           [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private UFUserDefRel target;
			
			/// <summary>
			/// Field indexes match the construction order in Constr. An absent backward name yields
			/// null rather than a traverser, and indexes outside 0 to 3 throw.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					case 0: 
					{
						return (new SchemaTraverser(SimpleVal.createString(target.getIdent())));
					}
					
					case 1: 
					{
						return (new SchemaTraverser(SimpleVal.createString(target.getName())));
					}
					
					case 2: 
					{
						if (target.tryGetNameBkw() == null)
						{
							return null;
						}
						return (new SchemaTraverser(SimpleVal.createString(target.tryGetNameBkw())));
					}
					
					case 3: 
					{
						return (target.getRel().traverser());
					}
					
					default: 
					{
						throw SchemaException.err();
					}
					
				}
			}
			
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}
			
			public FieldTraverser(UFUserDefRel a)
			{
				this.target = a;
				if (a == null)
				{
					ObjectImpl.getClass(a);
				}
			}
			
			[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(4227073)]
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
		
		public static readonly Schema SCHEMA = new Schema(typeof(UFUserDefRel));
		public const String TYPE_NAME = "UFUserDefRel";
		
		[JavaFlags(25)]
		public static UFUserDefRel.Constr constructor()
		{
			return new UFUserDefRel.Constr();
		}
		
		[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
