/*
 * Holds six strings describing an XML file and its schema, of which uri and xsd are required and
 * the rest optional, and plugs them into the schema runtime. The instance fields are readonly
 * apart from a cached hash, and each set method returns a new instance. The nested FieldTraverser
 * reads fields by index 0–5 so generic code can walk an instance. The nested Constr and its
 * FieldConstr build an instance in the reverse direction, strictly in field order: each field is
 * either started with nextFieldConstr or skipped with skipNextOptField, then done() checks that
 * all six positions were visited, and dispose() produces the XMLFile through create.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.fileformat.types.ufn
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class XMLFile : ImmObject
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(XMLFile));
		
		public const String TYPE_NAME = "XMLFile";
		
		/// <summary>
		/// Seed for the hash, and also the value used when the XOR of all fields comes out as zero.
		/// </summary>
		private const int TYPE_HASH = - 1227232749;
		
		/// <summary>
		/// Cached hash, where 0 means not yet computed. A computed hash is never 0, so the cached
		/// value is never 0 once computed. Concurrent first calls may each compute it, and they all
		/// get the same value because the other fields are readonly.
		/// </summary>
		private int hash = 0;
		
		private readonly String uri;
		
		private readonly String xmlRelativePath;
		
		private readonly String xmlFileName;
		
		private readonly String xsd;
		
		private readonly String xsdRelativePath;
		
		private readonly String xsdFileName;
		
		/// <summary>
		/// Does no validation. The non-null rules for uri and xsd are enforced by create, setUri
		/// and setXsd before they call this.
		/// </summary>
		private XMLFile(String uri, String xmlRelativePath, String xmlFileName, String xsd, String xsdRelativePath, String xsdFileName)
		{
			this.uri = uri;
			this.xmlRelativePath = xmlRelativePath;
			this.xmlFileName = xmlFileName;
			this.xsd = xsd;
			this.xsdRelativePath = xsdRelativePath;
			this.xsdFileName = xsdFileName;
		}
		
		/// <summary>
		/// Throws through SchemaException.ensure when uri or xsd is null. The four optional values
		/// may be null, and an empty string passes the check.
		/// </summary>
		public static XMLFile create(String uri, String xmlRelativePathOrNull, String xmlFileNameOrNull, String xsd, String xsdRelativePathOrNull, String xsdFileNameOrNull)
		{
			SchemaException.ensure((uri != null?1:0) != 0);
			SchemaException.ensure((xsd != null?1:0) != 0);
			return new XMLFile(uri, xmlRelativePathOrNull, xmlFileNameOrNull, xsd, xsdRelativePathOrNull, xsdFileNameOrNull);
		}
		
		public virtual String getUri()
		{
			return uri;
		}
		
		public virtual String tryGetXmlRelativePath()
		{
			return xmlRelativePath;
		}
		
		public virtual String tryGetXmlFileName()
		{
			return xmlFileName;
		}
		
		public virtual String getXsd()
		{
			return xsd;
		}
		
		public virtual String tryGetXsdRelativePath()
		{
			return xsdRelativePath;
		}
		
		public virtual String tryGetXsdFileName()
		{
			return xsdFileName;
		}
		
		/// <summary>
		/// Returns a copy with only uri replaced and leaves this instance unchanged. The same
		/// non-null rule as create applies.
		/// </summary>
		public virtual XMLFile setUri(String uri)
		{
			SchemaException.ensure((uri != null?1:0) != 0);
			return new XMLFile(uri, xmlRelativePath, xmlFileName, xsd, xsdRelativePath, xsdFileName);
		}
		
		/// <summary>
		/// Passing null gives a copy with no XML relative path. This is how an optional field is
		/// cleared.
		/// </summary>
		public virtual XMLFile setXmlRelativePath(String xmlRelativePathOrNull)
		{
			return new XMLFile(uri, xmlRelativePathOrNull, xmlFileName, xsd, xsdRelativePath, xsdFileName);
		}
		
		public virtual XMLFile setXmlFileName(String xmlFileNameOrNull)
		{
			return new XMLFile(uri, xmlRelativePath, xmlFileNameOrNull, xsd, xsdRelativePath, xsdFileName);
		}
		
		/// <summary>
		/// Returns a copy with only xsd replaced. It rejects null, like create does.
		/// </summary>
		public virtual XMLFile setXsd(String xsd)
		{
			SchemaException.ensure((xsd != null?1:0) != 0);
			return new XMLFile(uri, xmlRelativePath, xmlFileName, xsd, xsdRelativePath, xsdFileName);
		}
		
		public virtual XMLFile setXsdRelativePath(String xsdRelativePathOrNull)
		{
			return new XMLFile(uri, xmlRelativePath, xmlFileName, xsd, xsdRelativePathOrNull, xsdFileName);
		}
		
		public virtual XMLFile setXsdFileName(String xsdFileNameOrNull)
		{
			return new XMLFile(uri, xmlRelativePath, xmlFileName, xsd, xsdRelativePath, xsdFileNameOrNull);
		}
		
		public override bool Equals(Object obj)
		{
			// A null argument or one of any other type gives false, because the is test fails
			// before eq is reached.
			return ((obj is XMLFile) && eq((XMLFile) obj))?true:false;
		}
		
        /// <summary>
        /// The reference check is a shortcut. After it, fields are compared in declaration order
        /// and the comparison stops at the first mismatch.
        /// </summary>
        public virtual bool eq(XMLFile obj)
        {
            if (obj == null)
                return false;
            if (this == obj)
                return true;
            return (eqUri(this, obj) && eqXmlRelativePath(this, obj) && eqXmlFileName(this, obj) && eqXsd(this, obj) && eqXsdRelativePath(this, obj) && eqXsdFileName(this, obj)) ? true : false;
        }
		
		/// <summary>
		/// Two nulls count as equal and one null counts as unequal. Otherwise StringImpl.equals
		/// compares the content. Every eqX helper below follows this same three-way rule for its
		/// own field.
		/// </summary>
		private static bool eqUri(XMLFile o1, XMLFile o2)
		{
			String o1Uri = o1.getUri();
			String o2Uri = o2.getUri();
			return ((o1Uri == null)?((o2Uri == null)?true:false):((o2Uri != null && StringImpl.equals(o1Uri, o2Uri))?true:false))?true:false;
		}
		
		private static bool eqXmlRelativePath(XMLFile o1, XMLFile o2)
		{
			String o1XmlRelativePath = o1.tryGetXmlRelativePath();
			String o2XmlRelativePath = o2.tryGetXmlRelativePath();
			return ((o1XmlRelativePath == null)?((o2XmlRelativePath == null)?true:false):((o2XmlRelativePath != null && StringImpl.equals(o1XmlRelativePath, o2XmlRelativePath))?true:false))?true:false;
		}
		
		private static bool eqXmlFileName(XMLFile o1, XMLFile o2)
		{
			String o1XmlFileName = o1.tryGetXmlFileName();
			String o2XmlFileName = o2.tryGetXmlFileName();
			return ((o1XmlFileName == null)?((o2XmlFileName == null)?true:false):((o2XmlFileName != null && StringImpl.equals(o1XmlFileName, o2XmlFileName))?true:false))?true:false;
		}
		
		private static bool eqXsd(XMLFile o1, XMLFile o2)
		{
			String o1Xsd = o1.getXsd();
			String o2Xsd = o2.getXsd();
			return ((o1Xsd == null)?((o2Xsd == null)?true:false):((o2Xsd != null && StringImpl.equals(o1Xsd, o2Xsd))?true:false))?true:false;
		}
		
		private static bool eqXsdRelativePath(XMLFile o1, XMLFile o2)
		{
			String o1XsdRelativePath = o1.tryGetXsdRelativePath();
			String o2XsdRelativePath = o2.tryGetXsdRelativePath();
			return ((o1XsdRelativePath == null)?((o2XsdRelativePath == null)?true:false):((o2XsdRelativePath != null && StringImpl.equals(o1XsdRelativePath, o2XsdRelativePath))?true:false))?true:false;
		}
		
		private static bool eqXsdFileName(XMLFile o1, XMLFile o2)
		{
			String o1XsdFileName = o1.tryGetXsdFileName();
			String o2XsdFileName = o2.tryGetXsdFileName();
			return ((o1XsdFileName == null)?((o2XsdFileName == null)?true:false):((o2XsdFileName != null && StringImpl.equals(o1XsdFileName, o2XsdFileName))?true:false))?true:false;
		}
		
		public override String ToString()
		{
			// Writes the fields in declaration order inside braces, for example {uri=u,
			// xmlRelativePath=..., xmlFileName=..., xsd=x, ...}.
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("uri=");
			sb.append(getUri());
			sb.append(", ");
			sb.append("xmlRelativePath=");
			sb.append(tryGetXmlRelativePath());
			sb.append(", ");
			sb.append("xmlFileName=");
			sb.append(tryGetXmlFileName());
			sb.append(", ");
			sb.append("xsd=");
			sb.append(getXsd());
			sb.append(", ");
			sb.append("xsdRelativePath=");
			sb.append(tryGetXsdRelativePath());
			sb.append(", ");
			sb.append("xsdFileName=");
			sb.append(tryGetXsdFileName());
			sb.append("}");
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
			// Computes the hash only on the first call and reuses it afterwards, which is valid
			// because every field it reads is readonly.
			if (hash == 0)
			{
				int tmp = TYPE_HASH;
				// uri and xsd are hashed with no null check because create and their setters
				// guarantee they are non-null. Each field adds its own constant, so swapping the
				// values of two fields usually changes the result.
				tmp ^= StringImpl.hashCode(uri) + 1227390492;
				// A missing optional field still XORs in its constant, so a missing value and a
				// present value normally hash differently.
				tmp ^= ((xmlRelativePath != null)?(StringImpl.hashCode(xmlRelativePath) + - 704022664):- 704022664);
				tmp ^= ((xmlFileName != null)?(StringImpl.hashCode(xmlFileName) + 357760014):357760014);
				tmp ^= StringImpl.hashCode(xsd) + 1227393401;
				tmp ^= ((xsdRelativePath != null)?(StringImpl.hashCode(xsdRelativePath) + - 1390150358):- 1390150358);
				tmp ^= ((xsdFileName != null)?(StringImpl.hashCode(xsdFileName) + 753412800):753412800);
				// A zero result is replaced with TYPE_HASH so that 0 keeps meaning "not computed"
				// on later calls.
				hash = ((tmp != 0)?tmp:TYPE_HASH);
			}
			return hash;
		}
		
		/// <summary>
		/// Each call wraps a new FieldTraverser that reads this instance.
		/// </summary>
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new XMLFile.FieldTraverser(this));
		}
		
		[JavaFlags(0x0019)]
		public new static Constr constructor()
		{
			return new Constr();
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(0x408005)]
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		/// <summary>
		/// Builder that assembles an XMLFile one field at a time. The FieldConstr obtained through
		/// asUntyped drives it, and dispose() is called at the end.
		/// </summary>
		[JavaFlags(0x0029)]
		public class Constr
		{
			/// <summary>
			/// Position of the next field to hand out, from 0 to 6. FieldConstr advances it after
			/// each field is started or skipped.
			/// </summary>
			private int next;
			
			private bool isDone;
			
			/// <summary>
			/// Holds a field's SimpleConstr only while the caller is filling it. disposePrevious
			/// turns it into a string and sets it back to null.
			/// </summary>
			private SimpleConstr uriConstrOrNull;
			
			private SimpleConstr xmlRelativePathConstrOrNull;
			
			private SimpleConstr xmlFileNameConstrOrNull;
			
			private SimpleConstr xsdConstrOrNull;
			
			private SimpleConstr xsdRelativePathConstrOrNull;
			
			private SimpleConstr xsdFileNameConstrOrNull;
			
			/// <summary>
			/// Finished field values that dispose() passes to create. Optional fields that were
			/// skipped stay null.
			/// </summary>
			private String uriVal = null;
			
			private String xmlRelativePathVal = null;
			
			private String xmlFileNameVal = null;
			
			private String xsdVal = null;
			
			private String xsdRelativePathVal = null;
			
			private String xsdFileNameVal = null;
			
			[JavaFlags(0x0002)]
			public Constr()
			{
				this.next = 0;
				this.isDone = false;
				this.uriConstrOrNull = null;
				this.xmlRelativePathConstrOrNull = null;
				this.xmlFileNameConstrOrNull = null;
				this.xsdConstrOrNull = null;
				this.xsdRelativePathConstrOrNull = null;
				this.xsdFileNameConstrOrNull = null;
			}
			
			/// <summary>
			/// Every wrapper returned here shares this Constr's state, so two of them would advance
			/// the same position counter.
			/// </summary>
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new XMLFile.Constr.FieldConstr(this));
			}
			
			/// <summary>
			/// Requires done() to have run. create then rejects a missing uri or xsd.
			/// </summary>
			public virtual XMLFile dispose()
			{
				SchemaException.ensure(isDone);
				return XMLFile.create(uriVal, xmlRelativePathVal, xmlFileNameVal, xsdVal, xsdRelativePathVal, xsdFileNameVal);
			}
			
			[JavaFlags(0x408005)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(0x408001)]
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
			
			[JavaFlags(0x0020)]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			[InnerAttribute()]
			public class FieldConstr : StructConstr
			{
				[JavaFlags(0x8002)]
				[EditorBrowsable(EditorBrowsableState.Never)]
				private XMLFile.Constr owner;
				
				/// <summary>
				/// Finishes the field at position next−1, which is the one most recently started or
				/// skipped. For example, after the uri constructor is handed out, next is 1, so the
				/// following call disposes it into uriVal.
				/// </summary>
				private void  disposePrevious()
				{
					switch (owner.next - 1)
					{
						
						// next is still 0, so no field has been started yet.
						case - 1: 
							break;
						
						// uri can't be skipped, so its constructor must exist here.
						case 0: 
							//// assert
							SchemaException.ensure((owner.uriConstrOrNull != null?1:0) != 0);
							owner.uriVal = owner.uriConstrOrNull.dispose().asString();
							owner.uriConstrOrNull = null;
							break;
						
						// A null constructor means this optional field was skipped, and its value
						// is already null.
						case 1: 
							if ((owner.xmlRelativePathConstrOrNull != null))
							{
								owner.xmlRelativePathVal = owner.xmlRelativePathConstrOrNull.dispose().asString();
								owner.xmlRelativePathConstrOrNull = null;
							}
							break;
						
						case 2: 
							if ((owner.xmlFileNameConstrOrNull != null))
							{
								owner.xmlFileNameVal = owner.xmlFileNameConstrOrNull.dispose().asString();
								owner.xmlFileNameConstrOrNull = null;
							}
							break;
						
						case 3: 
							//// assert
							SchemaException.ensure((owner.xsdConstrOrNull != null?1:0) != 0);
							owner.xsdVal = owner.xsdConstrOrNull.dispose().asString();
							owner.xsdConstrOrNull = null;
							break;
						
						case 4: 
							if ((owner.xsdRelativePathConstrOrNull != null))
							{
								owner.xsdRelativePathVal = owner.xsdRelativePathConstrOrNull.dispose().asString();
								owner.xsdRelativePathConstrOrNull = null;
							}
							break;
						
						case 5: 
							if ((owner.xsdFileNameConstrOrNull != null))
							{
								owner.xsdFileNameVal = owner.xsdFileNameConstrOrNull.dispose().asString();
								owner.xsdFileNameConstrOrNull = null;
							}
							break;
						
						// Reached only when the position is past the sixth field.
						default: 
							throw SchemaException.err();
						
					}
				}
				
				/// <summary>
				/// Finishes the previous field before starting a new one. Then it post-increments
				/// next. For example, with next=3 it returns the xsd constructor and leaves next at
				/// 4. Asking for a seventh field throws.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					this.disposePrevious();
					switch (owner.next++)
					{
						
						case 0: 
							owner.uriConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(owner.uriConstrOrNull);
						
						case 1: 
							owner.xmlRelativePathConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(owner.xmlRelativePathConstrOrNull);
						
						case 2: 
							owner.xmlFileNameConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(owner.xmlFileNameConstrOrNull);
						
						case 3: 
							owner.xsdConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(owner.xsdConstrOrNull);
						
						case 4: 
							owner.xsdRelativePathConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(owner.xsdRelativePathConstrOrNull);
						
						case 5: 
							owner.xsdFileNameConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(owner.xsdFileNameConstrOrNull);
						
						default: 
							throw SchemaException.err();
						
					}
				}
				
				/// <summary>
				/// Only the optional positions 1, 2, 4 and 5 can be skipped. Skipping uri (0) or
				/// xsd (3) throws.
				/// </summary>
				public virtual void  skipNextOptField()
				{
					this.disposePrevious();
					switch (owner.next++)
					{
						
						case 1: 
							owner.xmlRelativePathVal = null;
							break;
						
						case 2: 
							owner.xmlFileNameVal = null;
							break;
						
						case 4: 
							owner.xsdRelativePathVal = null;
							break;
						
						case 5: 
							owner.xsdFileNameVal = null;
							break;
						
						default: 
							throw SchemaException.err();
						
					}
				}
				
				/// <summary>
				/// No field here has a default value, so this always throws. This matches isDefault
				/// returning false.
				/// </summary>
				public virtual void  skipNextDefField()
				{
					throw SchemaException.err();
				}
				
				/// <summary>
				/// Allowed only once, and only after all six positions have been started or
				/// skipped. The call to disposePrevious then finishes the last field before the
				/// builder is marked done.
				/// </summary>
				public virtual void  done()
				{
					//// assert
					SchemaException.ensure((!owner.isDone)?true:false);
					//// assert
					SchemaException.ensure((owner.next == 6?1:0) != 0);
					disposePrevious();
					owner.isDone = true;
				}
				
				public FieldConstr(Constr a)
				{
					owner = a;
					if (a == null)
					{
						ObjectImpl.getClass(a);
					}
				}
				
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[JavaFlags(0x408005)]
				public virtual Object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				[JavaFlags(0x408001)]
				public override String ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
		}
		
		[JavaFlags(0x0020)]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		[InnerAttribute()]
		public class FieldTraverser : StructTraverser
		{
			[JavaFlags(0x8002)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private XMLFile owner;
			
			/// <summary>
			/// Returns null for an optional field that is absent. The required fields 0 and 3 are
			/// always wrapped. Any index outside 0–5 throws.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					
					case 0: 
						return new SchemaTraverser(SimpleVal.createString(owner.getUri()));
					
					case 1: 
						return ((owner.tryGetXmlRelativePath() == null))?null:new SchemaTraverser(SimpleVal.createString(owner.tryGetXmlRelativePath()));
					
					case 2: 
						return ((owner.tryGetXmlFileName() == null))?null:new SchemaTraverser(SimpleVal.createString(owner.tryGetXmlFileName()));
					
					case 3: 
						return new SchemaTraverser(SimpleVal.createString(owner.getXsd()));
					
					case 4: 
						return ((owner.tryGetXsdRelativePath() == null))?null:new SchemaTraverser(SimpleVal.createString(owner.tryGetXsdRelativePath()));
					
					case 5: 
						return ((owner.tryGetXsdFileName() == null))?null:new SchemaTraverser(SimpleVal.createString(owner.tryGetXsdFileName()));
					
				}
				throw SchemaException.err();
			}
			
			/// <summary>
			/// No field has a default value, so every index reports false.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}
			
			public FieldTraverser(XMLFile a)
			{
				owner = a;
				if (a == null)
				{
					ObjectImpl.getClass(a);
				}
			}
			
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(0x408005)]
			public virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(0x408001)]
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
	}
}
