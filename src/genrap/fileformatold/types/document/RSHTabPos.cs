/*
 * Holds a tab position as an immutable pair of a position kind and a Length, and both parts must
 * be non-null. Changes go through setKind and setPos, which build a new instance and leave this
 * one as it was; equality compares both parts, and the hash is computed once and then cached.
 * FieldTraverser exposes the two fields as index 0 and 1 for schema traversal and reports only
 * kind as default, when it is left. Constr with its FieldConstr builds an instance field by field:
 * each step first finishes the previous field's sub-constructor and then starts the next, and done
 * followed by dispose produce the final value through create.
 */
using System;
using genrap.fileformatold.types.@base;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;

namespace genrap.fileformatold.types.document {

	public class RSHTabPos : ImmObject
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSHTabPos));
		
		/// <summary>
		/// Only create, setKind and setPos call this, and each checks its arguments first, so kind
		/// and pos are never null; hash starts at 0, which means not yet computed.
		/// </summary>
		private RSHTabPos(RSHPosType kind, genrap.fileformatold.types.@base.Length pos)
		{
			this.hash = 0;
			this.kind = kind;
			this.pos = pos;
			return ;
		}
		
		/// <summary>
		/// Fails through SchemaException.ensure when either part is null.
		/// </summary>
		public static RSHTabPos create(RSHPosType kind, genrap.fileformatold.types.@base.Length pos)
		{
			System.Int32 __parser_resultInt;
			var __parser_result = kind != null;
			__parser_resultInt = (__parser_result?1:0);
			schema.runtime.err.SchemaException.ensure((__parser_resultInt) != 0);
			System.Int32 __parser_resultInt2;
			var __parser_result2 = pos != null;
			__parser_resultInt2 = (__parser_result2?1:0);
			schema.runtime.err.SchemaException.ensure((__parser_resultInt2) != 0);
			return new RSHTabPos(kind, pos);
		}
		
		
		public virtual RSHPosType getKind()
		{
			return this.kind;
		}
		
		public virtual genrap.fileformatold.types.@base.Length getPos()
		{
			return this.pos;
		}
		
		/// <summary>
		/// Returns a new instance with the given kind and the current pos; the readonly fields of
		/// this instance stay as they were.
		/// </summary>
		public virtual RSHTabPos setKind(RSHPosType kind)
		{
			System.Int32 __parser_resultInt;
			var __parser_result = kind != null;
			__parser_resultInt = (__parser_result?1:0);
			schema.runtime.err.SchemaException.ensure((__parser_resultInt) != 0);
			return new RSHTabPos(kind, this.pos);
		}
		
		
		public virtual RSHTabPos setPos(genrap.fileformatold.types.@base.Length pos)
		{
			System.Int32 __parser_resultInt;
			var __parser_result = pos != null;
			__parser_resultInt = (__parser_result?1:0);
			schema.runtime.err.SchemaException.ensure((__parser_resultInt) != 0);
			return new RSHTabPos(this.kind, pos);
		}
		
		
		public override System.Boolean Equals(System.Object obj)
		{
			System.Int32 __parser_resultInt;
			var __parser_result = obj is RSHTabPos && eq((RSHTabPos)obj);
			__parser_resultInt = (__parser_result?1:0);
			return (__parser_resultInt) != 0;
		}
		
		
		public virtual System.Boolean eq(RSHTabPos obj)
		{
			if (obj == null)
			{
				return false;
			}
			// The same reference counts as equal without comparing the parts.
			if (this == obj)
			{
				return true;
			}
			System.Int32 __parser_resultInt;
			var __parser_result = eqKind(this, obj) && eqPos(this, obj);
			__parser_resultInt = (__parser_result?1:0);
			return (__parser_resultInt) != 0;
		}

	/// <summary>
	/// The null branches treat two missing kinds as equal; for instances built through create both
	/// kinds are present, and RSHPosType.eq decides.
	/// </summary>
	private static bool eqKind(genrap.fileformatold.types.document.RSHTabPos o1, genrap.fileformatold.types.document.RSHTabPos o2) 
	{
		RSHPosType kind1 = o1.getKind();
		RSHPosType kind2 = o2.getKind();
		if (kind1 == null)
		{
			return kind2 == null;
		}
		return kind2 != null && kind1.eq(kind2);
	}

	/// <summary>
	/// Same rule as eqKind, with Length.eq deciding when both positions are present.
	/// </summary>
	private static bool eqPos(genrap.fileformatold.types.document.RSHTabPos o1, genrap.fileformatold.types.document.RSHTabPos o2) 
	{
		genrap.fileformatold.types.@base.Length pos1 = o1.getPos();
		genrap.fileformatold.types.@base.Length pos2 = o2.getPos();
		if (pos1 == null)
		{
			return pos2 == null;
		}
		return pos2 != null && pos1.eq(pos2);
	}
		
		
		/// <summary>
		/// Yields {kind=..., pos=...}, with kind written as left, right or center and pos in
		/// whatever form Length.ToString gives.
		/// </summary>
		public override System.String ToString()
		{
			var __parser_resultObj= new System.Text.StringBuilder();
			__parser_resultObj.Append("{");
			__parser_resultObj.Append("kind=");
			__parser_resultObj.Append(getKind());
			__parser_resultObj.Append(", ");
			__parser_resultObj.Append("pos=");
			__parser_resultObj.Append(getPos());
			__parser_resultObj.Append("}");
			return __parser_resultObj.ToString();
		}
		
		
		public override int GetHashCode()
		{
			// 0 marks the hash as not computed; if the mix itself comes out as 0, TYPE_HASH is
			// stored instead, so the cached value is never taken for missing and recomputed on
			// each call.
			if (this.hash == 0)
			{
				var __parser_result = TYPE_HASH;
				__parser_result = __parser_result^(this.kind.GetHashCode() +  - 605906716);
				__parser_result = __parser_result ^ (this.pos.GetHashCode() + 1227385604);
				this.hash = __parser_result != 0?__parser_result:TYPE_HASH;
			}
			return this.hash;
		}
		
		
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new FieldTraverser(this));
		}
		
		public const System.String TYPE_NAME = "RSHTabPos";
		
		private const int TYPE_HASH = - 1584822394;
		
		private int hash;
		
		private readonly RSHPosType kind;
		
		
		private readonly genrap.fileformatold.types.@base.Length pos;
		
		
		public static Constr constructor()
		{
			return new Constr();
		}
		
		
		/// <summary>
		/// Left is both the value skipNextDefField fills in and the value isDefault compares
		/// against, so a kind skipped during construction reads back as default.
		/// </summary>
		private static readonly RSHPosType DEFAULT_KIND_VALUE = RSHPosType.createLeft();
		
		public class FieldTraverser : StructTraverser
		{
			
			/// <summary>
			/// Index 0 is kind and 1 is pos, the same order FieldConstr builds them in; any other
			/// index throws.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					
					case 0: 
						return this.owner.getKind().traverser();
					
					case 1: 
						return this.owner.getPos().traverser();
					
					default: 
						throw schema.runtime.err.SchemaException.err();
				}
			}
			
			
			/// <summary>
			/// Only kind has a default, so pos is never reported as default. DEFAULT_KIND_VALUE is
			/// never null, so the result is whether the kind equals left.
			/// </summary>
			public virtual System.Boolean isDefault(int fieldIndex)
			{
				switch (fieldIndex)
				{
					
					case 0: 
						System.Int32 __parser_resultInt;
						var __parser_result = DEFAULT_KIND_VALUE == null?this.owner.getKind() == null:DEFAULT_KIND_VALUE.eq(this.owner.getKind());
						__parser_resultInt = (__parser_result?1:0);
						return (__parser_resultInt) != 0;

					default: 
						return false;
				}
			}
			
			public FieldTraverser(RSHTabPos a)
			{
				this.owner = a;
				if (a == null)
				{
					((System.Object)a).GetType();
				}
			}
			
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
			
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private readonly RSHTabPos owner;
		}
		
		public class Constr
		{
			/// <summary>
			/// Count of fields started so far, from 0 to 2; field next - 1 is the one whose
			/// sub-constructor may still be open.
			/// </summary>
			private int next;
			
			private bool isDone;
			
			/// <summary>
			/// Sub-constructor of the field in progress, set back to null once its value has been
			/// taken into kindVal or posVal.
			/// </summary>
			private RSHPosType.Constr kindConstrOrNull;
			
			private genrap.fileformatold.types.@base.Length.Constr posConstrOrNull;
			
			private RSHPosType kindVal;
			
			private genrap.fileformatold.types.@base.Length posVal;
			
			public Constr()
			{
				this.next = 0;
				this.isDone = false;
				this.kindConstrOrNull = null;
				this.posConstrOrNull = null;
			}
			
			
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new FieldConstr(this));
			}
			
			
			/// <summary>
			/// Valid only after FieldConstr.done; create then checks that both collected values are
			/// non-null.
			/// </summary>
			public virtual RSHTabPos dispose()
			{
				schema.runtime.err.SchemaException.ensure(this.isDone);
				return RSHTabPos.create(this.kindVal, this.posVal);
			}
			
			
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
			
			
			public class FieldConstr : StructConstr
			{
				/// <summary>
				/// Takes the value of the field started last, chosen by next - 1. For -1 nothing
				/// has started. For kind the sub-constructor may be null, because skipNextDefField
				/// already stored the default; for pos it must exist, since pos has no default.
				/// Beyond the second field it throws.
				/// </summary>
				private void  disposePrevious()
				{
					switch (this.owner.next - 1)
					{
						
						case -1: 
							return ;
						
						case 0: 
							if (this.owner.kindConstrOrNull != null)
							{
								this.owner.kindVal = this.owner.kindConstrOrNull.dispose();
								this.owner.kindConstrOrNull = null;
							}
							return ;
						
						case 1: 
							System.Int32 __parser_resultInt;
							var __parser_result = this.owner.posConstrOrNull != null;
							__parser_resultInt = (__parser_result?1:0);
							schema.runtime.err.SchemaException.ensure((__parser_resultInt) != 0);
							this.owner.posVal = this.owner.posConstrOrNull.dispose();
							this.owner.posConstrOrNull = null;
							return;
						default: 
							break;
					}
					throw schema.runtime.err.SchemaException.err();
				}
				
				
				public virtual UntypedConstr nextFieldConstr()
				{
					this.disposePrevious();
					// Assigns next + 1 and switches on the old value, so field number next is
					// started while next now counts it. From a fresh Constr, the first call (old
					// next 0) starts kind; the second disposes kind and, with old next 1, starts
					// pos; a third call disposes pos and then throws.
					switch ((this.owner.next = this.owner.next + 1) - 1)
					{
						
						case 0: 
							this.owner.kindConstrOrNull = RSHPosType.constructor();
							return this.owner.kindConstrOrNull.asUntyped();
						
						case 1: 
							this.owner.posConstrOrNull = genrap.fileformatold.types.@base.Length.constructor();
							return this.owner.posConstrOrNull.asUntyped();
						
						default: 
							break;
					}
					throw schema.runtime.err.SchemaException.err();
				}
				
				
				/// <summary>
				/// Always throws, since neither field is optional; disposePrevious and the
				/// increment of next still happen first.
				/// </summary>
				public virtual void  skipNextOptField()
				{
					this.disposePrevious();
					switch ((this.owner.next = this.owner.next + 1) - 1)
					{
						
						default: 
							break;
					}
					throw schema.runtime.err.SchemaException.err();
				}
				
				
				/// <summary>
				/// Allowed only for kind at position 0, which gets the left default and no
				/// sub-constructor; calling this for pos throws.
				/// </summary>
				public virtual void  skipNextDefField()
				{
					this.disposePrevious();
					switch ((this.owner.next = this.owner.next + 1) - 1)
					{
						
						case 0: 
							this.owner.kindVal = RSHTabPos.DEFAULT_KIND_VALUE;
							return ;
						
						default: 
							break;
					}
					throw schema.runtime.err.SchemaException.err();
				}
				
				/// <summary>
				/// Requires that done has not run yet and that both fields were started, with next
				/// equal to 2; disposePrevious then takes pos's value before the builder is marked
				/// finished.
				/// </summary>
				public virtual void  done()
				{
					{
						System.Int32 __parser_resultInt;
						var __parser_result = this.owner.isDone ^ true;
						__parser_resultInt = (__parser_result?1:0);
						schema.runtime.err.SchemaException.ensure((__parser_resultInt) != 0);
					}
					
					{
						System.Int32 __parser_resultInt2;
						var __parser_result2 = this.owner.next == 2;
						__parser_resultInt2 = (__parser_result2?1:0);
						schema.runtime.err.SchemaException.ensure((__parser_resultInt2) != 0);
					}
					
					this.disposePrevious();
					this.owner.isDone = true;
				}
				
				public FieldConstr(RSHTabPos.Constr a)
				{
					this.owner = a;
					if (a == null)
					{
						((System.Object)a).GetType();
					}
				}
				
				public override System.String ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
				
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private readonly RSHTabPos.Constr owner;
			}
		
		}

	}
}
