/*
 * Holds five toolbar views (main, ufsComp, condSel, repository, links) as an immutable value.
 * create checks each argument for null before building an instance. Every set method runs the same
 * check and returns a fresh instance with one field swapped, leaving the receiver untouched.
 * Equality compares the five fields in order through null-tolerant helpers that delegate to
 * ToolbarsView.eq. GetHashCode mixes the fields' hash codes with per-field constants and caches
 * the result, which stays valid because the fields are readonly.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;
namespace genrap.config.ui.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class AppToolbarsView : ImmObject
	{
		private const int TYPE_HASH = 565248958;
		/// <summary>
		/// Cached hash code; 0 means not yet computed, which is why GetHashCode never stores 0.
		/// </summary>
		private int hash;
		private readonly ToolbarsView main;
		private readonly ToolbarsView ufsComp;
		private readonly ToolbarsView condSel;
		private readonly ToolbarsView repository;
		private readonly ToolbarsView links;
		/// <summary>
		/// Private, so create and the set methods, which check for nulls first, are the only ways
		/// to build an instance; the hash cache starts empty.
		/// </summary>
		private AppToolbarsView(ToolbarsView main, ToolbarsView ufsComp, ToolbarsView condSel, ToolbarsView repository, ToolbarsView links)
		{
			hash = 0;
			this.main = main;
			this.ufsComp = ufsComp;
			this.condSel = condSel;
			this.repository = repository;
			this.links = links;
		}
		/// <summary>
		/// Each of the five arguments is tested in its own block, in parameter order, and the
		/// result is handed to SchemaException.ensure before any object is built.
		/// </summary>
		public static AppToolbarsView create(ToolbarsView main, ToolbarsView ufsComp, ToolbarsView condSel, ToolbarsView repository, ToolbarsView links)
		{
			{
				int notNull;
				if (main == null)
				{
					notNull = 0;
				}
				else
				{
					notNull = 1;
				}
				SchemaException.ensure(notNull != 0);
			}
			{
				int notNull;
				if (ufsComp == null)
				{
					notNull = 0;
				}
				else
				{
					notNull = 1;
				}
				SchemaException.ensure(notNull != 0);
			}
			{
				int notNull;
				if (condSel == null)
				{
					notNull = 0;
				}
				else
				{
					notNull = 1;
				}
				SchemaException.ensure(notNull != 0);
			}
			{
				int notNull;
				if (repository == null)
				{
					notNull = 0;
				}
				else
				{
					notNull = 1;
				}
				SchemaException.ensure(notNull != 0);
			}
			{
				int notNull;
				if (links == null)
				{
					notNull = 0;
				}
				else
				{
					notNull = 1;
				}
				SchemaException.ensure(notNull != 0);
			}
			return new AppToolbarsView(main, ufsComp, condSel, repository, links);
		}
		public virtual ToolbarsView getMain()
		{
			return main;
		}
		public virtual ToolbarsView getUfsComp()
		{
			return ufsComp;
		}
		public virtual ToolbarsView getCondSel()
		{
			return condSel;
		}
		public virtual ToolbarsView getRepository()
		{
			return repository;
		}
		public virtual ToolbarsView getLinks()
		{
			return links;
		}
		/// <summary>
		/// Returns a new instance instead of mutating this one: the other four fields are carried
		/// over, and the new object computes its own hash on demand.
		/// </summary>
		public virtual AppToolbarsView setMain(ToolbarsView main)
		{
			{
				int notNull;
				if (main == null)
				{
					notNull = 0;
				}
				else
				{
					notNull = 1;
				}
				SchemaException.ensure(notNull != 0);
			}
			return new AppToolbarsView(main, ufsComp, condSel, repository, links);
		}
		/// <summary>
		/// Same pattern as setMain: a null check, then a new instance with only ufsComp replaced.
		/// </summary>
		public virtual AppToolbarsView setUfsComp(ToolbarsView ufsComp)
		{
			{
				int notNull;
				if (ufsComp == null)
				{
					notNull = 0;
				}
				else
				{
					notNull = 1;
				}
				SchemaException.ensure(notNull != 0);
			}
			return new AppToolbarsView(main, ufsComp, condSel, repository, links);
		}
		public virtual AppToolbarsView setCondSel(ToolbarsView condSel)
		{
			{
				int notNull;
				if (condSel == null)
				{
					notNull = 0;
				}
				else
				{
					notNull = 1;
				}
				SchemaException.ensure(notNull != 0);
			}
			return new AppToolbarsView(main, ufsComp, condSel, repository, links);
		}
		public virtual AppToolbarsView setRepository(ToolbarsView repository)
		{
			{
				int notNull;
				if (repository == null)
				{
					notNull = 0;
				}
				else
				{
					notNull = 1;
				}
				SchemaException.ensure(notNull != 0);
			}
			return new AppToolbarsView(main, ufsComp, condSel, repository, links);
		}
		public virtual AppToolbarsView setLinks(ToolbarsView links)
		{
			{
				int notNull;
				if (links == null)
				{
					notNull = 0;
				}
				else
				{
					notNull = 1;
				}
				SchemaException.ensure(notNull != 0);
			}
			return new AppToolbarsView(main, ufsComp, condSel, repository, links);
		}
		public override bool Equals(object obj)
		{
			int result;
			// The is test is false for null and for other types, so those return false without
			// calling eq.
			if (!(obj is AppToolbarsView) || !eq((genrap.config.ui.types.AppToolbarsView)obj))
			{
				result = 0;
			}
			else
			{
				result = 1;
			}
			return result != 0;
		}
		public virtual bool eq(genrap.config.ui.types.AppToolbarsView obj)
		{
			if (obj == null)
			{
				return false;
			}
			else
			{
				// The same reference short-circuits the field comparisons.
				if ((object)this == (object)obj)
				{
					return true;
				}
				else
				{
					int result;
					// Stops at the first differing field, checking in the order main, ufsComp,
					// condSel, repository, links.
					if (!eqMain(this, obj) || !eqUfsComp(this, obj) || !eqCondSel(this, obj) || !eqRepository(this, obj) || !eqLinks(this, obj))
					{
						result = 0;
					}
					else
					{
						result = 1;
					}
					return result != 0;
				}
			}
		}
		/// <summary>
		/// Null-tolerant comparison: two nulls are equal, a single null is not, and otherwise
		/// ToolbarsView.eq decides. The four helpers below follow the same pattern for their own
		/// fields.
		/// </summary>
		private static bool eqMain(AppToolbarsView o1, AppToolbarsView o2)
		{
			ToolbarsView first;
			ToolbarsView second;
			first = o1.getMain();
			second = o2.getMain();
			int result;
			if (first == null)
			{
				if (second != null)
				{
					result = 0;
				}
				else
				{
					result = 1;
				}
			}
			else if (second == null || !first.eq(second))
			{
				result = 0;
			}
			else
			{
				result = 1;
			}
			return result != 0;
		}
		private static bool eqUfsComp(AppToolbarsView o1, AppToolbarsView o2)
		{
			ToolbarsView first;
			ToolbarsView second;
			first = o1.getUfsComp();
			second = o2.getUfsComp();
			int result;
			if (first == null)
			{
				if (second != null)
				{
					result = 0;
				}
				else
				{
					result = 1;
				}
			}
			else if (second == null || !first.eq(second))
			{
				result = 0;
			}
			else
			{
				result = 1;
			}
			return result != 0;
		}
		private static bool eqCondSel(AppToolbarsView o1, AppToolbarsView o2)
		{
			ToolbarsView first;
			ToolbarsView second;
			first = o1.getCondSel();
			second = o2.getCondSel();
			int result;
			if (first == null)
			{
				if (second != null)
				{
					result = 0;
				}
				else
				{
					result = 1;
				}
			}
			else if (second == null || !first.eq(second))
			{
				result = 0;
			}
			else
			{
				result = 1;
			}
			return result != 0;
		}
		private static bool eqRepository(AppToolbarsView o1, AppToolbarsView o2)
		{
			ToolbarsView first;
			ToolbarsView second;
			first = o1.getRepository();
			second = o2.getRepository();
			int result;
			if (first == null)
			{
				if (second != null)
				{
					result = 0;
				}
				else
				{
					result = 1;
				}
			}
			else if (second == null || !first.eq(second))
			{
				result = 0;
			}
			else
			{
				result = 1;
			}
			return result != 0;
		}
		private static bool eqLinks(AppToolbarsView o1, AppToolbarsView o2)
		{
			ToolbarsView first;
			ToolbarsView second;
			first = o1.getLinks();
			second = o2.getLinks();
			int result;
			if (first == null)
			{
				if (second != null)
				{
					result = 0;
				}
				else
				{
					result = 1;
				}
			}
			else if (second == null || !first.eq(second))
			{
				result = 0;
			}
			else
			{
				result = 1;
			}
			return result != 0;
		}
		public override string ToString()
		{
			java.lang.StringBuffer buffer;
			buffer = new java.lang.StringBuffer();
			buffer.append("{");
			buffer.append("main=");
			// Each field is appended through its own string form, giving output shaped like
			// {main=..., ufsComp=..., condSel=..., repository=..., links=...}.
			buffer.append((object)getMain());
			buffer.append(", ");
			buffer.append("ufsComp=");
			buffer.append((object)getUfsComp());
			buffer.append(", ");
			buffer.append("condSel=");
			buffer.append((object)getCondSel());
			buffer.append(", ");
			buffer.append("repository=");
			buffer.append((object)getRepository());
			buffer.append(", ");
			buffer.append("links=");
			buffer.append((object)getLinks());
			buffer.append("}");
			return buffer.ToString();
		}
		public override int GetHashCode()
		{
			// Computed lazily on the first call and reused afterwards, since no field can change
			// after construction.
			if (hash == 0)
			{
				int code = TYPE_HASH;
				// Each field's hash is offset by its own constant before the XOR, so moving views
				// between fields usually changes the result. GetHashCode is called on each field
				// directly, which depends on create and the setters having rejected nulls.
				code ^= (main.GetHashCode() + -605854967);
				code ^= (ufsComp.GetHashCode() + 1383528161);
				code ^= (condSel.GetHashCode() + -1452635512);
				code ^= (repository.GetHashCode() + -143655782);
				code ^= (links.GetHashCode() + -1602315159);
				// If the XOR comes out as 0, TYPE_HASH (565248958) is stored instead, so 0 stays
				// free as the not-computed marker.
				hash = (code != 0 ? code : TYPE_HASH);
			}
			return hash;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			// The object returned is the shallow copy from base.MemberwiseClone, which also
			// carries over the cached hash; the value from ObjectImpl.clone is not used.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
