/*
 * Narrows an ODDL schema to the entities, relationships and functions a report needs, and narrows
 * its mapping to match. extractSupportODDL builds two queries: one from the report schema and one
 * from its parameter prompts. It asks the ODL factory for the ER support of each and merges the
 * two ER schemas. It then narrows the XML or SQL mapping against the merged ER and wraps both in a
 * new schema. Every helper reassigns the result of put or concat, so the code relies on those
 * calls returning the updated collection.
 */
using genrap.odl;
using genrap.odl.helpers;
using genrap.odl.intf;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.reportschema;
using genrap.reportschema.document;
using genrap.logic.factory;
using genrap.ui.appLogic.mgrs.prompting.dialogs;
using ocean.common;

namespace genrap.ui.appLogic.mgrs.helpers {
    public class OddlExtractor
    {
      public static ODDLSchema extractSupportODDL(ODDLSchema oddl, ReportSchema rs)
      {
        ERSchema er       = oddl.getEr();
        // The primary-key information comes from the mapping and is paired with the ER so that the
        // query extractor can see which entities have no primary key.
        EntsWithoutPK    epk      = PrimaryKeyHelper.createEntsWithoutPK(oddl.getMapping());
        RSQuery          rsQuery  = LogicFactory.createQueryExtractor().extractQuery(rs, ERSchemaWithPKInfo.create(er, epk), null,
                                                                                     oddl.getMapping());
        // Prompt queries are not part of the report query, so they get their own support
        // extraction. Without it, entities used only by parameter prompts would be dropped from
        // the narrowed schema.
        RSQuery          paramsQuery = createParamsQuery(rs, oddl);
        ODLIntf          oddlFac    = ODLFactory.create();
        ERSchema         er1        = oddlFac.extractSupport(rsQuery,    oddl);
        ERSchema         er2        = oddlFac.extractSupport(paramsQuery,oddl);
        // From here on er holds the merged support, not the full ER read above. The narrowing and
        // the returned schema both use this merged value.
        er                          = merge(er1, er2);
        Mapping          mapping    = oddl.getMapping();
        Mapping newMapping;
        // Only XML and SQL mappings are handled, and any other mapping kind throws. The same
        // merged er is passed to both narrowing calls.
        if      (mapping.isXml())
          newMapping= Mapping.createXml(oddlFac.narrowXml(mapping.asXml(), er));
        else if (mapping.isSql())
          newMapping = Mapping.createSql(oddlFac.narrowSql(mapping.asSql(),er));
        else throw Err.err();

        ODDLSchema    narrODDL    = ODDLSchema.create(er, newMapping);
        return narrODDL;
      }

      /// <summary>
      /// Combines the queries of every prompt into one RSQuery. When the report has no prompting
      /// settings, the result has empty params and value params and a root with no vars or iters.
      /// </summary>
      private static RSQuery createParamsQuery(ReportSchema rs, ODDLSchema oddl) {
        RSQueryValueParams valueParams         = rs.getValueParams();
        RSEntityParams     entityParams        = rs.getEntityParams();
        // Every prompt query is built with no schema privileges.
        SchemaPrivilegesOption schemaPrivileges= SchemaPrivilegesOption.createNone();//CONST
        RSQueryParams      paramsR             = RSQueryParams.EMPTY;
        RSQueryValueParams valueParamsR        = RSQueryValueParams.EMPTY;
        QueryVars          varsR               = QueryVars.EMPTY;
        QueryIters         itersR              = QueryIters.EMPTY;

        ParameterPrompts promptingSettings = rs.tryGetPromptingSettings();
        if (promptingSettings != null) {
          foreach (ParamPrompt prompt in promptingSettings.getAll()) {
            Err.errN(prompt);
            RSQuery query = ParamFunc.createQuery(prompt, oddl, valueParams,entityParams, schemaPrivileges);
            // Params and value params are merged by key in prompt order, while vars and iters are
            // appended through their own concat.
            paramsR   = concat(paramsR,  query.getParams());
            valueParamsR = concat(valueParamsR,query.getValueParams());
            varsR     = varsR.concat(query.getRoot().getVars());
            itersR    = itersR.concat(query.getRoot().getIters());
          }
        }
        RSQueryNode root        = RSQueryNode.create(varsR,itersR);
        RSQuery     paramsQuery = RSQuery.create(paramsR, valueParamsR, root);
        return paramsQuery;
      }

      /// <summary>
      /// Puts each entry of the second collection onto the first. For a key present in both, the
      /// outcome is whatever put does for an existing key.
      /// </summary>
      private static RSQueryValueParams concat(RSQueryValueParams valueParams, RSQueryValueParams valueParams2) {
        foreach (RSQueryValueParams.Entry entry in valueParams2.getAll()) {
          Err.errN(entry);
          valueParams = valueParams.put(entry.key, entry.value);
        }
        return valueParams;
      }


      private static RSQueryParams concat(RSQueryParams paramsR, RSQueryParams params2) {
        foreach (RSQueryParams.Entry entry in params2.getAll()) {
          Err.errN(entry);
          paramsR = paramsR.put(entry.key,entry.value);
        }
        return paramsR;
      }

      /// <summary>
      /// Merges the ER schemas one part at a time: entities, relationships and functions.
      /// </summary>
      private static ERSchema merge(ERSchema er1, ERSchema er2) {
        EntityDefs        entities1  = er1.getEntities();
        RelationshipDefs  rels1      = er1.getRels();
        FunctionDefs      functions1 = er1.getFunctions();

        EntityDefs        entities2  = er2.getEntities();
        RelationshipDefs  rels2      = er2.getRels();
        FunctionDefs      functions2 = er2.getFunctions();

        ERSchema mergedER = ERSchema.create(merge(entities1, entities2),
                                            merge(rels1,rels2),
                                            merge(functions1,functions2));
        return mergedER;
      }

      /// <summary>
      /// Starts from entities2 and folds in each entity of entities1. For example, if er2 has A{x}
      /// and er1 has A{x,y}, the result keeps er2's A with y added, giving A{x,y}. Entities found
      /// only in entities1 are added as they are.
      /// </summary>
      private static EntityDefs merge(EntityDefs entities1, EntityDefs entities2) {
        EntityDefs mainEs  = entities1;
        EntityDefs otherEs = entities2;
        int length = mainEs.size();
        EntityDefs.Entry[] es = mainEs.getAll();
        for (int i= 0; i<length;i++){
          EntityDefs.Entry e = es[i];
          Err.errN(e);
          Entity entTmp      = otherEs.tryGet(e.key);
          if (entTmp != null)
            entTmp = append(entTmp, e.value);
          else
            entTmp = e.value;
          otherEs=otherEs.put(e.key,entTmp);
        }
        return otherEs;
      }

      /// <summary>
      /// Attributes of entCur win on a shared key, and only keys missing from entCur are taken from
      /// entOld. All other properties come from entCur, because setAttr is called on it.
      /// </summary>
      private static Entity append(Entity entCur, Entity entOld) {
        RecAttrType.Entry[] attrs = entOld.getAttr().getAll();
        RecAttrType attrTmp       = entCur.getAttr();
        for (int i = 0;i<attrs.Length;i++) {
          RecAttrType.Entry attr = attrs[i];
          Err.errN(attr);
          if (!attrTmp.hasKey(attr.key))
            attrTmp = attrTmp.put(attr.key,attr.value);
        }
        Entity retTmp             = entCur.setAttr(attrTmp);
        return retTmp;
      }

      /// <summary>
      /// Each function of functions1 is put onto functions2, so for a name present in both, the put
      /// decides which definition stays.
      /// </summary>
      private static FunctionDefs merge(FunctionDefs functions1, FunctionDefs functions2) {
        foreach (FunctionDefs.Entry entry in functions1.getAll()) {
          Err.errN(entry);
          functions2 = functions2.put(entry.key, entry.value);
        }
        return functions2;
      }

      /// <summary>
      /// Same put-onto-the-second rule as the function merge, applied to relationships.
      /// </summary>
      private static RelationshipDefs merge(RelationshipDefs rels1, RelationshipDefs rels2) {
        foreach (RelationshipDefs.Entry entry in rels1.getAll()) {
          Err.errN(entry);
          rels2 = rels2.put(entry.key, entry.value);
        }
        return rels2;
      }
    }
}
