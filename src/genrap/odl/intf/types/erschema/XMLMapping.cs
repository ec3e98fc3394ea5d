/*
 * Immutable record of four parts: an EntitiesAsRels, a ChangedEntities held as
 * changedAttributeNames, an EntitiesXMLMapping, and an optional XMLSchema. The first three must be
 * non-null in create and in their setters, while the schema may be null, so its getter is
 * tryGetXmlSchema and setXmlSchema has no check. Setters return a new instance that copies the
 * other three parts. Equality compares all four parts in order and treats two missing schemas as
 * equal; the hash code is computed from all four once and then cached.
 */
using System;
using System.Xml.Serialization;
using com.ms.vjsharp.cor;
using com.ms.vjsharp;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using java.lang;
using java.util;
using java.io;

namespace genrap.odl.intf.types.erschema {
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class XMLMapping : schema.runtime.datatypes.ImmObject {

		private void InitBlock() {
			hash = 0;
		}
		private static readonly int TYPE_HASH = -36550441;
		/// <summary>
		/// Zero marks the hash as not yet computed.
		/// </summary>
		private int hash;

		private readonly EntitiesAsRels entitiesAsRels;
		private readonly ChangedEntities changedAttributeNames;
		private readonly EntitiesXMLMapping entities;
		private readonly XMLSchema xmlSchema;

		/// <summary>
		/// Stores the arguments unchecked; xmlSchema may be null here.
		/// </summary>
		private  XMLMapping(
			EntitiesAsRels entitiesAsRels,
			ChangedEntities changedAttributeNames,
			EntitiesXMLMapping entities,
			XMLSchema xmlSchema){
			InitBlock();
			this.entitiesAsRels = entitiesAsRels;
			this.changedAttributeNames = changedAttributeNames;
			this.entities = entities;
			this.xmlSchema = xmlSchema;
		}

		/// <summary>
		/// xmlSchemaOrNull is passed through as given, while a null in any of the other three
		/// arguments fails ensure.
		/// </summary>
		public static XMLMapping create(
			EntitiesAsRels entitiesAsRels,
			ChangedEntities changedAttributeNames,
			EntitiesXMLMapping entities,
			XMLSchema xmlSchemaOrNull) {
			schema.runtime.err.SchemaException.ensure(entitiesAsRels != null);
			schema.runtime.err.SchemaException.ensure(changedAttributeNames != null);
			schema.runtime.err.SchemaException.ensure(entities != null);
			return new XMLMapping(entitiesAsRels, changedAttributeNames, entities, xmlSchemaOrNull) ;
		}

		virtual public EntitiesAsRels getEntitiesAsRels(){
			return entitiesAsRels;	}

		virtual public ChangedEntities getChangedAttributeNames(){
			return changedAttributeNames;	}

		virtual public EntitiesXMLMapping getEntities(){
			return entities;	}

		/// <summary>
		/// Returns null when the mapping has no schema, so callers must check before using the
		/// result.
		/// </summary>
		virtual public XMLSchema tryGetXmlSchema(){
			return xmlSchema;}

		virtual public XMLMapping setEntitiesAsRels(EntitiesAsRels entitiesAsRels){
			schema.runtime.err.SchemaException.ensure(entitiesAsRels != null);
			return new XMLMapping(entitiesAsRels, changedAttributeNames, entities, xmlSchema) ;
		}	

		virtual public XMLMapping setChangedAttributeNames(ChangedEntities changedAttributeNames){
			schema.runtime.err.SchemaException.ensure(changedAttributeNames != null);
			return new XMLMapping(entitiesAsRels, changedAttributeNames, entities, xmlSchema) ;
		}	

		virtual public XMLMapping setEntities(EntitiesXMLMapping entities){
			schema.runtime.err.SchemaException.ensure(entities != null);
			return new XMLMapping(entitiesAsRels, changedAttributeNames, entities, xmlSchema) ;
		}	

		/// <summary>
		/// Passing null produces a copy without a schema; the other three parts are kept.
		/// </summary>
		virtual public XMLMapping setXmlSchema(XMLSchema xmlSchemaOrNull){
			return new XMLMapping(entitiesAsRels, changedAttributeNames, entities, xmlSchemaOrNull) ;
		}	

		public  override System.Boolean Equals(System.Object obj){
			return obj is XMLMapping && eq((XMLMapping)obj);
		}
		virtual public bool eq(XMLMapping obj){
			if (obj == null)	return false;
			if (this == obj)	return true;
			// Short-circuits in field order, so the schema is compared only after the first three
			// parts match.
			return eqEntitiesAsRels(this, obj) && eqChangedAttributeNames(this, obj) && eqEntities(this, obj) && eqXmlSchema(this, obj);
		}
		static bool eqEntitiesAsRels(XMLMapping o1, XMLMapping o2){
			EntitiesAsRels attrVal1 = o1.getEntitiesAsRels();
			EntitiesAsRels attrVal2 = o2.getEntitiesAsRels();
			return attrVal1 == null ? attrVal2 == null : attrVal2 != null && attrVal1.eq(attrVal2);
		}
		static bool eqChangedAttributeNames(XMLMapping o1, XMLMapping o2){
			ChangedEntities attrVal1 = o1.getChangedAttributeNames();
			ChangedEntities attrVal2 = o2.getChangedAttributeNames();
			return attrVal1 == null ? attrVal2 == null : attrVal2 != null && attrVal1.eq(attrVal2);
		}
		static bool eqEntities(XMLMapping o1, XMLMapping o2){
			EntitiesXMLMapping attrVal1 = o1.getEntities();
			EntitiesXMLMapping attrVal2 = o2.getEntities();
			return attrVal1 == null ? attrVal2 == null : attrVal2 != null && attrVal1.eq(attrVal2);
		}
		static bool eqXmlSchema(XMLMapping o1, XMLMapping o2){
			XMLSchema attrVal1 = o1.tryGetXmlSchema();
			XMLSchema attrVal2 = o2.tryGetXmlSchema();
			// A mapping without a schema equals only another mapping without one; when both have a
			// schema, XMLSchema.eq decides.
			return attrVal1 == null ? attrVal2 == null : attrVal2 != null && attrVal1.eq(attrVal2);
		}
		public  override System.String ToString(){
		    StringBuffer sb = new StringBuffer();
		    sb.append("{");
			sb.append("entitiesAsRels=");
			sb.append(getEntitiesAsRels());
			sb.append(", ");
			sb.append("changedAttributeNames=");
			sb.append(getChangedAttributeNames());
			sb.append(", ");
			sb.append("entities=");
			sb.append(getEntities());
			sb.append(", ");
			sb.append("xmlSchema=");
			sb.append(tryGetXmlSchema());
			sb.append("}");
			return sb.ToString();
		}
		public override int GetHashCode(){
			if (hash == 0){
				int hc = TYPE_HASH;

				hc ^= entitiesAsRels.GetHashCode() + 2033453757;
				hc ^= changedAttributeNames.GetHashCode() + -1624191344;
				hc ^= entities.GetHashCode() + 693468433;
				// A missing schema contributes the bare constant -857687736 without dereferencing
				// null; a present one adds that constant to its own hash, like the other parts.
				hc ^= xmlSchema != null ? xmlSchema.GetHashCode() + -857687736 : -857687736;
			
				// A zero result is stored as TYPE_HASH so the not-computed marker is never cached.
				hash = hc != 0 ? hc : TYPE_HASH;	
			}	
			return hash;
		}
		virtual public System.Object MemberwiseClone() {
		    com.ms.vjsharp.lang.ObjectImpl.clone(this);return base.MemberwiseClone();
		}	
	}
}
