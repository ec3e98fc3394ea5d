/*
 * Keeps an ordered list of RSContentLink values in an ObjectArray. add, put, insert, remove and
 * move each return a new RSContentLinks wrapping the array that the matching ObjectArray call
 * returns. Equality and hashing are taken from the underlying array. The nested Constr builds a
 * list element by element, each element through its own RSContentLink.Constr, and ElemsTraverser
 * walks the elements in index order.
 */
using java.lang;
namespace genrap.fileformat.types.document
{
	using System;
	using schema.runtime.accessors.constructors;
	using schema.runtime.accessors.traversers;
	using schema.runtime.err;
	using schema.runtime.@internal.datatypes;
	using schema.runtime.datatypes;
	using schema.runtime.types;
	using SchemaException = schema.runtime.err.SchemaException;

	public class RSContentLinks : ImmObject
	{
		public static genrap.fileformat.types.document.RSContentLinks.Constr constructor()
		{
			return new genrap.fileformat.types.document.RSContentLinks.Constr();
		}

		/// <summary>
		/// Shared empty list, also the starting point of every Constr.
		/// </summary>
		public static readonly genrap.fileformat.types.document.RSContentLinks EMPTY = new genrap.fileformat.types.document.RSContentLinks();
		public static readonly Schema SCHEMA = new Schema(typeof(RSContentLinks));
		public const System.String TYPE_NAME = "RSContentLinks";
		private readonly ObjectArray arr;

		private RSContentLinks(ObjectArray arr)
			: base()
		{
			this.arr = arr;
		}

		public RSContentLinks()
			: this(ObjectArray.ZERO)
		{
		}

		public virtual System.Boolean eq(RSContentLinks obj)
		{
			return arr.Equals((System.Object)obj.arr);
		}

		public override System.Boolean Equals(System.Object obj)
		{
			return (obj is RSContentLinks) && eq((RSContentLinks)obj);
		}

		public virtual System.Int32 size()
		{
			return arr.size();
		}

		/// <summary>
		/// add, put and insert check for a null element with SchemaException.ensure; remove and
		/// move pass their indexes straight to ObjectArray.
		/// </summary>
		public virtual genrap.fileformat.types.document.RSContentLinks add(genrap.fileformat.types.document.RSContentLink elem)
		{
			SchemaException.ensure(elem != null);
			return new genrap.fileformat.types.document.RSContentLinks(arr.add((System.Object)elem));
		}

		public virtual genrap.fileformat.types.document.RSContentLinks put(System.Int32 i, genrap.fileformat.types.document.RSContentLink elem)
		{
			SchemaException.ensure(elem != null);
			return new genrap.fileformat.types.document.RSContentLinks(arr.put(i, (System.Object)elem));
		}

		public virtual genrap.fileformat.types.document.RSContentLinks insert(System.Int32 pos, genrap.fileformat.types.document.RSContentLink elem)
		{
			SchemaException.ensure(elem != null);
			return new genrap.fileformat.types.document.RSContentLinks(arr.insert(pos, (System.Object)elem));
		}

		public virtual genrap.fileformat.types.document.RSContentLinks remove(System.Int32 index)
		{
			return new genrap.fileformat.types.document.RSContentLinks(arr.remove(index));
		}

		public virtual genrap.fileformat.types.document.RSContentLinks move(System.Int32 oldpos, System.Int32 newpos)
		{
			return new genrap.fileformat.types.document.RSContentLinks(arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Appends the elements of obj one at a time with add, so each element passes the null
		/// check. Joining a list of 2 with a list of 3 makes three add calls and gives 5 elements,
		/// this list's first. An empty obj returns this list itself.
		/// </summary>
		public virtual genrap.fileformat.types.document.RSContentLinks concat(genrap.fileformat.types.document.RSContentLinks obj)
		{
			genrap.fileformat.types.document.RSContentLinks lst = this;
			for (System.Int32 i = 0; i < obj.size(); i++)
			{
				lst = lst.add(obj.@get(i));
			}
			return lst;
		}

		public virtual genrap.fileformat.types.document.RSContentLink get(System.Int32 ix)
		{
			return (genrap.fileformat.types.document.RSContentLink)arr.@get(ix);
		}

		public virtual System.Int32 find(genrap.fileformat.types.document.RSContentLink elem)
		{
			return arr.find((System.Object)elem);
		}

		/// <summary>
		/// Writes [a, b, c], adding the separator only after elements that have a successor, so an
		/// empty list gives [].
		/// </summary>
		public override System.String ToString()
		{
			StringBuffer l = new StringBuffer();
			l.append("[");
			for (System.Int32 i = 0; i < size(); i++)
			{
				l.append((System.Object)this.get(i));
				if (i < size() - 1)
				{
					l.append(", ");
				}
			}
			l.append("]");
			return l.ToString();
		}

		public override System.Int32 GetHashCode()
		{
			return arr.GetHashCode();
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser((ArrayTraverser)new genrap.fileformat.types.document.RSContentLinks.ElemsTraverser(this));
		}

		/// <summary>
		/// Collects elements into constructed, starting from EMPTY; dispose hands the list out only
		/// after ElemsConstr.done.
		/// </summary>
		public class Constr
		{
			private genrap.fileformat.types.document.RSContentLinks constructed;
			private System.Boolean isDone;

			public Constr()
				: base()
			{
				constructed = genrap.fileformat.types.document.RSContentLinks.EMPTY;
				isDone = false;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr((ArrayConstr)new RSContentLinks.Constr.ElemsConstr(this));
			}

			public virtual RSContentLinks dispose()
			{
				SchemaException.ensure(isDone);
				return constructed;
			}

			public class ElemsConstr : ArrayConstr
			{
				private RSContentLink.Constr nextOrNull;

				/// <summary>
				/// Adds the element from the constructor handed out last, if any, to
				/// owner.constructed. Before the first nextElemConstr there is none, so calling
				/// done straight away yields an empty list.
				/// </summary>
				private void disposePrevious()
				{
					if (nextOrNull != null)
					{
						owner.constructed = owner.constructed.add(nextOrNull.dispose());
					}
				}

				/// <summary>
				/// Closes the previous element before handing out a fresh element constructor, so
				/// elements are appended in the order they were requested.
				/// </summary>
				public virtual UntypedConstr nextElemConstr()
				{
					disposePrevious();
					nextOrNull = RSContentLink.constructor();
					return nextOrNull.asUntyped();
				}

				/// <summary>
				/// Checks that done has not run yet, then closes the last element and marks the
				/// owner done so dispose can return the list.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(owner.isDone ^ true);
					disposePrevious();
					owner.isDone = true;
				}

				private RSContentLinks.Constr owner;

				public ElemsConstr(RSContentLinks.Constr owner)
					: base()
				{
					this.owner = owner;
					if (owner == null)
						com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
					nextOrNull = null;
				}
			}
		}

		/// <summary>
		/// position is the index of the next element; next returns that element's traverser and
		/// advances. For a two-element list, next gives element 0 and then element 1, after which
		/// hasNext is false and a further next fails its ensure.
		/// </summary>
		public class ElemsTraverser : ArrayTraverser
		{
			private System.Int32 position;
			private RSContentLinks links;

			public virtual SchemaTraverser next()
			{
				SchemaException.ensure(hasNext());
				position++;
				return links.@get(position - 1).traverser();
			}

			public virtual System.Boolean hasNext()
			{
				return position < links.size();
			}

			public ElemsTraverser(RSContentLinks links)
				: base()
			{
				this.links = links;
				if (links == null)
					com.ms.vjsharp.lang.ObjectImpl.getClass(links);
				position = 0;
			}
		}
	}
}
