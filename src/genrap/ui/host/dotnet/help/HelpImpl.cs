using ocean.common;
using ocean.models;
using genrap.lang;
using genrap.ui.compLib.dotnet.helpers;
using genrap.ui.appLogic.intf;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;


namespace genrap.ui.host.dotnet.help
{
	/// <summary>
	/// Host's implementation of HelpIntf
	/// </summary>
	public class HelpImpl : HelpIntf
	{
		/// <summary>
		/// Used as the marshalling target for the language-change listener, so setParent must be
		/// called before showHelp.
		/// </summary>
		private Control parent;
		private Model langM;

		private	readonly MultiDisposer disposer; 
		private Process helpProcess;
		private bool canShowHelpFlag;
		private bool langListenerAdded;

		public HelpImpl()
		{
			this.canShowHelpFlag = true;
			disposer = new MultiDisposer();
		}

		public void showHelp(Model title)
		{  
			string path = getHelpPathFromLangM();

            // The listener is registered on the first showHelp call only and released in dispose.
            if(!langListenerAdded){
                disposer.add(langM.addListener(createChangeLangProc()));
                langListenerAdded = true;
            }

                      
			// Starts a viewer only if none was started or the previous one has exited; an open
			// viewer is left as it is and not brought to front.
			if(helpProcess == null){
				helpProcess = showHelpProcess(path);
			}
			else{
				if(helpProcess.HasExited){
					helpProcess = showHelpProcess(path);
				}
			}
		}

		/// <summary>
		/// Checks the same path showHelp would open, so a missing language file still reports on
		/// the English fallback.
		/// </summary>
		public bool helpResourceReachable()
		{
			string path = getHelpPathFromLangM();

			if(!File.Exists(path))
			{
				return false;
			}
			return true; 
		}

		public bool canShowHelp()
		{
			return this.canShowHelpFlag; 
		}
 
		public void setLangM(Model langM)
		{  
			this.langM = langM;  
		}

		public void dispose()
		{
			closeHelp();			
			disposer.dispose();
		}

		private Process showHelpProcess(string path)
		{
			ProcessStartInfo startInfo = new ProcessStartInfo(path);
			startInfo.WindowStyle = ProcessWindowStyle.Maximized;
			return Process.Start(startInfo);
		}
		
		/// <summary>
		/// The reference is cleared only when the process is killed; an already exited process
		/// stays referenced until showHelp replaces it.
		/// </summary>
		private void closeHelp()
		{
			if(helpProcess == null){
				return;
			}
			
			if(!helpProcess.HasExited)
			{
				helpProcess.Kill();
				helpProcess = null;
			}
		}
		

		protected void doChangeLangProc()
		{
			// Restarts help only if a viewer is currently open, so a language change never opens
			// help on its own.
			if(!isHelpOn()){
				return;
			}
			
			closeHelp();			
			string path = getHelpPathFromLangM();
			helpProcess = showHelpProcess(path);
		}
		
		/// <summary>
		/// The listener is wrapped for the parent control, so doChangeLangProc runs through that
		/// control rather than straight from the model.
		/// </summary>
		private Proc createChangeLangProc()
		{
			return WinFormsHelper.createWinFormsProc(parent, new ChangeLangProc(this));
		}


		private class ChangeLangProc :  Proc
		{
			private readonly HelpImpl parent;
			public ChangeLangProc(HelpImpl parent)
			{
				this.parent = parent;
			}

			public void run()
			{
				parent.doChangeLangProc();
			}
		}


		private string getHelpPathFromLangM()
		{
			// Falls back to the running executable's folder when the install location can't be
			// read from the registry.
			string path = tryGetLocation();
			if(path == null){
				path = Application.StartupPath;
			}

			string helppath = path + "/help";
			
			// all help files from help dir 
			string[] helpFileList = Directory.Exists(helppath) ? Directory.GetFiles(helppath) : new string[0];

			Lang lang = (Lang)langM.get();

			// For example a language with short name "de" looks for htmlhelp_de.chm in the help
			// folder.
			string helpFile = "htmlhelp_" + lang.getShortName() + ".chm"; 

			
			// if help file for a specific language is available
			if(exists(helppath + "/" + helpFile, helpFileList)){
				if(!lang.getShortName().Equals("en")){
					return helppath + "/" + helpFile; 
				}
				else{
					return helppath + "/htmlhelp_en.chm";
				}
			}
			else{
				// if help file for a specific language isn't available use default value: 
				return helppath + "/htmlhelp_en.chm";
			}			

		}


		/// <summary>
		///   Tries to get path to directory where GenRap 4.0 is installed. 
		/// <summary>
		///   <return name="location">
		///		If can read path successfully, return string containig this path. 
		///     If cannot read path (probably because GenRap 4.o is not installed) return null. 
		/// </return>
		/// </summary>
		private static string tryGetLocation()
		{
			// Each level is opened in turn and null at any level means "not installed"; the opened
			// keys are never closed.
			RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE");
			if(key == null){
				return null;
			}			

			key = key.OpenSubKey("DalneRix");
			if(key == null){
				return null;
			}			

			key = key.OpenSubKey("OCEAN GenRap");
			if(key == null){
				return null;
			}			

			key = key.OpenSubKey("4.0");
			if(key == null){
				return null;
			}			

			string location = (string)key.GetValue("InstallDir"); 
			if(location == null){
				return null;
			}			

			return location;
		}
		

		private bool exists(string file, string[] files)
		{
			bool result = false;  

			for(int i=0; i < files.Length; i++){ 

				if(files[i].Equals(file)){
					return true; 
				}
			}

			return result; 
		}

		public void setParent(Control parent)
		{
			this.parent = parent;
		}

		private bool isHelpOn()
		{
			return helpProcess != null && !helpProcess.HasExited; 
		}
	}
}
