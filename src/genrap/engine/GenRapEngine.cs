/*
 * Defines the COM contract of a report engine. Properties hold the data source, file paths, page
 * range, printer, output path and format options. Action methods print, view, edit or export.
 * Parameter accessors first report a count and then take indexes. A separate dispatch-only
 * interface and a delegate describe the Quit notification.
 */
using System;
using System.Runtime.InteropServices;

namespace genrap.engine {
	/// <summary>
	/// The fixed Guid and DispIds form the binary contract that COM clients see, so changing either
	/// breaks clients built against them. Because the interface is dual, reordering its members
	/// also changes the vtable layout.
	/// </summary>
	[Guid("FEF1F2F4-400A-4ecf-B448-202D44B7CF6C"),
		InterfaceType(ComInterfaceType.InterfaceIsDual),
		ComVisible(true)]
    public interface GenRapEngine
    {        
        /// <summary>
        /// Main properties    
        /// </summary>
		[DispId(257)]
		string DataSource
		{
			get;
			set;
		} //!<DataSource Connection String


		[DispId(258)]
		string ReportFilePath
		{
			get;
			set;
		} //!<GRS File Path

		[DispId(259)]
		string UFNFilePath
		{
			get;
			set;
		} //!<UFN File Path

        [DispId(260)]
        int FromPage
        {
            get;
            set;
        } /*!< From PAGE */

       
        [DispId(261)]
        int ToPage
        {
            get;
            set;
        } /*!< To Page */

        [DispId(262)]
        string PrinterDeviceName
        {
            get;
            set;
        } /*!<Printer Device Name */

       
        
        [DispId(263)]
        string ExportOutFilePath
        {
            get;
            set;
        } /*!<Export OUT file path */


        [DispId(264)]
        string Language
        {
            get;
            set;
        } /*!< Language */

        [DispId(265)]
        bool Prompting
        {
            get;
            set;
        } /*!< Prompting  */

        [DispId(266)]
        bool ReadOnlyParamsMode
        {
            get;
            set;
        } /*!< Read Only Parameters  */


        /// <summary>
        /// Each of the four format properties takes one of the plain configuration classes defined
        /// alongside. Those classes set their fields through constructors and properties with no
        /// validation.
        /// </summary>
        [DispId(267)]
        HTMLConfiguration HtmlConfiguration
        {
            get;
            set;
        }
        [DispId(268)]
        PSConfiguration PsConfiguration
        {
            get;
            set;
        } //!<PSConfiguration

        /// <summary>
        /// Only a getter is declared, so COM clients can read the version but never assign it.
        /// </summary>
        [DispId(269)]
        string Version
        {
            get;
        } //!< Engine version

        [DispId(270)]
        bool RetrieveWholeSchema
        {
            get;
            set;
        } /*!< RetrieveWholeSchema  */

        [DispId(271)]
        bool EmptyReport
        {
            get;
            set;
        } /*!< Report with no data  */

        [DispId(272)]
        RTFConfiguration RtfConfiguration
        {
            get;
            set;
        }

        [DispId(273)]
        PDFConfiguration PdfConfiguration
        {
            get;
            set;
        }

		[DispId(513)]
		void Print();
		[DispId(514)]
		void ExportToPDF();
		[DispId(515)]
		void ExportToXLS();		
        [DispId(516)]
        void ExportToHTML();
        [DispId(517)]
		void PrintOut();
        [DispId(518)]
        void View();
        [DispId(519)]
        void Edit();
        [DispId(520)]
        void ExportToPS();
        [DispId(521)]
        void ExportToRTF();



        /// <summary>
        /// Parameters
        /// </summary>

        [DispId(769)]
        int GetValueParametersCount();


        /// <summary>
        /// entityIndex in the accessors below selects one of the counted entities. keyIndex selects
        /// one of that entity's keys, as counted by GetEntityParameterKeysCount.
        /// </summary>
        [DispId(770)]
        int GetEntityParametersCount();

        /// <summary>
        /// This method is declared before GetEntityParameterKeyName yet has DispId 772 against 771.
        /// Late-bound callers resolve members by DispId, so these numbers must stay as they are.
        /// </summary>
        [DispId(772)]
        int GetEntityParameterKeysCount(int entityIndex);

        [DispId(771)]
        String GetEntityParameterKeyName(int entityIndex,int keyIndex);
        
        [DispId(773)]
        String GetEntityParameterKeyType(int entityIndex,int keyIndex);

        [DispId(774)]
        String GetEntityParameterKeyValue(int entityIndex,int keyIndex);

        [DispId(775)]
        String GetEntityParameterName(int entityIndex);

        [DispId(776)]
        String GetValueParameterName(int index);

        [DispId(777)]
        String GetValueParameterType(int index);

        [DispId(778)]
        String GetValueParameterValue(int index);


        [DispId(779)]
        void SetEntityParameterKeyValue(int entityIndex, int keyIndex, String value);


        [DispId(780)]
        void SetValueParameterValue(int index, String value);


        [DispId(781)]
        String GetEntityParameterType(int entityIndex);

        /// <summary>
        /// For list parameters, index picks the parameter and listIndex picks one item within it;
        /// GetListParameterItemsCount gives the number of items.
        /// </summary>
        [DispId(785)]
        int GetListParametersCount();

        [DispId(786)]
        String GetListParameterName(int index);

        [DispId(787)]
        String GetListParameterType(int index);

        [DispId(788)]
        int GetListParameterItemsCount(int index);

        [DispId(789)]
        String GetListParameterValue(int index, int listIndex);

        [DispId(790)]
        void SetListParameterValue(int index, int listIndex, String value);

        


        [DispId(1025)]
        bool InProgress
        {
            get;
        }

        [DispId(1026)]
        bool EditEnabled
        {
            get;
        }

        [DispId(1027)]
        void SetUserMode(bool userMode);


        /// <summary>
        /// The event uses the QuitHandler delegate declared below. Its DispId 4095 differs from
        /// DispId 1, which GenRapEngineEvents gives its Quit method.
        /// </summary>
        [DispId(4095)]
        event engine.QuitHandler Quit;
    }


    /// <summary>
    /// This dispatch-only interface has a single argument-free Quit that matches QuitHandler. It is
    /// called through IDispatch, so only its DispId matters to callers.
    /// </summary>
    [Guid("FEF1F2F4-400D-4ecf-B448-202D44B7CF6C"),
	InterfaceType(ComInterfaceType.InterfaceIsIDispatch),
	ComVisible(true)]
	public interface GenRapEngineEvents {
        [DispId(1)]
        void Quit();
    }

	/// <summary>
	/// ComVisible(false) hides the delegate type itself from COM clients.
	/// </summary>
	[ComVisible(false)]
	public delegate void QuitHandler();
}
