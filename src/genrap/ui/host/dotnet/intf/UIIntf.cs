/*
 * Static entry points that let a .NET host open the report designer and turn report files into
 * printouts, previews, PDF, PostScript, XLS, RTF and HTML output. Each public method builds the
 * pieces it needs for that call: font metrics, an ODDL data source wrapped around the caller's
 * DataSource, a file-operations handler whose errors go through the caller's Dictionary, and a UI
 * Dictionary chosen by createDictionary. When a parent Form is given, it also builds an image set
 * and a component factory. It then hands these to DesignerComp, PrintoutPreparer, PrintAndPreview
 * or a format generator. Private repack helpers copy the host's configuration types field by field
 * into the matching library types. The class has no fields. Methods that wrap the caller's
 * DataSource themselves close that wrapper before returning normally.
 */
using System;
using java.io;
using genrap.config.ui.types;
using genrap.convertschema;
using genrap.reportschema.document;
using genrap.ui.host.dotnet.fileop;
using genrap.ui.host.dotnet.fmtr;
using genrap.ui.host.dotnet.intf.helpers;
using genrap.ui.host.dotnet.intf.types;
using genrap.ui.host.dotnet.registration;
using genrap.ui.host.@base.images;
using genrap.ui.host.resources;
using genrap.ui.appLogic.fmtr;
using genrap.ui.appLogic.intf;
using genrap.ui.appLogic.intf.converter;
using genrap.ui.appLogic.intf.converter.xls;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.dotnet.intf;
using genrap.ui.framework;
using genrap.ui.brireRelmpLib.dotnet.intf;
using genrap.ui.appLogic.main;
using genrap.ui.brireRelmpLib.@base;
using genrap.ui.host.converter.xls;
using genrap.registration.types;
using genrap.ui.appLogic.api;
using System.Windows.Forms;
using genrap.lang;
using genrap.logic.intf;
using genrap.logic.intf.appliers;
using genrap.logic.intf.types;
using genrap.odl.intf;
using genrap.odl.intf.types.query;
using genrap.pdfgenerator.elements;
using genrap.pdfgenerator.errors;
using genrap.pdfgenerator.types;
using genrap.psgenerator.factory;
using genrap.psgenerator.intf;
using genrap.renderschema;
using genrap.reportschema.fileFormat;
using ocean.common;
using ocean.models;

namespace genrap.ui.host.dotnet.intf
{

public class UIIntf
{
  /// <summary>
  /// Maps the optional entity and attribute list into an InitReport and opens the designer with the
  /// full argument set. With a null entity the initial report passed on is null, so DesignerComp
  /// gets only grsOrNull and the other inputs.
  /// </summary>
  public static DesignerComp runDesigner(EntityWithAttrs entityWithAttrsOrNull, byte[] grsOrNull, 
      byte[] ufnDataOrNull, DesignerHandler handler,
      DataSource server, RSQueryArgs queryArgs, String privilegeGroupOrNull, 
      String langNameOrNull, bool userMode, String[] ttfPathsOrNull,
      bool checkRegistration, Dictionary dict, ExternalUIState externalUIState)
  {
    InitReport initReportOrNull = null;
    if (entityWithAttrsOrNull != null)
    {
      initReportOrNull = map(entityWithAttrsOrNull);
    }
    return DesignerComp.createDesignerComp(initReportOrNull, grsOrNull, 
        ufnDataOrNull, handler, server, queryArgs, privilegeGroupOrNull, 
        langNameOrNull, userMode, ttfPathsOrNull, checkRegistration, dict, externalUIState);
  }

  /// <summary>
  /// This overload ignores any entity. emptyReport chooses a blank InitReport from Helpers, and it
  /// is also forwarded, with readOnlyParamsMode and retrieveWholeSchema, to the longer
  /// createDesignerComp overload.
  /// </summary>
  public static DesignerComp runDesigner(byte[] grsOrNull, byte[] ufnDataOrNull, DesignerHandler handler,
      DataSource server, RSQueryArgs queryArgs, String privilegeGroupOrNull, String langNameOrNull, bool userMode,
      String[] ttfPathsOrNull, bool checkRegistration, Dictionary dict, ExternalUIState externalUIState,
      bool readOnlyParamsMode, bool retrieveWholeSchema, bool emptyReport)
  {
    // With emptyReport false the initial report is null, so the designer gets only the GRS bytes,
    // if any.
    InitReport initReportOrNull = emptyReport ? Helpers.createBlankInitReport() : null;
    return DesignerComp.createDesignerComp(initReportOrNull, grsOrNull, 
        ufnDataOrNull, handler, server, queryArgs, privilegeGroupOrNull, 
        langNameOrNull, userMode, ttfPathsOrNull, checkRegistration, dict, externalUIState, 
        readOnlyParamsMode, retrieveWholeSchema, emptyReport);
  }

  /// <summary>
  /// Turns an entity-with-attributes selection into a content InitReport. Without a parameter name
  /// the content type is a simple list. With one, for example paramName "id", it becomes a form
  /// keyed on "id". Both cases use the same entity and attribute list, and value and entity
  /// parameters are always the EMPTY sets.
  /// </summary>
  private static InitReport map(EntityWithAttrs entityWithAttrs)
  {
    String paramName = entityWithAttrs.tryGetParamName();
    String entity = entityWithAttrs.getEntity();
    // The attribute names are converted from the logic-layer StringArray to the report-schema
    // StringArray, which is the type InitReportContent.create takes.
    genrap.reportschema.document.StringArray attrs = map(entityWithAttrs.getAttrs());
    InitReportType initReportType;
    if (paramName == null)
    {
      initReportType =
          InitReportType.createContent(InitReportContent.create(entity, attrs,
              InitReportContentType.createSimpleList()));
    }
    else
    {
      initReportType =
          InitReportType.createContent(InitReportContent.create(entity, attrs,
              InitReportContentType.mkForm(paramName)));
    }
    return InitReport.create(initReportType, InitReportValueParams.EMPTY, InitReportEntityParams.EMPTY);
  }

  /// <summary>
  /// Copies elements in index order onto the report-schema EMPTY array, storing each add's return
  /// value back into res. A zero-length input returns EMPTY itself. For input ["a","b"] the loop
  /// runs twice and yields EMPTY.add("a").add("b").
  /// </summary>
  private static genrap.reportschema.document.StringArray map(genrap.logic.intf.appliers.StringArray array)
  {
    genrap.reportschema.document.StringArray res = genrap.reportschema.document.StringArray.EMPTY;
    for (int i = 0; i < array.size(); i++)
    {
      res = res.add(array.get(i));
    }
    return res;
  }

  /// <summary>
  /// Shorter overload that forwards to the entity-based runDesigner with no TrueType font paths and
  /// registration checking switched on.
  /// </summary>
  public static DesignerComp runDesigner(EntityWithAttrs entityWithAttrsOrNull, byte[] grsOrNull, 
      byte[] ufnDataOrNull, DesignerHandler handler,
      DataSource server, RSQueryArgs queryArgs, String privilegeGroupOrNull, 
      String langNameOrNull, bool userMode, Dictionary dict, 
      ExternalUIState externalUIState)
  {
    return runDesigner(entityWithAttrsOrNull, grsOrNull, ufnDataOrNull,
        handler, server, queryArgs, privilegeGroupOrNull, langNameOrNull, userMode,
        null, true, dict, externalUIState);
  }

  /// <summary>
  /// Opens the designer from GRS bytes alone. It passes no initial report argument and no userMode,
  /// font-path or registration arguments.
  /// </summary>
  public static DesignerComp runDesignerInFrame(byte[] grsDataOrNull,
        byte[] ufnDataOrNull, DesignerHandler handler,
	DataSource server, RSQueryArgs queryArgs, String privilegesGroupOrNull,
	String langNameOrNull, Dictionary dict, 
	ExternalUIState externalUIState)
  {
    return DesignerComp.createDesignerComp(grsDataOrNull, ufnDataOrNull,
        handler, server, queryArgs, privilegesGroupOrNull, langNameOrNull, 
        dict, externalUIState);
  }

  /// <summary>
  /// Like the frame variant but built from an optional entity instead of GRS bytes. The entity goes
  /// through the same map as runDesigner.
  /// </summary>
  public static DesignerComp runDesignerInApplet(EntityWithAttrs
      entityWithAttrsOrNull, byte[] ufnDataOrNull,DesignerHandler handler,
      DataSource server, RSQueryArgs queryArgs, String privilegesGroupOrNull,
          String langNameOrNull, Dictionary dict,
          ExternalUIState externalUIState)
  {
    InitReport initReportOrNull = null;
    if (entityWithAttrsOrNull != null)
    {
      initReportOrNull = map(entityWithAttrsOrNull);
    }

    return DesignerComp.createDesignerComp(initReportOrNull,
        ufnDataOrNull, handler, server, 
        queryArgs, privilegesGroupOrNull,
        langNameOrNull, dict, externalUIState);
  }

  /// <summary>
  /// Builds a PrintDoc from a GRS file with no UI parent. The caller's DataSource is wrapped in a
  /// new ODDL data source that this method owns. User functions come from ufnDataOrNull under the
  /// privileges group via DesignerComp.tryCreateUfn, with errors reported through the caller's
  /// Dictionary.
  /// </summary>
  public static PrintDoc preparePrintout(File grsFile,
      DataSource server, RSQueryArgs queryArgs, 
      byte[] ufnDataOrNull, String privilegesGroupOrNull,
      String langNameOrNull, Dictionary dictStruct, ExternalUIState externalUIState)
  {
        FontMS fontMS = Helpers.createFontMS();
	ODDLDataSource dataSource = Helpers.createDataSource(server);
        GenrapUfn genrapUfn = DesignerComp.tryCreateUfn(ufnDataOrNull, 
            privilegesGroupOrNull,new ErrorImpl(dictStruct));
	FileOperationsHandler fileOperationsHandler
	     = new FileOperationsHandlerImpl(new ErrorImpl(dictStruct));
        // UI labels for the requested language, falling back as createDictionary does.
        genrap.ui.lang.Dictionary dict = createDictionary(langNameOrNull, dictStruct);

        PrintDoc res = PrintoutPreparer.prepare
            (fileOperationsHandler,
             FSPath.create(grsFile.getAbsolutePath()),
	     dataSource, fontMS,
	     queryArgs, genrapUfn, 
	     dict, dictStruct, externalUIState);

        // The wrapper was opened here, so it is closed once prepare returns and before the
        // PrintDoc is handed back.
        dataSource.close();

        return res;
  }

  /// <summary>
  /// Takes an already built ODDLDataSource from the caller and never closes it, so the caller keeps
  /// ownership. A null parent form gives the same headless prepare call as the other overload. A
  /// form is wrapped in a ParentComp, and prepare also gets a component factory and the UI queue.
  /// </summary>
  public static PrintDoc preparePrintout(File grsFile,
      ODDLDataSource dataSource, RSQueryArgs queryArgs, 
      Form parentOrNull, String langNameOrNull, 
      byte[] ufnDataOrNull, String privilegesGroupOrNull, 
      Dictionary dictStruct, ExternalUIState externalUIState)
  {
	FontMS fontMS = Helpers.createFontMS();
        GenrapUfn genrapUfn = DesignerComp.tryCreateUfn(ufnDataOrNull, 
            privilegesGroupOrNull,new ErrorImpl(dictStruct));
        // The icons come from externalUIState, so the image set and the factory follow the host's
        // icon mappings.
        ImageSet imageSet = createImageSet(externalUIState.getIcons());
        CompsFactory compsFactory = createCompsFactory(imageSet);

	FileOperationsHandler fileOperationsHandler
	     = new FileOperationsHandlerImpl(new ErrorImpl(dictStruct));

	PrintDoc res;
        genrap.ui.lang.Dictionary dict = createDictionary(langNameOrNull, dictStruct);
	if (parentOrNull == null)
	{
	  res = PrintoutPreparer.prepare(fileOperationsHandler,
	     FSPath.create(grsFile.getAbsolutePath()),
	     dataSource, fontMS,
	     queryArgs, genrapUfn, dict,
             dictStruct, externalUIState);
	}
	else
	{
	  // The WinForms form is wrapped in ParentComp, the parent type this prepare overload takes.
	  ParentComp parent = new ParentComp(parentOrNull);
	  res = PrintoutPreparer.prepare(fileOperationsHandler,
	     FSPath.create(grsFile.getAbsolutePath()),
	     dataSource, fontMS,
	     queryArgs, parent, compsFactory, dict,
             dictStruct, genrapUfn, externalUIState,
             UIQueue.INSTANCE);
	}
        return res;
  }

  /// <summary>
  /// Previews through printOrPreview with print set to false, using title and the given form as
  /// parent.
  /// </summary>
  public static void preview(PrintDoc pdoc, String title, Form parent,
	String langNameOrNull, Dictionary dictStruct, IconMappings icons)
  {
    printOrPreview(pdoc, title, parent, false, langNameOrNull, dictStruct, icons);
  }

  /// <summary>
  /// Builds a preview from explicit printer settings without a parent form and returns the
  /// CompHandle from PrintAndPreview.createPreview. The host settings are repacked into the
  /// brireRelmpLib PrinterSettings first.
  /// </summary>
  public static CompHandle previewEx(PrinterSettings settings, PrintDoc pdoc,
	String langNameOrNull, Dictionary dictStruct, IconMappings icons)
  {
        FontMS fontMS = Helpers.createFontMS();

        ImageSet imageSet = createImageSet(icons);
        CompsFactory compsSet = createCompsFactory(imageSet); 
        BrireRelmpsFactory brireRelmpsSet
            = WinFormsBrireRelmpsFactory.createCompsFactory();

        genrap.ui.lang.Dictionary dict = createDictionary(langNameOrNull, dictStruct);

        return PrintAndPreview.createPreview(repackSettings(settings), pdoc, fontMS, 
         compsSet, brireRelmpsSet, dict,
	 imageSet, UIQueue.INSTANCE, icons);
  }
  
  /// <summary>
  /// Prints through printOrPreview with print set to true. Only the title reaches the printer
  /// settings, as the job name.
  /// </summary>
  public static void print(PrintDoc pdoc, String title, Form parent,
      String langNameOrNull, Dictionary dictStruct, IconMappings icons)
  {
    printOrPreview(pdoc, title, parent, true, langNameOrNull, dictStruct, icons);
  }

  /// <summary>
  /// Prints with caller-supplied settings and a closing Proc that is handed on to
  /// PrintAndPreview.print. There is no language argument: createDictionary gets null, so labels
  /// come from the "en" entry or are empty. The ParentComp is built without a form.
  /// </summary>
  public static void printEx(PrinterSettings settings, PrintDoc pdoc,
      Proc closing, Dictionary dictStruct, IconMappings icons)
  {
    FontMS fontMS = Helpers.createFontMS();

    ImageSet imageSet = createImageSet(icons);
    CompsFactory compsSet = createCompsFactory(imageSet); 
    BrireRelmpsFactory brireRelmpsSet 
	     = WinFormsBrireRelmpsFactory.createCompsFactory();

    genrap.ui.lang.Dictionary dict = createDictionary(null, dictStruct);

    PrintAndPreview.print(repackSettings(settings), pdoc, fontMS,
        compsSet, brireRelmpsSet, new ParentComp(), dict,
	closing, imageSet);
  }

  /// <summary>
  /// Shared body of preview and print. Both branches use the same fonts, factories, parent and
  /// dictionary. Printing builds PrinterSettings that carry only the title as job name and passes
  /// null as the closing Proc. Previewing passes the title, true, the UI queue and the icons.
  /// </summary>
  private static void printOrPreview(PrintDoc pdoc, String title, Form parent, bool print,
	String langNameOrNull, Dictionary dictStruct, IconMappings icons) 
  {
	FontMS fontMS = Helpers.createFontMS();

        ImageSet imageSet = createImageSet(icons);
        CompsFactory compsSet = createCompsFactory(imageSet); 
        BrireRelmpsFactory brireRelmpsSet 
	     = WinFormsBrireRelmpsFactory.createCompsFactory();
        ParentComp parentComp = new ParentComp(parent);

        genrap.ui.lang.Dictionary dict = createDictionary(langNameOrNull, dictStruct);

    if (print)
    {
      PrinterSettings printerSettings = mkEmptyPrinterSettings(title);
      PrintAndPreview.print(repackSettings(printerSettings), pdoc, fontMS,
          compsSet, brireRelmpsSet, parentComp, dict,
	  null, imageSet);
    }
    else
    {
      PrintAndPreview.preview(pdoc, fontMS,
          compsSet, brireRelmpsSet, parentComp, title, dict,
  	  imageSet, true, UIQueue.INSTANCE, icons);
    }
  }

  /// <summary>
  /// Synchronous PDF export to outFile. An ok code returns at once; an error code becomes an
  /// exception carrying the error's ToString text.
  /// </summary>
  public static void generatePDF(PrintDoc pdoc, File outFile)
  {
    PDFGenerator generator = new PDFGenerator(pdoc, null);
    PDFReturnCode res = generator.generate(outFile.getAbsolutePath());

    if (res.isOk())
    {
      return;
    }

    if (res.isError())
    {
      throw Err.err(((object)res.asError()).ToString());
    }
  }

  /// <summary>
  /// Starts PDF generation through PdfGenerator.generateAsync with repacked printer settings and a
  /// Windows chart factory. The closing Proc is forwarded to generateAsync as given.
  /// </summary>
  public static void generatePDFEx(File outFile, PrinterSettings settings,
		  PrintDoc pdoc, Proc closing) 
  {
	ChartFactory winChartFactory = WinChartFactory.create();
	PdfGenerator.generateAsync(outFile.getAbsolutePath(), repackSettings(settings), 
        pdoc, winChartFactory, closing);

  }

  /// <summary>
  /// Same as the overload above, plus PDF security options that repack builds from config.
  /// </summary>
  public static void generatePDFEx(File outFile, PrinterSettings settings,
		  PrintDoc pdoc, Proc closing, PDFConfiguration config) 
  {
	ChartFactory winChartFactory = WinChartFactory.create();
	PdfGenerator.generateAsync(outFile.getAbsolutePath(),repackSettings(settings), 
        pdoc, winChartFactory, closing, repack(config));

  }

  /// <summary>
  /// Copies the owner and user passwords and the printing, content-modifying, copying and
  /// annotation-modifying permissions, in that order, into PDFOptions.create.
  /// </summary>
  private static PDFOptions repack(PDFConfiguration c)
  {
    return PDFOptions.create(c.getOwnerPassword(), 
        c.getUserPassword(),
        c.getAllowPrinting(),
        c.getAllowContentModifying(),
        c.getAllowCopying(),
        c.getAllowAnnotationsModifying());
  }
  
  /// <summary>
  /// Writes PostScript for pdoc to the absolute path of outFile, using a generator that the factory
  /// builds from the repacked PS configuration.
  /// </summary>
  public static void generatePS(File outFile, PrinterSettings settings, PrintDoc pdoc,
                  Proc closing, PSGenConfig psGenConf)
  {
    String path = outFile.getAbsolutePath();
    Err.errN(path);
    PSGenerator psGenerator 
	   = PSGeneratorFactory.create(repack(psGenConf));
     psGenerator.generateTo(pdoc, path);
  } 
  
  /// <summary>
  /// Translates the host PS config into the psgenerator one. The gradient type is matched case by
  /// case: none and shades map directly, function carries asFunction's value across, and any other
  /// case throws via Err.errM. The compression and per-page font embedding flags are copied
  /// unchanged.
  /// </summary>
  private static genrap.psgenerator.conf.PSGenConfig repack(PSGenConfig config)
  {
    PSGradientType inner = config.getGradientGeneration();
    genrap.psgenerator.conf.PSGradientType gType;
    if (inner.isNone())
    {
      gType = genrap.psgenerator.conf.PSGradientType.createNone();
    }
    else if (inner.isShades())
    {
      gType = genrap.psgenerator.conf.PSGradientType.createShades();
    }
    else if (inner.isFunction())
    {
      gType = genrap.psgenerator.conf.PSGradientType.createFunction(inner.asFunction());
    }
    else
    {
      throw Err.errM(inner);
    }
    return genrap.psgenerator.conf.PSGenConfig.create(config.getEnableDeflateCompression(),
            config.getEmbedFontsOnEachPage(), gType);
  }
 
  
  /// <summary>
  /// Picks UI labels in three steps: the entry named langNameOrNull, then the entry under "en",
  /// then empty labels from DictionaryFunc. A null language skips the first step. For example, "de"
  /// missing but "en" present gives the "en" labels, and neither present gives empty labels. The
  /// labels are wrapped in a SimpleModel whose model backs the returned ui.lang Dictionary.
  /// </summary>
  private static genrap.ui.lang.Dictionary createDictionary(String langNameOrNull, Dictionary dict)
  {
    // plDE holds the fallback entry; it is looked up once and reused by both branches.
    DictionaryEntry plDE = dict.tryGet("en");
    DictLabels labels;
    if (langNameOrNull == null)
    {
      if (plDE != null)
      {
	  labels = plDE.getLabels();
      }
      else
      {
	  labels = DictionaryFunc.createEmptyLabels();
      }
    }
    else
    {
      DictionaryEntry de = dict.tryGet(langNameOrNull);
      if (de != null)
      {
	  labels = de.getLabels();
      }
      else
      {
        if (plDE != null)
        {
  	  labels = plDE.getLabels();
        }
	else
	{
	  labels = DictionaryFunc.createEmptyLabels();
        }
      }
    }
    SimpleModel simpleModel = new SimpleModel(labels);
    return new genrap.ui.lang.Dictionary(simpleModel.getModel());
  }

  /// <summary>
  /// Combines the images, 32x32 images, cursors, icons and application images from Images with the
  /// host's icon mappings, converted by IconMappingHelperFunc, into one ImageSet.
  /// </summary>
  private static ImageSet createImageSet(IconMappings icons)
  {
        System.Drawing.Image[] imagesTEMP = Images.getImages();
        System.Drawing.Image[] images32x32TEMP = Images.getImages32x32();
        Cursor[] cursorsTEMP = Images.getCursors();
        System.Drawing.Image[] appImagesTEMP = Images.getAppImages();
        return FrameworkCreator.createImageSet(imagesTEMP, images32x32TEMP, 
		cursorsTEMP, Images.getIcons(), appImagesTEMP, IconMappingHelperFunc.convert(icons));
  }

  /// <summary>
  /// Builds the WinForms component factory over the given images using system font metrics. The
  /// numeric arguments are fixed here and the same for every caller.
  /// </summary>
  private static CompsFactory createCompsFactory(ImageSet imageSet)
  {
    FontsMetrics fms = FmtrFactory.createSystemFontsMetrics();

    return WinFormsCompsFactory.createCompsFactory(imageSet,
	1, fms.getFontMS(65536), 0);    
  }

  /// <summary>
  /// Returns a fixed string compiled into the class; nothing is read at run time.
  /// </summary>
  public static String getVersion()
  {
    return "cur12_200612211010_dotnet";
  }

  /// <summary>
  /// Returns true only when the registration data says registered. No-need-to-register,
  /// unregistered and a failed lookup all give false. A data or result case outside these throws
  /// via Err.errM.
  /// </summary>
  public static bool isGenRapRegistered()
  {
    RegistrationHandlerImpl handler = new RegistrationHandlerImpl();
    RegistrationDataOrError rdoe = handler.getRegistrationData();
    if (rdoe.isData())
    {
      RegistrationData registrationData = rdoe.asData();
      if (registrationData.isNoNeedToRegister())
      {
        return false;
      }
      else if (registrationData.isRegistered())
      {
        return true;
      }
      else if (registrationData.isUnregistered())
      {
        return false;
      }
      else
      {
        throw Err.errM(registrationData);
      }
    } else if (rdoe.isError())
    {
      return false;
    }
    else
    {
      throw Err.errM(rdoe);
    }
  }

  /// <summary>
  /// Field-by-field copy of the host PrinterSettings into the brireRelmpLib type. It copies the job
  /// name, then the optional device name, page range, duplex, copies and sort-copies values, each
  /// passed as its tryGet result.
  /// </summary>
  private static genrap.ui.brireRelmpLib.types.PrinterSettings repackSettings(PrinterSettings s)
  {
    return (genrap.ui.brireRelmpLib.types.PrinterSettings.create(s.getJob(), s.tryGetDeviceName(), 
                    s.tryGetPrintFromPage(), s.tryGetPrintToPage(), s.tryGetDuplex(), s.tryGetCopies(), s.tryGetSortCopies()));
  }

  /// <summary>
  /// Settings with a job name and every optional field null.
  /// </summary>
  private static PrinterSettings mkEmptyPrinterSettings(string jobName)
  {
    return PrinterSettings.create(jobName, null, null, null, null, null, null);
  }

  /// <summary>
  /// XLS export with an optional parent form. prepareConvertCell turns the GRS file into a cell
  /// result, either headless or with a ParentComp and component factory. XlsSheetRenderer then
  /// renders that result to outFile.
  /// </summary>
  public static void generateXLS(File grsFile, DataSource dataSrc,
      RSQueryArgs queryArgs, File outFile, Form parentOrNull, 
      String langNameOrNull, Dictionary dictStruct, ExternalUIState externalUIState)
  {
    ODDLDataSource dataSource = Helpers.createDataSource(dataSrc);
    FontMS fontMS = Helpers.createFontMS();
    String path = grsFile.getAbsolutePath();
    Err.errN(path);

    FileOperationsHandler fileOperationsHandler
	     = new FileOperationsHandlerImpl(new ErrorImpl(dictStruct));

    genrap.ui.lang.Dictionary dict = createDictionary(langNameOrNull, dictStruct);
    ConvertCellResult res;
    if (parentOrNull == null)
    {
      res = PrintoutPreparer.prepareConvertCell(fileOperationsHandler,
          FSPath.create(path),
	  dataSource, fontMS,
		    queryArgs, dict, dictStruct, externalUIState);
    }
    else
    {
      ParentComp parent = new ParentComp(parentOrNull);
      // The image set and factory are built only when a parent form exists.
      ImageSet imageSet = createImageSet(externalUIState.getIcons());
      CompsFactory compsFactory = createCompsFactory(imageSet);
      res = PrintoutPreparer.prepareConvertCell(fileOperationsHandler,
              FSPath.create(path),
	      dataSource,
	      fontMS,
	      queryArgs,
	      parent,
	      compsFactory,
	      dict, dictStruct, externalUIState, UIQueue.INSTANCE);
    }

    // A data error closes the wrapper and then throws a fixed message.
    if (res.isDataError())
    {
      dataSource.close();
      throw Err.err("Error during retrieving data");
    }

    // On success the sheet is rendered first and the data source closed afterwards. A render error
    // is thrown with the renderer's message after the close.
    if (res.isOk())
    {
      XlsSheetRendererIntf renderer = new XlsSheetRenderer();
      String outPath = outFile.getAbsolutePath();
      Err.errN(outPath);
      XlsResult xlsRes = renderer.renderSheet(res.asOk(),
		      outPath);

      dataSource.close();

      if (xlsRes.isOK())
      {
        return;
      }

      if (xlsRes.isError())
      {
        throw Err.err(xlsRes.asError());
      }
    }
    else
    {
      // Any result that is neither a data error nor ok throws via Err.errM.
      throw Err.errM(res);
    }
  }

  /// <summary>
  /// RTF export without a parent form. Both paths go through getPath, so each is made absolute and
  /// wrapped as a logic-layer FSPath before generateRtf sees it. Charts, barcodes and images use
  /// the Windows factories and the converter created here.
  /// </summary>
  public static void generateRTF(File grsFile, DataSource dataSrc,
      RSQueryArgs queryArgs, File outFile, String[] ttfPathsOrNull,
      String langNameOrNull, Dictionary dictStruct, ExternalUIState externalUIState)
  {
    FontMS fontMS = Helpers.createFontMS();
    ODDLDataSource dataSource = Helpers.createDataSource(dataSrc);
    FileOperationsHandler fileOperationsHandler
       = new FileOperationsHandlerImpl(new ErrorImpl(dictStruct));
    WinChartFactory winChartFactory = WinChartFactory.create();
    WinBarcodeFactory winBarcodeFactory = WinBarcodeFactory.create();
    ImageFormatConverterImpl converter = new ImageFormatConverterImpl();
    genrap.ui.lang.Dictionary dict = createDictionary(langNameOrNull, dictStruct);

    // The try/finally closes the data source even if RTF generation throws. The overloads that
    // take a parent form do the same.
    try 
    {
      PrintoutPreparer.generateRtf(fileOperationsHandler,
        getPath(grsFile), dataSource, fontMS, 
               queryArgs, 
                winChartFactory, winBarcodeFactory, getPath(outFile), 
               dict, converter, dictStruct, externalUIState);

    }
    finally
    {
      dataSource.close();
    }
  }

  
  /// <summary>
  /// RTF export with an optional parent form. Both absolute paths are computed up front. The
  /// headless branch still builds its FSPaths through getPath. The parent branch wraps the strings
  /// with FSPath.create and adds a ParentComp, a component factory and the UI queue.
  /// </summary>
  public static void generateRTF(File grsFile, DataSource dataSrc,
      RSQueryArgs queryArgs, File outFile, Form parentOrNull,
      String[] ttfPathsOrNull,  String langNameOrNull, Dictionary dictStruct, 
      ExternalUIState externalUIState)
  {
    ODDLDataSource dataSource = Helpers.createDataSource(dataSrc);
    FontMS fontMS = Helpers.createFontMS();
    WinChartFactory winChartFactory = WinChartFactory.create();
    WinBarcodeFactory winBarcodeFactory = WinBarcodeFactory.create();
    ImageFormatConverterImpl converter = new ImageFormatConverterImpl();
    
    String path = grsFile.getAbsolutePath();
    Err.errN(path);
    String outFilePath = outFile.getAbsolutePath();      
    Err.errN(outFilePath);

    FileOperationsHandler fileOperationsHandler
       = new FileOperationsHandlerImpl(new ErrorImpl(dictStruct));
    genrap.ui.lang.Dictionary dict = createDictionary(langNameOrNull, dictStruct);
    try
    {
    if (parentOrNull == null)
    {
        PrintoutPreparer.generateRtf(fileOperationsHandler,
          getPath(grsFile), dataSource, fontMS, 
         queryArgs, winChartFactory, 
          winBarcodeFactory, getPath(outFile), dict, converter, dictStruct,
                externalUIState);
    }
    else
    {
      ParentComp parent = new ParentComp(parentOrNull);
      ImageSet imageSet = createImageSet(externalUIState.getIcons());
      CompsFactory compsFactory = createCompsFactory(imageSet);

      
      PrintoutPreparer.generateRtf(fileOperationsHandler,
          FSPath.create(path), dataSource, fontMS, 
         queryArgs, 
	 winChartFactory, winBarcodeFactory,
         FSPath.create(outFilePath), dict, converter, dictStruct,
	 parent, compsFactory, externalUIState, UIQueue.INSTANCE);
    }
    }
    finally
    {
      dataSource.close();
    }
  }
  
  /// <summary>
  /// Headless RTF export like the first overload, with RTF options repacked from options and passed
  /// last.
  /// </summary>
  public static void generateRTF(File grsFile, DataSource dataSrc,
      RSQueryArgs queryArgs, File outFile, String[] ttfPathsOrNull,
      String langNameOrNull, Dictionary dictStruct, ExternalUIState externalUIState,
      RTFConfiguration options)
  {
    FontMS fontMS = Helpers.createFontMS();
    ODDLDataSource dataSource = Helpers.createDataSource(dataSrc);
    FileOperationsHandler fileOperationsHandler
       = new FileOperationsHandlerImpl(new ErrorImpl(dictStruct));
    WinChartFactory winChartFactory = WinChartFactory.create();
    WinBarcodeFactory winBarcodeFactory = WinBarcodeFactory.create();
    ImageFormatConverterImpl converter = new ImageFormatConverterImpl();
    genrap.ui.lang.Dictionary dict = createDictionary(langNameOrNull, dictStruct);

    try 
    {
      PrintoutPreparer.generateRtf(fileOperationsHandler,
        getPath(grsFile), dataSource, fontMS, 
               queryArgs, 
                winChartFactory, winBarcodeFactory, getPath(outFile), 
               dict, converter, dictStruct, externalUIState, repack(options));

    }
    finally
    {
      dataSource.close();
    }
  }

  
  /// <summary>
  /// Parent-form RTF export like the overload above, with the repacked RTF options appended to both
  /// generateRtf calls.
  /// </summary>
  public static void generateRTF(File grsFile, DataSource dataSrc,
      RSQueryArgs queryArgs, File outFile, Form parentOrNull,
      String[] ttfPathsOrNull,  String langNameOrNull, Dictionary dictStruct, 
      ExternalUIState externalUIState, RTFConfiguration options)
  {
    ODDLDataSource dataSource = Helpers.createDataSource(dataSrc);
    FontMS fontMS = Helpers.createFontMS();
    WinChartFactory winChartFactory = WinChartFactory.create();
    WinBarcodeFactory winBarcodeFactory = WinBarcodeFactory.create();
    ImageFormatConverterImpl converter = new ImageFormatConverterImpl();
    
    String path = grsFile.getAbsolutePath();
    Err.errN(path);
    String outFilePath = outFile.getAbsolutePath();      
    Err.errN(outFilePath);

    FileOperationsHandler fileOperationsHandler
       = new FileOperationsHandlerImpl(new ErrorImpl(dictStruct));
    genrap.ui.lang.Dictionary dict = createDictionary(langNameOrNull, dictStruct);
    try
    {
    if (parentOrNull == null)
    {
        PrintoutPreparer.generateRtf(fileOperationsHandler,
          getPath(grsFile), dataSource, fontMS, 
         queryArgs, winChartFactory, 
          winBarcodeFactory, getPath(outFile), dict, converter, dictStruct,
                externalUIState, repack(options));
    }
    else
    {
      ParentComp parent = new ParentComp(parentOrNull);
      ImageSet imageSet = createImageSet(externalUIState.getIcons());
      CompsFactory compsFactory = createCompsFactory(imageSet);

      
      PrintoutPreparer.generateRtf(fileOperationsHandler,
          FSPath.create(path), dataSource, fontMS, 
         queryArgs, 
	 winChartFactory, winBarcodeFactory,
         FSPath.create(outFilePath), dict, converter, dictStruct,
	 parent, compsFactory, externalUIState, UIQueue.INSTANCE, repack(options));
    }
    }
    finally
    {
      dataSource.close();
    }
  }
  
  /// <summary>
  /// Carries only the high-resolution pictures and WordPad compatibility flags into
  /// RtfExportDialogOptions.
  /// </summary>
  private static RtfExportDialogOptions repack(RTFConfiguration config)
  {
    return RtfExportDialogOptions.create(config.getHiResPictures(), config.getWordpadCompatibility());
  }

  /// <summary>
  /// Converts an RTF file into a GRS file. If parsing returns null, or no GRS can be generated from
  /// the document, nothing is written and the method returns without an exception. Otherwise the
  /// GRS is saved to outFile tagged with the current version.
  /// </summary>
  public static void importRTF(File rtfFile, File outFile,
      Dictionary dictStruct)
  {
      FileOperationsHandler fileOperationsHandler
              = new FileOperationsHandlerImpl(
                      new ErrorImpl(dictStruct));
      // getPath yields the absolute path, whose string is rewrapped as the compLib FSPath that
      // tryParseRTF and saveGrs take.
      String rtfFilePath = getPath(rtfFile).getPath();
        FontMS fontMS = Helpers.createFontMS();

      genrap.convertschema.rtf.RtfDocument rtfDocument =
              fileOperationsHandler.tryParseRTF(genrap.ui.compLib.types.FSPath.create(rtfFilePath));
      if (rtfDocument != null)
      {
         GenrapGrs grs = PrintoutPreparer.tryGenerateGrsFromRtf(rtfDocument, fontMS);
         if (grs != null)
         {
           String outFilePath =  getPath(outFile).getPath();
           fileOperationsHandler.saveGrs(
             genrap.ui.compLib.types.FSPath.create(outFilePath), grs,
               genrap.ui.compLib.types.Version.createCurrent());
         }
        
      }
  }
  
  /// <summary>
  /// Makes the path absolute and wraps it as a logic-layer FSPath, the type generateRtf takes in
  /// the headless calls.
  /// </summary>
  private static genrap.logic.intf.appliers.FSPath getPath(File file)
  {
    String res = file.getAbsolutePath();
    Err.errN(res);
    return genrap.logic.intf.appliers.FSPath.create(res);
  }

  /// <summary>
  /// Headless XLS export with the same result handling as the parent-form overload: close and throw
  /// on a data error, render then close on ok, throw on anything else.
  /// </summary>
  public static void generateXLS(File grsFile, DataSource dataSrc,
      RSQueryArgs queryArgs, File outFile, String langNameOrNull, Dictionary dictStruct, ExternalUIState externalUIState)
  {
    ODDLDataSource dataSource = Helpers.createDataSource(dataSrc);
    FontMS fontMS = Helpers.createFontMS();
    String path = grsFile.getAbsolutePath();
    Err.errN(path);

    FileOperationsHandler fileOperationsHandler
	     = new FileOperationsHandlerImpl(new ErrorImpl(dictStruct));

    genrap.ui.lang.Dictionary dict = createDictionary(langNameOrNull, dictStruct);
    ConvertCellResult res
	= PrintoutPreparer.prepareConvertCell(fileOperationsHandler,
          FSPath.create(path),
	  dataSource, fontMS,
	  queryArgs, dict, dictStruct, externalUIState);

    if (res.isDataError())
    {
      dataSource.close();
      throw Err.err("Error during retrieving data");
    }

    if (res.isOk())
    {
      XlsSheetRendererIntf renderer = new XlsSheetRenderer();
      String outPath = outFile.getAbsolutePath();
      Err.errN(outPath);
      XlsResult xlsRes = renderer.renderSheet(res.asOk(),
		      outPath);

      dataSource.close();

      if (xlsRes.isOK())
      {
        return;
      }

      if (xlsRes.isError())
      {
        throw Err.err(xlsRes.asError());
      }
    }
    else
    {
      throw Err.errM(res);
    }
  }

  /// <summary>
  /// HTML export with an optional parent form. Both paths are made absolute first. The parent
  /// branch adds a ParentComp, a component factory built from the host icons, and the UI queue. The
  /// wrapper data source is closed in the finally block whichever branch runs.
  /// </summary>
  public static void generateHTML(File grsFile, DataSource dataSrc,
     RSQueryArgs queryArgs, File outFile, Form parentOrNull,
     String langNameOrNull, Dictionary dictStruct, 
     ExternalUIState externalUIState, String imageDirPrefix, bool xHtml)
  {
    ODDLDataSource dataSource = Helpers.createDataSource(dataSrc);
    FontMS fontMS = Helpers.createFontMS();
    WinChartFactory winChartFactory = WinChartFactory.create();
    WinBarcodeFactory winBarcodeFactory = WinBarcodeFactory.create();

    String path = grsFile.getAbsolutePath();
    Err.errN(path);
    String outFilePath = outFile.getAbsolutePath();      
    Err.errN(outFilePath);

    FileOperationsHandler fileOperationsHandler
    = new FileOperationsHandlerImpl(new ErrorImpl(dictStruct));
    genrap.ui.lang.Dictionary dict = createDictionary(langNameOrNull, dictStruct);

    // Both paths honour xHtml and imageDirPrefix.
    try
    {
    if (parentOrNull == null)
    {
      PrintoutPreparer.generateHtml(fileOperationsHandler,
        FSPath.create(path), dataSource, fontMS, 
       queryArgs, winChartFactory, winBarcodeFactory, 
       FSPath.create(outFilePath), xHtml,
       dict, dictStruct, externalUIState, imageDirPrefix);
    }
    else
    {
      ParentComp parent = new ParentComp(parentOrNull);
      ImageSet imageSet = createImageSet(externalUIState.getIcons());
      CompsFactory compsFactory = createCompsFactory(imageSet);

      
      PrintoutPreparer.generateHtml(fileOperationsHandler,
	 FSPath.create(path), dataSource, fontMS,
         queryArgs, winChartFactory, winBarcodeFactory, 
         FSPath.create(outFilePath), xHtml,
	 dict, dictStruct, parent, compsFactory, externalUIState, imageDirPrefix,
         UIQueue.INSTANCE);
    }
    }
    finally
    {
      dataSource.close();
    }
  }

  /// <summary>
  /// Headless HTML export that forwards both xHtml and imageDirPrefix as given. The data source it
  /// creates is closed here.
  /// </summary>
  public static void generateHTML(File grsFile, DataSource dataSrc,
     RSQueryArgs queryArgs, File outFile,
     String langNameOrNull, Dictionary dictStruct, 
     ExternalUIState externalUIState, String imageDirPrefix, bool xHtml)
  {
    ODDLDataSource dataSource = Helpers.createDataSource(dataSrc);
    FontMS fontMS = Helpers.createFontMS();
    WinChartFactory winChartFactory = WinChartFactory.create();
    WinBarcodeFactory winBarcodeFactory = WinBarcodeFactory.create();

    String path = grsFile.getAbsolutePath();
    Err.errN(path);
    String outFilePath = outFile.getAbsolutePath();      
    Err.errN(outFilePath);

    FileOperationsHandler fileOperationsHandler
    = new FileOperationsHandlerImpl(new ErrorImpl(dictStruct));
    genrap.ui.lang.Dictionary dict = createDictionary(langNameOrNull, dictStruct);

    // Closing in finally means a throw from generateHtml still releases the wrapper.
    try
    {
    PrintoutPreparer.generateHtml(fileOperationsHandler,
        FSPath.create(path), dataSource, fontMS, 
       queryArgs, winChartFactory, winBarcodeFactory, FSPath.create(outFilePath), xHtml,
       dict, dictStruct, externalUIState, imageDirPrefix);
    }
    finally
    {
      dataSource.close();
    }
  }
}
}
