using com.ms.vjsharp.lang;
using genrap.odl.intf.types.misc;
using genrap.odl.intf.types.erschema;
namespace genrap.odl.impl.utils
{
	/// <summary>* Naprawa bazy ODDLa niespójnej ISO-wo-SQL-owo. 
	/// 
	/// Wyjątki są tylko z powodu niezaimplementowania cze-
	/// goś, co wynika z przyjętych za³o¿eñ </summary>
	
	public class ODDLSqlRepairingTool
	{
        /// <summary>
        /// Naprawa bazy ODDLa nie spójnej ISO-wo-SQL-owo. </summary>
        /// <param name="errors"> Błędy ODDLa
        ///  </param>
        /// <param name="sch"> ODDL-owy ER schemat bazy, z ktorej błędy są błędami 
        /// </param>
        /// <param name="mapp"> ODDL-owe mapowanie SQL bazy, z której błędy są błędami 
        /// </param>
        /// <returns> baza ODDLowo poprawna, jeśl poprawne zostały wszystkie komponenty, z których ona sie składa
        /// 
        ///  </returns>
        //============================================================
		public static ODDLSchema repair(ODDLSchemaErrors errors, ERSchema sch, SQLMapping mapp)
		{
			// Each call builds a fresh tool, so error sets never carry over between repairs.
			ODDLSqlRepairingTool tool = new ODDLSqlRepairingTool(errors);
			return tool.repair(sch, mapp);
		}
		private ODDLSqlRepairingTool(ODDLSchemaErrors errors)
		{
			// Only the three error groups are kept; the rest of the error object is not used after
			// construction.
			entErrors = errors.getEntErrors();
			funcErrors = errors.getFuncErrors();
			relErrors = errors.getRelErrors();
		}
		private ODDLSchema repair(ERSchema sch, SQLMapping sqlMapp)
		{
			EntityDefs ents = sch.getEntities();
			RelationshipDefs rels = sch.getRels();
			FunctionDefs funcs = sch.getFunctions();
			EntitiesSQLMapping entsMapp = sqlMapp.getEntities();
			RelsSQLMapping relsMapp = sqlMapp.getRels();
			FunctionMapping funcsMapp = sqlMapp.getFunctions();
			
			// Each faulty entity is removed from both the schema and the SQL mapping under the
			// same key, so the two stay aligned.
			EntErrorEntry[] entWrongsA = entErrors.getAll();
			for (int i = 0; i < entWrongsA.Length; i++)
			{
				EntErrorEntry entWrong = entWrongsA[i];
				ocean.common.Err.errN(entWrong);
				string entKey = entWrong.getKey();
				// The remove calls return new collections and the result is reassigned; dropping
				// the assignment would leave the entry in place.
				ents = ents.remove(entKey);
				entsMapp = entsMapp.remove(entKey);
			}
			FuncErrorEntry[] funcWrongsA = funcErrors.getAll();
			for (int i = 0; i < funcWrongsA.Length; i++)
			{
				FuncErrorEntry funcWrong = funcWrongsA[i];
				ocean.common.Err.errN(funcWrong);
				string funcKey = funcWrong.getKey();
				funcs = funcs.remove(funcKey);
				funcsMapp = funcsMapp.remove(funcKey);
			}
			// Relations are removed by their own keys only; a relation that points to a dropped
			// entity stays unless it has its own error entry.
			RelErrorEntry[] relWrongs = relErrors.getAll();
			for (int i = 0; i < relWrongs.Length; i++)
			{
				RelErrorEntry relWrong = relWrongs[i];
				ocean.common.Err.errN(relWrong);
				string relKey = relWrong.getKey();
				rels = rels.remove(relKey);
				relsMapp = relsMapp.remove(relKey);
			}
			// The repaired schema and mapping are rebuilt from the trimmed collections, and the
			// inputs are left unchanged.
			ERSchema newSch = ERSchema.create(ents, rels, funcs);
			Mapping newMapp = Mapping.createSql(SQLMapping.create(entsMapp, relsMapp, funcsMapp));
			return ODDLSchema.create(newSch, newMapp);
		}
		private readonly EntErrors entErrors;
		private readonly FuncErrors funcErrors;
		private readonly RelErrors relErrors;
	}
}
