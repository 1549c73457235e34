/*
 * Groups four system-setup sections: general, handset/mic, DTMF keypad and alert tone. Each
 * section reads and writes the configuration buffer itself. The fields start null here and are
 * filled through the internal properties or by subclasses. Copy asks each section to copy from the
 * matching section of inConfig, so all four must be set on both objects first.
 */
using System;
using System.IO.Ports;
using System.Timers;
using System.Windows.Forms;

namespace System_Manager
{
    public class DeviceSystemSetup : Object
    {
        #region Variable Declaration
        protected DeviceSystemSetupGeneralSetup general;
        protected DeviceSystemSetupHandsetMicSetup handsetMic;
        protected DeviceSystemSetupDTMFKeypadSetup dtmf;
        protected DeviceSystemSetupAlertToneSetup alertTone;
        #endregion

        #region Methods
        public virtual void Copy(DeviceSystemSetup inConfig)
        {
            this.general.Copy(inConfig.general);
            this.handsetMic.Copy(inConfig.handsetMic);
            this.dtmf.Copy(inConfig.dtmf);
            this.alertTone.Copy(inConfig.alertTone);
        }
        #endregion
        #region Properties
        internal DeviceSystemSetupGeneralSetup General
        {
            get { return general; }
            set { general = value; }
        }
        internal DeviceSystemSetupHandsetMicSetup HandsetMic
        {
            get { return handsetMic; }
            set { handsetMic = value; }
        }
        internal DeviceSystemSetupDTMFKeypadSetup DTMF
        {
            get { return dtmf; }
            set { dtmf = value; }
        }
        internal DeviceSystemSetupAlertToneSetup AlertTone
        {
            get { return alertTone; }
            set { alertTone = value; }
        }
        #endregion 
    }
}
