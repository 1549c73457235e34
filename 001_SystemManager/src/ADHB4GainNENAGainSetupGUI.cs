/*
 * User control that mirrors the two NENA gains. RefreshAll pushes model values into the sliders,
 * and each slider's ValueChanged handler writes the new value back to the model.
 */
using System.Windows.Forms;

namespace System_Manager
{
	public partial class ADHB4GainNENAGainSetupGUI : UserControl
	{
		public ADHB4GainNENAGainSetupGUI()
		{
			InitializeComponent();
			this.nenaInputGainSlider.SetRange(ADHB4GainNENAGainSetup.Input.Boundaries.Minimum,ADHB4GainNENAGainSetup.Input.Boundaries.Maximum);
			this.nenaOutputGainSlider.SetRange(ADHB4GainNENAGainSetup.Output.Boundaries.Minimum, ADHB4GainNENAGainSetup.Output.Boundaries.Maximum);
		}

		/// <summary>
		/// Must be set before RefreshAll or any slider change, because _setup starts out null.
		/// </summary>
		internal ADHB4GainNENAGainSetup AssociatedData
		{
			set { _setup = value;}
		}

		internal void RefreshAll()
		{
			this.nenaInputGainSlider.Value = _setup.NENAInput;
			this.nenaOutputGainSlider.Value = _setup.NENAOutput;
		}
		
		private void nenaInputGainSlider_ValueChanged(object sender, double newValue)
		{
			_setup.NENAInput = newValue;
		}

		private void nenaOutputGainSlider_ValueChanged(object sender, double newValue)
		{
			_setup.NENAOutput = newValue;
		}

	}
}
