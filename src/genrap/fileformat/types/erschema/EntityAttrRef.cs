/*
 * Defines an immutable pair of an entity reference and an attribute reference, plus an immutable
 * list of such pairs, each with hooks for generic schema reading and building. Instances never
 * change: setters and list edits return new objects. Reading goes through traverser(), which hands
 * out per-field or per-element traversers that recurse into the parts' own traversers. Building
 * goes the other way: a Constr, driven through its untyped wrapper, hands out child constructors
 * one field or element at a time. It finishes each child when the next is requested or on done(),
 * after which dispose() yields the value.
 */
namespace genrap.fileformat.types.erschema
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EntityAttrRef : schema.runtime.datatypes.ImmObject
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(EntityAttrRef));

		public const System.String TYPE_NAME = "EntityAttrRef";

		/// <summary>
		/// Seed for GetHashCode. It is also the value stored instead of zero, so a cached hash is
		/// never mistaken for "not yet computed".
		/// </summary>
		private const int TYPE_HASH = -992631969;

		/// <summary>
		/// Lazily computed hash, where zero means it has not been computed yet.
		/// </summary>
		private int hash;

		private readonly genrap.fileformat.types.expr.EntityRef entity;

		private readonly genrap.fileformat.types.expr.AttrRef attr;


		/// <summary>
		/// Private, so every instance comes from create, setEntity or setAttr, and each of those
		/// checks its new part for null first.
		/// </summary>
		private EntityAttrRef(genrap.fileformat.types.expr.EntityRef entity, genrap.fileformat.types.expr.AttrRef attr)
		{
			this.hash = 0;
			this.entity = entity;
			this.attr = attr;
		}

		public static EntityAttrRef create(genrap.fileformat.types.expr.EntityRef entity, genrap.fileformat.types.expr.AttrRef attr)
		{
			// Both parts must be non-null before an instance is built.
			schema.runtime.err.SchemaException.ensure(entity != null);
			schema.runtime.err.SchemaException.ensure(attr != null);
			return new EntityAttrRef(entity, attr);
		}

		public virtual genrap.fileformat.types.expr.EntityRef getEntity()
		{
			return this.entity;
		}

		public virtual genrap.fileformat.types.expr.AttrRef getAttr()
		{
			return this.attr;
		}

		/// <summary>
		/// Returns a new pair that shares the current attr, leaving this instance unchanged.
		/// </summary>
		public virtual EntityAttrRef setEntity(genrap.fileformat.types.expr.EntityRef entity)
		{
			schema.runtime.err.SchemaException.ensure(entity != null);
			return new EntityAttrRef(entity, this.attr);
		}

		/// <summary>
		/// Returns a new pair that shares the current entity, leaving this instance unchanged.
		/// </summary>
		public virtual EntityAttrRef setAttr(genrap.fileformat.types.expr.AttrRef attr)
		{
			schema.runtime.err.SchemaException.ensure(attr != null);
			return new EntityAttrRef(this.entity, attr);
		}

		public override bool Equals(System.Object obj)
		{
			return obj is EntityAttrRef && this.eq((EntityAttrRef)obj);
		}

		/// <summary>
		/// Compares by reference first, then part by part through each part's own eq. A null
		/// argument gives false rather than failing.
		/// </summary>
		public virtual bool eq(EntityAttrRef obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((System.Object)this == (System.Object)obj)
			{
				return true;
			}
			else
			{
				return eqEntity(this, obj) && eqAttr(this, obj);
			}
		}


		/// <summary>
		/// Two null entities count as equal, and one null as unequal. Instances never hold null
		/// parts, because every construction path checks them, so the v1.eq branch is the one that
		/// decides.
		/// </summary>
		private static bool eqEntity(EntityAttrRef o1, EntityAttrRef o2)
		{
			genrap.fileformat.types.expr.EntityRef v1 = o1.getEntity();
			genrap.fileformat.types.expr.EntityRef v2 = o2.getEntity();
			if (v1 == null)
			{
				return v2 == null;
			}
			return v2 != null && v1.eq(v2);
		}


		private static bool eqAttr(EntityAttrRef o1, EntityAttrRef o2)
		{
			genrap.fileformat.types.expr.AttrRef v1 = o1.getAttr();
			genrap.fileformat.types.expr.AttrRef v2 = o2.getAttr();
			if (v1 == null)
			{
				return v2 == null;
			}
			return v2 != null && v1.eq(v2);
		}

		/// <summary>
		/// Produces text like {entity=E, attr=A}, using each part's ToString.
		/// </summary>
		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("entity=");
			buf.Append((genrap.fileformat.types.expr.EntityRef)getEntity());
			buf.Append(", ");
			buf.Append("attr=");
			buf.Append((genrap.fileformat.types.expr.AttrRef)getAttr());
			buf.Append("}");
			return buf.ToString();
		}

		/// <summary>
		/// Computes once and caches. The type seed is XORed with each part's hash offset by a fixed
		/// constant. If the result happens to be 0, the seed is stored instead (h = 0 becomes
		/// TYPE_HASH), so a later call finds a nonzero cache and returns it without recomputing.
		/// </summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h;
				h = TYPE_HASH;
				h ^= entity.GetHashCode() + 1672228147;
				h ^= attr.GetHashCode() + -606193855;
				this.hash = h != 0?h:TYPE_HASH;
			}
			return this.hash;
		}

		/// <summary>
		/// Exposes the two fields to generic schema walkers through FieldTraverser.
		/// </summary>
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new schema.runtime.accessors.traversers.SchemaTraverser(new genrap.fileformat.types.erschema.EntityAttrRef.FieldTraverser(this));
		}

		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static EntityAttrRef.Constr constructor()
		{
			return new EntityAttrRef.Constr();
		}

		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Index of the next field to hand out: 0 before entity, 1 before attr, and 2 once both
			/// have been handed out.
			/// </summary>
			private int next;

			private bool isDone;

			/// <summary>
			/// Child builders currently being filled. Each is set when handed out and cleared once
			/// its value has been moved into entityVal or attrVal.
			/// </summary>
			private genrap.fileformat.types.expr.EntityRef.Constr entityConstrOrNull;

			private genrap.fileformat.types.expr.AttrRef.Constr attrConstrOrNull;

			private genrap.fileformat.types.expr.EntityRef entityVal;

			private genrap.fileformat.types.expr.AttrRef attrVal;

			[com.ms.vjsharp.cor.JavaFlags(2)]
			
			public Constr()
			{
				this.next = 0;
				this.isDone = false;
				this.entityConstrOrNull = null;
				this.attrConstrOrNull = null;
			}

			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new genrap.fileformat.types.erschema.EntityAttrRef.Constr.FieldConstr(this));
			}

			/// <summary>
			/// Only valid after done(). The finished parts are passed to create, which checks them
			/// again for null.
			/// </summary>
			public virtual EntityAttrRef dispose()
			{
				schema.runtime.err.SchemaException.ensure(this.isDone);
				return genrap.fileformat.types.erschema.EntityAttrRef.create(this.entityVal, this.attrVal);
			}

			[com.ms.vjsharp.cor.InnerAttribute][com.ms.vjsharp.cor.JavaFlags(32)][com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			public class FieldConstr : schema.runtime.accessors.constructors.StructConstr
			{
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				[com.ms.vjsharp.cor.JavaFlags(32770)]
				private genrap.fileformat.types.erschema.EntityAttrRef.Constr outer;

				public FieldConstr(genrap.fileformat.types.erschema.EntityAttrRef.Constr outer)
				{
					this.outer = outer;
				}

				/// <summary>
				/// Finishes the child handed out last, chosen by next - 1. With next = 1 the entity
				/// child is disposed into entityVal; with next = 2 the attr child goes into
				/// attrVal; with next = 0 nothing has been handed out yet. The child reference is
				/// then cleared, so finishing the same field twice fails the non-null check.
				/// </summary>
				private void disposePrevious()
				{
					switch (this.outer.next - 1)
					{
						case -1:
							break;
						case 0:
							schema.runtime.err.SchemaException.ensure(this.outer.entityConstrOrNull != null);
							this.outer.entityVal = this.outer.entityConstrOrNull.dispose();
							this.outer.entityConstrOrNull = null;
							break;
						case 1:
							schema.runtime.err.SchemaException.ensure(this.outer.attrConstrOrNull != null);
							this.outer.attrVal = this.outer.attrConstrOrNull.dispose();
							this.outer.attrConstrOrNull = null;
							break;
						default:
							throw schema.runtime.err.SchemaException.err();
					}
				}

				/// <summary>
				/// Finishes the previous field before handing out the next, so at most one child
				/// builder is open at a time. First call: next is 0, the entity builder is returned
				/// and next becomes 1. Second call: the attr builder is returned and next becomes
				/// 2. A third call disposes attr and then fails in the default branch.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
				{
					this.disposePrevious();
					int index = this.outer.next++;
					switch (index)
					{
						case 0:
							this.outer.entityConstrOrNull = genrap.fileformat.types.expr.EntityRef.constructor();
							return this.outer.entityConstrOrNull.asUntyped();
						case 1:
							this.outer.attrConstrOrNull = genrap.fileformat.types.expr.AttrRef.constructor();
							return this.outer.attrConstrOrNull.asUntyped();
						default:
							throw schema.runtime.err.SchemaException.err();
					}
				}

				public virtual void skipNextOptField()
				{
					this.disposePrevious();
					this.outer.next++;
					throw schema.runtime.err.SchemaException.err();
				}

				public virtual void skipNextDefField()
				{
					throw schema.runtime.err.SchemaException.err();
				}

				/// <summary>
				/// Requires both fields to have been handed out (next == 2) and done() not yet
				/// called. It then finishes the attr child, which disposePrevious picks because
				/// next - 1 is 1.
				/// </summary>
				public virtual void done()
				{
					schema.runtime.err.SchemaException.ensure(!this.outer.isDone);
					schema.runtime.err.SchemaException.ensure(this.outer.next == 2);
					this.disposePrevious();
					this.outer.isDone = true;
				}
			}
		}


		[com.ms.vjsharp.cor.InnerAttribute][com.ms.vjsharp.cor.JavaFlags(32)][com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser
		{
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			private genrap.fileformat.types.erschema.EntityAttrRef owner;

			public FieldTraverser(genrap.fileformat.types.erschema.EntityAttrRef owner)
			{
				this.owner = owner;
			}

			/// <summary>
			/// Maps field positions to the parts' traversers: 0 is entity, 1 is attr, and any other
			/// index fails.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
			{
				int index = fieldIndex;
				if (index == 0)
				{
					return this.owner.getEntity().traverser();
				}
				else
				{
					if (index == 1)
					{
						return this.owner.getAttr().traverser();
					}
					else
					{
						throw schema.runtime.err.SchemaException.err();
					}
				}
			}

			/// <summary>
			/// No field is reported as default, whatever the index.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}
		}


	}

	/// <summary>
	/// Immutable ordered list of EntityAttrRef backed by an ObjectArray. Every edit returns a new
	/// list and leaves this one as it was.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EntityAttrRefs : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty list, which is also the starting point for Constr.
		/// </summary>
		public static readonly EntityAttrRefs EMPTY = new EntityAttrRefs();

		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(EntityAttrRefs));

		public const System.String TYPE_NAME = "EntityAttrRefs";

		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;


		private EntityAttrRefs(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}

		public EntityAttrRefs() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}

		/// <summary>
		/// Equality is decided entirely by the backing array's Equals, so two lists match exactly
		/// when their arrays do.
		/// </summary>
		public virtual bool eq(EntityAttrRefs obj)
		{
			return this.arr.Equals((System.Object)obj.arr);
		}

		public override bool Equals(System.Object obj)
		{
			return obj is EntityAttrRefs && this.eq((EntityAttrRefs)obj);
		}

		public virtual int size()
		{
			return this.arr.size();
		}

		/// <summary>
		/// Appends at the end. Null is rejected here as in put and insert, so no element added
		/// through the list's own methods is null.
		/// </summary>
		public virtual EntityAttrRefs add(genrap.fileformat.types.erschema.EntityAttrRef elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new genrap.fileformat.types.erschema.EntityAttrRefs(this.arr.add(elem));
		}

		public virtual EntityAttrRefs put(int i, genrap.fileformat.types.erschema.EntityAttrRef elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new genrap.fileformat.types.erschema.EntityAttrRefs(this.arr.put(i, elem));
		}

		public virtual EntityAttrRefs insert(int pos, genrap.fileformat.types.erschema.EntityAttrRef elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new genrap.fileformat.types.erschema.EntityAttrRefs(this.arr.insert(pos, elem));
		}

		/// <summary>
		/// Index checks for remove and move are left to the backing array.
		/// </summary>
		public virtual EntityAttrRefs remove(int index)
		{
			return new genrap.fileformat.types.erschema.EntityAttrRefs(this.arr.remove(index));
		}

		public virtual EntityAttrRefs move(int oldpos, int newpos)
		{
			return new genrap.fileformat.types.erschema.EntityAttrRefs(this.arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Appends the elements of obj one at a time in order, creating an intermediate list for
		/// each element. Concatenating an empty list returns this unchanged.
		/// </summary>
		public virtual EntityAttrRefs concat(EntityAttrRefs obj)
		{
			genrap.fileformat.types.erschema.EntityAttrRefs res = this;
			for (int i = 0; i < obj.size(); i++)
			{
				res = res.add(obj.get(i));
			}
			return res;
		}

		/// <summary>
		/// Casts the stored object back to EntityAttrRef.
		/// </summary>
		public virtual genrap.fileformat.types.erschema.EntityAttrRef get(int ix)
		{
			genrap.fileformat.types.erschema.EntityAttrRef v = (genrap.fileformat.types.erschema.EntityAttrRef)this.arr.get(ix);
			
			return v;
		}

		public virtual int find(genrap.fileformat.types.erschema.EntityAttrRef elem)
		{
			return this.arr.find(elem);
		}

		/// <summary>
		/// Produces text like [a, b], with a separator only between elements.
		/// </summary>
		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("[");
			for (int i = 0; i < this.size(); i++)
			{
				buf.Append((genrap.fileformat.types.erschema.EntityAttrRef)this.get(i));
				if (i < this.size() - 1)
				{
					buf.Append(", ");
				}
			}
			buf.Append("]");
			return buf.ToString();
		}

        public override int GetHashCode()
        {
            return this.arr.GetHashCode();
        }

        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser(  )
        {
            return new schema.runtime.accessors.traversers.SchemaTraverser( new genrap.fileformat.types.erschema.EntityAttrRefs.ElemTraverser( this ) );
        }

        [com.ms.vjsharp.cor.JavaFlags( 25 )]
        public static genrap.fileformat.types.erschema.EntityAttrRefs.Constr constructor(  )
        {
            return new genrap.fileformat.types.erschema.EntityAttrRefs.Constr(  );
        }

        /// <summary>
        /// Builder that appends one pair per element constructor. Call nextElemConstr() for each
        /// element, fill it, then call done(), then dispose().
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags( 41 )]
        
        public class Constr
        {
            /// <summary>
            /// List built so far. It starts as EMPTY and is replaced, never changed, by each
            /// append.
            /// </summary>
            private genrap.fileformat.types.erschema.EntityAttrRefs constructed;

            private bool isDone;

            [com.ms.vjsharp.cor.JavaFlags( 2 )]
            
            public Constr(  )
            {
                this.constructed = genrap.fileformat.types.erschema.EntityAttrRefs.EMPTY;
                this.isDone = false;
            }

            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped(  )
            {
                return new schema.runtime.accessors.constructors.UntypedConstr( new genrap.fileformat.types.erschema.EntityAttrRefs.Constr.ElemConstr( this ) );
            }

            /// <summary>
            /// Only valid after done(). If no elements were handed out, this returns EMPTY.
            /// </summary>
            public virtual genrap.fileformat.types.erschema.EntityAttrRefs dispose(  )
            {
                schema.runtime.err.SchemaException.ensure( this.isDone );
                return this.constructed;
            }

            [com.ms.vjsharp.cor.InnerAttribute][com.ms.vjsharp.cor.JavaFlags(32)][com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
            
            public class ElemConstr : schema.runtime.accessors.constructors.ArrayConstr
            {
                private genrap.fileformat.types.erschema.EntityAttrRef.Constr nextOrNull;

                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                private genrap.fileformat.types.erschema.EntityAttrRefs.Constr outer;

                public ElemConstr( genrap.fileformat.types.erschema.EntityAttrRefs.Constr outer )
                {
                    this.outer = outer;
                    this.nextOrNull = null;
                }

                /// <summary>
                /// Finishes the open element builder, if there is one, and appends its result to
                /// the list built so far.
                /// </summary>
                private void disposePrevious(  )
                {
                    if ( this.nextOrNull != null )
                    {
                        this.outer.constructed = this.outer.constructed.add( this.nextOrNull.dispose(  ) );
                    }
                }

                /// <summary>
                /// Closing the previous element before opening the next keeps elements in the order
                /// their builders were handed out. With two calls and then done(), the first
                /// element is appended during the second call and the second element during done().
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr nextElemConstr(  )
                {
                    this.disposePrevious(  );
                    this.nextOrNull = genrap.fileformat.types.erschema.EntityAttrRef.constructor(  );
                    return this.nextOrNull.asUntyped(  );
                }

                public virtual void done(  )
                {
                    schema.runtime.err.SchemaException.ensure( !this.outer.isDone );
                    this.disposePrevious(  );
                    this.outer.isDone = true;
                }
            }
        }

        [com.ms.vjsharp.cor.InnerAttribute][com.ms.vjsharp.cor.JavaFlags(32)][com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
        
        public class ElemTraverser : schema.runtime.accessors.traversers.ArrayTraverser
        {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private genrap.fileformat.types.erschema.EntityAttrRefs owner;

            private int pos;

            public ElemTraverser( genrap.fileformat.types.erschema.EntityAttrRefs owner )
            {
                this.owner = owner;
                this.pos = 0;
            }

            /// <summary>
            /// Advances first and then reads pos - 1. With two elements, the calls return element 0
            /// and then element 1; after that hasNext is false and another call fails the ensure.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser next(  )
            {
                schema.runtime.err.SchemaException.ensure( this.hasNext(  ) );
                this.pos++;
                return this.owner.get( this.pos - 1 ).traverser(  );
            }

            public virtual bool hasNext(  )
            {
                return this.pos < this.owner.size(  );
            }
        }
    }
}
