/*
 * Builds an immutable UFRelArray one element at a time through the untyped array-constructor
 * protocol. Constr holds the array built so far, starting from EMPTY, and a done flag. Its
 * ArrayConstrImpl hands out one UFRelName constructor per element. Each finished element is folded
 * into the array when the next one is requested or when done is called. dispose may only be called
 * after done.
 */
namespace genrap.fileformat.types.ufn
{
	using ArrayConstr = schema.runtime.accessors.constructors.ArrayConstr;
	using UntypedConstr = schema.runtime.accessors.constructors.UntypedConstr;
	using SchemaException = schema.runtime.err.SchemaException;
	public partial class UFRelArray
	{
		public class Constr
		{
			private UFRelArray constructed;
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

			public virtual UFRelArray dispose()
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
				private UFRelName.Constr nextOrNull;
				private UFRelArray.Constr it;
				private void disposePrevious()
				{
					if ((nextOrNull != null))
					{
						// add returns a new array rather than changing the old one, so the result
						// must be stored back into constructed.
						it.constructed = it.constructed.add(nextOrNull.dispose());
					}
				}

				public virtual UntypedConstr nextElemConstr()
				{
					disposePrevious();
					nextOrNull = UFRelName.constructor();
					return nextOrNull.asUntyped();
				}

				public virtual void done()
				{
					bool _post = true;
					// isDone XOR true holds only while isDone is false, so a second call to done
					// fails this check.
					SchemaException.ensure((it.isDone ^ _post));
					disposePrevious();
					it.isDone = true;
				}

				
				public ArrayConstrImpl(UFRelArray.Constr _it)
				{
					it = _it;
					nextOrNull = null;
				}
			}
		}
	}
}
