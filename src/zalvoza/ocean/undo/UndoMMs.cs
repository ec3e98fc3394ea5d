/*
 * Groups two nested callback interfaces: undo by string id, and invoke of an ImmPair message under
 * an id.
 */
using System;

namespace zalvoza.ocean.undo
{
	public interface UndoMMs
	{
        public interface Undo {
            void undo(String id);
        }

        public interface Invoke {
            void invoke(zalvoza.ocean.datatypes.ImmPair invokeMsg, String id);
        }
	}
}
