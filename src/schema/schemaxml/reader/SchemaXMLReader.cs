// Schema runtime: reads the XML form that SchemaXMLWriter writes, into an UntypedConstr.
using System;
using System.Collections.Generic;
using ocean.common;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.types;
using schema.schemaxml.common;
using schema.schemaxml.helpers;
using schema.schemaxml.intf;
using schema.schemaxml.mapping;
using schema.schemaxml.reader.types;
using schema.schemaxml.xmlscan.intf;
using schema.schemaxml.xmlscan.types;
using Type = schema.runtime.types.Type;

namespace schema.schemaxml.reader
{
	/// <summary>
	/// The mirror of SchemaXMLWriter. The root element is read into a small tree first; the tree is
	/// then walked with the meta-schema and every value is handed to the constructors in schema
	/// order. Within one element body the attributes and child elements are taken by name, not by
	/// position, so inlined fields (whose content stands straight in the parent body) and reordered
	/// input read the same. Elements and attributes that no field claims are skipped; unless
	/// quietMode is set, each skipped one is reported through Err.info. A missing field is skipped
	/// as default or optional when the schema allows it, otherwise it is an error.
	/// </summary>
	public class SchemaXMLReader
	{
		private readonly ConverterCol converters;
		private readonly bool quietMode;

		private SchemaXMLReader(ConverterCol converters, bool quietMode)
		{
			this.converters = converters;
			this.quietMode = quietMode;
		}

		/// <remarks>
		/// throws SchemaXMLException
		/// </remarks>
		public static void parseXmlRoot(XMLScan scan, TypeExt type, UntypedConstr constr, ConverterCol converters)
		{
			parseXmlRoot(scan, type, constr, false, converters);
		}

		/// <remarks>
		/// throws SchemaXMLException
		/// </remarks>
		public static void parseXmlRoot(XMLScan scan, TypeExt type, UntypedConstr constr, bool quietMode, ConverterCol converters)
		{
			SchemaXMLReader reader = new SchemaXMLReader(converters, quietMode);
			Elem root = readTree(scan);
			System.String expected = XmlMapping.mapType(type);
			if (!root.name.Equals(expected))
				throw new SchemaXMLException("Root element <" + root.name + "> found where <" + expected + "> was expected");
			Body body = new Body(root);
			reader.readValue(body, type, constr);
			reader.reportLeftovers(body);
		}

		//==========================
		//  The element tree
		//==========================

		/// <summary>
		/// One element: its name, attributes in document order, and its content, where each item is
		/// either a child Elem or a text string (adjacent text pieces joined).
		/// </summary>
		private class Elem
		{
			public readonly System.String name;
			public readonly XMLAttr[] attrs;
			public readonly List<object> content = new List<object>();

			public Elem(System.String name, XMLAttr[] attrs)
			{
				this.name = name;
				this.attrs = attrs;
			}
		}

		private static Elem readTree(XMLScan scan)
		{
			XMLToken token = scan.nextPacket();
			while (token.isChars())
			{
				if (token.getChars().Trim().Length != 0)
					throw new SchemaXMLException("Text found before the root element");
				token = scan.nextPacket();
			}
			if (!token.isStartTag())
				throw new SchemaXMLException("No root element found");
			Elem root = new Elem(token.getName(), token.getAttrs());
			Stack<Elem> open = new Stack<Elem>();
			open.Push(root);
			java.lang.StringBuffer text = null;
			while (open.Count != 0)
			{
				token = scan.nextPacket();
				Elem current = open.Peek();
				if (token.isChars())
				{
					if (text == null)
						text = new java.lang.StringBuffer();
					text.append(token.getChars());
					continue;
				}
				if (text != null)
				{
					current.content.Add(text.ToString());
					text = null;
				}
				if (token.isStartTag())
				{
					Elem child = new Elem(token.getName(), token.getAttrs());
					current.content.Add(child);
					open.Push(child);
				}
				else if (token.isEndTag())
				{
					if (!token.getName().Equals(current.name))
						throw new SchemaXMLException("End tag </" + token.getName() + "> does not match <" + current.name + ">");
					open.Pop();
				}
				else
				{
					throw new SchemaXMLException("Unexpected end of XML input inside <" + current.name + ">");
				}
			}
			return root;
		}

		/// <summary>
		/// An element body being read: remembers which attributes and child elements have been
		/// claimed, so each is read once and the rest can be reported.
		/// </summary>
		private class Body
		{
			public readonly Elem elem;
			private readonly bool[] attrUsed;
			private readonly bool[] contentUsed;

			public Body(Elem elem)
			{
				this.elem = elem;
				this.attrUsed = new bool[elem.attrs.Length];
				this.contentUsed = new bool[elem.content.Count];
			}

			public System.String tryTakeAttr(System.String name)
			{
				for (int i = 0; i < elem.attrs.Length; i++)
				{
					if (!attrUsed[i] && elem.attrs[i].getName().Equals(name))
					{
						attrUsed[i] = true;
						return elem.attrs[i].getValue();
					}
				}
				return null;
			}

			/// <summary>
			/// The first unclaimed child element with that name, or with any name when name is null.
			/// </summary>
			public Elem tryTakeElem(System.String name)
			{
				for (int i = 0; i < contentUsed.Length; i++)
				{
					Elem child = elem.content[i] as Elem;
					if (!contentUsed[i] && child != null && (name == null || child.name.Equals(name)))
					{
						contentUsed[i] = true;
						return child;
					}
				}
				return null;
			}

			public Elem tryTakeElem(Predicate<Elem> test)
			{
				for (int i = 0; i < contentUsed.Length; i++)
				{
					Elem child = elem.content[i] as Elem;
					if (!contentUsed[i] && child != null && test(child))
					{
						contentUsed[i] = true;
						return child;
					}
				}
				return null;
			}

			/// <summary>
			/// All unclaimed text of the body joined; an empty element gives "".
			/// </summary>
			public System.String takeText()
			{
				java.lang.StringBuffer sb = new java.lang.StringBuffer();
				for (int i = 0; i < contentUsed.Length; i++)
				{
					System.String s = elem.content[i] as System.String;
					if (!contentUsed[i] && s != null)
					{
						contentUsed[i] = true;
						sb.append(s);
					}
				}
				return sb.ToString();
			}

			public List<System.String> leftovers()
			{
				List<System.String> result = new List<System.String>();
				for (int i = 0; i < attrUsed.Length; i++)
				{
					if (!attrUsed[i])
						result.Add("attribute " + elem.attrs[i].getName());
				}
				for (int i = 0; i < contentUsed.Length; i++)
				{
					if (contentUsed[i])
						continue;
					ElemType kind = figureElemType(elem.content[i]);
					if (kind.isUnknown())
						result.Add("element <" + ((Elem) elem.content[i]).name + ">");
					else if (kind.isOther())
						result.Add("text");
				}
				return result;
			}

			/// <summary>
			/// Unclaimed whitespace counts as known (layout between elements); an unclaimed element
			/// is unknown, unclaimed text is other.
			/// </summary>
			private static ElemType figureElemType(object item)
			{
				if (item is Elem)
					return ElemType.createUnknown();
				if (((System.String) item).Trim().Length == 0)
					return ElemType.createKnown();
				return ElemType.createOther();
			}
		}

		private void reportLeftovers(Body body)
		{
			if (quietMode)
				return;
			List<System.String> rest = body.leftovers();
			for (int i = 0; i < rest.Count; i++)
				Err.info("SchemaXMLReader: skipped " + rest[i] + " in <" + body.elem.name + ">");
		}

		//==========================
		//  Values
		//==========================

		/// <summary>
		/// Reads one value of the given type from the body, the counterpart of SchemaXMLWriter.writeXml.
		/// </summary>
		private void readValue(Body body, TypeExt type, UntypedConstr constr)
		{
			Converter conv;
			Type t = type.getType();
			if ((conv = ConvUtils.tryGetConverter(type, converters)) != null)
				conv.construct(body.takeText(), constr);
			else if (t.isDictExtKey())
				readDictExtKey(body, type.resolveType(t.asDictExtKey()), constr.asArray());
			else if (t.isArray())
			{
				TypeExt elemType = type.resolveType(t.asArray());
				if (type.getJavaHints().isDict())
					readDict(body, elemType, type.getJavaHints().tryGetDictKey(), constr.asArray());
				else
					readArray(body, elemType, constr.asArray(), false);
			}
			else if (t.isStruct())
				readStruct(body, type, constr.asStruct(), null);
			else if (t.isVariant())
				readVariant(body, type, constr.asVariant());
			else if (t.isPrimitive())
				readPrimitive(body, type, constr.asSimple());
			else
				throw mismatch(body, "type " + type.getName() + " cannot be read");
		}

		private void readPrimitive(Body body, TypeExt type, SimpleConstr constr)
		{
			PrimitiveTypeHint primHint = type.getJavaHints().tryGetType();
			Err.ensure(primHint != null);
			if (primHint.isBinary())
			{
				Elem blob = body.tryTakeElem(Keywords.TAG_SCHEMA_BINARY);
				if (blob == null)
					throw mismatch(body, "<" + Keywords.TAG_SCHEMA_BINARY + "> expected");
				Body blobBody = new Body(blob);
				sbyte[] data = Base64.PushDecoder.tryDecode(blobBody.takeText());
				if (data == null)
					throw mismatch(body, "invalid base64 data");
				constr.done(SimpleVal.createBinary(SchemaBinary.create(data)));
				reportLeftovers(blobBody);
			}
			else if (primHint.isJava())
			{
				constr.done(convertText(body, body.takeText(), primHint));
			}
			else if (primHint.isImmRef())
				throw Err.err("invalid schema - immref is unserializable");
			else
				throw Err.err();
		}

		private SimpleVal convertText(Body body, System.String text, PrimitiveTypeHint primHint)
		{
			Err.ensure(primHint != null && primHint.isJava());
			JavaSimpleTypeHint simple = primHint.asJava().getType();
			// Only strings keep their whitespace; numbers and booleans may be padded.
			SimpleVal val = StringConverter.tryConvertFromString(simple.isString() ? text : text.Trim(), simple);
			if (val == null)
				throw mismatch(body, "invalid " + simple + " value \"" + text + "\"");
			return val;
		}

		/// <summary>
		/// Text of an attribute, for the types that mapsToAttr accepts.
		/// </summary>
		private void readFromText(Body body, TypeExt type, System.String text, UntypedConstr constr)
		{
			Converter conv;
			if ((conv = ConvUtils.tryGetConverter(type, converters)) != null)
				conv.construct(text, constr);
			else if (type.getType().isPrimitive())
				constr.asSimple().done(convertText(body, text, type.getJavaHints().tryGetType()));
			else
				throw mismatch(body, "type " + type.getName() + " cannot be read from text");
		}

		private void readArray(Body body, TypeExt elemType, ArrayConstr constr, bool inlined)
		{
			// A field element holds only its array, so any child is an element there; inlined
			// elements share the parent body and are told apart by name.
			System.String name = inlined ? XmlMapping.mapType(elemType) : null;
			Elem child;
			while ((child = body.tryTakeElem(name)) != null)
			{
				Body childBody = new Body(child);
				readValue(childBody, elemType, constr.nextElemConstr());
				reportLeftovers(childBody);
			}
			constr.done();
		}

		private void readDictExtKey(Body body, TypeExt elemType, ArrayConstr constr)
		{
			Elem child;
			while ((child = body.tryTakeElem(Keywords.TAG_RECORD_ELEM)) != null)
			{
				Body childBody = new Body(child);
				System.String key = childBody.tryTakeAttr(Keywords.ATTR_RECORD_KEY);
				if (key == null)
					throw mismatch(childBody, "attribute " + Keywords.ATTR_RECORD_KEY + " expected");
				DictExtKeyElemConstr dc = constr.nextElemConstr().asDictExtKey();
				readValue(childBody, elemType, dc.entryConstr());
				dc.done(key);
				reportLeftovers(childBody);
			}
			constr.done();
		}

		private void readDict(Body body, TypeExt elemType, DictKey key, ArrayConstr constr)
		{
			Elem child;
			while ((child = body.tryTakeElem(Keywords.TAG_RECORD_ELEM)) != null)
			{
				Body childBody = new Body(child);
				if (!elemType.getType().isStruct())
					throw Err.err("Dictionary element must be a record");
				readStruct(childBody, elemType, constr.nextElemConstr().asStruct(), key.getName());
				reportLeftovers(childBody);
			}
			constr.done();
		}

		/// <summary>
		/// Fields in schema order. In a dictionary element the key field (matched ignoring case) is
		/// named "key", as the writer names it.
		/// </summary>
		private void readStruct(Body body, TypeExt typeExt, StructConstr constr, System.String keyFieldNameOrNull)
		{
			Type type = typeExt.getType();
			if (!type.isStruct())
				throw mismatch(body, "record type expected");
			FieldArray flds = type.asStruct();
			for (int i = 0, size = flds.size(); i < size; i++)
			{
				Field fld = flds.get(i);
				TypeExt fldType = typeExt.resolveType(fld.getType());
				System.String xmlName;
				if (keyFieldNameOrNull != null && System.String.Equals(fld.getName(), keyFieldNameOrNull, System.StringComparison.OrdinalIgnoreCase))
					xmlName = Keywords.ATTR_RECORD_KEY;
				else
					xmlName = XmlMapping.mapField(fld);
				if (XmlMapping.mapsToAttr(fldType))
				{
					System.String text = body.tryTakeAttr(xmlName);
					if (text == null)
						skipField(body, fld, constr);
					else
						readFromText(body, fldType, text, constr.nextFieldConstr());
				}
				else if (XmlMapping.isInlined(fld, fldType))
				{
					readInlined(body, fldType, constr.nextFieldConstr());
				}
				else
				{
					Elem child = body.tryTakeElem(xmlName);
					if (child == null)
						skipField(body, fld, constr);
					else
					{
						Body childBody = new Body(child);
						readValue(childBody, fldType, constr.nextFieldConstr());
						reportLeftovers(childBody);
					}
				}
			}
			constr.done();
		}

		/// <summary>
		/// An inlined field writes its content into the parent body: an array as a run of elements
		/// named after the element type, anything else as if the parent element were its own.
		/// </summary>
		private void readInlined(Body body, TypeExt fldType, UntypedConstr constr)
		{
			Type t = fldType.getType();
			if (t.isArray() && !fldType.getJavaHints().isDict() && ConvUtils.tryGetConverter(fldType, converters) == null)
				readArray(body, fldType.resolveType(t.asArray()), constr.asArray(), true);
			else
				readValue(body, fldType, constr);
		}

		private void skipField(Body body, Field fld, StructConstr constr)
		{
			if (XmlMapping.hasDefault(fld))
				constr.skipNextDefField();
			else if (XmlMapping.isOptional(fld))
				constr.skipNextOptField();
			else
				throw mismatch(body, "field " + fld.getName() + " is missing");
		}

		private void readVariant(Body body, TypeExt typeExt, VariantConstr constr)
		{
			VariantLabelArray labels = typeExt.getType().asVariant();
			VariantLabel found = null;
			Elem child = body.tryTakeElem(delegate(Elem e) {
				for (int j = 0; j < labels.size(); j++)
				{
					if (XmlMapping.mapLabel(labels.get(j)).Equals(e.name))
					{
						found = labels.get(j);
						return true;
					}
				}
				return false;
			});
			if (child == null)
				throw mismatch(body, "no known variant of " + typeExt.getName() + " found");
			Body childBody = new Body(child);
			System.String valType = found.tryGetType();
			if (valType == null)
			{
				constr.untypedVariantConstr(found.getLabel());
			}
			else
			{
				readValue(childBody, typeExt.resolveType(valType), constr.typedVariantConstr(found.getLabel()));
			}
			reportLeftovers(childBody);
			constr.done();
		}

		private static System.Exception mismatch(Body body, System.String what)
		{
			return new SchemaXMLException("Invalid XML in <" + body.elem.name + ">: " + what);
		}
	}
}
