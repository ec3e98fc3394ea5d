/*
 * Collects the key and value strings for an EnumValue while the schema runtime feeds fields
 * through the nested Impl. Once Impl.done has set isDone, dispose builds the immutable value.
 */
using System;

using schema.runtime;
using schema.runtime.err;
using schema.runtime.accessors.constructors;

namespace genrap.fileformatold.types.ufn
{
	public partial class EnumValue
	{
		public partial class Constr
		{
			private int next;
			private bool isDone;

			private SimpleConstr keyConstrOrNull;
			private SimpleConstr valueConstrOrNull;

			private String keyVal;
			private String valueVal;

			public Constr()
			{
				this.next = 0;
				this.isDone = false;

				this.keyConstrOrNull = null;
				this.valueConstrOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(
					new Impl(this)
				);
			}

			public virtual EnumValue dispose()
			{
				// Fails unless Impl.done has run, and create then rejects null strings.
				SchemaException.ensure(this.isDone);
				return EnumValue.create(this.keyVal, this.valueVal);
			}
		}
	}
}
