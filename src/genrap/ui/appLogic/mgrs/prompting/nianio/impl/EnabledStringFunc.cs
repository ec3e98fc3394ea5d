/*
 * Handles changes to an EnableableString: value replaces the text and keeps the flag, and check
 * toggles the enabled flag.
 */
using genrap.ui.appLogic.mgrs.prompting.types;

namespace genrap.ui.appLogic.mgrs.prompting.nianio.impl
{
    public class EnabledStringFunc : EnableableStringChange.NianioMMFunc
    {
        private EnabledStringFunc()
        {
        }

        public static EnableableStringChange.NianioFunc createFunc()
        {
            return EnableableStringChange.NianioConvFunc.asNianioFunc(new EnabledStringFunc());
        }

        public virtual EnableableString value(EnableableString state, string value)
        {
            return state.setValue(value);
        }

        public virtual EnableableString check(EnableableString state)
        {
            bool one = true;
            // XOR with true flips the flag, so true becomes false and false becomes true.
            return state.setEnabled(state.getEnabled() ^ one);
        }
    }
}
