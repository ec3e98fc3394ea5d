/*
 * Accumulates EnumValue elements into an EnumValues, starting from EMPTY. The nested Impl replaces
 * constructed with each put result, and dispose returns it only after Impl.done.
 */
using schema.runtime;
using schema.runtime.err;
using schema.runtime.accessors.constructors;

namespace genrap.fileformatold.types.ufn
{
	public partial class EnumValues
	{
		public partial class Constr
		{
			private EnumValues constructed;
			private bool isDone;

			public Constr()
			{
				this.constructed = EnumValues.EMPTY;
				this.isDone = false;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(
					new Impl(this)
				);
			}

			public virtual EnumValues dispose()
			{
				SchemaException.ensure(this.isDone);
				return this.constructed;
			}
		}
	}
}
