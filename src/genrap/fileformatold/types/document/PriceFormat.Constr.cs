/*
 * Builds a PriceFormat for a schema-driven reader and exposes an existing PriceFormat to a
 * schema-driven walker. Field 0 is the currency string, built through a SimpleConstr and read back
 * with asString. Field 1 is a BaseNumberFormat built by its own Constr. Both fields are required:
 * the caller must call nextFieldConstr exactly twice and then done before Constr.dispose may
 * assemble the result, and neither skip method succeeds.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.fileformatold.types.@base;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.err;

namespace genrap.fileformatold.types.document
{
	public partial class PriceFormat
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
				/// Collects the field handed out before, then returns a sub-constructor for the
				/// index next held before the post-increment. Index 2 or more throws after next has
				/// moved.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					this.disposePrevious();
					switch (this.outer.next++)
					{
						case 0:
						{
							this.outer.curencyConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(this.outer.curencyConstrOrNull);
						}
						case 1:
						{
							this.outer.numerConstrOrNull = BaseNumberFormat.constructor();
							return this.outer.numerConstrOrNull.asUntyped();
						}
						default:
						{
							throw SchemaException.err();
						}
					}
				}

				/// <summary>
				/// With no optional fields the switch is empty and always reaches the throw, once
				/// the previous field is collected and next has advanced.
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
				/// Unlike skipNextOptField, this throws at once without collecting the previous
				/// field or moving next.
				/// </summary>
				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}

				/// <summary>
				/// Example: next goes from 0 to 1 to 2 over two nextFieldConstr calls. done then
				/// collects the number format and sets isDone. done at any other count, or called a
				/// second time, fails.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(!this.outer.isDone);
					SchemaException.ensure(this.outer.next == 2);
					this.disposePrevious();
					this.outer.isDone = true;
				}

				/// <summary>
				/// next-1 names the field whose constructor is pending. Both fields must have had
				/// one, and the currency value is turned into a string with asString.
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
							SchemaException.ensure(this.outer.curencyConstrOrNull != null);
							this.outer.curencyVal = this.outer.curencyConstrOrNull.dispose().asString();
							this.outer.curencyConstrOrNull = null;
							break;
						}
						case 1:
						{
							SchemaException.ensure(this.outer.numerConstrOrNull != null);
							this.outer.numerVal = this.outer.numerConstrOrNull.dispose();
							this.outer.numerConstrOrNull = null;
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

			private int next;

			private bool isDone;

			private SimpleConstr curencyConstrOrNull;

			private BaseNumberFormat.Constr numerConstrOrNull;

			private string curencyVal;

			private BaseNumberFormat numerVal;

			public Constr()
			{
				next = 0;
				isDone = false;
				curencyConstrOrNull = null;
				numerConstrOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new StructConstrImpl(this));
			}

			public virtual PriceFormat dispose()
			{
				SchemaException.ensure(isDone);
				return PriceFormat.create(curencyVal, numerVal);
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
			public StructTraverserImpl(PriceFormat outer)
			{
				this.outer = outer;
			}

			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					case 0:
					{
						// The currency string is wrapped as a simple string value because it has
						// no traverser of its own.
						return new SchemaTraverser(SimpleVal.createString(this.outer.getCurency()));
					}
					case 1:
					{
						return this.outer.getNumer().traverser();
					}
					default:
					{
						throw SchemaException.err();
					}
				}
			}

			/// <summary>
			/// PriceFormat has no fields with defaults, so every index, valid or not, reports
			/// false.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}

			private readonly PriceFormat outer;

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
