/*
 * Hosts the tab pages for viewing and editing one device's settings. InitializeAll hands each
 * sub-page its part of a ZenvaLiaParameters object, then adds or removes tabs based on the device
 * type, whether the device is online, the licensing flag and whether a design exists. The
 * constructor wires the management, licensing and log buttons to handlers that send requests
 * through ZenvaLiaMessager to CommunicationEndpoint, using the TSM account username and password
 * held in those parameters. The handlers dereference _parameters, so InitializeAll has to run, and
 * the owner has to set CommunicationEndpoint, before any of those buttons is used. The two public
 * events forward subscriptions straight to the general and design pages.
 */
namespace System_Manager.ZenvaLia.Service
{
    using DesignArchive;
    using Launch;
    using static Cyvavex.CAS.Common.Messages.Tsm.LogRequest;
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Net;
    using System.Windows.Forms;
    using TSM.Communication;
    using static TSM.Definitions;
    using Hardware;
    using Directory;
    using Logs;

    /// <summary>
    /// The ZenvaLia service tab pages are the pages of the TabControl for various ZenvaLia settings.
    /// </summary>
    public class ZenvaLiaServiceTabPagesGUI : UserControl
    {
        #region data

        /// <summary>
        /// Parameter set from the last InitializeAll call, null before that. Every request handler
        /// reads the TSM account credentials from it at the moment the request is sent.
        /// </summary>
        private ZenvaLiaParameters _parameters;

        #endregion


        #region construction

        public ZenvaLiaServiceTabPagesGUI()
        {
            // This has to come first, because the wiring below reads the sub-page fields that
            // InitializeComponent creates. The two licensing hooks are assigned rather than
            // subscribed with +=, so each replaces whatever delegate the licensing page held
            // before.
            this.InitializeComponent();

            // connect to the licensing page's event for anonymous delegate access
            _licensing.GenerateCapabilityRequestButtonPressed = new Licensing.ActivateLicenseDialog.CapabilityRequestDelegate(_licensing_GenerateCapabilityRequestButtonPressed);
            // connect to the licensing page's event for anonymous delegate access
            _licensing.ProcessCapabilityResponseButtonPressed = new Licensing.CapabilityResponseDialog.CapabilityResponseDelegate(licensing_ProcessCapabilityResponse);

            // connect to the management buttons
            _management.IdentifyButtonPressed += new EventHandler(management_IdentifyButtonPressed);
            _management.RestartZenvaLiaButtonPressed += new EventHandler(management_RestartZenvaLiaButtonPressed);
            _management.RestartDeviceButtonPressed += new EventHandler(management_RestartDeviceButtonPressed);

            // connect to the logs page buttons
            _logs.DownloadLogs += new EventHandler<LogType>(logs_LogDownload);
        }

        #endregion


        #region properties


        /// <summary>
        /// Gets a reference to the configuration tab control.
        /// </summary>
        public TabControl ConfigTabControl
        {
            // Returns the live control, so callers see the tabs that InitializeAll has added or
            // removed.
            get { return this.configViewerTabControl; }
        }

        /// <summary>
        /// Gets/sets a reference to the communication point this class can use to connect to
        /// the ZenvaLia server.
        /// </summary>
        public IPEndPoint CommunicationEndpoint { private get; set; }

        /// <summary>
        /// Gets a reference to the general page.
        /// </summary>
        public General.ZenvaLiaGeneralGUIPage GeneralPage
        {
            // Same instance that InitializeAll fills with the parameter object.
            get { return _general; }
        }

        /// <summary>
        /// Gets a reference to the TSM account page.
        /// </summary>
        public TSMAccount.ZenvaLiaTSMAccountSetupGUI TSMAccountPage
        {
            get { return _tsmAccount; }
        }

        /// <summary>
        /// Gets a reference to the CMS page.
        /// </summary>
        public CMS.ZenvaLiaCMSSetupGUI CMSPage
        {
            get { return _cms; }
        }

        #endregion


        #region events

        /// <summary>
        /// Occurs when the device name has been updated.
        /// </summary>
        public event DeviceGeneralGUIPage.DeviceNameChangedEventHandler DeviceNameChanged
        {
            // delegate these events to property page
            add { _general.DeviceNameChanged += value; }
            // Subscriptions are stored on the general page itself, so this control keeps no
            // handler list of its own.
            remove { _general.DeviceNameChanged -= value; }
        }

        /// <summary>
        /// Occurs when the user is requesting a design edit.
        /// </summary>
        public event EventHandler EditDesignButtonPressed
        {
            // delegate these events to property page
            add { _designArchive.EditDesignButtonPressed += value; }
            // Forwarded the same way to the design archive page.
            remove { _designArchive.EditDesignButtonPressed -= value; }
        }

        #endregion


        #region methods

        /// <summary>
        /// Initializes everything on this device page.
        /// </summary>
        /// <param name="inConfig">ZenvaLia Parameter List</param>
        /// <param name="design">Current design of the device.</param>
        /// <param name="deviceType">Device type identified from the IDN packet.</param>
        public void InitializeAll(ZenvaLiaParameters inConfig, DesignArchive.DesignParameters design, TSM.Definitions.DeviceType deviceType, Boolean deviceOnline)
        {
            // Paired with ResumeLayout(false) at the end, so that the many property changes and
            // tab additions or removals below do not each trigger their own layout pass.
            SuspendLayout();

            // Kept so that the button handlers can later reach the TSM account credentials.
            _parameters = inConfig;

            // update general page
            _general.SourceTextBox.Enabled = true;
            _general.ConsoleNameTextBox.Enabled = true;
            _general.ConsoleNameLabel = "Position Name:"; 

            _general.DeviceType = deviceType;
            _general.AssociatedData = inConfig;

            // update network page
            _network.AssociatedData = inConfig.Network;
            // The network page receives the same TSMAccount object that the TSM account page is
            // given below.
            _network.AccountData = inConfig.TSMAccount;

            // only allow editing of adapter settings for onyx
            _network.ReadOnlyAdapterSettings = deviceType != DeviceType.Onyx;

            // update tsm account
            _tsmAccount.AssociatedData = inConfig.TSMAccount;

            // The CMS page gets a tuple of the CMS and Launch settings. Its tab is then removed,
            // so the data is set but the page is not shown.
            _cms.AssociatedData = (inConfig.CMS, inConfig.Launch);
            RemoveTabPage(cmsTabPage); //this doesn't work through SB yet, so removing

            // update cmappsd
            _launch.AssociatedData = inConfig.Launch;

            // update directory
            _directory.AssociatedData = inConfig.Directory;

            // update hardware page
            _hardware.AssociatedData = inConfig.Hardware;

            // update licensing page, only if configured to accept license operations
            if (inConfig.Licensing.AllowLicenseOperations)
            {
                _licensing.AssociatedData = inConfig.Licensing;
                // Strips the dashes and uppercases the hex digits, so "ab-cd" becomes "ABCD".
                _licensing.DeviceMACAddress = inConfig.Permanent.MacAddress.Replace("-", "").ToUpper();
            }
            else
            {
                // Nothing in this class adds the licensing tab back. Once a call with licensing
                // disabled removes it, it stays hidden through later InitializeAll calls on the
                // same control, and the same holds for the CMS tab.
                RemoveTabPage(licensingTabPage);
            }

            // update design page
            _designArchive.AssociatedData = design;
            _designArchive.LastWrittenDesignArchive = inConfig.Launch.LastWrittenDesignArchive;

            // only allow editing the hardware settings of Onyx1 or Aurora
            if (deviceType == DeviceType.Onyx6432 || deviceType == DeviceType.Onyx248 || deviceType == DeviceType.SP2)
            {
                // AddTabPage appends to the end of TabPages. A tab that was removed and is added
                // again therefore appears after the tabs that stayed, not in its designer order.
                AddTabPage(hardwareTabPage);
            }
            else
            {
                RemoveTabPage(hardwareTabPage);
            }

            // Needs a supported device type and an online device. For example, an offline SP2
            // keeps the Hardware tab but loses the Management tab.
            if ((deviceType == DeviceType.Onyx6432 || deviceType == DeviceType.Onyx248 || deviceType == DeviceType.SP2) && deviceOnline)
            {
                AddTabPage(managementTabPage);
            }
            else
            {
                RemoveTabPage(managementTabPage);
            }

            // With a null design, the design page was still handed null above. Only its tab is
            // hidden here.
            if (design != null)
            {
                AddTabPage(designTabPage);
            }
            else
            {
                RemoveTabPage(designTabPage);
            }

            // Log downloads need a live connection, so the Logs tab follows the online state only.
            if (deviceOnline)
            {
                AddTabPage(logsTabPage);
            }
            else
            {
                RemoveTabPage(logsTabPage);
            }

            // false skips an immediate layout pass. Layout happens on the next natural layout
            // event.
            ResumeLayout(false);
        }

        /// <summary>
        /// Adds a tab page (if not there) and shows it.
        /// </summary>
        /// <param name="tp"></param>
        private void AddTabPage(TabPage tp)
        {
            // The check makes repeated calls harmless: a page that is already present is not added
            // a second time.
            if (!configViewerTabControl.Contains(tp))
            {
                SuspendLayout();
                configViewerTabControl.TabPages.Add(tp);
                // Resumes without forcing layout, matching the outer suspend in InitializeAll.
                ResumeLayout(false);
            }
        }

        /// <summary>
        /// Removes a tab page if its there.
        /// </summary>
        /// <param name="tp"></param>
        private void RemoveTabPage(TabPage tp)
        {
            // Removing a page that is absent is a no-op, so callers need not track which tabs are
            // shown.
            if (configViewerTabControl.Contains(tp))
            {
                SuspendLayout();
                configViewerTabControl.TabPages.Remove(tp);
                // Unlike AddTabPage, this resume performs any pending layout right away.
                ResumeLayout();
            }
        }

        /// <summary>
        /// Refreshes all pages to display their current settings.
        /// </summary>
        public void RefreshAll()
        {
            // Calls every page, including pages whose tab was removed, since those controls still
            // exist. The management and log pages are not refreshed here.
            _general.RefreshAll();
            _network.RefreshAll();
            _tsmAccount.RefreshAll();
            _cms.RefreshAll();
            _launch.RefreshAll();
            _directory.RefreshAll();
            _hardware.RefreshAll();
            _licensing.RefreshAll();
            _designArchive.RefreshAll();
        }

        /// <summary>
        /// Handles identification requests made by the user.
        /// </summary>
        private void management_IdentifyButtonPressed(Object sender, EventArgs e)
        {
            // Both timeout arguments come from DeviceConfigurationTimeout with a floor of 1000. A
            // setting of 500 yields 1000, and 3000 stays 3000. Credentials are read fresh from
            // _parameters on each press.
            ZenvaLiaMessager.RequestIdentification(CommunicationEndpoint, _parameters.TSMAccount.Username, _parameters.TSMAccount.Password,
                Math.Max((int)Properties.Settings.Default.DeviceConfigurationTimeout, 1000),
                Math.Max((int)Properties.Settings.Default.DeviceConfigurationTimeout, 1000));
        }

        /// <summary>
        /// Handles restart ZenvaLia requests made by the user.
        /// </summary>
        private void management_RestartZenvaLiaButtonPressed(Object sender, EventArgs e)
        {
            // Same endpoint, credentials and timeout floor as the identify request.
            ZenvaLiaMessager.RequestZenvaLiaRestart(CommunicationEndpoint, _parameters.TSMAccount.Username, _parameters.TSMAccount.Password,
                Math.Max((int)Properties.Settings.Default.DeviceConfigurationTimeout, 1000),
                Math.Max((int)Properties.Settings.Default.DeviceConfigurationTimeout, 1000));
        }

        /// <summary>
        /// Handles restart device requests made by the user.
        /// </summary>
        private void management_RestartDeviceButtonPressed(Object sender, EventArgs e)
        {
            // Same endpoint, credentials and timeout floor as the identify request.
            ZenvaLiaMessager.RequestDeviceRestart(CommunicationEndpoint, _parameters.TSMAccount.Username, _parameters.TSMAccount.Password,
                Math.Max((int)Properties.Settings.Default.DeviceConfigurationTimeout, 1000),
                Math.Max((int)Properties.Settings.Default.DeviceConfigurationTimeout, 1000));
        }

        /// <summary>
        /// Handles requests to generate capability request files.
        /// </summary>
        private void _licensing_GenerateCapabilityRequestButtonPressed(String[] activationIDs, ZenvaLiaMessager.DisplayFeedbackDelegate feedbackLogger, ZenvaLiaMessager.OperationCompleteResponseDelegate operationComplete)
        {
            // The activation IDs and both callbacks come from the licensing page. Progress and
            // completion are reported back through those delegates, not through this control.
            ZenvaLiaMessager.RequestCapabilityRequestGeneration(CommunicationEndpoint, _parameters.TSMAccount.Username, _parameters.TSMAccount.Password, activationIDs, feedbackLogger, operationComplete,
                Math.Max((int)Properties.Settings.Default.DeviceConfigurationTimeout, 1000),
                Math.Max((int)Properties.Settings.Default.DeviceConfigurationTimeout, 1000));
        }

        /// <summary>
        /// Handles requests to process capability response files.
        /// </summary>
        private void licensing_ProcessCapabilityResponse(Stream responseData, ZenvaLiaMessager.DisplayFeedbackDelegate feedbackLogger)
        {
            // The response stream is passed through as is. This handler neither reads nor disposes
            // it.
            ZenvaLiaMessager.RequestProcessCapabilityResponse(CommunicationEndpoint, _parameters.TSMAccount.Username, _parameters.TSMAccount.Password, responseData, feedbackLogger,
                Math.Max((int)Properties.Settings.Default.DeviceConfigurationTimeout, 1000),
                Math.Max((int)Properties.Settings.Default.DeviceConfigurationTimeout, 1000));
        }

        /// <summary>
        /// Handles requests to download logs from the ZenvaLia machine.
        /// </summary>
        private void logs_LogDownload(Object sender, LogType type)
        {
            // Downloaded log content is delivered to the logs page through its
            // LogInformationReceived method, so this control never handles the data itself.
            ZenvaLiaMessager.RequestLog(CommunicationEndpoint, _parameters.TSMAccount.Username, _parameters.TSMAccount.Password, type, _logs.LogInformationReceived,
                Math.Max((int)Properties.Settings.Default.DeviceConfigurationTimeout, 1000),
                Math.Max((int)Properties.Settings.Default.DeviceConfigurationTimeout, 1000));
        }
        #endregion


        #region GUI functions

        /// <summary>
        /// Cleans up any resources being used.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            // Managed components are released only on an explicit Dispose. Finalizer calls pass
            // false and skip this block.
            if (disposing)
            {
                // Guards the case where no component container was created.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base call disposes the child controls, and with them every tab page and
            // sub-page.
            base.Dispose(disposing);
        }


        /// <summary>
        /// This method simply initializes the control.
        /// </summary>
        private void InitializeComponent()
        {
            this.passwordTabPage = new System.Windows.Forms.TabPage();
            this.password = new System_Manager.ZenvaLia.Service.DeviceChangePasswordPage();
            this.systemTabPage = new System.Windows.Forms.TabPage();
            this.gainTabPage = new System.Windows.Forms.TabPage();
            this.ethernetTabPage = new System.Windows.Forms.TabPage();
            this._network = new System_Manager.ZenvaLia.Service.Network.ZenvaLiaNetworkSetupGUI();
            this.generalTabPage = new System.Windows.Forms.TabPage();
            this.configViewerTabControl = new System.Windows.Forms.TabControl();
            this.tsmAccountTabPage = new System.Windows.Forms.TabPage();
            this._tsmAccount = new System_Manager.ZenvaLia.Service.TSMAccount.ZenvaLiaTSMAccountSetupGUI();
            this.cmsTabPage = new System.Windows.Forms.TabPage();
            this._cms = new System_Manager.ZenvaLia.Service.CMS.ZenvaLiaCMSSetupGUI();
            this.LaunchTabPage = new System.Windows.Forms.TabPage();
            this._launch = new System_Manager.ZenvaLia.Service.Launch.LaunchSetupGUI();
            this.directoryTabPage = new System.Windows.Forms.TabPage();
            this._directory = new System_Manager.ZenvaLia.Service.Directory.ZenvaLiaDirectorySetupGUI();
            this.hardwareTabPage = new System.Windows.Forms.TabPage();
            this._hardware = new System_Manager.ZenvaLia.Service.Hardware.HardwareSetupGUI();
            this.managementTabPage = new System.Windows.Forms.TabPage();
            this._management = new System_Manager.ZenvaLia.Service.Management.ManagementGUI();
            this.licensingTabPage = new System.Windows.Forms.TabPage();
            this._licensing = new System_Manager.ZenvaLia.Service.Licensing.LicensingSetupGUI();
            this.designTabPage = new System.Windows.Forms.TabPage();
            this._designArchive = new System_Manager.ZenvaLia.DesignArchive.DesignArchiveGUI();
            this.logsTabPage = new System.Windows.Forms.TabPage();
            this._logs = new System_Manager.ZenvaLia.Service.Logs.LogGUI();
            this._general = new System_Manager.ZenvaLia.Service.General.ZenvaLiaGeneralGUIPage();
            this.passwordTabPage.SuspendLayout();
            this.ethernetTabPage.SuspendLayout();
            this.generalTabPage.SuspendLayout();
            this.configViewerTabControl.SuspendLayout();
            this.tsmAccountTabPage.SuspendLayout();
            this.cmsTabPage.SuspendLayout();
            this.LaunchTabPage.SuspendLayout();
            this.directoryTabPage.SuspendLayout();
            this.hardwareTabPage.SuspendLayout();
            this.managementTabPage.SuspendLayout();
            this.licensingTabPage.SuspendLayout();
            this.designTabPage.SuspendLayout();
            this.logsTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // passwordTabPage
            // 
            this.passwordTabPage.Controls.Add(this.password);
            this.passwordTabPage.Location = new System.Drawing.Point(4, 22);
            this.passwordTabPage.Name = "passwordTabPage";
            this.passwordTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.passwordTabPage.Size = new System.Drawing.Size(667, 524);
            this.passwordTabPage.TabIndex = 1;
            this.passwordTabPage.Text = "Password";
            this.passwordTabPage.UseVisualStyleBackColor = true;
            // 
            // password
            // 
            this.password.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.password.Location = new System.Drawing.Point(6, 21);
            this.password.Name = "password";
            this.password.Size = new System.Drawing.Size(655, 483);
            this.password.TabIndex = 1;
            // 
            // systemTabPage
            // 
            this.systemTabPage.Location = new System.Drawing.Point(4, 22);
            this.systemTabPage.Name = "systemTabPage";
            this.systemTabPage.Size = new System.Drawing.Size(667, 524);
            this.systemTabPage.TabIndex = 4;
            // 
            // gainTabPage
            // 
            this.gainTabPage.Location = new System.Drawing.Point(4, 22);
            this.gainTabPage.Name = "gainTabPage";
            this.gainTabPage.Size = new System.Drawing.Size(667, 524);
            this.gainTabPage.TabIndex = 3;
            // 
            // ethernetTabPage
            // 
            this.ethernetTabPage.Controls.Add(this._network);
            this.ethernetTabPage.Location = new System.Drawing.Point(4, 22);
            this.ethernetTabPage.Name = "ethernetTabPage";
            this.ethernetTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.ethernetTabPage.Size = new System.Drawing.Size(667, 449);
            this.ethernetTabPage.TabIndex = 2;
            this.ethernetTabPage.Text = "Ethernet";
            this.ethernetTabPage.UseVisualStyleBackColor = true;
            // 
            // _network
            // 
            this._network.Dock = System.Windows.Forms.DockStyle.Fill;
            this._network.Location = new System.Drawing.Point(3, 3);
            this._network.Name = "_network";
            this._network.Size = new System.Drawing.Size(661, 443);
            this._network.TabIndex = 0;
            // 
            // generalTabPage
            // 
            this.generalTabPage.AutoScroll = true;
            this.generalTabPage.Controls.Add(this._general);
            this.generalTabPage.Location = new System.Drawing.Point(4, 22);
            this.generalTabPage.Name = "generalTabPage";
            this.generalTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.generalTabPage.Size = new System.Drawing.Size(667, 449);
            this.generalTabPage.TabIndex = 0;
            this.generalTabPage.Text = "General";
            this.generalTabPage.UseVisualStyleBackColor = true;
            // 
            // configViewerTabControl
            // 
            this.configViewerTabControl.Controls.Add(this.generalTabPage);
            this.configViewerTabControl.Controls.Add(this.ethernetTabPage);
            this.configViewerTabControl.Controls.Add(this.tsmAccountTabPage);
            this.configViewerTabControl.Controls.Add(this.cmsTabPage);
            this.configViewerTabControl.Controls.Add(this.LaunchTabPage);
            this.configViewerTabControl.Controls.Add(this.directoryTabPage);
            this.configViewerTabControl.Controls.Add(this.hardwareTabPage);
            this.configViewerTabControl.Controls.Add(this.managementTabPage);
            this.configViewerTabControl.Controls.Add(this.licensingTabPage);
            this.configViewerTabControl.Controls.Add(this.designTabPage);
            this.configViewerTabControl.Controls.Add(this.logsTabPage);
            this.configViewerTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.configViewerTabControl.Location = new System.Drawing.Point(0, 0);
            this.configViewerTabControl.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.configViewerTabControl.Name = "configViewerTabControl";
            this.configViewerTabControl.SelectedIndex = 0;
            this.configViewerTabControl.Size = new System.Drawing.Size(675, 475);
            this.configViewerTabControl.TabIndex = 3;
            // 
            // tsmAccountTabPage
            // 
            this.tsmAccountTabPage.Controls.Add(this._tsmAccount);
            this.tsmAccountTabPage.Location = new System.Drawing.Point(4, 22);
            this.tsmAccountTabPage.Name = "tsmAccountTabPage";
            this.tsmAccountTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.tsmAccountTabPage.Size = new System.Drawing.Size(667, 449);
            this.tsmAccountTabPage.TabIndex = 6;
            this.tsmAccountTabPage.Text = "TSM Account";
            this.tsmAccountTabPage.UseVisualStyleBackColor = true;
            // 
            // _tsmAccount
            // 
            this._tsmAccount.AssociatedData = null;
            this._tsmAccount.Location = new System.Drawing.Point(213, 25);
            this._tsmAccount.Name = "_tsmAccount";
            this._tsmAccount.Size = new System.Drawing.Size(241, 116);
            this._tsmAccount.TabIndex = 0;
            // 
            // cmsTabPage
            // 
            this.cmsTabPage.Controls.Add(this._cms);
            this.cmsTabPage.Location = new System.Drawing.Point(4, 22);
            this.cmsTabPage.Name = "cmsTabPage";
            this.cmsTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.cmsTabPage.Size = new System.Drawing.Size(667, 449);
            this.cmsTabPage.TabIndex = 3;
            this.cmsTabPage.Text = "CMS";
            this.cmsTabPage.UseVisualStyleBackColor = true;
            // 
            // _cms
            // 
            this._cms.Location = new System.Drawing.Point(190, 25);
            this._cms.Name = "_cms";
            this._cms.Size = new System.Drawing.Size(287, 319);
            this._cms.TabIndex = 0;
            // 
            // LaunchTabPage
            // 
            this.LaunchTabPage.Controls.Add(this._launch);
            this.LaunchTabPage.Location = new System.Drawing.Point(4, 22);
            this.LaunchTabPage.Name = "LaunchTabPage";
            this.LaunchTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.LaunchTabPage.Size = new System.Drawing.Size(667, 449);
            this.LaunchTabPage.TabIndex = 4;
            this.LaunchTabPage.Text = "Launch";
            this.LaunchTabPage.UseVisualStyleBackColor = true;
            // 
            // _launch
            // 
            this._launch.Location = new System.Drawing.Point(59, 25);
            this._launch.Name = "_launch";
            this._launch.Size = new System.Drawing.Size(548, 136);
            this._launch.TabIndex = 0;
            // 
            // directoryTabPage
            // 
            this.directoryTabPage.Controls.Add(this._directory);
            this.directoryTabPage.Location = new System.Drawing.Point(4, 22);
            this.directoryTabPage.Name = "directoryTabPage";
            this.directoryTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.directoryTabPage.Size = new System.Drawing.Size(667, 449);
            this.directoryTabPage.TabIndex = 5;
            this.directoryTabPage.Text = "Directory";
            this.directoryTabPage.UseVisualStyleBackColor = true;
            // 
            // _directory
            // 
            this._directory.Location = new System.Drawing.Point(120, 25);
            this._directory.Name = "_directory";
            this._directory.Size = new System.Drawing.Size(419, 418);
            this._directory.TabIndex = 0;
            // 
            // hardwareTabPage
            // 
            this.hardwareTabPage.Controls.Add(this._hardware);
            this.hardwareTabPage.Location = new System.Drawing.Point(4, 22);
            this.hardwareTabPage.Name = "hardwareTabPage";
            this.hardwareTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.hardwareTabPage.Size = new System.Drawing.Size(667, 449);
            this.hardwareTabPage.TabIndex = 7;
            this.hardwareTabPage.Text = "Hardware";
            this.hardwareTabPage.UseVisualStyleBackColor = true;
            // 
            // _hardware
            // 
            this._hardware.Location = new System.Drawing.Point(210, 25);
            this._hardware.Name = "_hardware";
            this._hardware.Size = new System.Drawing.Size(270, 150);
            this._hardware.TabIndex = 0;
            // 
            // managementTabPage
            // 
            this.managementTabPage.Controls.Add(this._management);
            this.managementTabPage.Location = new System.Drawing.Point(4, 22);
            this.managementTabPage.Name = "managementTabPage";
            this.managementTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.managementTabPage.Size = new System.Drawing.Size(667, 449);
            this.managementTabPage.TabIndex = 9;
            this.managementTabPage.Text = "Management";
            this.managementTabPage.UseVisualStyleBackColor = true;
            // 
            // _management
            // 
            this._management.Location = new System.Drawing.Point(94, 25);
            this._management.Name = "_management";
            this._management.Size = new System.Drawing.Size(479, 222);
            this._management.TabIndex = 0;
            // 
            // licensingTabPage
            // 
            this.licensingTabPage.Controls.Add(this._licensing);
            this.licensingTabPage.Location = new System.Drawing.Point(4, 22);
            this.licensingTabPage.Name = "licensingTabPage";
            this.licensingTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.licensingTabPage.Size = new System.Drawing.Size(667, 449);
            this.licensingTabPage.TabIndex = 8;
            this.licensingTabPage.Text = "Licensing";
            this.licensingTabPage.UseVisualStyleBackColor = true;
            // 
            // _licensing
            // 
            this._licensing.Location = new System.Drawing.Point(73, 22);
            this._licensing.Name = "_licensing";
            this._licensing.Size = new System.Drawing.Size(520, 389);
            this._licensing.TabIndex = 0;
            // 
            // designTabPage
            // 
            this.designTabPage.Controls.Add(this._designArchive);
            this.designTabPage.Location = new System.Drawing.Point(4, 22);
            this.designTabPage.Name = "designTabPage";
            this.designTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.designTabPage.Size = new System.Drawing.Size(667, 449);
            this.designTabPage.TabIndex = 10;
            this.designTabPage.Text = "Design";
            this.designTabPage.UseVisualStyleBackColor = true;
            // 
            // _designArchive
            // 
            this._designArchive.Location = new System.Drawing.Point(113, 25);
            this._designArchive.Name = "_designArchive";
            this._designArchive.Size = new System.Drawing.Size(440, 300);
            this._designArchive.TabIndex = 0;
            // 
            // logsTabPage
            // 
            this.logsTabPage.Controls.Add(this._logs);
            this.logsTabPage.Location = new System.Drawing.Point(4, 22);
            this.logsTabPage.Name = "logsTabPage";
            this.logsTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.logsTabPage.Size = new System.Drawing.Size(667, 449);
            this.logsTabPage.TabIndex = 11;
            this.logsTabPage.Text = "Logs";
            this.logsTabPage.UseVisualStyleBackColor = true;
            // 
            // _logs
            // 
            this._logs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._logs.Location = new System.Drawing.Point(31, 21);
            this._logs.Name = "_logs";
            this._logs.Size = new System.Drawing.Size(594, 406);
            this._logs.TabIndex = 0;
            // 
            // _general
            // 
            this._general.Dock = System.Windows.Forms.DockStyle.Fill;
            this._general.Location = new System.Drawing.Point(3, 3);
            this._general.Name = "_general";
            this._general.Size = new System.Drawing.Size(661, 443);
            this._general.TabIndex = 0;
            // 
            // ZenvaLiaServiceTabPagesGUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.configViewerTabControl);
            this.Name = "ZenvaLiaServiceTabPagesGUI";
            this.Size = new System.Drawing.Size(675, 475);
            this.passwordTabPage.ResumeLayout(false);
            this.ethernetTabPage.ResumeLayout(false);
            this.generalTabPage.ResumeLayout(false);
            this.configViewerTabControl.ResumeLayout(false);
            this.tsmAccountTabPage.ResumeLayout(false);
            this.cmsTabPage.ResumeLayout(false);
            this.LaunchTabPage.ResumeLayout(false);
            this.directoryTabPage.ResumeLayout(false);
            this.hardwareTabPage.ResumeLayout(false);
            this.managementTabPage.ResumeLayout(false);
            this.licensingTabPage.ResumeLayout(false);
            this.designTabPage.ResumeLayout(false);
            this.logsTabPage.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion


        #region GUI fields

        private IContainer components;
        private TabPage passwordTabPage;
        private DeviceChangePasswordPage password;
        private TabPage systemTabPage;
        private TabPage gainTabPage;
        private TabPage ethernetTabPage;
        private Network.ZenvaLiaNetworkSetupGUI _network;
        private TabPage generalTabPage;
        /// <summary>
        /// Holds the tab pages that InitializeAll adds and removes at run time. It is exposed
        /// through ConfigTabControl.
        /// </summary>
        private TabControl configViewerTabControl;
        private TabPage cmsTabPage;
        private TabPage LaunchTabPage;
        private CMS.ZenvaLiaCMSSetupGUI _cms;
        private Launch.LaunchSetupGUI _launch;
        private TabPage directoryTabPage;
        private Directory.ZenvaLiaDirectorySetupGUI _directory;
        private TabPage tsmAccountTabPage;
        /// <summary>
        /// Shown on the TSM Account tab. It receives the same TSMAccount object whose credentials
        /// the request handlers read.
        /// </summary>
        private TSMAccount.ZenvaLiaTSMAccountSetupGUI _tsmAccount;
        private TabPage hardwareTabPage;
        private Hardware.HardwareSetupGUI _hardware;
        private TabPage licensingTabPage;
        private Licensing.LicensingSetupGUI _licensing;
        private TabPage managementTabPage;
        /// <summary>
        /// Raises the identify and restart events that the constructor routes to the messaging
        /// handlers.
        /// </summary>
        private Management.ManagementGUI _management;
        private TabPage designTabPage;
        private DesignArchiveGUI _designArchive;
        private TabPage logsTabPage;
        private LogGUI _logs;
        private General.ZenvaLiaGeneralGUIPage _general;

        #endregion
    }
}
