/*
 * Static entry points that give callers logic-layer objects typed only by their interfaces. Each
 * method either constructs an implementation class directly or delegates to a static creator,
 * passing the fontms and schema arguments through unchanged. createInitialAppDoc is the only
 * method that chains several steps: it derives dynamic menu state from the config and dictionary,
 * builds the full menu view from that state and the config's main menu state, and hands the view
 * to AppDoc.create. The nested QueryExtractor exposes the static RSQueryExtractor functions
 * through an instance interface.
 */
using FullMenuView = genrap.config.ui.types.FullMenuView;
using FullConfig = genrap.config.FullConfig;
using DynamicMenuState = genrap.config.DynamicMenuState;
using DynamicMenuStateCreator = genrap.logic.impl.DynamicMenuStateCreator;
using FullMenuCreatorFunc = genrap.logic.impl.FullMenuCreatorFunc;
using PortalImpl = genrap.logic.impl.PortalImpl;
using RSQueryExtractor = genrap.logic.impl.RSQueryExtractor;
using RenderAutomaton = genrap.logic.impl.RenderAutomaton;
using TreeDataFixerImpl = genrap.logic.impl.TreeDataFixerImpl;
using AppApplierIntf = genrap.logic.intf.AppApplierIntf;
using LogicIntf = genrap.logic.intf.LogicIntf;
using PortalIntf = genrap.logic.intf.PortalIntf;
using PrintIntf = genrap.logic.intf.PrintIntf;
using RSQueryExtractorIntf = genrap.logic.intf.RSQueryExtractorIntf;
using RenderAutomatonIntf = genrap.logic.intf.RenderAutomatonIntf;
using TreeDataFixerIntf = genrap.logic.intf.TreeDataFixerIntf;
using AppDoc = genrap.logic.intf.appliers.AppDoc;
using AppState = genrap.logic.intf.appliers.AppState;
using DocumentDoc = genrap.logic.intf.appliers.DocumentDoc;
using RepositoryDocOption = genrap.logic.intf.appliers.RepositoryDocOption;
using ERSchema = genrap.odl.intf.types.erschema.ERSchema;
using ERSchemaWithPKInfo = genrap.odl.intf.types.erschema.ERSchemaWithPKInfo;
using Mapping = genrap.odl.intf.types.erschema.Mapping;
using SchemaPrivileges = genrap.odl.intf.types.erschema.SchemaPrivileges;
using Dictionary = genrap.lang.Dictionary;
using AppApplier = genrap.logic.appliers.AppApplier;
using FontMS = genrap.logic.intf.FontMS;
using RSQuery = genrap.odl.intf.types.query.RSQuery;
using ReportSchema = genrap.reportschema.document.ReportSchema;

namespace genrap.logic.factory
{
	public class LogicFactory
	{
		/// <summary>
		/// Forwards both arguments to the internal factory; the returned LogicIntf comes from
		/// there.
		/// </summary>
		public static LogicIntf createFunc(FontMS fontms, ERSchema er)
		{
			return genrap.logic.internalfactory.InternalLogicFactory.createFunc(fontms, er);
		}

		public static PrintIntf createPrintFunc(FontMS fontms)
		{
			return genrap.logic.internalfactory.InternalLogicFactory.createPrintFunc(fontms);
		}

		/// <summary>
		/// Unlike most creators here, this one builds AppApplier directly from the given document
		/// and fontms.
		/// </summary>
		public static AppApplierIntf createAppApplier(AppDoc appDoc, FontMS fontms)
		{
			return new AppApplier(appDoc, fontms);
		}

		public static RSQueryExtractorIntf createQueryExtractor()
		{
			return new QueryExtractor();
		}

		public static PortalIntf createPortal(FontMS fms)
		{
			return PortalImpl.create(fms);
		}

		public static TreeDataFixerIntf createTreeDataFixer()
		{
			return new TreeDataFixerImpl();
		}

		public static RenderAutomatonIntf createRenderAutomaton(FontMS fontms)
		{
			return RenderAutomaton.create(fontms);
		}

		/// <summary>
		/// The menu must exist before AppDoc.create, because the document is created holding the
		/// finished FullMenuView; the same dictionary feeds both the dynamic menu state and the
		/// document.
		/// </summary>
		public static AppDoc createInitialAppDoc(DocumentDoc documentDoc, AppState appState, RepositoryDocOption option, FullConfig fc, Dictionary dictionary)
		{
			DynamicMenuState dynamicState = DynamicMenuStateCreator.createDynamicState(fc, dictionary);
			FullMenuView _v_menuForAppDoc_ = FullMenuCreatorFunc.create(fc.getMainMenuState(), dynamicState);
			return AppDoc.create(documentDoc, appState, option, fc, _v_menuForAppDoc_, dictionary);
		}

		public class QueryExtractor : RSQueryExtractorIntf
		{
			/// <summary>
			/// privilegesOrNull is forwarded as given, so a null value reaches
			/// RSQueryExtractor.extractQuery unchanged.
			/// </summary>
			public virtual RSQuery extractQuery(ReportSchema rs, ERSchemaWithPKInfo schema, SchemaPrivileges privilegesOrNull, Mapping mapping)
			{
				return RSQueryExtractor.extractQuery(rs, schema, privilegesOrNull, mapping);
			}

			/// <summary>
			/// Takes a plain ERSchema with no primary-key info, privileges or mapping, and forwards
			/// it to the extractor's no-fix variant.
			/// </summary>
			public virtual RSQuery extractQueryWithoutFix(ReportSchema rs, ERSchema schema)
			{
				return RSQueryExtractor.extractQueryWithoutFix(rs, schema);
			}
		}
	}
}
