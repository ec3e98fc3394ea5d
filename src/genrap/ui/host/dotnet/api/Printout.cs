/*
 * Holds a rendered PrintDoc so it can be passed from printout preparation to preview, print and
 * PDF output.
 */
namespace genrap.ui.host.dotnet.api
{
    using genrap.renderschema;

    public class Printout
    {
        private readonly PrintDoc pdoc;

        public Printout(PrintDoc pdoc)
        {
            this.pdoc = pdoc;
        }

        public PrintDoc getPrintDoc()
        {
            return this.pdoc;
        }
    }
}
