/*
 * Walks an EnumValues for the schema runtime, yielding each stored EnumValue's own traverser in
 * the map's iteration order.
 */
using System;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.accessors.traversers;

namespace genrap.fileformatold.types.ufn
{
	public partial class EnumValues
	{
		public class Traverser : ArrayTraverser
		{
			private readonly EnumValues owner;

			private java.util.Iterator iter;

			public Traverser(EnumValues owner)
			{
				if (owner == null)
					throw new NullReferenceException();
				// The iterator is taken once here, so a Traverser supports a single pass.
				this.iter = owner.map.iterator();
				this.owner = owner;
			}

			public virtual SchemaTraverser next()
			{
				var elem = ((ObjectRecord.Entry)this.iter.next()).value;
				return EnumValues.castElem(elem).traverser();
			}

			public virtual bool hasNext()
			{
				return this.iter.hasNext();
			}
		}
	}
}
