/*
 * Walks a UFRelDefaultArray from front to back, handing out each element's struct traverser in
 * turn.
 */
namespace genrap.fileformat.types.ufn
{
	using ArrayTraverser = schema.runtime.accessors.traversers.ArrayTraverser;
	using SchemaTraverser = schema.runtime.accessors.traversers.SchemaTraverser;
	using SchemaException = schema.runtime.err.SchemaException;
	public partial class UFRelDefaultArray
	{
		public class ArrayTraverserImpl : ArrayTraverser
		{
			private int index;
			private UFRelDefaultArray it;
			public virtual SchemaTraverser next()
			{
				SchemaException.ensure(hasNext());
				// index moves first, so get(index - 1) reads the element that was current on
				// entry; next fails once hasNext is false.
				index++;
				return it.get(index - 1).traverser();
			}

			public virtual bool hasNext()
			{
				return (index < it.size());
			}

			
			public ArrayTraverserImpl(UFRelDefaultArray _it)
			{
				it = _it;
				index = 0;
			}
		}
	}
}
