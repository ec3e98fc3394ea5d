/*
 * Loads the external UI configuration from five XML files embedded as manifest resources in the
 * executing assembly: main menu, toolbars, icon mappings, shortcut mappings and action
 * definitions. Each loader reads its resource into one string and parses it with SchemaXML against
 * the matching fileformat schema, filling a constructor object. It then maps the built fileformat
 * object to the config type through MapperExternalUIFromFF. loadExternalUIState is the only public
 * method and combines the five results into one ExternalUIState.
 */
using System.Text;
using genrap.fileformat.ui;
using System.IO;
using schema.schemaxml;
using genrap.ui.host;
using System.Reflection;
using genrap.config.ui.types;
using genrap.fileformat.mapper.helpers;

using SCG = System.Collections.Generic;
using ToolbarsView = genrap.config.ui.types.ToolbarsView;

namespace genrap.ui.host.resources
{
	public class ExternalUILoader
	{
		/// <summary>
		/// These are full manifest resource names. GetManifestResourceStream returns null for a
		/// name that does not match, and the StreamReader constructor then throws
		/// ArgumentNullException.
		/// </summary>
		private static readonly string MENU_RES = "genrap.ui.host.resources.externalUI.MainMenu.xml";
		private static readonly string TOOLBAR_RES = "genrap.ui.host.resources.externalUI.Toolbar.xml";
		private static readonly string ICONS_RES = "genrap.ui.host.resources.externalUI.IconsMapping.xml";
		private static readonly string SHORTCUTS_RES = "genrap.ui.host.resources.externalUI.ShortcutsMapping.xml";
		private static readonly string ACTIONS_RES = "genrap.ui.host.resources.externalUI.ActionDefs.xml";

		public static ExternalUIState loadExternalUIState()
		{
			// C# evaluates arguments left to right, so the resources load in this order, and an
			// exception in one stops every later one from loading.
			return ExternalUIState.create(loadMenuState(), loadToolbarsState(), loadIconsState(), loadShortcutsState(), loadActionsState());
		}

		private static genrap.config.ui.types.MainMenuView loadMenuState()
		{
			Stream myStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(MENU_RES);
			StreamReader reader = new StreamReader(myStream);
			StringBuilder sb = new StringBuilder();

			// ReadLine strips line terminators and Append adds none, so lines are joined directly.
			// For example, "<a>" followed by "  <b/>" becomes "<a>  <b/>", keeping indentation but
			// losing the line breaks.
			string line = reader.ReadLine();
			while (line != null)
			{
				sb = sb.Append(line);
				line = reader.ReadLine();
			}

			genrap.config.ui.types.MainMenuView mainMenu = genrap.config.ui.types.MainMenuView.EMPTY;
			if (sb == null) return mainMenu;

			genrap.fileformat.ui.MainMenuView.Constr constr = genrap.fileformat.ui.MainMenuView.constructor();
			// The constructor is handed to the parser as an untyped builder; dispose then returns
			// the MainMenuView it built.
			SchemaXML.readXMLString(sb.ToString(), genrap.fileformat.ui.MainMenuView.SCHEMA, "MainMenuView", constr.asUntyped());
			genrap.fileformat.ui.MainMenuView topLevelMenu = constr.dispose();
			mainMenu = MapperExternalUIFromFF.map(topLevelMenu);
			return mainMenu;
		}

		private static AppToolbarsView loadToolbarsState()
		{
			Stream myStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(TOOLBAR_RES);
			StreamReader reader = new StreamReader(myStream);
			StringBuilder sb = new StringBuilder();

			string line = reader.ReadLine();
			while (line != null)
			{
				sb = sb.Append(line);
				line = reader.ReadLine();
			}

			ToolbarsView view = ToolbarsView.EMPTY;
			// All five slots start as the same EMPTY view, so any toolbar the resource does not
			// define stays empty.
			AppToolbarsView appToolbars = AppToolbarsView.create(view, view, view, view, view);
			if (sb == null) return appToolbars;

			AppToolbars.Constr constr = AppToolbars.constructor();
			SchemaXML.readXMLString(sb.ToString(), AppToolbars.SCHEMA, "AppToolbars", constr.asUntyped());
			AppToolbars loadedToolbar = constr.dispose();
			appToolbars = createToolbarState(appToolbars, loadedToolbar);
			return appToolbars;
		}

		/// <summary>
		/// Looks up the toolbar ids "main", "ufs", "condSel", "repository" and "links" in the
		/// parsed AppToolbars. Each one found replaces its slot through a setter whose returned
		/// view is reassigned; ids not found keep their previous value. If the resource defines
		/// only main and links, then ufs, condSel and repository remain EMPTY.
		/// </summary>
		private static AppToolbarsView createToolbarState(AppToolbarsView toolbarState, AppToolbars loadedToolbar)
		{
			AppToolbar mainToolbar = loadedToolbar.tryGet("main");
			if (mainToolbar != null)
			{
				toolbarState = toolbarState.setMain(MapperExternalUIFromFF.map(mainToolbar.getView()));
			}

			AppToolbar ufsToolbar = loadedToolbar.tryGet("ufs");
			if (ufsToolbar != null)
			{
				toolbarState = toolbarState.setUfsComp(MapperExternalUIFromFF.map(ufsToolbar.getView()));
			}

			AppToolbar conSelToolbar = loadedToolbar.tryGet("condSel");
			if (conSelToolbar != null)
			{
				toolbarState = toolbarState.setCondSel(MapperExternalUIFromFF.map(conSelToolbar.getView()));
			}

			AppToolbar repoToolbar = loadedToolbar.tryGet("repository");
			if (repoToolbar != null)
			{
				toolbarState = toolbarState.setRepository(MapperExternalUIFromFF.map(repoToolbar.getView()));
			}

			AppToolbar linksToolbar = loadedToolbar.tryGet("links");
			if (linksToolbar != null)
			{
				toolbarState = toolbarState.setLinks(MapperExternalUIFromFF.map(linksToolbar.getView()));
			}

			return toolbarState;
		}

		private static genrap.config.ui.types.IconMappings loadIconsState()
		{
			// The icon, shortcut and action loaders repeat the menu loader's read, parse and map
			// steps with their own resource, schema and root element name.
			Stream myStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(ICONS_RES);
			StreamReader reader = new StreamReader(myStream);
			StringBuilder sb = new StringBuilder();

			string line = reader.ReadLine();
			while (line != null)
			{
				sb = sb.Append(line);
				line = reader.ReadLine();
			}

			genrap.config.ui.types.IconMappings iconMappings = genrap.config.ui.types.IconMappings.EMPTY;
			if (sb == null) return iconMappings;

			genrap.fileformat.ui.IconMappings.Constr constr = genrap.fileformat.ui.IconMappings.constructor();
			SchemaXML.readXMLString(sb.ToString(), genrap.fileformat.ui.IconMappings.SCHEMA, "IconMappings", constr.asUntyped());
			genrap.fileformat.ui.IconMappings iconMappingsFF = constr.dispose();
			// Converts the fileformat icon mappings into the config type used by ExternalUIState.
			iconMappings = MapperExternalUIFromFF.map(iconMappingsFF);

			return iconMappings;
		}

		private static genrap.config.ui.types.GenRapShortCutMappings loadShortcutsState()
		{
			Stream myStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(SHORTCUTS_RES);
			StreamReader reader = new StreamReader(myStream);
			StringBuilder sb = new StringBuilder();

			string line = reader.ReadLine();
			while (line != null)
			{
				sb = sb.Append(line);
				line = reader.ReadLine();
			}

			genrap.config.ui.types.GenRapShortCutMappings shortcutMappings = genrap.config.ui.types.GenRapShortCutMappings.EMPTY;
			if (sb == null) return shortcutMappings;

			genrap.fileformat.ui.GenRapShortCutMappings.Constr constr = genrap.fileformat.ui.GenRapShortCutMappings.constructor();
			SchemaXML.readXMLString(sb.ToString(), genrap.fileformat.ui.GenRapShortCutMappings.SCHEMA, "GenRapShortCutMappings", constr.asUntyped());
			genrap.fileformat.ui.GenRapShortCutMappings shortcutMappingsFF = constr.dispose();
			// The root element name passed to the parser must match the schema type name, here
			// GenRapShortCutMappings.
			shortcutMappings = MapperExternalUIFromFF.map(shortcutMappingsFF);

			return shortcutMappings;
		}

		private static genrap.config.ui.types.ActionDefinitions loadActionsState()
		{
			Stream myStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(ACTIONS_RES);
			StreamReader reader = new StreamReader(myStream);
			StringBuilder sb = new StringBuilder();

			string line = reader.ReadLine();
			while (line != null)
			{
				sb = sb.Append(line);
				line = reader.ReadLine();
			}

			genrap.config.ui.types.ActionDefinitions actionDefs = genrap.config.ui.types.ActionDefinitions.EMPTY;
			if (sb == null) return actionDefs;

			genrap.fileformat.ui.ActionDefinitions.Constr constr = genrap.fileformat.ui.ActionDefinitions.constructor();
			SchemaXML.readXMLString(sb.ToString(), genrap.fileformat.ui.ActionDefinitions.SCHEMA, "ActionDefinitions", constr.asUntyped());
			genrap.fileformat.ui.ActionDefinitions actionDefsFF = constr.dispose();
			// The mapped action definitions become the last argument of ExternalUIState.create.
			actionDefs = MapperExternalUIFromFF.map(actionDefsFF);

			return actionDefs;
		}
	}
}
