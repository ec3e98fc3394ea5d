/*
 * Keeps one T1Font per requested name and style, creating it on the first request for which AFM
 * metrics exist, and later writes every font it created. All fonts share one object-number
 * generator, so their charsets get distinct numbers. trySubstituteFont can redirect an entry to a
 * different Type 1 name of the same style through a static map. tryGetDefaultFont asks for
 * Helvetica in the given style.
 */
namespace genrap.pdfgenerator.fonts {
    public class T1Fonts {
        private readonly java.util.HashMap /* <FontEntry, T1Font> */ fonts;
        /// <summary>
        /// Keyed by the requested entry; addSubstitution gives both sides the same bold and italic
        /// flags, so a substitute changes only the name.
        /// </summary>
        private static readonly java.util.HashMap /* <FontEntry, FontEntry> */ substitutions = new java.util.HashMap();
        private readonly genrap.pdfgenerator.utils.RefNumberGenerator refNumGen;
        private readonly ocean.common.Monitor @lock;

        static private void addSubstitution(string ttName, string t1Name, bool isBold, bool isItalic) {
            genrap.pdfgenerator.utils.FontEntry ttEntry = new genrap.pdfgenerator.utils.FontEntry(ttName, isBold, isItalic);
            genrap.pdfgenerator.utils.FontEntry t1Entry = new genrap.pdfgenerator.utils.FontEntry(t1Name, isBold, isItalic);

            substitutions.put(ttEntry, t1Entry);
        }

        public T1Fonts(genrap.pdfgenerator.utils.RefNumberGenerator refNumGen) {
            this.fonts = new java.util.HashMap();
            @lock = new ocean.common.Monitor();

            this.refNumGen = refNumGen;
        }

        /// <summary>
        /// Lookup relies on FontEntry equality as a HashMap key. When Mappers finds no AFM mapper
        /// nothing is cached, so each later request for that entry asks Mappers again.
        /// </summary>
        public virtual Font tryGetFont(genrap.pdfgenerator.utils.FontEntry fe) {
            lock (this.@lock) {
                T1Font result = (T1Font)this.fonts.get(fe);
                if (result != null) {
                    return result;
                }

                genrap.pdfgenerator.utils.AFMMapper mapper = genrap.pdfgenerator.utils.Mappers.tryGetAFMMapper(fe);

                if (mapper != null) {
                    result = new T1Font(refNumGen, mapper);
                    this.fonts.put(fe, result);
                    return result;
                }

                return null;
            }
        }

        /// <summary>
        /// Returns null both when no substitute is listed and when the substitute itself has no AFM
        /// metrics; the static map is read without taking the monitor.
        /// </summary>
        public virtual Font trySubstituteFont(genrap.pdfgenerator.utils.FontEntry fe) {
            genrap.pdfgenerator.utils.FontEntry subs = (genrap.pdfgenerator.utils.FontEntry)substitutions.get(fe);

            if (subs == null) {
                return null;
            }

            return tryGetFont(subs);
        }

        /**
         * Returns Helvetica font
         */
        public virtual Font tryGetDefaultFont(bool isBold, bool isItalic) {
            genrap.pdfgenerator.utils.FontEntry fe = new genrap.pdfgenerator.utils.FontEntry("Helvetica", isBold, isItalic);

            Font result = tryGetFont(fe);

            return result;
        }

        /// <summary>
        /// Fonts are visited in HashMap order, not creation order. Each font adds one reference per
        /// charset, and its references stay next to each other in the flat result.
        /// </summary>
        public virtual genrap.pdfgenerator.references.FontReference[] write(genrap.pdfgenerator.utils.TextFileWriter writer, genrap.pdfgenerator.utils.Encryptor encrOrNull) {
            lock (this.@lock) {
                java.util.ArrayList references = new java.util.ArrayList();

                java.util.Iterator it = this.fonts.values().iterator();

                while (it.hasNext()) {
                    T1Font font = (T1Font)it.next();
                    genrap.pdfgenerator.references.FontReference[] refs = font.write(writer, encrOrNull);
                    for (int i = 0; i < refs.Length; ++i) {
                        references.add(refs[i]);
                    }
                }

                return (genrap.pdfgenerator.references.FontReference[])references.toArray(new genrap.pdfgenerator.references.FontReference[references.size()]);
            }
        }

        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone((T1Fonts)this);
            return base.MemberwiseClone();
        }

        public override string ToString() {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString((T1Fonts)this);
        }

    } // T1Fonts
} // namespace
