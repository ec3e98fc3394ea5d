using genrap.config.ui.types;
using genrap.ui.appLogic.main;
using genrap.ui.appLogic.resources;
using Xunit;

namespace GenRap.Tests
{
	// 002/003: the designer's start (GenRap.exe turns the configured icon mapping into the image set's).
	public class StartTests
	{
		// Each configured icon is found in the image set under the name the designer's own images use,
		// with its strip index kept, the blank icon included.
		[Fact]
		public void theConfiguredIconsAreFoundUnderTheDesignersImageNames()
		{
			IconMappings config = IconMappings.EMPTY
				.add(IconMapping.create(IconType.createNewFile(), 0, "Images.png"))
				.add(IconMapping.create(IconType.createToolbarSpace(), 61, "Images.png"));
			genrap.ui.framework.types.IconMappings icons = IconMappingHelperFunc.convert(config);
			Assert.Equal(2, icons.size());
			Assert.Equal(0, icons.tryGet(IconsFunc.NEW_FILE.getKey()).getIndex());
			Assert.Equal(61, icons.tryGet(IconsFunc.EMPTY.getKey()).getIndex());
		}

		// Ctrl+S as the document view sends it (ctrl, the ordinary key "s") finds the save shortcut in
		// the mappings the designer builds from its shortcut file.
		[Fact]
		public void ctrlSAsTheDocumentViewSendsItIsBoundToSaveDocument()
		{
			ShortCutMappings mappings = ShortCutMappingsCreatorFunc.createShortCutMappings(
				genrap.ui.host.resources.ExternalUILoader.loadExternalUIState().getShortcuts());
			ShortcutKey ctrlS = ShortcutKey.create(false, true, false, SpecialKey.createOrdinary("s"));
			ShortCutMapping binding = mappings.tryGet(genrap.ui.appLogic.helpers.ShortCutMapperHelperFunc.getStringRepresentation(ctrlS));
			Assert.NotNull(binding);
			Assert.True(binding.getShortcut().isSaveDocument());
		}

		// Edit > Accept/Cancel expression act on the expression field: a main toolbar of the expression type
		// holds it, so the designer builds it (ToolbarCompsFactory.createTextBox).
		[Fact]
		public void theExpressionFieldThatAcceptExpressionTakesIsInTheExpressionToolbar()
		{
			ToolbarsView main = genrap.ui.host.resources.ExternalUILoader.loadExternalUIState().getToolbar().getMain();
			bool found = false;
			for (int i = 0; i < main.size(); i++)
				if (main.get(i).getProperties().getToolbarType().isExpression())
					for (int j = 0; j < main.get(i).getItems().size(); j++)
						found |= main.get(i).getItems().get(j).isTextBox() && main.get(i).getItems().get(j).asTextBox().isExpressionField();
			Assert.True(found);
		}

		// Every action the code defines (each variant of ActionType, down to its sub-actions) has a definition
		// among those the designer loads, so none is built as the factory's empty, disabled action.
		[Fact]
		public void everyActionTheCodeDefinesHasItsDefinition()
		{
			ActionDefinitions defs = genrap.ui.host.resources.ExternalUILoader.loadExternalUIState().getActions();
			System.Reflection.BindingFlags creators = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static;
			foreach (System.Reflection.MethodInfo m in typeof(ActionType).GetMethods(creators))
			{
				if (!m.Name.StartsWith("create") || m.Name == "createUnknownVariant") continue;
				System.Collections.Generic.List<object> actions = new System.Collections.Generic.List<object>();
				if (m.GetParameters().Length == 0) actions.Add(m.Invoke(null, null));
				else foreach (System.Reflection.MethodInfo sub in m.GetParameters()[0].ParameterType.GetMethods(creators))
					if (sub.Name.StartsWith("create") && sub.Name != "createUnknownVariant" && sub.GetParameters().Length == 0)
						actions.Add(m.Invoke(null, new[] { sub.Invoke(null, null) }));
				Assert.NotEmpty(actions);
				foreach (ActionType action in actions)
				{
					bool defined = false;
					for (int i = 0; i < defs.size() && !defined; i++)
						defined = defs.get(i).getType().isNormal() && defs.get(i).getType().asNormal().eq(action);
					Assert.True(defined, action.ToString());
				}
			}
		}
	}
}
