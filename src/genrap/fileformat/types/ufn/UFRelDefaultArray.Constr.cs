/*
 * Builds an immutable UFRelDefaultArray one element at a time through the untyped
 * array-constructor protocol. Constr holds the array built so far, starting from EMPTY, and a done
 * flag. Its ArrayConstrImpl hands out one UFRelDefault constructor per element. Each finished
 * element is appended when the next one is requested or when done is called. dispose is allowed
 * only after done.
 */
namespace genrap.fileformat.types.ufn
{
	using ArrayConstr = schema.runtime.accessors.constructors.ArrayConstr;
	using UntypedConstr = schema.runtime.accessors.constructors.UntypedConstr;
	using SchemaException = schema.runtime.err.SchemaException;
	public partial class UFRelDefaultArray
	{
		public class Constr
		{
			private UFRelDefaultArray constructed;
			private bool isDone;
			public Constr()
			{
				constructed = EMPTY;
				isDone = false;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new ArrayConstrImpl(this));
			}

			public virtual UFRelDefaultArray dispose()
			{
				SchemaException.ensure(isDone); /*$post*/
				return constructed;
			}

			public class ArrayConstrImpl : ArrayConstr
			{
				/// <summary>
				/// Constructor of the element handed out most recently; null until the first
				/// nextElemConstr call.
				/// </summary>
				private UFRelDefault.Constr nextOrNull;
				private UFRelDefaultArray.Constr it;
				private void disposePrevious()
				{
					if ((nextOrNull != null))
					{
						// add returns a new array, so the result is written back into constructed.
						it.constructed = it.constructed.add(nextOrNull.dispose());
					}
				}

				public virtual UntypedConstr nextElemConstr()
				{
					disposePrevious();
					nextOrNull = UFRelDefault.constructor();
					return nextOrNull.asUntyped();
				}

				public virtual void done()
				{
					bool _post = true;
					// isDone XOR true holds only while isDone is false, so done succeeds once and
					// a second call fails.
					SchemaException.ensure((it.isDone ^ _post));
					disposePrevious();
					it.isDone = true;
				}

				
				public ArrayConstrImpl(UFRelDefaultArray.Constr _it)
				{
					it = _it;
					nextOrNull = null;
				}
			}
		}
	}
}
