/*
 * Validates an entity schema against its XML mapping by checking entity filters. It reports an
 * error when an entity's mapping has a base filter whose base name is not an entity key in the
 * same schema. The static check builds a checker that holds the schema's entities and their XML
 * mappings, then scans the entities once. Function and relationship errors are always returned
 * empty.
 */
using ocean.common;
using com.ms.vjsharp.lang;
using genrap.odl.intf;
using genrap.odl.intf.types.misc;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
namespace genrap.odl.impl.utils
{
	/// <summary>* Sprawdźenie niespójności bazy danych ODDLa w kontekscie XML. </summary>
	
	public class ODDLXMLChecker
	{
        /// <summary>
        /// Sprawdźenie niespójności ERSchematu ODDLa w kontekscie XML. 
        /// </summary>
        /// <param name="sch"> ODDL-owy ER schemat bazy 
        /// </param>
        /// <param name="mapp"> ODDL-owe mapowanie SQL bazy
        /// </param>
        /// <returns> Błędy ODDLa
        /// </returns>
        //============================================================
		public static ODDLSchemaErrors check(ERSchema sch, XMLMapping mapp)
		{
			ODDLXMLChecker checker = new ODDLXMLChecker(sch, mapp);
			return checker.check();
		}
		private ODDLXMLChecker(ERSchema sch, XMLMapping mapp)
		{
			this.ents = sch.getEntities();
			this.entsMapp = mapp.getEntities();
		}
		private ODDLSchemaErrors check()
		{
			ODDLXMLChecker self = this;
			EntErrors entErrors = self.checkFilterEntsConsistency();
			return ODDLSchemaErrors.create(entErrors, FuncErrors.EMPTY, RelErrors.EMPTY);
		}
		private EntErrors checkFilterEntsConsistency()
		{
			EntErrors res = EntErrors.EMPTY;
			EntityDefs.Entry[] entsA = ents.getAll();
			for (int i = 0; i < entsA.Length; i++)
			{
				EntityDefs.Entry en = entsA[i];
				Err.errN(en);
				string enKey = en.key;
				EntityXMLMapping enMapp = entsMapp.tryGet(enKey);
				// An entity with no XML mapping, or with a mapping that has no filter, cannot have
				// a missing filter base, so it is skipped without an error.
				if (enMapp == null)
				{
					continue;
				}
				BaseEntFilter filterOrNull = enMapp.tryGetFilter();
				if (filterOrNull == null)
				{
					continue;
				}
				string baseName = filterOrNull.getBaseName();
				// The base name is looked up among the schema's own entity keys. For example, a
				// filter on "B" with base "A" gives an EntFilterBaseLack error keyed "B" when "A"
				// is not defined.
				if (!ents.hasKey(baseName))
				{
					res = res.put(EntErrorEntry.create(enKey, EntError.createEntFilterBaseLack(baseName)));
				}
			}
			return res;
		}
		
		private readonly EntityDefs ents;
		private readonly EntitiesXMLMapping entsMapp;
	}
}
