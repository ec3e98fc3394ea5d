/*
 * Builds a PageDim field by field for a schema-driven reader, and exposes an existing PageDim's
 * fields to a schema-driven walker. The caller gets a StructConstrImpl through Constr.asUntyped
 * and handles the fields in order: 0 width, 1 height, 2 orient. For each field it either asks
 * nextFieldConstr for a sub-constructor to fill or, for orient only, calls skipNextDefField, and
 * every such call first collects the value of the previous field's sub-constructor. done checks
 * that all three positions were used, and only after that may Constr.dispose assemble the PageDim.
 * StructTraverserImpl maps the same indexes back to the fields for reading.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.fileformatold.types.@base;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.err;

namespace genrap.fileformatold.types.document
{
	public partial class PageDim
	{
		public class Constr
		{
			public class StructConstrImpl : StructConstr
			{
				public StructConstrImpl(Constr outer)
				{
					this.outer = outer;
				}

				/// <summary>
				/// Collects the field at next-1 first, then post-increments next, so the returned
				/// sub-constructor belongs to the index read before the increment. An index of 3 or
				/// more throws, but next has already moved by then.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					this.disposePrevious();
					switch (this.outer.next++)
					{
						case 0:
						{
							this.outer.widthConstrOrNull = Length.constructor();
							return this.outer.widthConstrOrNull.asUntyped();
						}
						case 1:
						{
							this.outer.heightConstrOrNull = Length.constructor();
							return this.outer.heightConstrOrNull.asUntyped();
						}
						case 2:
						{
							this.outer.orientConstrOrNull = RSPageOrient.constructor();
							return this.outer.orientConstrOrNull.asUntyped();
						}
					}
					throw SchemaException.err();
				}

				/// <summary>
				/// PageDim has no optional fields, so the empty switch always falls through to the
				/// throw, after the previous field has been collected and the cursor advanced.
				/// </summary>
				public virtual void skipNextOptField()
				{
					this.disposePrevious();
					switch (this.outer.next++)
					{
					}
					throw SchemaException.err();
				}

				/// <summary>
				/// Only orient (index 2) may be skipped. Its value comes from DEFAULT_ORIENT_VALUE
				/// and orientConstrOrNull stays null, which disposePrevious later relies on.
				/// </summary>
				public virtual void skipNextDefField()
				{
					this.disposePrevious();
					switch (this.outer.next++)
					{
						case 2:
						{
							this.outer.orientVal = PageDim.DEFAULT_ORIENT_VALUE;
							break;
						}
						default:
						{
							throw SchemaException.err();
						}
					}
				}

				/// <summary>
				/// Example: two nextFieldConstr calls (width, height), then skipNextDefField moves
				/// next to 3 and stores portrait. done then passes both checks, collects nothing
				/// for orient because its constructor is null, and marks the build finished. A
				/// second done fails the first check.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(!this.outer.isDone);
					SchemaException.ensure(this.outer.next == 3);
					this.disposePrevious();
					this.outer.isDone = true;
				}

				/// <summary>
				/// Collects the field last handed out, found from next-1, where -1 means no field
				/// yet. Width and height must have had a constructor, while orient may have been
				/// skipped with its default already stored.
				/// </summary>
				private void disposePrevious()
				{
					switch (this.outer.next - 1)
					{
						case -1:
						{
							break;
						}
						case 0:
						{
							SchemaException.ensure(this.outer.widthConstrOrNull != null);
							this.outer.widthVal = this.outer.widthConstrOrNull.dispose();
							this.outer.widthConstrOrNull = null;
							break;
						}
						case 1:
						{
							SchemaException.ensure(this.outer.heightConstrOrNull != null);
							this.outer.heightVal = this.outer.heightConstrOrNull.dispose();
							this.outer.heightConstrOrNull = null;
							break;
						}
						case 2:
						{
							if (this.outer.orientConstrOrNull != null)
							{
								this.outer.orientVal = this.outer.orientConstrOrNull.dispose();
								this.outer.orientConstrOrNull = null;
							}
							break;
						}
						default:
						{
							throw SchemaException.err();
						}
					}
				}

				private readonly Constr outer;

				public virtual object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				public override string ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}

			/// <summary>
			/// Index of the next field to hand out or skip; it is 3 once all fields are used.
			/// </summary>
			private int next;

			private bool isDone;

			private Length.Constr widthConstrOrNull;

			private Length.Constr heightConstrOrNull;

			private RSPageOrient.Constr orientConstrOrNull;

			private Length widthVal;

			private Length heightVal;

			private RSPageOrient orientVal;

			public Constr()
			{
				next = 0;
				isDone = false;
				widthConstrOrNull = null;
				heightConstrOrNull = null;
				orientConstrOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new StructConstrImpl(this));
			}

			/// <summary>
			/// Fails unless done has run; create then checks that each value is non-null.
			/// </summary>
			public virtual PageDim dispose()
			{
				SchemaException.ensure(isDone);
				return PageDim.create(widthVal, heightVal, orientVal);
			}

			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		public class StructTraverserImpl : StructTraverser
		{
			public StructTraverserImpl(PageDim outer)
			{
				this.outer = outer;
			}

			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					case 0:
					{
						return this.outer.getWidth().traverser();
					}
					case 1:
					{
						return this.outer.getHeight().traverser();
					}
					case 2:
					{
						return this.outer.getOrient().traverser();
					}
				}
				throw SchemaException.err();
			}

			/// <summary>
			/// Only orient can be default, and only when it equals the portrait default. Width,
			/// height and any other index give false rather than throwing.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				switch (fieldIndex)
				{
					case 2:
					{
						RSPageOrient orient = this.outer.getOrient();
						if (PageDim.DEFAULT_ORIENT_VALUE == null)
						{
							return orient == null;
						}
						return orient != null && PageDim.DEFAULT_ORIENT_VALUE.eq(orient);
					}
				}
				return false;
			}

			private readonly PageDim outer;

			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
	}
}
