/*
 * Holds one SimpleVal that is supplied once. done accepts a single non-null value, and dispose
 * returns it only after done has run; SchemaException.ensure checks both conditions.
 */
using SchemaException = schema.runtime.err.SchemaException;

namespace schema.runtime.accessors.constructors
{
	public class SimpleConstr
	{
		private schema.runtime.accessors.types.SimpleVal result;
		private bool isDone;

		public static SimpleConstr create()
		{
			return new SimpleConstr();
		}

		private SimpleConstr()
		{
			result = null;
			isDone = false;
		}

		public virtual UntypedConstr asUntyped()
		{
			return new UntypedConstr(this);
		}

		public void  done(schema.runtime.accessors.types.SimpleVal val)
		{
			SchemaException.ensure(!(isDone) && val != null);
			result = val;
			isDone = true;
		}

		public virtual schema.runtime.accessors.types.SimpleVal dispose()
		{
			SchemaException.ensure(isDone);
			return result;
		}
	}
}
