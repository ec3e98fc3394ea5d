/*
 * Exposes an EnumValue's two fields to the schema runtime by index. Index 0 yields the key and
 * index 1 the value, each wrapped as a string SimpleVal.
 */
using System;

using schema.runtime.err;
using schema.runtime.types;
using schema.runtime.accessors.types;
using schema.runtime.accessors.traversers;

namespace genrap.fileformatold.types.ufn
{
	public partial class EnumValue
	{
		public class Traverser : StructTraverser
		{
			private readonly EnumValue owner;

			public Traverser(EnumValue owner)
			{
				if (owner == null)
					throw new NullReferenceException();
				this.owner = owner;
			}

			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex) {
					case 0: /* owner.key */
						return new SchemaTraverser(SimpleVal.createString(owner.getKey()));
					case 1: /* owner.value */
						return new SchemaTraverser(SimpleVal.createString(owner.getValue()));
					default:
						throw SchemaException.err();
				}
			}

			/// <summary>
			/// No field has a default, so every index, even one out of range, reports false.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}
		}
	}
}
