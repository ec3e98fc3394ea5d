/*
 * Holds an immutable set of report header settings: top and bottom spacing as Length values,
 * optional first and last HeaderFooter entries, and a required normal entry. create rejects a null
 * spacing or normal, and the setters repeat those checks, so only first and last can be null. The
 * nested Constr builds an instance field by field through FieldConstr, which hands each field to
 * that type's own constructor. FieldConstr lets the spacing fields be skipped to a default of 0 pt
 * and first or last be skipped to null. FieldTraverser reads the five fields back using the same
 * indices 0 to 4.
 */
using java.lang;
using genrap.fileformatold.types.@base;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.lang;
using schema.runtime.types;
namespace genrap.fileformatold.types.document
{
	//----- RSREPORTHEADERS
	public class RSReportHeaders : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(RSReportHeaders));
		public const string TYPE_NAME = "RSReportHeaders";
		private const int TYPE_HASH = 759613169;
		private int hash;
		private readonly Length topSpace;
		private readonly Length bottomSpace;
		private readonly HeaderFooter first;
		private readonly HeaderFooter last;
		private readonly HeaderFooter normal;
		/// <summary>
		/// Stored when topSpace is skipped and used by isDefault for comparison; the next constant
		/// plays the same role for bottomSpace.
		/// </summary>
		private static readonly Length DEFAULT_TOPSPACE_VALUE = Length.create(0, "pt");
		private static readonly Length DEFAULT_BOTTOMSPACE_VALUE = Length.create(0, "pt");
		/// <summary>
		/// Performs no null checks; create and the setters apply them before calling it.
		/// </summary>
		private RSReportHeaders(Length topSpace, Length bottomSpace, HeaderFooter first, HeaderFooter last, HeaderFooter normal)
		{
			hash = 0;
			this.topSpace = topSpace;
			this.bottomSpace = bottomSpace;
			this.first = first;
			this.last = last;
			this.normal = normal;
		}

		public static RSReportHeaders create(Length topSpace, Length bottomSpace, HeaderFooter firstOrNull, HeaderFooter lastOrNull, HeaderFooter normal)
		{
			SchemaException.ensure(topSpace != null);
			SchemaException.ensure(bottomSpace != null);
			SchemaException.ensure(normal != null);
			return new RSReportHeaders(topSpace, bottomSpace, firstOrNull, lastOrNull, normal);
		}

		public virtual Length getTopSpace()
		{
			return topSpace;
		}

		public virtual Length getBottomSpace()
		{
			return bottomSpace;
		}

		public virtual HeaderFooter tryGetFirst()
		{
			return first;
		}

		public virtual HeaderFooter tryGetLast()
		{
			return last;
		}

		public virtual HeaderFooter getNormal()
		{
			return normal;
		}

		public virtual RSReportHeaders setTopSpace(Length topSpace)
		{
			SchemaException.ensure(topSpace != null);
			return new RSReportHeaders(topSpace, bottomSpace, first, last, normal);
		}

		public virtual RSReportHeaders setBottomSpace(Length bottomSpace)
		{
			SchemaException.ensure(bottomSpace != null);
			return new RSReportHeaders(topSpace, bottomSpace, first, last, normal);
		}

		/// <summary>
		/// null is accepted and removes the first entry, as setLast does for last.
		/// </summary>
		public virtual RSReportHeaders setFirst(HeaderFooter firstOrNull)
		{
			return new RSReportHeaders(topSpace, bottomSpace, firstOrNull, last, normal);
		}

		public virtual RSReportHeaders setLast(HeaderFooter lastOrNull)
		{
			return new RSReportHeaders(topSpace, bottomSpace, first, lastOrNull, normal);
		}

		public virtual RSReportHeaders setNormal(HeaderFooter normal)
		{
			SchemaException.ensure(normal != null);
			return new RSReportHeaders(topSpace, bottomSpace, first, last, normal);
		}

		public override bool Equals(object obj)
		{
			return ((obj is RSReportHeaders) && eq((RSReportHeaders)obj));
		}

		public virtual bool eq(RSReportHeaders obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object)(this) == (object)(obj))
			{
				return true;
			}
			// Each field is compared through its own eq after the null handling below, so two
			// instances that both lack a first entry still match.
			return eqTopSpace(this, obj) && eqBottomSpace(this, obj) && eqFirst(this, obj) && eqLast(this, obj) && eqNormal(this, obj);
		}

		private static bool eqTopSpace(RSReportHeaders o1, RSReportHeaders o2)
		{
			Length v1 = o1.getTopSpace();
			Length v2 = o2.getTopSpace();
			// The null branches matter for first and last; create already guarantees the other
			// fields are set.
			return (v1 == null ? (v2 == null) : (v2 != null && v1.eq(v2)));
		}

		private static bool eqBottomSpace(RSReportHeaders o1, RSReportHeaders o2)
		{
			Length v1 = o1.getBottomSpace();
			Length v2 = o2.getBottomSpace();
			return (v1 == null ? (v2 == null) : (v2 != null && v1.eq(v2)));
		}

		private static bool eqFirst(RSReportHeaders o1, RSReportHeaders o2)
		{
			HeaderFooter v1 = o1.tryGetFirst();
			HeaderFooter v2 = o2.tryGetFirst();
			return (v1 == null ? (v2 == null) : (v2 != null && v1.eq(v2)));
		}

		private static bool eqLast(RSReportHeaders o1, RSReportHeaders o2)
		{
			HeaderFooter v1 = o1.tryGetLast();
			HeaderFooter v2 = o2.tryGetLast();
			return (v1 == null ? (v2 == null) : (v2 != null && v1.eq(v2)));
		}

		private static bool eqNormal(RSReportHeaders o1, RSReportHeaders o2)
		{
			HeaderFooter v1 = o1.getNormal();
			HeaderFooter v2 = o2.getNormal();
			return (v1 == null ? (v2 == null) : (v2 != null && v1.eq(v2)));
		}

		public override string ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("topSpace=");
			buf.append((object)getTopSpace());
			buf.append(", ");
			buf.append("bottomSpace=");
			buf.append((object)getBottomSpace());
			buf.append(", ");
			buf.append("first=");
			buf.append((object)tryGetFirst());
			buf.append(", ");
			buf.append("last=");
			buf.append((object)tryGetLast());
			buf.append(", ");
			buf.append("normal=");
			buf.append((object)getNormal());
			buf.append("}");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = RSReportHeaders.TYPE_HASH;
				// topSpace, bottomSpace and normal are hashed without null checks, relying on the
				// guarantee from create.
				h ^= topSpace.GetHashCode() + 1818362369;
				h ^= bottomSpace.GetHashCode() + -1123806645;
				// An absent first or last contributes only its constant.
				h ^= (first != null ? first.GetHashCode() + -1607852192 : -1607852192);
				h ^= (last != null ? last.GetHashCode() + -605884442 : -605884442);
				h ^= normal.GetHashCode() + 1930757687;
				// A computed 0 is replaced by TYPE_HASH, so after the first call the cache never
				// holds 0.
				hash = (h != 0 ? h : RSReportHeaders.TYPE_HASH);
			}
			return hash;
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new FieldTraverser(this));
		}

		public static RSReportHeaders.Constr constructor()
		{
			return new RSReportHeaders.Constr();
		}

		public class Constr
		{
			/// <summary>
			/// Index of the next field, in the order topSpace, bottomSpace, first, last, normal; it
			/// reaches 5 once all of them have been requested or skipped.
			/// </summary>
			private int next;
			private bool isDone;
			private Length.Constr topSpaceConstrOrNull;
			private Length.Constr bottomSpaceConstrOrNull;
			private HeaderFooter.Constr firstConstrOrNull;
			private HeaderFooter.Constr lastConstrOrNull;
			private HeaderFooter.Constr normalConstrOrNull;
			private Length topSpaceVal;
			private Length bottomSpaceVal;
			private HeaderFooter firstVal;
			private HeaderFooter lastVal;
			private HeaderFooter normalVal;
			public Constr()
			{
				next = 0;
				isDone = false;
				topSpaceConstrOrNull = null;
				bottomSpaceConstrOrNull = null;
				firstConstrOrNull = null;
				lastConstrOrNull = null;
				normalConstrOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new FieldConstr(this));
			}

			/// <summary>
			/// Only valid after done; fields skipped as optional hold null, and those skipped as
			/// defaulted hold 0 pt.
			/// </summary>
			public virtual RSReportHeaders dispose()
			{
				SchemaException.ensure(isDone);
				return RSReportHeaders.create(topSpaceVal, bottomSpaceVal, firstVal, lastVal, normalVal);
			}

			public class FieldConstr : StructConstr
			{
				private readonly RSReportHeaders.Constr owner;
				public FieldConstr(RSReportHeaders.Constr owner)
				{
					this.owner = owner;
				}

				/// <summary>
				/// Closes out the previous field, then opens that field type's own constructor for
				/// index next. Example: after topSpace and bottomSpace are skipped, next is 2, so
				/// this call hands out a HeaderFooter constructor for first and moves next to 3.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					switch (owner.next /*lint -e{734}*/ ++)
					{
						case 0:
							owner.topSpaceConstrOrNull = Length.constructor();
							return owner.topSpaceConstrOrNull.asUntyped();
						case 1:
							owner.bottomSpaceConstrOrNull = Length.constructor();
							return owner.bottomSpaceConstrOrNull.asUntyped();
						case 2:
							owner.firstConstrOrNull = HeaderFooter.constructor();
							return owner.firstConstrOrNull.asUntyped();
						case 3:
							owner.lastConstrOrNull = HeaderFooter.constructor();
							return owner.lastConstrOrNull.asUntyped();
						case 4:
							owner.normalConstrOrNull = HeaderFooter.constructor();
							return owner.normalConstrOrNull.asUntyped();
						default:
							throw SchemaException.err();
					}
				}

				/// <summary>
				/// Only indices 2 and 3 (first and last) may be left absent; any other index throws
				/// after next has already advanced.
				/// </summary>
				public virtual void skipNextOptField()
				{
					disposePrevious();
					switch (owner.next /*lint -e{734}*/ ++)
					{
						case 2:
							owner.firstVal = null;
							break;
						case 3:
							owner.lastVal = null;
							break;
						default:
							throw SchemaException.err();
					}
				}

				/// <summary>
				/// Only indices 0 and 1 have defaults. Example: calling this twice on a fresh
				/// builder leaves both spacings at 0 pt and next at 2.
				/// </summary>
				public virtual void skipNextDefField()
				{
					disposePrevious();
					switch (owner.next /*lint -e{734}*/ ++)
					{
						case 0:
							owner.topSpaceVal = RSReportHeaders.DEFAULT_TOPSPACE_VALUE;
							break;
						case 1:
							owner.bottomSpaceVal = RSReportHeaders.DEFAULT_BOTTOMSPACE_VALUE;
							break;
						default:
							throw SchemaException.err();
					}
				}

				public virtual void done()
				{
					SchemaException.ensure(!owner.isDone);
					// All five fields must have been requested or skipped; normal can only be
					// requested, so its open constructor is closed here.
					SchemaException.ensure(owner.next == 5);
					disposePrevious();
					owner.isDone = true;
				}

				/// <summary>
				/// Cases 0 to 3 tolerate a missing constructor because those fields may have been
				/// skipped, in which case the skip method already stored the value.
				/// </summary>
				private void disposePrevious()
				{
					switch (owner.next /*lint -e{734}*/ -1)
					{
						case 0/*lint -e{616}, -e{825} */:
							if (owner.topSpaceConstrOrNull != null)
							{
								owner.topSpaceVal = owner.topSpaceConstrOrNull.dispose();
								owner.topSpaceConstrOrNull = null;
							}
							break;
						case 1/*lint -e{616}, -e{825} */:
							if (owner.bottomSpaceConstrOrNull != null)
							{
								owner.bottomSpaceVal = owner.bottomSpaceConstrOrNull.dispose();
								owner.bottomSpaceConstrOrNull = null;
							}
							break;
						case 2/*lint -e{616}, -e{825} */:
							if (owner.firstConstrOrNull != null)
							{
								owner.firstVal = owner.firstConstrOrNull.dispose();
								owner.firstConstrOrNull = null;
							}
							break;
						case 3/*lint -e{616}, -e{825} */:
							if (owner.lastConstrOrNull != null)
							{
								owner.lastVal = owner.lastConstrOrNull.dispose();
								owner.lastConstrOrNull = null;
							}
							break;
						case 4/*lint -e{616}, -e{825} */:
							// normal has no skip path, so its constructor must be present.
							SchemaException.ensure(owner.normalConstrOrNull != null);
							owner.normalVal = owner.normalConstrOrNull.dispose();
							owner.normalConstrOrNull = null;
							break;
						case -1:
							break;
						default:
							throw SchemaException.err();
					}
				}
			}
		}

		public class FieldTraverser : StructTraverser
		{
			private readonly RSReportHeaders value;
			public FieldTraverser(RSReportHeaders value)
			{
				this.value = value;
			}

			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				{
					switch (fieldIndex)
					{
						case 0:
							return value.getTopSpace().traverser();
						case 1:
							return value.getBottomSpace().traverser();
						case 2:
							// An absent first or last yields a null traverser rather than an
							// error.
							return (value.tryGetFirst() == null ? null : value.tryGetFirst().traverser());
						case 3:
							return (value.tryGetLast() == null ? null : value.tryGetLast().traverser());
						case 4:
							return value.getNormal().traverser();
						default:
							throw SchemaException.err();
					}
				}
			}

			public virtual bool isDefault(int fieldIndex)
			{
				{
					// Only the spacing fields can count as default, and only when equal under
					// Length.eq to 0 pt. Example: a topSpace filled in by skipNextDefField reports
					// true at index 0.
					switch (fieldIndex)
					{
						case 0:
							return ((RSReportHeaders.DEFAULT_TOPSPACE_VALUE == null) ? (value.getTopSpace() == null) : (value.getTopSpace() != null && RSReportHeaders.DEFAULT_TOPSPACE_VALUE.eq(value.getTopSpace())));
						case 1:
							return ((RSReportHeaders.DEFAULT_BOTTOMSPACE_VALUE == null) ? (value.getBottomSpace() == null) : (value.getBottomSpace() != null && RSReportHeaders.DEFAULT_BOTTOMSPACE_VALUE.eq(value.getBottomSpace())));
						default:
							return false;
					}
				}
			}
		}
	}
}
