/*
 * Path and file-dialog helpers: they turn optional paths into name strings, normalise typed paths,
 * force or add a file extension, build extension filters and take the directory part of a path.
 * The methods are independent static functions and keep no state. Extension filters are built by
 * adding entries to ExtensionFilter.EMPTY, and the add helpers return the filter produced by add.
 */
namespace genrap.ui.appLogic.helpers {
    public partial class FileHelper {
        /// <summary>
        /// A null path gives an empty string; otherwise the path text is returned as stored.
        /// </summary>
        public static string getGrsFileName(genrap.ui.compLib.types.FSPath pathOrNull, genrap.ui.lang.Dictionary dictionary) {
            string a;
            if (pathOrNull == null) {
                a = "";
            }
            else {
                a = pathOrNull.getPath();
            }

            return a;
        }
        
        /// <summary>
        /// Same as getGrsFileName: null gives an empty string, otherwise the stored path text.
        /// </summary>
        public static string getUfnFileName(genrap.ui.compLib.types.FSPath pathOrNull, genrap.ui.lang.Dictionary dictionary) {
            string a;
            if (pathOrNull == null) {
                a = "";
            }
            else {
                a = pathOrNull.getPath();
            }

            return a;
        }
        
        /// <summary>
        /// A null path gives the localised label stored under the empty-document key, so an unsaved
        /// report gets that label instead of an empty string.
        /// </summary>
        public static string getRepFileName(genrap.ui.compLib.types.FSPath pathOrNull, genrap.ui.lang.Dictionary dictionary) {
            string a;
            if (pathOrNull == null) {
                a = (string)dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getEmptyDocumentRepName()).get();
            }
            else {
                a = pathOrNull.getPath();
            }

            return a;
        }
        
        /// <summary>
        /// When the text starts with a quote and is longer than two characters, its first and last
        /// characters are removed, so a quoted C:\r.grs loses its quotes. The canonical path is
        /// preferred; if resolving it throws an IOException, the absolute path is returned instead.
        /// </summary>
        public static string tryGetFilePath(string filePath) {
            if (filePath.StartsWith("\"") && filePath.Length > 2) {
                filePath = filePath.Substring(1, filePath.Length - 2);
            }

            try {
                return (new java.io.File(filePath)).getCanonicalPath();
            }
            catch (java.io.IOException) {
            }

            return (new java.io.File(filePath)).getAbsolutePath();
        }
        
        /// <summary>
        /// Returns the path unchanged when its lower-cased text already ends with a dot plus ext.
        /// Otherwise the last extension is replaced, or ext is appended if there is none. For
        /// example, with sep "/" and ext "grs", report.txt becomes report.grs, but my.dir/report
        /// becomes my.dir/report.grs because that dot lies before the last separator.
        /// </summary>
        public static genrap.ui.compLib.types.FSPath fixPathExtension(genrap.ui.compLib.types.FSPath path, string ext, string sep) {
            string a = "." + ext;
            java.lang.StringBuffer b = new java.lang.StringBuffer();
            string c = path.getPath();
            genrap.ui.compLib.types.FSPath aa;
            if (c.ToLower().EndsWith(a, System.StringComparison.Ordinal)) {
                aa = path;
            }
            else {
                int d = c.LastIndexOf('.');
                int e = c.LastIndexOf(sep, System.StringComparison.Ordinal);
                // When sep is absent, e is -1, so any dot counts as the start of an extension.
                if (d != -1 && d > e) {
                    b.append(c.Substring(0, d));
                }
                else {
                    b.append(c);
                }

                b.append(a);
                aa = genrap.ui.compLib.types.FSPath.create(b.ToString());
            }

            return aa;
        }
        
        /// <summary>
        /// Appends a dot and ext when the path has no dot, ends in a dot, or its last dot starts a
        /// "./". So report becomes report.grs and ../report becomes ../report.grs, while report.txt
        /// is left alone.
        /// </summary>
        public static genrap.ui.compLib.types.FSPath appendExtensionIfEmpty(genrap.ui.compLib.types.FSPath path, string ext) {
            string a = path.getPath();
            string b = a.ToLower();
            int c = b.LastIndexOf('.');
            int d = b.LastIndexOf("./", System.StringComparison.Ordinal);
            java.lang.StringBuffer e = new java.lang.StringBuffer();
            e.append(a);
            if (c == -1 || c > b.Length - 2 || c == d) {
                e.append(".");
                e.append(ext);
            }

            return genrap.ui.compLib.types.FSPath.create(e.ToString());
        }
        
        /// <summary>
        /// Builds a filter with one entry holding a single extension under the given description.
        /// </summary>
        public static genrap.ui.compLib.types.ExtensionFilter createSingleExtFilter(string descr, string ext) {
            genrap.ui.compLib.types.Extensions a = new genrap.ui.compLib.types.Extensions();
            a = a.add(ext);
            genrap.ui.compLib.types.ExtensionFilterEntry b = genrap.ui.compLib.types.ExtensionFilterEntry.create(descr, a);
            return genrap.ui.compLib.types.ExtensionFilter.EMPTY.add(b);
        }
        
        /// <summary>
        /// Same as the string overload, with the description read from the model's current value.
        /// </summary>
        public static genrap.ui.compLib.types.ExtensionFilter createSingleExtFilter(ocean.models.Model descr, string ext) {
            genrap.ui.compLib.types.Extensions a = new genrap.ui.compLib.types.Extensions();
            a = a.add(ext);
            string b = (string)descr.get();
            genrap.ui.compLib.types.ExtensionFilterEntry c = genrap.ui.compLib.types.ExtensionFilterEntry.create(b, a);
            return genrap.ui.compLib.types.ExtensionFilter.EMPTY.add(c);
        }
        
        public static genrap.ui.compLib.types.ExtensionFilter createMultipleExtFilter(string descr, genrap.ui.compLib.types.Extensions exts) {
            genrap.ui.compLib.types.ExtensionFilterEntry a = genrap.ui.compLib.types.ExtensionFilterEntry.create(descr, exts);
            return genrap.ui.compLib.types.ExtensionFilter.EMPTY.add(a);
        }
        
        /// <summary>
        /// Adds one single-extension entry to an existing filter and returns the filter that add
        /// produces.
        /// </summary>
        public static genrap.ui.compLib.types.ExtensionFilter addExtension(genrap.ui.compLib.types.ExtensionFilter extFilter, string descr, string ext) {
            genrap.ui.compLib.types.Extensions a = new genrap.ui.compLib.types.Extensions();
            a = a.add(ext);
            genrap.ui.compLib.types.ExtensionFilterEntry b = genrap.ui.compLib.types.ExtensionFilterEntry.create(descr, a);
            extFilter = extFilter.add(b);
            return extFilter;
        }
        
        public static genrap.ui.compLib.types.ExtensionFilter addExtensions(genrap.ui.compLib.types.ExtensionFilter extFilter, string descr, genrap.ui.compLib.types.Extensions exts) {
            genrap.ui.compLib.types.ExtensionFilterEntry a = genrap.ui.compLib.types.ExtensionFilterEntry.create(descr, exts);
            extFilter = extFilter.add(a);
            return extFilter;
        }
        
        /// <summary>
        /// An existing directory is returned as is; otherwise everything before the last separator
        /// is kept. The backslash is checked first, so in a path with both kinds the cut is at the
        /// last backslash. A separator only at index 0, or none at all, gives an empty string; for
        /// example, C:\docs\r.grs gives C:\docs.
        /// </summary>
        public static string getDirName(string s) {
            string a;
            if (isDirectory(s)) {
                a = s;
            }
            else {
                string b = "";
                int c = -1;
                if (s.LastIndexOf('\\') > 0) {
                    c = s.LastIndexOf('\\');
                }
                else {
                    if (s.LastIndexOf('/') > 0) {
                        c = s.LastIndexOf('/');
                    }
                }

                if (c != -1) {
                    b = s.Substring(0, c);
                }

                a = b;
            }

            return a;
        }

        /// <summary>
        /// True when the path names an existing directory on disk.
        /// </summary>
        private static bool isDirectory(string s) {
            return new java.io.File(s).isDirectory();
        }
    }
}
