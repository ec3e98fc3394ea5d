/*
 * Holds an immutable value whose single field is a non-null EqConds, with value equality, a cached
 * hash and a string form. Constr builds an instance step by step through the generic StructConstr
 * interface. nextFieldConstr opens a nested EqConds builder for field 0, done finalizes it into
 * condsVal, and dispose then yields the RelSQLMapping. The builder's next counter and isDone flag,
 * which Constr shares with its StructConstrImpl, enforce that order. StructTraverserImpl walks an
 * existing instance the other way, handing out a traverser for field 0.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using genrap.fileformat.types.expr;

namespace genrap.fileformat.types.erschema
{
	
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RelSQLMapping : schema.runtime.datatypes.ImmObject
	{
		
		/// <summary>
		/// Builder state shared with StructConstrImpl. next counts the fields requested so far,
		/// condsConstrOrNull is the open EqConds builder, and condsVal holds that builder's result
		/// once it is disposed. Calls go in this order: asUntyped, nextFieldConstr, fill the
		/// EqConds builder, done, then dispose.
		/// </summary>
		[JavaFlags(41)]
		public class Constr
		{
			private int next;
			private bool isDone;
			private EqConds.Constr condsConstrOrNull;
			private EqConds condsVal;

			[JavaFlags(2)]
			public Constr()
			{
				next = 0;
				isDone = false;
				condsConstrOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new StructConstrImpl(this));
			}
			
			/// <summary>
			/// Fails unless done has run, so condsVal is set. Each call creates a new RelSQLMapping
			/// from the same condsVal, and create rejects a null condsVal.
			/// </summary>
			public virtual RelSQLMapping dispose()
			{
				SchemaException.ensure(isDone);
				return RelSQLMapping.create(condsVal);
			}

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual System.Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override System.String ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            
			[Inner]
			[JavaFlags(32)]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			public class StructConstrImpl : StructConstr
			{

				[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
				[JavaFlags(32770)]
				private RelSQLMapping.Constr constr;
				
				/// <summary>
				/// Finalizes the field opened by the previous nextFieldConstr call, because next -
				/// 1 names that field. When next == 1 it disposes the EqConds builder into condsVal
				/// and clears it. When next == 0 nothing was opened yet. Any larger value is an
				/// error.
				/// </summary>
				private void  disposePrevious()
				{
					switch (constr.next - 1)
					{
						
						case 0: 
							SchemaException.ensure((constr.condsConstrOrNull == null?0:1) != 0);
							constr.condsVal = constr.condsConstrOrNull.dispose();
							constr.condsConstrOrNull = null;
							break;
						
						case - 1: 
							break;
						
						default: 
							throw SchemaException.err();
					}
				}
				
				/// <summary>
				/// Closes any open field first, then opens field 0 and advances next. A second call
				/// finds next == 1, disposes field 0, then reaches the default case and throws
				/// because the struct has only one field.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					switch (constr.next++)
					{
						
						case 0: 
							constr.condsConstrOrNull = EqConds.constructor();
							return constr.condsConstrOrNull.asUntyped();
						
						default: 
							throw SchemaException.err();
						
					}
				}
				
				/// <summary>
				/// Field 0 is not optional, so there is nothing to skip. The call still closes an
				/// open field and increments next, then throws in every case.
				/// </summary>
				public virtual void  skipNextOptField()
				{
					disposePrevious();
					switch (constr.next++)
					{
						
						default: 
							throw SchemaException.err();
						
					}
				}
				
				/// <summary>
				/// No field has a default value, so this always throws.
				/// </summary>
				public virtual void  skipNextDefField()
				{
					throw SchemaException.err();
				}
				
				/// <summary>
				/// Requires exactly one field to have been opened (next == 1), so calling done
				/// before nextFieldConstr fails here. The pending EqConds builder is disposed
				/// before isDone is set, so dispose can read condsVal.
				/// </summary>
				public virtual void  done()
				{
					SchemaException.ensure(!constr.isDone);
					SchemaException.ensure((constr.next == 1?1:0) != 0);
					disposePrevious();
					constr.isDone = true;
				}
				public StructConstrImpl(RelSQLMapping.Constr outer):base()
				{
					constr = outer;
					if (outer == null)
					{
						ObjectImpl.getClass(outer);
					}
				}

                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [JavaFlags(4227077)]
                public virtual System.Object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(4227073)]
                public override System.String ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
			}
		}

		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RelSQLMapping));
		
		public const System.String TYPE_NAME = "RelSQLMapping";

		private const System.Int32 TYPE_HASH = (-922841991);

		/// <summary>
		/// Lazily computed hash. A value of 0 means not yet computed, which is why GetHashCode
		/// never stores 0.
		/// </summary>
		private System.Int32 hash;

		private readonly EqConds conds;

		private RelSQLMapping(EqConds conds):base()
		{
			this.hash = 0;
			this.conds = conds;
		}
		
		public static RelSQLMapping create(EqConds conds)
		{
			// conds is required, and this check is what lets GetHashCode call conds.GetHashCode
			// without a null test.
			SchemaException.ensure(conds != null);
			return new RelSQLMapping(conds);
		}
		
		public virtual EqConds getConds()
		{
			return conds;
		}
		
		/// <summary>
		/// Returns a new instance holding conds and leaves this one unchanged.
		/// </summary>
		public virtual RelSQLMapping setConds(EqConds conds)
		{
			SchemaException.ensure(conds != null);
			return new RelSQLMapping(conds);
		}
		
		public override System.Boolean Equals(System.Object obj)
		{
			return System.Convert.ToBoolean(obj is RelSQLMapping && eq((RelSQLMapping) obj));
		}
		
		public virtual System.Boolean eq(RelSQLMapping obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			return eqConds(this, obj);
		}
		
		/// <summary>
		/// Null-tolerant comparison: two null conds count as equal and one null does not, otherwise
		/// EqConds.eq decides. create and setConds reject null, so instances built through them
		/// always reach the last branch.
		/// </summary>
		private static System.Boolean eqConds(RelSQLMapping o1, RelSQLMapping o2)
		{
			EqConds thisTrans = o1.getConds();
			EqConds otherTrans = o2.getConds();
			System.Boolean result;
			if (thisTrans == null)
			{
				if (otherTrans != null)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			else if (otherTrans == null || !thisTrans.eq(otherTrans))
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return System.Convert.ToBoolean(result);
		}
		
		public override System.String ToString()
		{
			System.Text.StringBuilder res = new System.Text.StringBuilder();
			res.Append("{");
			res.Append("conds=");
			res.Append(getConds());
			res.Append("}");
			return res.ToString();
		}
		
		/// <summary>
		/// Computed once and cached. TYPE_HASH is XORed with conds' hash plus a fixed offset. If
		/// the result happens to be 0, TYPE_HASH is stored instead, so the cache test above does
		/// not recompute on every call.
		/// </summary>
		public override System.Int32 GetHashCode()
		{
			if (hash == 0)
			{
				System.Int32 res = RelSQLMapping.TYPE_HASH;
				res ^= conds.GetHashCode() + - 1610448319;
				hash = res != 0?res:RelSQLMapping.TYPE_HASH;
			}
			return hash;
		}
		
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new StructTraverserImpl(this));
		}
		
		[JavaFlags(25)]
		public static RelSQLMapping.Constr constructor()
		{
			return new RelSQLMapping.Constr();
		}

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
		/// <summary>
		/// Exposes an instance field by field to generic traversal code. Index 0 is conds, and any
		/// other index throws.
		/// </summary>
		[JavaFlags(32)]
		[Inner]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		public class StructTraverserImpl : StructTraverser
		{
			[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private RelSQLMapping mapping;
			
			public virtual SchemaTraverser tryGetField(System.Int32 fieldIndex)
			{
				switch (fieldIndex)
				{
					
					case 0: 
						return mapping.getConds().traverser();
					
					default: 
						throw SchemaException.err();
					
				}
			}
			
			/// <summary>
			/// No field is ever reported as holding its default value.
			/// </summary>
			public virtual System.Boolean isDefault(System.Int32 fieldIndex)
			{
				return false;
			}
			public StructTraverserImpl(RelSQLMapping outer):base()
			{
				mapping = outer;
				if (outer == null)
				{
					ObjectImpl.getClass(outer);
				}
			}

            [JavaFlags(4227073)]
            public override System.String ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual System.Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
		}
	}
}
