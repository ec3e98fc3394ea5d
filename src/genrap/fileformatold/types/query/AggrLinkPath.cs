using System;
using System.ComponentModel;
using System.Text;
using schema.runtime.datatypes;
using schema.runtime.types;
using schema.runtime.err;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;
//PROTECTED REGION ID(customUsingAggrLinkPath) ENABLED START
//PROTECTED REGION END

namespace genrap.fileformatold.types.query
{
	/// <summary>
	/// Class AggrLinkPath.
	/// </summary>
	/// <generated>
	/// It contains generated source code of the AggrLinkPath schema type.
	/// </generated>
	
	//PROTECTED REGION ID(underAggrLinkPath) ENABLED START
	//PROTECTED REGION END
	
	public class AggrLinkPath : ImmObject
	{
		//PROTECTED REGION ID(typeProgAggrLinkPath) ENABLED START
		//PROTECTED REGION END
		/// <summary>
		/// <see cref="Schema">Schema</see> of this type.
		/// </summary>
		public static readonly Schema SCHEMA = new Schema(typeof(AggrLinkPath));

		/// <summary>
		/// <see cref="TypeName">TypeName</see> of this type.
		/// </summary>
		public const String TYPE_NAME = "AggrLinkPath";

		private const int TYPE_HASH = 1999321616;
		/// <summary>
		/// Cached hash; 0 means not yet computed. GetHashCode never stores 0, so the cache is
		/// filled at most once per instance.
		/// </summary>
		private int hash;
		private readonly LinkPath linkPath;
		private readonly AggrFunction aggrKind;


		/// <summary>
		/// No null checks here; create and the setters perform them before every call.
		/// </summary>
		private AggrLinkPath(LinkPath linkPath, AggrFunction aggrKind)
		{
			this.hash = 0;
			this.linkPath = linkPath;
			this.aggrKind = aggrKind;
		}


		/// <summary>
		/// Creator to create a new <see cref="AggrLinkPath">AggrLinkPath</see> value.
		/// <generated>
		/// This method is generated.
		/// </generated>
		/// </summary>
		/// <param name="linkPath">The value for the field <code>linkPath</code>.</param>
		/// <param name="aggrKind">The value for the field <code>aggrKind</code>.</param>
		/// <returns><see cref="AggrLinkPath">AggrLinkPath</see>.</returns>
		public static AggrLinkPath create(LinkPath linkPath, AggrFunction aggrKind)
		{
			SchemaException.ensure(linkPath != null);
			SchemaException.ensure(aggrKind != null);
			return new AggrLinkPath(linkPath, aggrKind);
		}


		/// <summary>
		/// Getter for the field <code>linkPath</code>.
		/// <generated>
		/// This method is generated.
		/// </generated>
		/// </summary>
		/// <returns>field value.</returns>
		public virtual LinkPath getLinkPath()
		{
			return this.linkPath;
		}


		/// <summary>
		/// Getter for the field <code>aggrKind</code>.
		/// <generated>
		/// This method is generated.
		/// </generated>
		/// </summary>
		/// <returns>field value.</returns>
		public virtual AggrFunction getAggrKind()
		{
			return this.aggrKind;
		}


		/// <summary>
		/// Setter for the field <code>linkPath</code>.
		/// <generated>
		/// This method is generated.
		/// </generated>
		/// </summary>
		/// <param name="linkPath">Set field by <code>linkPath</code>.</param>
		/// <returns>New <see cref="AggrLinkPath">AggrLinkPath</see> object.</returns>
		public virtual AggrLinkPath setLinkPath(LinkPath linkPath)
		{
			SchemaException.ensure(linkPath != null);
			return new AggrLinkPath(linkPath, this.aggrKind);
		}


		/// <summary>
		/// Setter for the field <code>aggrKind</code>.
		/// <generated>
		/// This method is generated.
		/// </generated>
		/// </summary>
		/// <param name="aggrKind">Set field by <code>aggrKind</code>.</param>
		/// <returns>New <see cref="AggrLinkPath">AggrLinkPath</see> object.</returns>
		public virtual AggrLinkPath setAggrKind(AggrFunction aggrKind)
		{
			SchemaException.ensure(aggrKind != null);
			return new AggrLinkPath(this.linkPath, aggrKind);
		}


		/// <summary>
		/// Compare logically this <see cref="AggrLinkPath">AggrLinkPath</see> value with another one.
		/// </summary>
		/// <param name="obj">An object to be compared.</param>
		/// <returns><code>true</code> if the two values are logically equal, <code>false</code> otherwise.</returns>
		/// <generated> This method is generated.</generated>
		public override bool Equals(Object obj)
		{
			return obj is AggrLinkPath && eq((AggrLinkPath) obj);
		}


		/// <summary>
		/// Compare logically this <see cref="AggrLinkPath">AggrLinkPath</see> value with another one.
		/// </summary>
		/// <param name="obj">A <see cref="AggrLinkPath">AggrLinkPath</see> value.</param>
		/// <returns><code>true</code> if the two values are logically equal, <code>false</code> otherwise.</returns>
		/// <generated> This method is generated.</generated>
		public virtual bool eq(AggrLinkPath obj)
		{
			if (obj == null) { return false; }
			// Reference shortcut; it avoids comparing the fields when both sides are the same
			// instance.
			if (((Object) this) == ((Object) obj)) { return true; }

			return eqLinkPath(this, obj)
			       && eqAggrKind(this, obj)
			;
		}


		private static bool eqLinkPath(AggrLinkPath o1, AggrLinkPath o2)
		{
			LinkPath v1 = o1.getLinkPath();
			LinkPath v2 = o2.getLinkPath();
			// The null branches cannot be reached through create, which rejects null, but they
			// keep the comparison total.
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}


		private static bool eqAggrKind(AggrLinkPath o1, AggrLinkPath o2)
		{
			AggrFunction v1 = o1.getAggrKind();
			AggrFunction v2 = o2.getAggrKind();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}


		/// <summary>
		/// Return a string representation of this <see cref="AggrLinkPath">AggrLinkPath</see> value.
		/// </summary>
		/// <returns>string representation.</returns>
		/// <generated> This method is generated.</generated>
		public override String ToString()
		{
			StringBuilder buf = new StringBuilder();
			buf.Append("{");
			buf.Append("linkPath=");
			buf.Append(getLinkPath());
			buf.Append(", ");
			buf.Append("aggrKind=");
			buf.Append(getAggrKind());
			buf.Append("}");
			return buf.ToString();
		}


		/// <summary>
		/// Get a hash code value for this <see cref="AggrLinkPath">AggrLinkPath</see> value.
		/// </summary>
		/// <returns>a hash code value.</returns>
		/// <generated> This method is generated.</generated>
		public override int GetHashCode()
		{
			// Lazy computation; several threads may all compute the same value, which is harmless
			// since the result is deterministic.
			if (this.hash == 0)
			{
				unchecked
				{
					int h = TYPE_HASH;
					// Each field is offset by its own constant before mixing, so swapping equal
					// hashes between fields does not cancel out.
					h ^= this.linkPath.GetHashCode() + -305319793;
					h ^= this.aggrKind.GetHashCode() + 29514773;
					// A result of exactly 0 is replaced by TYPE_HASH so that 0 stays reserved as
					// the not-yet-computed marker.
					this.hash = h == 0 ? TYPE_HASH : h;
				}
			}

			return this.hash;
		}


		/// <summary>
		/// Create a schema traverser to traverse this <see cref="AggrLinkPath">AggrLinkPath</see> value.
		/// </summary>
		/// <returns><see cref="SchemaTraverser">SchemaTraverser</see>.</returns>
		/// <generated> This method is generated.</generated>
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new Traverser(this));
		}


		/// <summary>
		/// Create a new constructor to gradually compute a <see cref="AggrLinkPath">AggrLinkPath</see> value.
		/// </summary>
		/// <returns><see cref="Constr">Constr</see> constructor.</returns>
		/// <generated> This method is generated.</generated>
		public static AggrLinkPath.Constr constructor()
		{
			return new AggrLinkPath.Constr();
		}


		//PROTECTED REGION ID(underAggrLinkPath227) ENABLED START
		//PROTECTED REGION END


		/// <summary>
		/// Class Constr.
		/// </summary>
		/// <generated>
		/// It contains generated source code of the constructor for the AggrLinkPath type.
		/// </generated>
		public class Constr
		{
			/// <summary>
			/// Index of the next field to start: 0 linkPath, 1 aggrKind, 2 after both have started.
			/// </summary>
			private int next;
			private bool isDone;
			/// <summary>
			/// Holds the field constructor in progress; it is cleared once its value has been
			/// disposed into the matching Val field.
			/// </summary>
			private LinkPath.Constr linkPathConstrOrNull;
			private AggrFunction.Constr aggrKindConstrOrNull;
			private LinkPath linkPathVal;
			private AggrFunction aggrKindVal;


			public Constr()
			{
				this.next = 0;
				this.isDone = false;
				this.linkPathConstrOrNull = null;
				this.aggrKindConstrOrNull = null;
			}


			/// <summary>
			/// <see cref="UntypedConstr">UntypedConstr</see> constructor to gradually compute a <see cref="AggrLinkPath">AggrLinkPath</see> value.
			/// </summary>
			/// <returns><see cref="UntypedConstr">UntypedConstr</see> constructor.</returns>
			/// <generated> This method is generated.</generated>
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new ConstrAdapter(this));
			}


			/// <summary>
			/// Implementation of the <code>dispose()</code> method to produce the final computed value.
			/// </summary>
			/// <returns>Create value.</returns>
			/// <generated> This method is generated.</generated>
			public virtual AggrLinkPath dispose()
			{
				// dispose() works only after done(); create then checks the field values for null
				// again.
				SchemaException.ensure(this.isDone);
				return AggrLinkPath.create(this.linkPathVal, this.aggrKindVal);
			}


			/// <summary>
			///Class ConstrAdapter.
			/// </summary>
			/// <generated>
			/// It contains generated source code of the constructor for the AggrLinkPath type.
			/// </generated>
			public class ConstrAdapter : StructConstr
			{
				/// <exclude/>
				[EditorBrowsable(EditorBrowsableState.Never)]
				private AggrLinkPath.Constr constr;
				private void disposePrevious()
				{
					// The field started last is next - 1; its pending constructor is finished
					// before another field starts or the whole struct is done. With -1 there is no
					// field yet.
					switch (constr.next - 1)
					{
					case -1:
					{
						break;
					}

					case 0:
					{
						SchemaException.ensure(constr.linkPathConstrOrNull != null);
						constr.linkPathVal = constr.linkPathConstrOrNull.dispose();
						constr.linkPathConstrOrNull = null;
						break;
					}

					case 1:
					{
						SchemaException.ensure(constr.aggrKindConstrOrNull != null);
						constr.aggrKindVal = constr.aggrKindConstrOrNull.dispose();
						constr.aggrKindConstrOrNull = null;
						break;
					}

					default:
					{
						throw SchemaException.err();
					}
					}
				}

				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					// Post-increment: the switch sees the old index, and next already points at
					// the following field.
					switch (constr.next++)
					{
					case 0:
					{
						constr.linkPathConstrOrNull = LinkPath.constructor();
						return constr.linkPathConstrOrNull.asUntyped();
					}

					case 1:
					{
						constr.aggrKindConstrOrNull = AggrFunction.constructor();
						return constr.aggrKindConstrOrNull.asUntyped();
					}

					default:
					{
						throw SchemaException.err();
					}
					}
				}

				public virtual void skipNextOptField()
				{
					disposePrevious();
					// Both fields are required, so skipping any of them always throws; next is
					// still advanced before the throw.
					switch (constr.next++)
					{
					default:
					{
						throw SchemaException.err();
					}
					}
				}

				public virtual void skipNextDefField()
				{
					// No field has a default value, so a default can never be skipped.
					throw SchemaException.err();
				}

				public virtual void done()
				{
					SchemaException.ensure(!constr.isDone);
					// Both fields must have been started; done() then finishes the second, which
					// is still pending.
					SchemaException.ensure(constr.next == 2);
					disposePrevious();
					constr.isDone = true;
				}
				public ConstrAdapter(AggrLinkPath.Constr constr)
				{
					this.constr = constr;
					if (constr == null)
						constr.GetType();
				}
				
			}
		}


		/// <summary>
		///Class Traverser.
		/// </summary>
		/// <generated>
		/// It contains generated source code of the traverser for the AggrLinkPath type.
		/// </generated>
		public class Traverser : StructTraverser
		{
			/// <exclude/>
			[EditorBrowsable(EditorBrowsableState.Never)]
			private AggrLinkPath value;
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
				// Field indices follow the constructor order: 0 linkPath, 1 aggrKind. Any other
				// index throws.
				case 0:
				{
					return value.getLinkPath().traverser();
				}

				case 1:
				{
					return value.getAggrKind().traverser();
				}
				}

				throw SchemaException.err();
			}

			public virtual bool isDefault(int fieldIndex)
			{
				// No field of this type has a default, so none is ever reported as default.
				return false;
			}
			public Traverser(AggrLinkPath value)
			{
				this.value = value;
				if (value == null)
					value.GetType();
			}
			
		}

	}
}
