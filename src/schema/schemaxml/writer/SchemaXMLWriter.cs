/*
 * Serializes a value reached through a SchemaTraverser into XML, guided by its meta-schema type.
 * writeXmlRoot opens a root element named from the type and calls writeXml, which picks one path
 * per value. A registered converter yields text; otherwise arrays, dictionaries, structs, variants
 * and primitives each have a writer that recurses back into writeXml for nested values. All output
 * goes through MyXmlOut handles, which want attributes before child content, so struct fields and
 * dictionary entries are walked twice: once for attribute fields, once for element fields.
 * Whenever the traverser's shape disagrees with the type, the error from travMismatch is thrown.
 */
namespace schema.schemaxml.writer
{
	using System;
	using ocean.common;
	using schema.runtime.accessors.traversers;
	using schema.runtime.accessors.types;
	using schema.runtime.datatypes;
	using schema.runtime.types;
	using schema.schemaxml.common;
	using schema.schemaxml.helpers;
	using schema.schemaxml.intf;
	using schema.schemaxml.mapping;
	using schema.schemaxml.xmlout;
	using schema.runtime.accessors;
	using Type = schema.runtime.types.Type;
	
	public class SchemaXMLWriter
	{
		/// <summary>
		/// Consulted before any structural dispatch, both in writeXml and in convertToString.
		/// </summary>
		private readonly ConverterCol converters;
		
		public static SchemaXMLWriter create(ConverterCol converters)
		{
			return new SchemaXMLWriter(converters);
		}

		private SchemaXMLWriter(ConverterCol converters)
		{
			this.converters = converters;
		}

		public virtual void  writeXmlRoot(XMLOutput out_Renamed, TypeExt type, SchemaTraverser obj)
		{
			System.String mainElem = XmlMapping.mapType(type);
			MyXmlOut.XmlElem oo = MyXmlOut.create(out_Renamed, mainElem);
			// The body is filled completely before close, so the root end tag comes after all
			// nested output.
			writeXml(oo.getBody(), type, obj);
			oo.close();
		}

		private void  writeXml(MyXmlOut.XmlBody out_Renamed, TypeExt type, SchemaTraverser obj)
		{
			Converter conv;
			// A converter for the type takes precedence over every structural case, so a struct or
			// array with a converter is written as a single text node.
			if ((conv = ConvUtils.tryGetConverter(type, converters)) != null)
			{
				System.String str = conv.convertToText(obj);
				out_Renamed.text(str);
			}
			else if (obj.schemaIsArray())
				writeArrayOrDict(out_Renamed, type, obj.schemaArrayTrav());
			else if (obj.schemaIsStruct())
				writeStruct(out_Renamed, type, obj.schemaStructTrav());
			else if (obj.schemaIsVariant())
				writeVariant(out_Renamed, type, obj.schemaVariantTrav());
			else if (obj.schemaIsSimple())
				writePrimitive(out_Renamed, type, obj.schemaSimpleTrav());
			else
				throw ocean.common.Err.err();
		}

		private void  writeBinary(MyXmlOut.XmlBody out_Renamed, SimpleVal val_Renamed)
		{
			if (!val_Renamed.isBinary())
				throw travMismatch();
			SchemaBinary obj = val_Renamed.asBinary();
			// Binary data is wrapped in a child element named smallblob, whose body
			// PrimitiveWriter fills.
			MyXmlOut.XmlElem smallblob = out_Renamed.createElem("smallblob");
			PrimitiveWriter.writeBinary(smallblob.getBody(), obj);
			smallblob.close();
		}

		private void  writePrimitive(MyXmlOut.XmlBody out_Renamed, TypeExt typeExt, SimpleVal val_Renamed)
		{
			// The type must be primitive and carry a type hint; binary, Java and immref hints take
			// different paths, and any other hint is an error.
			PrimitiveTypeHint primHint = typeExt.getJavaHints().tryGetType();
			ocean.common.Err.ensure(typeExt.getType().isPrimitive());
			ocean.common.Err.ensure(primHint != null);
			if (primHint.isBinary())
				writeBinary(out_Renamed, val_Renamed);
			else if (primHint.isJava())
			{
				// Java-typed primitives are written as one text node produced by StringConverter.
				System.String str = StringConverter.convertToString(val_Renamed);
				out_Renamed.text(str);
			}
			else if (primHint.isImmRef())
				throw ocean.common.Err.err("invalid schema - immref is unserializable");
			else
				throw ocean.common.Err.err();
		}

		private void  writeVariant(MyXmlOut.XmlBody out_Renamed, TypeExt typeExt, VariantTraverser trav)
		{
			System.String label_Renamed = trav.getVariantName();
			// The traverser's label is matched against the meta-schema labels to find both the
			// element name and the payload type.
			VariantLabel valtyp = figureVariant(label_Renamed, typeExt);
			System.String elemName = XmlMapping.mapLabel(valtyp);
			MyXmlOut.XmlElem elem = out_Renamed.createElem(elemName);
			// With no value, the variant becomes an empty element carrying only its label name,
			// and the payload type is resolved only when a value is present.
			SchemaTraverser obj = trav.tryGetValue();
			
			if (obj != null)
			{
				TypeExt valueType = figureType(valtyp, typeExt);
				writeXml(elem.getBody(), valueType, obj);
			}
			
			elem.close();
		}

		private TypeExt figureType(VariantLabel variant, TypeExt typeExt)
		{
			System.String valType = variant.tryGetType();
			// A label that declares no payload type cannot carry a value, so a value here is a
			// mismatch.
			if (valType == null)
				throw travMismatch();
			return typeExt.resolveType(valType);
		}

		private VariantLabel figureVariant(System.String label_Renamed, TypeExt typeExt)
		{
			Type type = typeExt.getType();
			if (!type.isVariant())
				throw travMismatch();
			VariantLabelArray varr = type.asVariant();
			int j;
			// A linear, case-sensitive search; the first matching label wins and no match is a
			// mismatch.
			for (j = 0; j < varr.size(); j++)
			{
				if (varr.get(j).getLabel().Equals(label_Renamed))
				{
					return varr.get(j);
				}
			}
			throw travMismatch();
		}

		private void  writeStruct(MyXmlOut.XmlBody out_Renamed, TypeExt typeExt, StructTraverser trav)
		{
			// The first pass writes only attribute-mapped fields and the second only
			// element-mapped ones, because a body rejects attributes once content exists. For
			// fields a (attribute), b (element) and c (attribute), the output is attributes a and
			// c, then element b.
			writeStruct(out_Renamed, typeExt, trav, true);
			writeStruct(out_Renamed, typeExt, trav, false);
		}

		/// <summary> Writes the structure to XML body. Processes struct fields (recursively)
		/// and converts them to their text representations. 
		/// The following process is going on here:
		/// variables are traversed field-by-field. Then a text representation of the value
		/// is obtained using type information from metaschema. This text is added to
		/// XML body as tag attribute (for fields mapped to attributes) or
		/// as child element with field name (for other types).
		/// <p>If one of those optional fields has default value, then it is not added
		/// to XML body (not even attribute).
		/// Information about identity of variables, sharing and cycles is lost
		/// when variables are converted to text representation.
		/// </summary>
		private void  writeStruct(MyXmlOut.XmlBody out_Renamed, TypeExt typeExt, StructTraverser trav, bool attrsWriteMode)
		{
			Type type = typeExt.getType();
			if (!type.isStruct())
				throw travMismatch();
			FieldArray structFlds = type.asStruct();
			for (int i = 0, size = structFlds.size(); i < size; i++)
			{
				Field fld = structFlds.get(i);
				TypeExt fldType = typeExt.resolveType(fld.getType());
				System.String xmlName = XmlMapping.mapField(fld);
				// The field's resolved type decides attribute versus element; the mode flag only
				// picks which group this pass emits.
				if (XmlMapping.mapsToAttr(fldType))
				{
					if (attrsWriteMode)
						writeFieldInAttr(out_Renamed, xmlName, fld, fldType, trav.tryGetField(i), trav.isDefault(i));
				}
				else
				{
					if (!attrsWriteMode)
						writeFieldInElem(out_Renamed, xmlName, fld, fldType, trav.tryGetField(i), trav.isDefault(i));
				}
			}
		}

		private void  writeFieldInElem(MyXmlOut.XmlBody out_Renamed, System.String xmlName, Field fld, TypeExt fldType, SchemaTraverser fieldValue, bool isDefault)
		{
			// Inlined fields are written straight into the parent body with no element named after
			// the field, and their default flag is not checked.
			if (XmlMapping.isInlined(fld, fldType))
			{
				ocean.common.Err.errN(fieldValue);
				writeXml(out_Renamed, fldType, fieldValue);
			}
			else if (!isDefault && fieldValue != null)
			{
				MyXmlOut.XmlElem oo = out_Renamed.createElem(xmlName);
				writeXml(oo.getBody(), fldType, fieldValue);
				oo.close();
			}
		}

		private void  writeFieldInAttr(MyXmlOut.XmlBody out_Renamed, System.String xmlName, Field fld, TypeExt fldType, SchemaTraverser fieldValue, bool isDefault)
		{
			// Default-valued or absent fields produce no attribute at all.
			if (!isDefault && fieldValue != null)
			{
				System.String valStr = convertToString(fldType, fieldValue);
				out_Renamed.attr(xmlName, valStr);
			}
		}

		private System.String convertToString(TypeExt type, SchemaTraverser obj)
		{
			System.String result;
			Converter conv;
			if ((conv = ConvUtils.tryGetConverter(type, converters)) != null)
			{
				result = conv.convertToText(obj);
			}
			else if (obj.schemaIsArray() || obj.schemaIsVariant() || obj.schemaIsStruct())
			{
				throw ocean.common.Err.err("Type " + type.getName() + " cannot be written as plain text.");
			}
			else if (obj.schemaIsSimple())
			{
				result = StringConverter.convertToString(obj.schemaSimpleTrav());
			}
			else
			{
				throw ocean.common.Err.err();
			}
			return result;
		}

		private void  writeArrayOrDict(MyXmlOut.XmlBody out_Renamed, TypeExt typeExt, ArrayTraverser traverser)
		{
			Type type = typeExt.getType();
			// External-key dictionaries are checked first; non-collection kinds are a mismatch,
			// and an array becomes a keyed dictionary only when its Java hints say so.
			if (type.isDictExtKey())
			{
				writeDictExtKey(out_Renamed, typeExt.resolveType(type.asDictExtKey()), traverser);
			}
			else if (type.isAlias() || type.isExtern() || type.isPrimitive() || type.isStruct() || type.isVariant())
			{
				throw travMismatch();
			}
			else if (type.isArray())
			{
				TypeExt elemType = typeExt.resolveType(type.asArray());
				if (typeExt.getJavaHints().isDict())
				{
					writeDict(out_Renamed, elemType, typeExt.getJavaHints().tryGetDictKey(), traverser);
				}
				else
				{
					writeArray(out_Renamed, elemType, traverser);
				}
			}
			else
			{
				throw ocean.common.Err.err();
			}
		}

		private void  writeArray(MyXmlOut.XmlBody out_Renamed, TypeExt elemType, ArrayTraverser trav)
		{
			// Every item becomes an element named after the element type, placed directly in this
			// body with no wrapper, so three items give three sibling elements.
			System.String type = XmlMapping.mapType(elemType);
			MyXmlOut.XmlElemStream stream = out_Renamed.createStream(type);
			while (trav.hasNext())
			{
				MyXmlOut.XmlElem oo = stream.createElem();
				writeXml(oo.getBody(), elemType, trav.next());
				oo.close();
			}
		}

		private void  writeDictExtKey(MyXmlOut.XmlBody out_Renamed, TypeExt elemType, ArrayTraverser trav)
		{
			// Each entry becomes an elem element whose key attribute is written before the entry's
			// content, so the attribute precedes any text or child element.
			MyXmlOut.XmlElemStream stream = out_Renamed.createStream("elem");
			while (trav.hasNext())
			{
				SchemaTraverser obj = trav.next();
				ocean.common.Err.ensure(obj.schemaIsDictExtKey());
				DictExtKeyElemTraverser elem = obj.schemaDictExtKeyTrav();
				MyXmlOut.XmlElem oo = stream.createElem();
				MyXmlOut.XmlBody body = oo.getBody();
				body.attr("key", elem.getKey());
				writeXml(body, elemType, elem.getEntry());
				oo.close();
			}
		}

		private void  writeDict(MyXmlOut.XmlBody out_Renamed, TypeExt elemType, DictKey key, ArrayTraverser trav)
		{
			MyXmlOut.XmlElemStream stream = out_Renamed.createStream("elem");
			while (trav.hasNext())
			{
				MyXmlOut.XmlElem oo = stream.createElem();
				SchemaTraverser obj = trav.next();
				MyXmlOut.XmlBody body = oo.getBody();
				// Attributes first, then elements, for the same reason as the two passes in
				// writeStruct.
				writeDictElem(body, elemType, key.getName(), obj, true);
				writeDictElem(body, elemType, key.getName(), obj, false);
				oo.close();
			}
		}

		private void  writeDictElem(MyXmlOut.XmlBody out_Renamed, TypeExt typeExt, System.String keyFieldName, SchemaTraverser obj, bool attrsWriteMode)
		{
			if (!obj.schemaIsStruct())
			{
				throw ocean.common.Err.err("Dictionary element must be a record");
			}
			
			StructTraverser elem = obj.schemaStructTrav();
			Type type = typeExt.getType();
			if (!type.isStruct())
				throw travMismatch();
			
			FieldArray elemtype = type.asStruct();
			for (int i = 0, size = elemtype.size(); i < size; i++)
			{
				Field fld = elemtype.get(i);
				TypeExt fldType = typeExt.resolveType(fld.getType());
				System.String nMapped;
				// The field named like the dictionary key field, ignoring case, is written under
				// the name key; with key field Id, a field named id appears as key instead of its
				// mapped name.
				if (System.String.Equals(fld.getName(), keyFieldName, System.StringComparison.OrdinalIgnoreCase))
				{
					nMapped = "key";
				}
				else
				{
					nMapped = XmlMapping.mapField(fld);
				}
				if (XmlMapping.mapsToAttr(fldType))
				{
					if (attrsWriteMode)
					{
						writeFieldInAttr(out_Renamed, nMapped, fld, fldType, elem.tryGetField(i), elem.isDefault(i));
					}
				}
				else
				{
					if (!attrsWriteMode)
					{
						writeFieldInElem(out_Renamed, nMapped, fld, fldType, elem.tryGetField(i), elem.isDefault(i));
					}
				}
			}
		}

		/// <summary>
		/// Returns the exception rather than throwing it, so callers write throw travMismatch() and
		/// the branch visibly ends.
		/// </summary>
		private System.Exception travMismatch()
		{
			return ocean.common.Err.err("Mismatch between meta-schema and traverser");
		}

[com.ms.vjsharp.cor.JavaFlags(0x408005)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

[com.ms.vjsharp.cor.JavaFlags(0x408001)]
		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
