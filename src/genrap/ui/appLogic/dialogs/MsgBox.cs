/*
 * Builds message boxes and shows them through CustomMsgBox, either as a plain text label or as a
 * card panel built from the message text and the title. The nested MyInformMsgBox serves both the
 * inform and question interfaces and uses the factory and dictionary it was built with on every
 * call. Question results map onto a nullable Boolean: yes, no, or null for cancel.
 */
namespace genrap.ui.appLogic.dialogs;

using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.layouts;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.brireRelmpLib.@base;
using genrap.ui.lang;
using ocean.common;
using ocean.models;
using StringHelper = genrap.ui.appLogic.helpers.StringHelper;

public class MsgBox
{
    private class MyInformMsgBox : InformMsgBox, QuestionMsgBox
    {
        private readonly CompsFactory cFactory;
        private readonly Dictionary dictionary;

        public MyInformMsgBox(CompsFactory cFactory, Dictionary dictionary)
        {
            this.cFactory = cFactory;
            this.dictionary = dictionary;
        }

        /**
         * Show a simple information with OK button
         */
        public virtual void showInform(ParentComp pc, Model titleM, string text)
        {
            // The string is wrapped in a ConstModel for the label, and OK is passed both as the
            // focused button and as the button set.
            var textComp = cFactory.createTextLabel(new ConstModel(text));
            CustomMsgBox.show(
                    pc,
                    cFactory,
                    titleM,
                    textComp,
                    MsgBoxButton.createOK(),
                    ButtonsConsts.OK,
                    dictionary);
        }

        /**
         * Show a simple error with OK button
         */
        public virtual void showError(ParentComp pc, Model titleM, string text)
        {
            // Builds the same label with the same OK focus and button set as showInform, and
            // ignores the returned result in the same way.
            var textComp = cFactory.createTextLabel(new ConstModel(text));
            CustomMsgBox.show(
                    pc,
                    cFactory,
                    titleM,
                    textComp,
                    MsgBoxButton.createOK(),
                    ButtonsConsts.OK,
                    dictionary);
        }

        /**
         * Show a simple question with YES, NO and CANCEL buttons
         */
        public virtual java.lang.Boolean tryShowQuestion(ParentComp pc, Model titleM, string text)
        {
            var textComp = cFactory.createTextLabel(new ConstModel(text));
            var result = CustomMsgBox.show(
                    pc,
                    cFactory,
                    titleM,
                    textComp,
                    MsgBoxButton.createYES(),
                    ButtonsConsts.YES_NO_CANCEL,
                    dictionary);
            // Only YES, NO and the two cancel forms are valid outcomes for YES_NO_CANCEL. OK and
            // APPLY raise Err.err(), and any other result raises Err.errM with the result.
            if (result.isOK())
            {
                throw Err.err();
            }
            else if (result.isCANCEL() || result.isDialogCancel())
            {
                // An explicit CANCEL and a dialog-level cancel both yield null, so callers must
                // test for null before reading the Boolean.
                return null;
            }
            else if (result.isYES())
            {
                return java.lang.Boolean.TRUE;
            }
            else if (result.isNO())
            {
                return java.lang.Boolean.FALSE;
            }
            else if (result.isAPPLY())
            {
                throw Err.err();
            }
            else
            {
                throw Err.errM(result);
            }
        }
    }

    /// <summary>
    /// Each call to either getter builds a new MyInformMsgBox, and nothing is cached between calls.
    /// </summary>
    public static InformMsgBox getInformMsgBox(CompsFactory cFactory, Dictionary dictionary)
    {
        return new MyInformMsgBox(cFactory, dictionary);
    }

    public static QuestionMsgBox getQuestionMsgBox(CompsFactory cFactory, Dictionary dictionary)
    {
        return new MyInformMsgBox(cFactory, dictionary);
    }

    public static MsgBoxResult show(ParentComp pc, CompsFactory cFactory, MsgBoxIcon icon,
                                    Model titleM, Model textM, MsgBoxButtons buttons, MsgBoxButton focusButton, Dictionary dictionary)
    {
        // textM and titleM go into the card panel built below, while focusButton and buttons pass
        // through to CustomMsgBox unchanged.
        var textComp = getTextPanel(cFactory, textM, titleM);
        return CustomMsgBox.show(pc, cFactory, titleM, textComp, focusButton, buttons, dictionary);
    }

    private static CompHandle getTextPanel(CompsFactory cFactory, Model textM, Model titleM)
    {
        CompHandle textComp;
        // textM must hold a string or the cast fails, and the number of elements the helper
        // returns picks the layout below.
        var text = StringHelper.splitToLines((string)textM.get());
        // With one element, a single label is bound to textM itself. With more, for example three,
        // a UniLayout(1, 0) panel gets three labels, each on a ConstModel of its own line, so
        // those labels hold the text as it was split here.
        if (text.size() == 1)
        {
            textComp = getTextComp(cFactory, textM);
        }
        else
        {
            var textPanel = FrameworkCreator.createPanel(new UniLayout(1, 0));
            for (var j = 0; j < text.size(); j++)
            {
                var line = getTextComp(cFactory, new ConstModel(text.get(j)));
                textPanel.add(line, ImmOption.createNone());
            }

            textComp = textPanel.getHandle();
        }

        // The card panel's model is a constant holding constraint 1, the same constraint the text
        // card is added under. The title card follows under constraint 2.
        var cardPanel = FrameworkCreator.createCardPanel(new ConstModel(CardPanelConstrain.create(1)));
        var stack = FrameworkCreator.createPanel(new StackLayout());
        stack.add(textComp, ImmOption.createValue(GridLocation.createCenter()));
        cardPanel.addCard(stack.getHandle(), CardPanelConstrain.create(1));
        // The title card pads its label with Insets.create(0, 0, 20, 20).
        Panel outerPanel = FrameworkCreator.createPanelWithInsets(Insets.create(0, 0, 20, 20),
                                                                  new UniLayout(1, 0));
        outerPanel.add(getTextComp(cFactory, titleM), ImmOption.createNone());
        cardPanel.addCard(outerPanel.getHandle(), CardPanelConstrain.create(2));
        return cardPanel.getHandle();
    }

    private static CompHandle getTextComp(CompsFactory cFactory, Model textM)
    {
        CompHandle textComp;
        textComp = cFactory.createTextLabel(textM);
        return textComp;
    }
}
