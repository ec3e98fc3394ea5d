/*
 * Shows a modal dialog that lists built-in reports and user report files (*.grs in the context
 * folder) in a two-branch tree, and drives a report engine to preview, print, export to PDF or
 * edit them. showDialog builds the form, and init writes the context's data set to a temporary XML
 * file whose path becomes part of the engine's data source string. A missing XSD or UFN file stops
 * the dialog with an error message. Selecting a node creates a MyFileHandler for that report, and
 * each engine action reads the report through it. Edit actions are shown only when the engine
 * reports editing enabled, and copies are saved under unique numbered names. The selected handler
 * and the temporary XML are removed when the form is disposed.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using genrap.engine;
using ZennoRio.types;
using ocean.common;
using java.io;

namespace ZennoRio {

	/// <summary>
	/// Report browser built on TemplateForm, which supplies the header picture, the content and
	/// button panels, and the ok, exit and rep buttons used in InitializeComponent.
	/// </summary>
	public class RepForm : TemplateForm {
		private System.Windows.Forms.Button addButton;
		private System.Windows.Forms.Button remButton;
		private System.Windows.Forms.Button editButton;
		private System.Windows.Forms.Button coptAndEditButton;
		private System.Windows.Forms.Button previewButton;
		private System.Windows.Forms.Button printButton;
		private System.Windows.Forms.Button pdfButton;
		private System.Windows.Forms.TreeView tree;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Supplies built-in report names and contents, the initial report, the data set, the user
		/// report folder and engine parameters.
		/// </summary>
		private readonly PreviewContext ctx;
		/// <summary>
		/// Temporary file that receives the data set XML for the engine; Dispose deletes it.
		/// </summary>
		private readonly string conUri;
		/// <summary>
		/// The two root nodes. Handlers compare nodes with these by reference to tell category
		/// headers from report nodes.
		/// </summary>
		private readonly TreeNode buildInNode,userNode;
		private System.Windows.Forms.ImageList imageList;
		private readonly  System.Resources.ResourceManager rm;
		private readonly System.Globalization.CultureInfo culture;
		private System.Windows.Forms.LinkLabel reg_warning_label;
		
		/// <summary>
		/// InitializeComponent must run before setLocalizedUI, because the localized texts are
		/// assigned to controls that it creates.
		/// </summary>
		private RepForm(PreviewContext ctx,
			System.Resources.ResourceManager rm, System.Globalization.CultureInfo  culture, string title )
		:base(rm, culture, title )
		{		
			this.rm=rm;
			this.culture=culture;
			InitializeComponent();
			setLocalizedUI( rm, culture );
			this.SuspendLayout();
			this.ctx=ctx;
			buildInNode=createBuildInNode();
			userNode=createUserNode();
			tree.ImageList=imageList;
			tree.AfterSelect += new TreeViewEventHandler(tree_AfterSelect);
			tree.BeforeCollapse +=new TreeViewCancelEventHandler(tree_BeforeCollapse);
			tree.Nodes.Add(buildInNode);
			tree.Nodes.Add(userNode);
			tree.ExpandAll();
			tree.FullRowSelect = true;
			tree.LabelEdit = true;
			tree.BeforeLabelEdit += new NodeLabelEditEventHandler(tree_BeforeLabelEdit);
			tree.AfterLabelEdit += new NodeLabelEditEventHandler(tree_AfterLabelEdit);
			// At least one built-in report is required because the first one is preselected.
			// AfterSelect is already hooked at this point, so this selection sets the button
			// states and reportFile.
			Err.ensure( 0<new ArrayList(buildInNode.Nodes).Count );
			tree.SelectedNode=(TreeNode)buildInNode.Nodes[0];
			this.ResumeLayout(true);
			// GetTempFileName creates an empty file and returns its path; init later overwrites it
			// with the data set XML.
			conUri=System.IO.Path.GetTempFileName();
			bool edit=(new genrap.engine.GenRapEngineImpl()).EditEnabled;
			coptAndEditButton.Visible=edit;
			editButton.Visible=edit;
			addButton.Visible=edit;
			remButton.Visible=edit;
			reg_warning_label.Visible=!edit;
		}

		/// <summary>
		/// Returns the XSD path when no file exists there, or null when it is available.
		/// </summary>
		private string tryXsdUnavailable() {
			string xsd=ctx.getDataSet().getXSD();
			return !System.IO.File.Exists(xsd) ? xsd : null;
		}

		private string tryUfnUnavailable() {
			string ufn=ctx.getDataSet().getUFNPath();
			return !System.IO.File.Exists(ufn) ? ufn : null;
		}

		
		private void setLocalizedUI( System.Resources.ResourceManager rm, 
							     System.Globalization.CultureInfo  culture  ) {

			headerPicture.Image=(System.Drawing.Image)rm.GetObject("reports_header", culture );
			addButton.Text=rm.GetString("btn_add_label", culture );
			remButton.Text=rm.GetString("btn_remove_label", culture );
			editButton.Text=rm.GetString("btn_edit_label", culture );
			coptAndEditButton.Text=rm.GetString("btn_copyandedit_label", culture );
			previewButton.Text=rm.GetString("btn_preview_label", culture );
			printButton.Text=rm.GetString("btn_print_label", culture );
			pdfButton.Text=rm.GetString("btn_pdf_label", culture );
			reg_warning_label.Text=rm.GetString("reg_warning_label", culture);
		}


		/// <summary>
		/// Returns false when the data set cannot be written, and showDialog then skips showing the
		/// form.
		/// </summary>
		private bool init() {
			try {
				ctx.getDataSet().writeXML( conUri );
				return true;
			} catch ( Exception e ) {
				Err.info(e);
				return false;
			}
		}

		/// <summary>
		/// For example, conUri "C:\Temp\a.tmp" and XSD "data.xsd" give
		/// "xml::uri=C:\Temp\a.tmp;xsd=data.xsd;".
		/// </summary>
		private string getDataSource() {
			return "xml::uri="+conUri+";xsd="+ctx.getDataSet().getXSD()+";";

		}
		
		/// <summary>
		/// The form is disposed whether or not it was shown, so its temporary files are removed
		/// either way.
		/// </summary>
		public static void showDialog(PreviewContext ctx,
						       System.Resources.ResourceManager rm, System.Globalization.CultureInfo culture,
							string titlepart ) {


			RepForm form=new RepForm(ctx,rm,culture, rm.GetString( "title_reports", culture )+" ("+titlepart+")"  );
			bool formOk=form.init();
			
			string xsd;
			if( null!= (xsd=form.tryXsdUnavailable()) ) {
				// The message shows the name joined to the assembly folder, while the existence
				// check used the name exactly as the data set returned it.
				string path=System.IO.Path.GetDirectoryName( System.Reflection.Assembly.GetExecutingAssembly().Location )+"/"+xsd;
				string msg=string.Format( rm.GetString("dialog_cant_find_ds_xsd", culture), path );
				// A '$' in the localized text becomes a line break.
				msg= msg.Replace( "$", "\n" );
				Dialogs.errorMsg(msg,rm,culture );
				formOk=false;
			}
			
			string ufn;
			if( null!= (ufn=form.tryUfnUnavailable()) ) {
				string path=System.IO.Path.GetDirectoryName( System.Reflection.Assembly.GetExecutingAssembly().Location )+"/"+ufn;
				string msg=string.Format( rm.GetString("dialog_cant_find_ufn", culture), path );
				msg= msg.Replace( "$", "\n" );
				Dialogs.errorMsg(msg,rm,culture );
				formOk=false;
			}
			
			
			if ( formOk ) { 
				form.ShowDialog(); 
			}
			form.Dispose();
		}

		/// <summary>
		/// Built-in nodes are tagged with their position i, so the order of getBuildInGRSNames must
		/// match the indexes used by getBuildInGRS. User nodes are tagged with their name.
		/// </summary>
		private TreeNode[] createChild( string[] names, bool buildIn ) {
			TreeNode[] result=new TreeNode[names.Length];
			for ( int i=0; i<names.Length; ++i )  { 
				result[i]=new TreeNode( names[i] );  
				result[i].ImageIndex=1;
				result[i].SelectedImageIndex=1;
				result[i].ForeColor=Color.Black;
				result[i].Tag=buildIn ? ReportFile.createBuildIn( i) : ReportFile.createUser( names[i] ); 
			};
			return result;
		}


		private TreeNode createBuildInNode() {
			TreeNode[] child=createChild( ctx.getBuildInGRSNames(), true );
			TreeNode parent=new TreeNode( rm.GetString("report_builtin", culture),child );
			return parent;
		}
		
		private TreeNode createUserNode() {
			TreeNode[] child=createChild( getUserRepNames(), false);
			TreeNode parent=new TreeNode( rm.GetString("report_user", culture) ,child);
			return parent;
		}
		

		/// <summary>
		/// Rebuilds only the user branch from disk, then selects the node whose text equals
		/// selectNodeOrNull when one is found.
		/// </summary>
		private void updateTree( string selectNodeOrNull ) {
			userNode.Nodes.Clear();
			userNode.Nodes.AddRange( createChild(  getUserRepNames(), false) );
			userNode.Expand();
			if( null==selectNodeOrNull ) {
				return;
			}
			TreeNode newNode=tryFindNodeByName( userNode.Nodes, selectNodeOrNull);
			if( null!=newNode ) {
				tree.SelectedNode=newNode;
			}
		}

		/// <summary>
		/// Returns the first node whose text matches exactly, with case sensitivity, or null.
		/// </summary>
		private static TreeNode tryFindNodeByName(TreeNodeCollection nodes, string name ) {
			foreach( TreeNode tn in nodes ) {
				if( tn.Text!=null && tn.Text.Equals(name) ) {
					return tn;
				}
			}
			return null;
		}

		/// <summary>
		/// For example, context path "C:\rep" and name "Sales" give "C:\rep/Sales.grs".
		/// </summary>
		private string getFullFileName( string name ) {
			return ctx.getCtxPath()+"/"+name+".grs";
		}
		
		/// <summary>
		/// Returns report names without folder or extension. On any error, such as a missing
		/// folder, the error is logged and an empty array is returned.
		/// </summary>
		private string[] getUserRepNames() {
			string catalog=ctx.getCtxPath();
			try {
				string[] repPaths=System.IO.Directory.GetFiles( catalog, "*.grs" );
				for( int i=0, len=repPaths.Length; i<len; ++i ) {
					repPaths[i]=trimToReportName( repPaths[i] );
				}
				return repPaths;
			}catch( Exception e ) {
				Err.info(e);
				return new string[0];
			}
		}

		/// <summary>
		/// Drops the last four characters (".grs") and then everything up to the last '\' or '/'.
		/// "C:\rep\Sales.grs" gives "Sales"; when there is no separator, LastIndexOfAny returns -1,
		/// backslash becomes 0 and the name is kept as it is.
		/// </summary>
		private static string trimToReportName( string fullPath ) {
			fullPath= fullPath.Substring(0, fullPath.Length-4);
			int backslash=fullPath.LastIndexOfAny(new char[] { '\\', '/' })+1;
			if( backslash>0 ) {
				fullPath=fullPath.Substring(backslash);
			}
			return fullPath;
		}

		/// <summary>
		/// Gives the name shown for a report of any kind, and throws for an unknown kind.
		/// </summary>
		private string getReportName( ReportFile grs ) {
			if( grs.isBuildIn() ) return  ctx.getBuildInGRSName(grs.asBuildIn());
			if( grs.isInitial() ) return  ctx.getInitialGRSName();
			if( grs.isUser() ) return grs.asUser();
			throw Err.err();
		}
		
		/// <summary>
		/// Returns null when nothing is selected or when a category header is selected.
		/// </summary>
		private ReportFile tryGetSelectedReport() {
			TreeNode node=tree.SelectedNode;
			if( null==node ) {
				return null;
			}
			if( node==userNode || node==buildInNode ) {
				return null;
			}
			return node.Tag as ReportFile;
		}
		
		private byte[] tryGetSelectedGRS() {
			ReportFile selected;
			if( null==(selected=tryGetSelectedReport()) ) {
				return null;
			}
			return tryGetGRSContent( selected );
		}

		/// <summary>
		/// Built-in and initial bytes come from the context, while user reports are read from disk.
		/// A read failure yields null.
		/// </summary>
		private byte[] tryGetGRSContent(ReportFile grsFile) {
			if( grsFile.isBuildIn() ) return ctx.getBuildInGRS(grsFile.asBuildIn());
			if( grsFile.isInitial() ) return ctx.getInitialGRS();
			if( grsFile.isUser() ) return  tryLoadFile( getFullFileName(grsFile.asUser()) );
			throw Err.errM(grsFile);
		}
		
		/// <summary>
		/// Read may return fewer bytes than requested, so the loop keeps reading until len bytes
		/// are filled. Files longer than Int32.MaxValue are rejected with null.
		/// </summary>
		private byte[] tryLoadFile( string fileName ) {
			try {
				System.IO.FileStream file=System.IO.File.OpenRead( fileName );
				if( file.Length>Int32.MaxValue ) {
					file.Close();
					Err.info("File to long");
					return null;
				}
				int len=(int)file.Length;
				byte[] content=new byte[len];
				int idx=0;
				while( idx<len ) {
					idx+=file.Read( content, idx, len-idx );
				}
				file.Close();
				return content;
			}catch(Exception e ) {
				Err.info(e);
				return null;
			}
		}
		
		/// <summary>
		/// User reports are referenced in place. Built-in and initial report bytes are copied to a
		/// temporary file, which the handler deletes in dispose.
		/// </summary>
		private MyFileHandler getJFile(ReportFile rep ) {
			if( rep.isUser() ) return new MyFileHandler( getFullFileName(rep.asUser()) );
			if( rep.isBuildIn() ) return new MyFileHandler( ctx.getBuildInGRS(rep.asBuildIn()) );
			if( rep.isInitial() ) return new MyFileHandler( ctx.getInitialGRS() );
			throw Err.errM(rep);
		}

		/// <summary>
		/// A failed delete is logged, not thrown.
		/// </summary>
		private void doDelete( string fileName ) {
			try {
				System.IO.File.Delete( fileName );
			}catch(Exception e) {
				Err.info(e, "Can't delete file: "+fileName);
			}
		}

		/// <summary>
		/// Adds or increments a trailing number until the name is free. If "Sales.grs" exists there
		/// are no trailing digits, so sign is "-1" and the result is "Sales0.grs"; if that exists
		/// too, the digits "0" become 1, giving "Sales1.grs"; "Rep9.grs" becomes "Rep10.grs".
		/// </summary>
		private static string asUniqueName( string fileName ) {
			Err.ensure( fileName.EndsWith(".grs") );
			while( System.IO.File.Exists(fileName) ) {
				string raw=fileName.Substring(0, fileName.Length-4);
				int firstDigit=raw.Length-1;
				while( firstDigit>=0 && raw[firstDigit]>='0' && raw[firstDigit]<= '9'  ) {
					firstDigit--;
				}
				string sign= firstDigit==raw.Length-1 ? "-1" : raw.Substring(firstDigit+1, raw.Length-firstDigit-1 );
				raw= firstDigit==-1 ?  "" : raw.Substring(0, firstDigit+1 );
				int number=Int32.Parse(sign);
				fileName=raw+(++number)+".grs";
			}
			return fileName;
		}
		
		/// <summary>
		/// Creates the folder if needed and overwrites any existing file. fs is cleared before
		/// Close so the catch block closes the stream only when Write failed. Errors are logged and
		/// not reported to the caller.
		/// </summary>
		private static void doSave(string fileName, byte[] content) {
			System.IO.FileStream fs=null;
			try {
				string path=System.IO.Path.GetDirectoryName( fileName );
				if( !System.IO.Directory.Exists(path) ) {
					System.IO.Directory.CreateDirectory(path);
				}
				System.IO.FileStream wokFs=System.IO.File.Open( fileName, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None );
				fs=wokFs;
				wokFs.Write(content, 0,  content.Length );
				fs=null;
				wokFs.Close();
			}catch(Exception e ) {
				if( null!=fs ) {
					fs.Close();
				}
				Err.info(e, "Save error" );
			}
		}
				
		/// <summary>
		/// Releases the selected report's handler, which removes a temporary copy, and deletes the
		/// data set XML file.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			if( null!=reportFile ) { reportFile.dispose(); }
			doDelete(conUri);
			base.Dispose(disposing);
		}

		/// <summary>
		/// Returns null when the user cancels the save dialog.
		/// </summary>
		private static File tryGetOutFile() {
			string pdf=Dialogs.tryGetSavePdfAs(); 
			if( null!=pdf  ) {
				return new File(pdf);
			}
			return null;
		}


		/// <summary>
		/// Saves the report's content into the user folder under a unique name based on its display
		/// name, opens it in the designer, and returns the new name so the tree can select it.
		/// Returns null when the content cannot be read.
		/// </summary>
		private string tryDoCopyAndEdit( ReportFile rep ) {
			byte[] content= tryGetGRSContent(rep);
			if( null==content ) {
				return null;
			}
			string fileName=getFullFileName(getReportName(rep));
			fileName=asUniqueName(fileName);
			doSave( fileName, content);
			runDesigner(fileName);
			return trimToReportName(fileName);
		}


		/// <summary>
		/// Returns null when no report node is selected.
		/// </summary>
		private MyFileHandler tryCreateReportHandle() {
			ReportFile report=tryGetSelectedReport();
			if( null==report ) {
				return null;
			}
			return getJFile(report);
		}

		
		/// <summary>
		/// Acts on the handler that tree_AfterSelect created; does nothing when none exists.
		/// </summary>
		private void print() {
			if( null!=reportFile ) {
				try {
					GenRapEngine engine=prepareEngine(reportFile);
					engine.Print();
				}catch(Exception ex) {
					Err.info(ex);
					Dialogs.errorMsg( rm.GetString( "dialogs_cant_print", culture ), rm, culture );
				}
			}
		}


		/// <summary>
		/// The form stays disabled until the engine raises Quit, which calls designerQuit. If
		/// starting the engine fails, the form is re-enabled here instead.
		/// </summary>
		private void view() {
			if( null!=reportFile ) {
				try {
					this.Enabled=false;
					GenRapEngine engine=prepareEngine(reportFile);
					engine.Quit += new genrap.engine.QuitHandler(designerQuit);
					engine.View();
				}catch(Exception ex) {
					Err.info(ex);
					Dialogs.errorMsg( rm.GetString( "dialogs_cant_run_view", culture ), rm, culture );
					this.Enabled=true;
				}
			}
		}


		private void generatePdf(File outFile) {
			if( null!=reportFile ) {
				try {
					GenRapEngine engine=prepareEngine(reportFile);
					// The engine receives the absolute path of the file chosen in the save dialog.
					engine.ExportOutFilePath=outFile.getAbsolutePath();
					engine.ExportToPDF();
				}catch(Exception ex) {
					Err.info(ex);
					Dialogs.errorMsg( rm.GetString( "dialogs_cant_generate_pdf", culture ), rm, culture );
				}
			}
		}
		
		
		/// <summary>
		/// Follows the same enable and Quit pattern as view, but opens the file at the given path
		/// in edit mode.
		/// </summary>
		private  void runDesigner(string report) {
			try {
				this.Enabled=false;
				GenRapEngine engine=prepareEngine(report);
				engine.Quit +=  new genrap.engine.QuitHandler(designerQuit);
				engine.Edit();		
			}catch(Exception e) 
			{
				Err.info(e);
				Dialogs.errorMsg( rm.GetString( "dialogs_cant_run_designer", culture ), rm, culture );
				this.Enabled=true;
			}
		}


		/// <summary>
		/// The engine works with the absolute path of the handler's file, which is a temporary copy
		/// for built-in and initial reports.
		/// </summary>
		private GenRapEngine prepareEngine(
			MyFileHandler reportFile) {
			string path=reportFile.getJFile().getAbsolutePath();
			return prepareEngine(path);
		}

		/// <summary>
		/// Creates a new engine for each action and configures it with the XML data source, the UFN
		/// path, the context parameters and a language taken from the resources.
		/// </summary>
		private GenRapEngine prepareEngine( string report ) {
			string dataSource=getDataSource();
			System.Console.WriteLine(dataSource);
			GenRapEngine engine=new GenRapEngineImpl();
			engine.ReportFilePath=report;
			engine.DataSource=dataSource;
			engine.UFNFilePath=ctx.getDataSet().getUFNPath();
			ParametersHelper.setEngineParameters( engine, ctx.getGrsParameters(), ctx.getDataSet(), rm, culture );
			engine.Language=rm.GetString("gr_engine_lang", culture);
			return engine;
		}


		#region Windows Form Designer generated code
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof (RepForm));
			this.addButton = new System.Windows.Forms.Button();
			this.remButton = new System.Windows.Forms.Button();
			this.editButton = new System.Windows.Forms.Button();
			this.coptAndEditButton = new System.Windows.Forms.Button();
			this.previewButton = new System.Windows.Forms.Button();
			this.printButton = new System.Windows.Forms.Button();
			this.pdfButton = new System.Windows.Forms.Button();
			this.tree = new System.Windows.Forms.TreeView();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.reg_warning_label = new System.Windows.Forms.LinkLabel();
			this.contentPanel.SuspendLayout();
			this.buttonPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// contentPanel
			// 
			this.contentPanel.Controls.Add(this.reg_warning_label);
			this.contentPanel.Controls.Add(this.tree);
			this.contentPanel.Controls.Add(this.addButton);
			this.contentPanel.Controls.Add(this.coptAndEditButton);
			this.contentPanel.Controls.Add(this.remButton);
			this.contentPanel.Controls.Add(this.editButton);
			this.contentPanel.Controls.Add(this.previewButton);
			this.contentPanel.Controls.Add(this.printButton);
			this.contentPanel.Controls.Add(this.pdfButton);
			this.contentPanel.Name = "contentPanel";
			// 
			// exitButton
			// 
			this.exitButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.exitButton.Name = "exitButton";
			this.exitButton.Visible = false;
			// 
			// buttonPanel
			// 
			this.buttonPanel.Name = "buttonPanel";
			// 
			// okButton
			// 
			this.okButton.Location = new System.Drawing.Point(536, 16);
			this.okButton.Name = "okButton";
			// 
			// repButton
			// 
			this.repButton.Name = "repButton";
			this.repButton.Visible = false;
			// 
			// headerPicture
			// 
			this.headerPicture.Image = ((System.Drawing.Image) (resources.GetObject("headerPicture.Image")));
			this.headerPicture.Name = "headerPicture";
			// 
			// addButton
			// 
			this.addButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.addButton.Image = ((System.Drawing.Image) (resources.GetObject("addButton.Image")));
			this.addButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.addButton.Location = new System.Drawing.Point(528, 8);
			this.addButton.Name = "addButton";
			this.addButton.Size = new System.Drawing.Size(96, 24);
			this.addButton.TabIndex = 1;
			this.addButton.Text = "Nowy...";
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
			// 
			// remButton
			// 
			this.remButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.remButton.Image = ((System.Drawing.Image) (resources.GetObject("remButton.Image")));
			this.remButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.remButton.Location = new System.Drawing.Point(528, 104);
			this.remButton.Name = "remButton";
			this.remButton.Size = new System.Drawing.Size(96, 24);
			this.remButton.TabIndex = 3;
			this.remButton.Text = "Usuń";
			this.remButton.Click += new System.EventHandler(this.remButton_Click);
			// 
			// editButton
			// 
			this.editButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.editButton.Image = ((System.Drawing.Image) (resources.GetObject("editButton.Image")));
			this.editButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.editButton.Location = new System.Drawing.Point(528, 72);
			this.editButton.Name = "editButton";
			this.editButton.Size = new System.Drawing.Size(96, 24);
			this.editButton.TabIndex = 4;
			this.editButton.Text = "Edytuj...";
			this.editButton.Click += new System.EventHandler(this.editButton_Click);
			// 
			// coptAndEditButton
			// 
			this.coptAndEditButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.coptAndEditButton.Image = ((System.Drawing.Image) (resources.GetObject("coptAndEditButton.Image")));
			this.coptAndEditButton.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.coptAndEditButton.Location = new System.Drawing.Point(528, 40);
			this.coptAndEditButton.Name = "coptAndEditButton";
			this.coptAndEditButton.Size = new System.Drawing.Size(96, 24);
			this.coptAndEditButton.TabIndex = 2;
			this.coptAndEditButton.Text = "Kopia...";
			this.coptAndEditButton.Click += new System.EventHandler(this.copyAndEditButton_Click);
			// 
			// previewButton
			// 
			this.previewButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.previewButton.Image = ((System.Drawing.Image) (resources.GetObject("previewButton.Image")));
			this.previewButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.previewButton.Location = new System.Drawing.Point(528, 272);
			this.previewButton.Name = "previewButton";
			this.previewButton.Size = new System.Drawing.Size(96, 24);
			this.previewButton.TabIndex = 27;
			this.previewButton.Text = "Podgląd...";
			this.previewButton.Click += new System.EventHandler(this.previewButton_Click);
			// 
			// printButton
			// 
			this.printButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.printButton.Image = ((System.Drawing.Image) (resources.GetObject("printButton.Image")));
			this.printButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.printButton.Location = new System.Drawing.Point(528, 304);
			this.printButton.Name = "printButton";
			this.printButton.Size = new System.Drawing.Size(96, 24);
			this.printButton.TabIndex = 28;
			this.printButton.Text = "Drukuj...";
			this.printButton.Click += new System.EventHandler(this.printButton_Click);
			// 
			// pdfButton
			// 
			this.pdfButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.pdfButton.Image = ((System.Drawing.Image) (resources.GetObject("pdfButton.Image")));
			this.pdfButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.pdfButton.Location = new System.Drawing.Point(528, 240);
			this.pdfButton.Name = "pdfButton";
			this.pdfButton.Size = new System.Drawing.Size(96, 24);
			this.pdfButton.TabIndex = 29;
			this.pdfButton.Text = "PDF...";
			this.pdfButton.Click += new System.EventHandler(this.pdfButton_Click);
			// 
			// tree
			// 
			this.tree.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right));
			this.tree.FullRowSelect = true;
			this.tree.HideSelection = false;
			this.tree.ImageIndex = -1;
			this.tree.Location = new System.Drawing.Point(24, 8);
			this.tree.Name = "tree";
			this.tree.SelectedImageIndex = -1;
			this.tree.ShowPlusMinus = false;
			this.tree.ShowRootLines = false;
			this.tree.Size = new System.Drawing.Size(480, 320);
			this.tree.TabIndex = 3;
			// 
			// imageList
			// 
			this.imageList.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer) (resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// reg_warning_label
			// 
			this.reg_warning_label.BackColor = System.Drawing.Color.Transparent;
			this.reg_warning_label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.reg_warning_label.ForeColor = System.Drawing.SystemColors.Highlight;
			this.reg_warning_label.Location = new System.Drawing.Point(528, 8);
			this.reg_warning_label.Name = "reg_warning_label";
			this.reg_warning_label.Size = new System.Drawing.Size(96, 96);
			this.reg_warning_label.TabIndex = 30;
			this.reg_warning_label.TabStop = true;
			this.reg_warning_label.Text = "Register OCEAN GenRap to be able to edit reports";
			this.reg_warning_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.reg_warning_label.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.reg_warning_label_LinkClicked);
			// 
			// RepForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(636, 452);
			this.Name="RepForm";
			this.contentPanel.ResumeLayout(false);
			this.buttonPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Handler for the selected report, or null when a header is selected. It is replaced on
		/// every selection.
		/// </summary>
		private MyFileHandler reportFile;

		/// <summary>
		/// Headers disable every action. Built-in and initial reports allow copy, preview, print
		/// and PDF, and user reports also allow edit and remove. The previous handler is disposed
		/// first so that its temporary copy is deleted.
		/// </summary>
		private void tree_AfterSelect(object sender, TreeViewEventArgs e) {
			if( userNode==e.Node || buildInNode==e.Node ) {
				editButton.Enabled=false;
				remButton.Enabled=false;
				coptAndEditButton.Enabled=false;
				previewButton.Enabled=false;
				printButton.Enabled=false; 
				pdfButton.Enabled=false;
			}else {
				ReportFile file=e.Node.Tag as ReportFile;
				if( file.isBuildIn() || file.isInitial() ) {
					editButton.Enabled=false;
					remButton.Enabled=false;
				}else if( file.isUser() ) {
					editButton.Enabled=true;
					remButton.Enabled=true;
				} else {
					Err.errM(file);
				}
				coptAndEditButton.Enabled=true;
				previewButton.Enabled=true;
				printButton.Enabled=true; 
				pdfButton.Enabled=true;
			}
			if( null!=reportFile ) { reportFile.dispose(); }
			reportFile=tryCreateReportHandle();
		}
		
		private void previewButton_Click(object sender, System.EventArgs e) {
			view();
		}

	
		private void pdfButton_Click(object sender, System.EventArgs e) {
			File result = tryGetOutFile();
			if( null!=result ) {
				generatePdf( result );
			}
		}

		private void printButton_Click(object sender, System.EventArgs e) {
			print();
		}

		/// <summary>
		/// After the designer is started, the user branch is reloaded and the edited report is
		/// selected again.
		/// </summary>
		private void editButton_Click(object sender, System.EventArgs e) {
			string rep=trySelectedAsUser();
			if( null==rep ) {
				return;
			}
			runDesigner( getFullFileName(rep) );
			updateTree(rep);
		}

		/// <summary>
		/// Copies the initial template into a new user report named after the initial report's
		/// name.
		/// </summary>
		private void addButton_Click(object sender, System.EventArgs e) {
			string newRepName=tryDoCopyAndEdit(ReportFile.createInitial());
			if( null!=newRepName ) {
				updateTree( newRepName );
			}
		}

		private void copyAndEditButton_Click(object sender, System.EventArgs e) {
			ReportFile rep=tryGetSelectedReport()	;
			if ( null==rep ) {
				return;
			}
			string newRep=tryDoCopyAndEdit(rep);
			if( null!=newRep ) {
				updateTree(newRep);
			}	
		}

		/// <summary>
		/// Deletes only after confirmation, then reloads the user branch without selecting
		/// anything.
		/// </summary>
		private void remButton_Click(object sender, System.EventArgs e) {
			string toDelete=trySelectedAsUser();
			if( !Dialogs.confirmDelete( toDelete, rm, culture) ) {
				return;
			}
			doDelete( getFullFileName(toDelete) );
			updateTree(null);
		}

		/// <summary>
		/// Returns the selected report's name only when it is a user report, and null otherwise.
		/// </summary>
		private string trySelectedAsUser() {
			ReportFile rep=tryGetSelectedReport();
			if( null==rep || rep.isBuildIn() || rep.isInitial() ) {
				return null;
			}
			Err.ensure( rep.isUser() );
			return rep.asUser();
		}

		/// <summary>
		/// Cancelling every collapse keeps both branches expanded.
		/// </summary>
		private void tree_BeforeCollapse(object sender, System.Windows.Forms.TreeViewCancelEventArgs e) {
			e.Cancel=true;
		}

		/// <summary>
		/// Returns the user report name for a node, null for headers, built-in, initial or untagged
		/// nodes, and throws for an unknown kind.
		/// </summary>
		private string tryAsUser( TreeNode node ) {
			if( userNode==node || buildInNode==node || null==node ) {
				return null;
			}
			ReportFile file=node.Tag as ReportFile;
			if( null==file || file.isBuildIn() || file.isInitial() ) {
				return null;
			}
			if( file.isUser() ) {
				return file.asUser();
			}
			throw Err.err();
		}

	
		/// <summary>
		/// Only user report nodes may be renamed.
		/// </summary>
		private void tree_BeforeLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e) {
			TreeNode node=e.Node;
			if( null==tryAsUser(node) ) {
				e.CancelEdit=true;
			}
		}

		/// <summary>
		/// A null Label means the text was left unchanged, and it is treated as empty. Empty names
		/// and names of existing files cancel the edit, and so does a failed move, so the label
		/// stays in step with the file on disk.
		/// </summary>
		private void tree_AfterLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e) {
			string old=tryAsUser(e.Node);
			if( null==old ) {
				e.CancelEdit=true;
				return;
			}
			string newName = e.Label==null ? "" : e.Label;
			string newPath=getFullFileName(newName);
			if( System.IO.File.Exists(newPath) || newName.Length==0 ) {
				e.CancelEdit=true;
				return;
			}
			try {
				System.IO.File.Move( getFullFileName(old),   newPath );
				e.Node.Tag=ReportFile.createUser(newName);
				// The handler for the selected report is rebuilt so that it points at the new
				// path. The old one is a user handler without a temporary file, so it needs no
				// cleanup.
				if( e.Node==tree.SelectedNode ) { reportFile=tryCreateReportHandle(); }
			}catch(Exception )  {
				e.CancelEdit=true;
			}
		}

		/// <summary>
		/// Runs when the engine quits, and re-enables and brings back the form that view or
		/// runDesigner disabled.
		/// </summary>
		private void designerQuit() {
			this.Enabled=true;
			this.Activate();
		}

		/// <summary>
		/// Opens the registration web page through the shell.
		/// </summary>
		private void reg_warning_label_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
			System.Diagnostics.Process.Start("http://www.reporting-vendor.example");
		}

		
		#region Pomocnicze klasy

		/// <summary>
		/// Wraps a java.io File. The temp flag marks files that the handler created itself and must
		/// delete.
		/// </summary>
		private class MyFileHandler {
			private readonly File file;
			private readonly bool temp;

			public MyFileHandler( string name ) {
				this.file=new File(name);
				this.temp=false;
			}
			
			/// <summary>
			/// GetTempFileName creates the file, and doSave then overwrites it with the content.
			/// </summary>
			public MyFileHandler( byte[] content ) {
				string name=System.IO.Path.GetTempFileName( );
				RepForm.doSave( name, content );
				this.file=new File(name);
				this.temp=true;
			}


			public File getJFile() {
				return file;
			}


			/// <summary>
			/// Deletes the file only when this handler created it. Errors are logged.
			/// </summary>
			public void dispose() {
				try {
					if( temp ) {
						file.delete();
					}
				}catch(Exception e) {
					Err.info(e);
				}
			}
		}
		#endregion


	}
}
