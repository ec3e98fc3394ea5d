/*
 * Writes a converted HTML page to disk together with its image files. generateHtml first saves the
 * page text; only if that works and the page has plain or vector images does it create a folder
 * with the given name next to the page, render every vector image to binary through the chart
 * factory, and save each image into that folder under its own name. Failures come back as
 * HtmlResult or HtmlDetailResult values carrying a path or message rather than as exceptions,
 * while unexpected variants throw via Err.errM.
 */
using ocean.common;
using ocean.fileaccess;
using schema.runtime.datatypes;
using genrap.logic.intf;
using genrap.logic.intf.appliers;
using genrap.logic.intf.types;
using genrap.renderschema;
using genrap.ui.appLogic.mgrs.types;
using genrap.ui.brireRelmpLib.@base;
using java.io;

namespace genrap.ui.appLogic.mgrs.operations {
    public class HtmlUtil {
        /// <summary>
        /// Strips the last extension from the file name and appends _files: report.html gives
        /// report_files, a.b.html gives a.b_files, and a name without a dot such as report gives
        /// report_files.
        /// </summary>
        public static string getHtmlImageDir(FSPath htmlPath) {
            string name = new java.io.File(htmlPath.getPath()).getName();
            Err.errN(name);
            int index = name.LastIndexOf('.');
            if (index != -1) {
                name = name.Substring(0, index);
            }
            return name + "_" + "files";
        }

        public static HtmlDetailResult generateHtml(HTMLPage htmlPage, ChartFactory chartFactory, FSPath htmlPath, string imgsDirName, FontMS fms) {
            java.io.File outFile = new java.io.File(htmlPath.getPath());
            HtmlResult htmlResult = saveFile(htmlPage.getContent(), outFile);
            if (htmlResult.isOK()) {
                // A page with no images skips folder creation entirely, so no folder is made for
                // it.
                if (containsExternalFiles(htmlPage)) {
                    java.io.File imgsDir = tryEnsureImgsDirExists(outFile, imgsDirName);
                    if (null == imgsDir) {
                        // The error reports the full folder path, built from the page's parent
                        // directory and the folder name.
                        java.io.File faultyDir = new java.io.File(outFile.getParent(), imgsDirName);
                        string name = faultyDir.ToString() + "";
                        return HtmlDetailResult.createDirCreateError(name);
                    }
                    else {
                        // Images are saved only after the folder exists; the first failing image
                        // stops the loop, and images saved before it stay on disk.
                        HTMLImages images = getAllImages(htmlPage, chartFactory, fms);
                        HtmlResult imagesResult = saveImages(images, imgsDir);
                        if (imagesResult.isOK()) {
                        }
                        else {
                            if (imagesResult.isError()) {
                                return HtmlDetailResult.createImageSaveError(imagesResult.asError());
                            }
                            else {
                                throw Err.errM(imagesResult);
                            }
                        }
                    }
                }
            }
            else {
                if (htmlResult.isError()) {
                    return HtmlDetailResult.createFileSaveError(htmlResult.asError());
                }
                else {
                    throw Err.errM(htmlResult);
                }
            }
            return HtmlDetailResult.createOK();
        }

        private static HTMLImages getAllImages(HTMLPage htmlPage, ChartFactory chartFactory, FontMS fms) {
            HTMLVectorImages vectorImages = htmlPage.getVectorImages();
            HTMLImages images = htmlPage.getImages();
            HTMLImages result;
            if (vectorImages.size() == 0) {
                result = images;
            }
            else {
                for (int i = 0; i < vectorImages.size(); i++) {
                    HTMLVectorImage vectorImage = vectorImages.get(i);
                    // Each vector image is rendered to binary with the font settings and added
                    // under its own name after the existing images; the value returned by add is
                    // kept.
                    SchemaBinary content = chartFactory.renderAsBlob(vectorImage.getImage(), fms);
                    images = images.add(HTMLImage.create(content, vectorImage.getName()));
                }
                result = images;
            }
            return result;
        }

        private static bool containsExternalFiles(HTMLPage htmlPage) {
            return htmlPage.getImages().size() > 0 || htmlPage.getVectorImages().size() > 0;
        }

        private static HtmlResult saveImages(HTMLImages images, java.io.File imgsDir) {
            for (int i = 0; i < images.size(); i++) {
                HTMLImage image = images.get(i);
                // File names come straight from the image names, so two images with the same name
                // write to the same file.
                HtmlResult result = saveImage(image.getData(), new java.io.File(imgsDir, image.getName()));
                if (result.isOK()) {
                }
                else {
                    if (result.isError()) {
                        return result;
                    }
                    else {
                        throw Err.errM(result);
                    }
                }
            }
            return HtmlResult.createOK();
        }

        private static java.io.File tryEnsureImgsDirExists(java.io.File outFile, string imgsDirName) {
            string outDirName = outFile.getParent();
            Err.errN(outDirName);
            java.io.File applicationDir = new java.io.File(outDirName);
            java.io.File imgsDir = new java.io.File(applicationDir, imgsDirName);
            // Returns null when the path exists but is not a folder, or when mkdir fails; mkdir
            // creates only the last level, which is enough here because the parent already holds
            // the page just written.
            if (!imgsDir.isDirectory() && (imgsDir.exists() || !imgsDir.mkdir())) {
                return null;
            }
            return imgsDir;
        }

        private static HtmlResult saveImage(SchemaBinary data, java.io.File file) {
            FileOutStreamOption output = FileStreamManager.getFileOutStreamOption(file);
            if (output.isFileOutputStream()) {
                java.io.FileOutputStream outStream = output.asFileOutputStream();
                try {
                    outStream.write(data.get());
                    outStream.close();
                }
                catch (IOException e) {
                    IOException ex = e;
                    e.printStackTrace();
                    // The message joins the file path and the exception text with a space.
                    return HtmlResult.createError(file + " " + ex.getMessage());
                }
            }
            else {
                if (output.isError()) {
                    return HtmlResult.createError(output.asError());
                }
                else {
                    throw Err.errM(output);
                }
            }
            return HtmlResult.createOK();
        }

        private static HtmlResult saveFile(string html, java.io.File outFile) {
            FileOutStreamOption output = FileStreamManager.getFileOutStreamOption(outFile);
            FileOutputStream outStream = null;
            if (output.isFileOutputStream()) {
                outStream = output.asFileOutputStream();
            }
            else {
                if (output.isError()) {
                    return HtmlResult.createError(output.asError());
                }
                else {
                    throw Err.errM(output);
                }
            }
            try {
                BufferedWriter outWriter = new java.io.BufferedWriter(ocean.common.FileWriter.createUTF8Writer(outStream));
                outWriter.write(html);
                outWriter.close();
            }
            catch (UnsupportedEncodingException unsupportedEncoding) {
                string errorMessage = unsupportedEncoding.getMessage();
                return HtmlResult.createError(errorMessage == null ? "" : errorMessage);
            }
            catch (IOException io) {
                string errorMessage = io.getMessage();
                return HtmlResult.createError(errorMessage == null ? "" : errorMessage);
            }
            return HtmlResult.createOK();
        }
    }
}
