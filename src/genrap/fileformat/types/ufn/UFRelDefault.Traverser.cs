/*
 * Exposes the single rel field of a UFRelDefault to the schema traversal protocol: index 0 yields
 * the RelRef's traverser, any other index throws, and no field is ever reported as defaulted.
 */
namespace genrap.fileformat.types.ufn
{
	using StructTraverser = schema.runtime.accessors.traversers.StructTraverser;
	using SchemaTraverser = schema.runtime.accessors.traversers.SchemaTraverser;
	using SchemaException = schema.runtime.err.SchemaException;
	public partial class UFRelDefault
	{
		public class StructTraverserImpl : StructTraverser
		{
			private UFRelDefault it;
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch ((fieldIndex))
				{
					case 0:
					{
						return it.getRel().traverser();
					}

					default:
					{
						throw SchemaException.err();
					}
				}
			}

			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}

			
			public StructTraverserImpl(UFRelDefault _it)
			{
				it = _it;
			}
		}
	}
}
