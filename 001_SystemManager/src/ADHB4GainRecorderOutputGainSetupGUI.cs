/*
 * User control that binds two gain sliders to the common and unselect recorder volumes. The
 * constructor limits both sliders to the shared -30 to 9 range, RefreshAll loads model values into
 * them, and the ValueChanged handlers write user changes back.
 */
using System.Windows.Forms;

namespace System_Manager
{
	public partial class ADHB4GainRecorderOutputGainSetupGUI : UserControl
	{
		public ADHB4GainRecorderOutputGainSetupGUI()
		{
			InitializeComponent();
			this.commonRecorderVolumeGainSlider.SetRange(ADHB4GainRecorderOutputGainSetup.Boundaries.Minimum, ADHB4GainRecorderOutputGainSetup.Boundaries.Maximum);
			this.unselectRecordVolumeGainSlider.SetRange(ADHB4GainRecorderOutputGainSetup.Boundaries.Minimum, ADHB4GainRecorderOutputGainSetup.Boundaries.Maximum);
		}

		internal ADHB4GainRecorderOutputGainSetup AssociatedData
		{
			set { _setup = value;}
		}

		/// <summary>
		/// Throws if AssociatedData has not been assigned, because _setup is still null.
		/// </summary>
		internal void RefreshAll()
		{
			this.commonRecorderVolumeGainSlider.Value = _setup.CommonRecorderVolume;
			this.unselectRecordVolumeGainSlider.Value = _setup.UnselectRecorderVolume;
		}
		
		private void commonRecorderVolumeGainSlider_ValueChanged(object sender, double newValue)
		{
			_setup.CommonRecorderVolume = newValue;
		}

		private void unselectRecordVolumeGainSlider_ValueChanged(object sender, double newValue)
		{
			_setup.UnselectRecorderVolume = newValue;
		}
	}
}
