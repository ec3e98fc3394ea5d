// The proc that doOpenGrsProc(string) queues.
namespace genrap.ui.appLogic.mgrs.operations {
    public partial class FileOperations {
        /// <summary>
        /// Opens the report at the given path on the report operations queue (see doOpenGrs).
        /// </summary>
        public class OpenGrsPathProc : ocean.common.Proc {
            private readonly FileOperations owner;
            public readonly genrap.ui.compLib.types.FSPath path;

            public virtual void run() {
                owner.doOpenGrs(path);
            }

            public OpenGrsPathProc(FileOperations owner, genrap.ui.compLib.types.FSPath path) {
                this.owner = owner;
                this.path = path;
            }
        }
    }
}
