using ocean.common;
using com.ms.vjsharp.lang;
using genrap.odl.intf;
using genrap.odl.intf.types.misc;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
namespace genrap.odl.impl.utils
{
	/// <summary>* Naprawa bazy ODDLa niespójnej ISO-wo-XML-owo. 
	/// 
	/// Wyjątki są tylko z powodu niezaimplementowania cze-
	/// goś, co wynika z przyjętych za³o¿eñ </summary>
	
	public class ODDLXMLRepairingTool
	{
        /// <summary>
        /// Naprawa bazy ODDLa nie spójnej ISO-wo-XML-owo. </summary>
        /// <param name="errors"> Błędy ODDLa
        ///  </param>
        /// <param name="sch"> ODDL-owy ER schemat bazy, z ktorej błędy są błędami 
        /// </param>
        /// <param name="mapp"> ODDL-owe mapowanie XML bazy, z której błędy są błędami 
        /// </param>
        /// <returns> baza ODDLowo poprawna, jeśl poprawne zostały wszystkie komponenty, z których ona sie składa
        /// 
        ///  </returns>
        //============================================================
		public static ODDLSchema repair(ODDLSchemaErrors errors, ERSchema sch, XMLMapping mapp)
		{
			ODDLXMLRepairingTool tool = new ODDLXMLRepairingTool(errors);
			return tool.repair(sch, mapp);
		}
		private ODDLXMLRepairingTool(ODDLSchemaErrors errors)
		{
			// The XML repair uses entity errors only.
			entErrors = errors.getEntErrors();
		}
		private ODDLSchema repair(ERSchema sch, XMLMapping xmlMapp)
		{
			EntityDefs ents = sch.getEntities();
			EntitiesXMLMapping entsMapp = xmlMapp.getEntities();
			
			EntErrorEntry[] entWrongsA = entErrors.getAll();
			for (int i = 0; i < entWrongsA.Length; i++)
			{
				EntErrorEntry entWrong = entWrongsA[i];
				ocean.common.Err.errN(entWrong);
				string entKey = entWrong.getKey();
				// Faulty entities are removed from both the schema and the XML entity mapping by
				// the same key.
				ents = ents.remove(entKey);
				entsMapp = entsMapp.remove(entKey);
			}
			// Relationships and functions are always emptied here, even if the input schema had
			// some.
			ERSchema newSch = ERSchema.create(ents, RelationshipDefs.EMPTY, FunctionDefs.EMPTY);
			// Every other part of the XML mapping is passed through unchanged from the input, and
			// only the entity mappings are replaced.
			Mapping newMapp = Mapping.createXml(XMLMapping.create(xmlMapp.getEntitiesAsRels(), xmlMapp.getChangedAttributeNames(), entsMapp, xmlMapp.tryGetXmlSchema()));
			return ODDLSchema.create(newSch, newMapp);
		}
		private readonly EntErrors entErrors;
	}
}
