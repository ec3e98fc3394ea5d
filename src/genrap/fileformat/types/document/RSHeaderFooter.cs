/*
 * Holds an immutable pair of optional RSContent values, header and footer, either of which may be
 * null. It provides null-aware equality and a cached hash. Constr builds an instance by visiting
 * field 0 (header) and then field 1 (footer). Each field is either opened with nextFieldConstr or
 * passed over with skipNextOptField, and done must follow both. FieldTraverser returns null for an
 * absent field and the content's own traverser for a present one.
 */
using System;
using java.lang;

namespace genrap.fileformat.types.document
{
	using com.ms.vjsharp.lang;
	
	using Stack = java.util.Stack;
	using Err = ocean.common.Err;
	using Schema = schema.runtime.types.Schema;
	using ImmObject = schema.runtime.datatypes.ImmObject;
	using UntypedConstr = schema.runtime.accessors.constructors.UntypedConstr;
	using StructConstr = schema.runtime.accessors.constructors.StructConstr;
	using SchemaException = schema.runtime.err.SchemaException;
	using SchemaTraverser = schema.runtime.accessors.traversers.SchemaTraverser;
	using StructTraverser = schema.runtime.accessors.traversers.StructTraverser;
	
	public class RSHeaderFooter:ImmObject
	{
		
		public static readonly Schema SCHEMA = new Schema(typeof(RSHeaderFooter));
		
		public const System.String TYPE_NAME = "RSHeaderFooter";
		private const int TYPE_HASH = 409381737;
		/// <summary>
		/// Lazily filled cache; 0 means not yet computed. A computed 0 is replaced by TYPE_HASH.
		/// </summary>
		private int hash;
		
		private readonly RSContent header;
		private readonly RSContent footer;
		private RSHeaderFooter(RSContent header, RSContent footer) : base()
		{
			hash = 0;
			this.header = header;
			this.footer = footer;
		}
		
		/// <summary>
		/// Both arguments may be null, and a null value means that part is absent.
		/// </summary>
		public static RSHeaderFooter create(RSContent headerOrNull, RSContent footerOrNull)
		{
			return new RSHeaderFooter(headerOrNull, footerOrNull);
		}
		
		
		
		public virtual RSContent tryGetHeader()
		{
			return header;
		}
		public virtual RSContent tryGetFooter()
		{
			return footer;
		}
		
		/// <summary>
		/// Returns a copy with only the header replaced; setFooter does the same for the footer.
		/// Null is accepted by both.
		/// </summary>
		public virtual RSHeaderFooter setHeader(RSContent headerOrNull)
		{
			return new RSHeaderFooter(headerOrNull, footer);
		}
		public virtual RSHeaderFooter setFooter(RSContent footerOrNull)
		{
			return new RSHeaderFooter(header, footerOrNull);
		}
		
		public override bool Equals(System.Object obj)
		{
			return (obj is RSHeaderFooter && eq((RSHeaderFooter) obj));
		}
		/// <summary>
		/// Two instances are equal when each part is null on both sides or equal by RSContent.eq. A
		/// header on one side and null on the other makes them unequal.
		/// </summary>
		public virtual bool eq(RSHeaderFooter obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqHeader(this, obj) && eqFooter(this, obj);
		}
		private static bool eqHeader(RSHeaderFooter o1, RSHeaderFooter o2)
		{
			RSContent _header1 = o1.tryGetHeader();
			RSContent _header2 = o2.tryGetHeader();
			return _header1 == null?_header2 == null:(_header2 != null && _header1.eq(_header2));
		}
		private static bool eqFooter(RSHeaderFooter o1, RSHeaderFooter o2)
		{
			RSContent _footer1 = o1.tryGetFooter();
			RSContent _footer2 = o2.tryGetFooter();
			return _footer1 == null?_footer2 == null:(_footer2 != null && _footer1.eq(_footer2));
		}
		
		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("header=");
			buf.Append((System.Object) tryGetHeader() ?? "null");
			buf.Append(", ");
			buf.Append("footer=");
			buf.Append((System.Object) tryGetFooter() ?? "null");
			buf.Append("}");
			return buf.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int _hash = TYPE_HASH;
				// An absent part still XORs in its constant, so a null header and a null footer
				// shift the hash differently.
				_hash ^= (header != null)?header.GetHashCode() + 1749232605:1749232605;
				_hash ^= (footer != null)?footer.GetHashCode() + 1701641963:1701641963;
				// Storing TYPE_HASH in place of 0 keeps the zero check above meaningful as "not
				// computed".
				hash = (_hash != 0)?_hash:TYPE_HASH;
			}
			return hash;
		}
		
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new FieldTraverser(this));
		}
		public static Constr constructor()
		{
			return new Constr();
		}
		/// <summary>
		/// next indexes the next field to visit. The ...ConstrOrNull fields hold the
		/// sub-constructor of an opened field. headerVal and footerVal collect the results and stay
		/// null for skipped fields.
		/// </summary>
		public class Constr
		{
			private int next;
			private bool isDone;
			private RSContent.Constr headerConstrOrNull;
			private RSContent.Constr footerConstrOrNull;
			private RSContent headerVal;
			private RSContent footerVal;
			public Constr() : base()
			{
				next = 0;
				isDone = false;
				headerConstrOrNull = null;
				footerConstrOrNull = null;
			}
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new FieldConstr(this));
			}
			public virtual RSHeaderFooter dispose()
			{
				SchemaException.ensure(isDone);
				return RSHeaderFooter.create(headerVal, footerVal);
			}
			
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
			public class FieldConstr:StructConstr
			{
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]private Constr owner;
				/// <summary>
				/// Closes the field visited last, which is found from next - 1, with -1 meaning
				/// nothing has been visited yet. The null checks let a field skipped by
				/// skipNextOptField pass through with its value left null.
				/// </summary>
				private void  disposePrevious()
				{
					switch (owner.next - 1)
					{
						
						case - 1: 
							break;
						
						case 0:  {
							if (owner.headerConstrOrNull != null)
							{
								owner.headerVal = owner.headerConstrOrNull.dispose();
								owner.headerConstrOrNull = null;
							}
							break;
						}
						
						case 1:  {
							if (owner.footerConstrOrNull != null)
							{
								owner.footerVal = owner.footerConstrOrNull.dispose();
								owner.footerConstrOrNull = null;
							}
							break;
						}
						
						default: 
							throw SchemaException.err();
						
					}
				}
				/// <summary>
				/// Opens a nested RSContent constructor for the current field, which the caller
				/// must fill. It is closed by the next nextFieldConstr, skipNextOptField or done
				/// call.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					switch (owner.next++)
					{
						
						case 0:  {
							owner.headerConstrOrNull = RSContent.constructor();
							return owner.headerConstrOrNull.asUntyped();
						}
						
						case 1:  {
							owner.footerConstrOrNull = RSContent.constructor();
							return owner.footerConstrOrNull.asUntyped();
						}
						
						default: 
							throw SchemaException.err();
						
					}
				}
				/// <summary>
				/// Marks the current field as absent and advances next. For example, skipping the
				/// header and then opening the footer leaves headerVal null and sets footerVal from
				/// the footer constructor.
				/// </summary>
				public virtual void  skipNextOptField()
				{
					disposePrevious();
					switch (owner.next++)
					{
						
						case 0:  {
							owner.headerVal = null;
							break;
						}
						
						case 1:  {
							owner.footerVal = null;
							break;
						}
						
						default: 
							throw SchemaException.err();
						
					}
				}
				/// <summary>
				/// Neither field has a default, so this always throws.
				/// </summary>
				public virtual void  skipNextDefField()
				{
					throw SchemaException.err();
				}
				/// <summary>
				/// Both fields must have been visited, opened or skipped, so next == 2. done may
				/// run only once before Constr.dispose.
				/// </summary>
				public virtual void  done()
				{
					SchemaException.ensure(!owner.isDone);
					SchemaException.ensure(owner.next == 2);
					disposePrevious();
					owner.isDone = true;
				}
				public FieldConstr(Constr a) : base()
				{
					owner = a;
					if ((System.Object)a == null)
						ObjectImpl.getClass(a);
				}
				
				public override System.String ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}
		}
		public class FieldTraverser:StructTraverser
		{
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]private RSHeaderFooter target;
			/// <summary>
			/// Returns null for an absent part, which matches skipNextOptField on the construction
			/// side. Any index other than 0 or 1 throws.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					
					case 0: 
						return (target.tryGetHeader() != null)?target.tryGetHeader().traverser():null;
					
					case 1: 
						return (target.tryGetFooter() != null)?target.tryGetFooter().traverser():null;
					
					default: 
						throw SchemaException.err();
					
				}
			}
			/// <summary>
			/// Neither field has a default, so this is false for every index.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}
			public FieldTraverser(RSHeaderFooter a) : base()
			{
				target = a;
				if ((System.Object)a == null)
					ObjectImpl.getClass(a);
			}
			
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
	}
}
