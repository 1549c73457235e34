/*
 * A configurable device of type Table. Its settings live in a TableParameters object and are shown
 * through a TableDeviceTabPagesGUI. The constructor creates empty parameters and the tab pages.
 * InitializeGUI stores the permissions, passes the source name to the general page, binds the
 * pages to the current parameters, and then refreshes them. It must run before the pages show
 * data. LoadConfiguration swaps in a fresh TableParameters, and GetConfiguration returns null, so
 * no raw configuration bytes round-trip through this class.
 */
using System;
using System.Windows.Forms;


namespace System_Manager
{
    //------------------------------------------------------------------------------------------------- 

	public class TableDevice : ConfigurableDevice
	{
		#region Variables
        //-------------------------------------------------------------------------------------------------

		private TableDeviceTabPagesGUI	_configurationPages;
		private TableDeviceAccountPermissions		_permissions;
		private String						_productVersion;

		#endregion

		#region Constructor + destructor + initializers

		public TableDevice() : base()
		{
            // Set first, so the type is already Table when the base class or AutoToolTip reads it.
            _deviceType = Device.Type.Table;

            _configurationPages = new TableDeviceTabPagesGUI();

            _processedData = new TableParameters();
		}


        public override Boolean IsNextGenerationDevice
        {
            get{
                return true;
            }
        }

		#endregion
		//-------------------------------------------------------------------------------------------------

		#region Unmanaged parameter transfer functions
	
		public override void LoadConfiguration(Byte[] configurationData)
		{
           

           
            // The bytes passed in are not read. The pages stay bound to the previous parameters
            // object until InitializeGUI runs again.
            _processedData = new TableParameters();


		}

		public override Byte[] GetConfiguration()
		{
			return null;
		}


		#endregion
		//-------------------------------------------------------------------------------------------------

		#region Properties

		/// <summary> The product version named on the first line of a .kft file, after the device name. </summary>
		public String ProductVersion
		{
			get { return _productVersion; }
			set { _productVersion = value; }
		}

		#endregion
		//-------------------------------------------------------------------------------------------------

		#region Managed functions
		public override void InitializeGUI(DeviceAccountPermissions viewablePanes)
		{
            // Throws InvalidCastException if the permissions passed in are of another type.
            _permissions = (TableDeviceAccountPermissions)viewablePanes;
			_configurationPages.GeneralPage.SourceName = Source;
            // The cast holds because the constructor and LoadConfiguration only ever assign
            // TableParameters.
            _configurationPages.InitializeAll((TableParameters)_processedData);
			RefreshGUI();
		}

		public override void RefreshGUI()
		{
			_configurationPages.RefreshAll();
		}

        protected override int DeviceNameMaxLength
        {
            get { throw new NotImplementedException(); }
        }

		public override TabControl ConfigurationTabControl 
		{
			get { return _configurationPages.ConfigTabControl; }
		}

		public override DeviceAccountPermissions CurrentLoginPermissions
		{
			// Assignments are ignored, so the permissions change only through InitializeGUI.
			set {}
			get { return _permissions; }
		}

		public override String AutoToolTip 
		{
			get
			{
				// The tooltip text starts with a newline.
				return	"\nDeviceType: " + (GeneralUtility.GetDescription(_deviceType) +
						"\nName: " + _name +
						"\nSource: " + Source);
			}
		}

		#endregion
		//-------------------------------------------------------------------------------------------------

	}

}
