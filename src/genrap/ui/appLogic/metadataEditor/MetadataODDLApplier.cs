/*
 * Turns the metadata editor dialog's result into the document's new schema state. It converts the
 * dialog's ER and mapping data into one schema, builds an index for it, and records which
 * SQL-mapped entities have no primary key columns. It also tries to fit the open document's query
 * arguments to the new schema, using the entity parameters from the logic model. All four results
 * are passed to docMM in a single setMetadataEditorResult call.
 */
using com.ms.vjsharp;

using ocean;
using ocean.common;
using ocean.models;

using genrap.odl;
using genrap.odl.intf;
using genrap.odl.intf.types;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.query;

using genrap.ufn.intf.types;

using genrap.reportschema.document;

using genrap.logic.intf;
using genrap.logic.intf.appliers;
using static genrap.logic.intf.appliers.DocumentCmd;

using genrap.ui.appLogic.metadataEditor.types;
using ODDLSchema = genrap.odl.intf.types.erschema.ODDLSchema;

namespace genrap.ui.appLogic.metadataEditor
{
  public class MetadataODDLApplier
  {
    public static void applyNewODDLSchemaAndUFS(
      Model logicM, Model docM, MMIntf docMM, MetadataEditorMainDialogResult result)
    {
      // The ER part and the mapping part are converted separately, then combined into one schema.
      ODDLSchema newSchema = ODDLSchema.create(MetadataEditorHelper.convertToERSchema(result.getOddl().getEr()), MetadataEditorHelper.convertToERSchema(result.getOddl().getMapping()));
      UFSchema ufs = result.getUfs();
      ODDLIndex oddlIndex = ODLFactory.create().getIndex(newSchema);
      
      EntsWithoutPK entsWithoutPK = MetadataODDLApplier.getEntsWithoutPK(newSchema);
      
      RSQueryArgs newArgs = MetadataODDLApplier.tryCorrectEntityArgs(logicM, docM, newSchema);
      // A null from tryCorrectEntityArgs means no corrected arguments, so the none option is
      // passed on instead of arguments.
      RSQueryArgsOption rsQueryArgsOption = (newArgs != null) 
        ? RSQueryArgsOption.createArgs(newArgs) 
        : RSQueryArgsOption.createNone();

      AppODDLSchema appODDLSchema = AppODDLSchema.create(newSchema, entsWithoutPK);

      docMM.setMetadataEditorResult(appODDLSchema, oddlIndex, ufs, rsQueryArgsOption);
    }


    /// <summary>
    /// Returns null when no document is open or the logic option is none, and throws for any logic
    /// variant other than none or logic.
    /// </summary>
    private static RSQueryArgs tryCorrectEntityArgs(
      Model logicM, Model docM, ODDLSchema oddl)
    {
      ODLValidatorIntf odlValidator = ODLFactory.createValidator();

      var docOption = (DocumentOption) docM.get();
      var document = docOption.tryGetDocument();
      
      if(document == null)
      {
        return null;
      }

      RSQueryArgs args = document.getQueryArgs();

      var logicOption = ((ExtLogic) logicM.get()).getLogicOption();
      
      if(logicOption.isNone())
      {
        return null;
      }
      else if(logicOption.isLogic()) 
      {
        RSEntityParams rsEntityParams = logicOption.asLogic().getRs().getEntityParams();

        return odlValidator.correctEntityArgs(
          args, MetadataODDLApplier.extractRSQueryParams(rsEntityParams), oddl);
      }
      else
      {
        // Any logic option that is neither none nor logic is treated as an error.
        throw Err.errM(logicOption);
      }
    }


    private static RSQueryParams extractRSQueryParams(RSEntityParams @params)
    {
      RSEntityParams.Entry[] all = @params.getAll();

      RSQueryParams argsParams = RSQueryParams.EMPTY;
      for(int i = 0; i < all.Length; ++i)
      {
        RSEntityParams.Entry entry = all[i];
        Err.errN(entry);

        // The put result is reassigned, so the map grows one entry per loop pass, keyed by entry
        // key and holding only the value's reference.
        argsParams = argsParams.put(entry.key, entry.value.getRef());
      }
      return argsParams;
    }


    /// <summary>
    /// Only a SQL mapping can yield entities without a primary key. An XML mapping gives the empty
    /// set, and any other mapping kind throws.
    /// </summary>
    public static EntsWithoutPK getEntsWithoutPK(ODDLSchema newSchema)
    {
      EntsWithoutPK entsWithoutPK = genrap.odl.intf.types.erschema.EntsWithoutPK.EMPTY;

      genrap.odl.intf.types.erschema.Mapping map = newSchema.getMapping();
      if(map.isSql())
      {
        if (map.isSql())
        {
          foreach (genrap.odl.intf.types.erschema.EntitiesSQLMapping.Entry entry
            in map.asSql().getEntities().getAll())
          {
            Err.errN(entry);
            // For example, SQL entities A with one primary key column and B with none give a set
            // holding only B.
            if (entry.value.getPkCols().size() == 0)
            {
              entsWithoutPK = entsWithoutPK.put(
                genrap.odl.intf.types.erschema.EntWithoutPK.create(entry.key));
            }
          }
          return entsWithoutPK;
        }
        else if(map.isXml())
        {
          return genrap.odl.intf.types.erschema.EntsWithoutPK.EMPTY;
        }
        else
        {
          throw Err.errM(map);
        }
      }
      else if(map.isXml())
      {
        return genrap.odl.intf.types.erschema.EntsWithoutPK.EMPTY;
      }
      else
      {
        throw Err.errM(map);
      }
    }

  }
}
