/*
 * Builds the EnumValues collection one element at a time for the schema runtime.
 */
using System;

using schema.runtime;
using schema.runtime.err;
using schema.runtime.accessors.constructors;

namespace genrap.fileformatold.types.ufn
{
	public partial class EnumValues
	{
		public partial class Constr
		{
			public class Impl : ArrayConstr
			{
				private readonly Constr owner;

				private EnumValue.Constr nextOrNull;

				/// <summary>
				/// Finishes the element constructor handed out last and puts its result into the
				/// owner's collection, keyed by the element's key. Nothing happens before the first
				/// element.
				/// </summary>
				private void disposePrevious()
				{
					if (this.nextOrNull != null)
						this.owner.constructed = this.owner.constructed.put(this.nextOrNull.dispose());
				}

				public virtual UntypedConstr nextElemConstr()
				{
					this.disposePrevious();
					this.nextOrNull = EnumValue.constructor();
					return this.nextOrNull.asUntyped();
				}

				public virtual void done()
				{
					// A second call to done fails here.
					SchemaException.ensure(!this.owner.isDone);
					this.disposePrevious();
					owner.isDone = true;
				}

				public Impl(Constr owner)
				{
					if (owner == null)
						throw new NullReferenceException();
					this.owner = owner;
					nextOrNull = null;
				}
			}
		}
	}
}
