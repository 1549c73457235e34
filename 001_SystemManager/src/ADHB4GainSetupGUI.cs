/*
 * Composite control that hands one general gain setup out to its four child panels and refreshes
 * them together. AssociatedData must be set before RefreshAll.
 */
using System.Windows.Forms;

namespace System_Manager
{

	public partial class ADHB4GainSetupGUI : UserControl
	{
		public ADHB4GainSetupGUI()
		{
			this.InitializeComponent();
		}

		public ADHB4GeneralGainSetup AssociatedData
		{
			// A null value throws on the first line, before any child is bound.
			set {
				this.microphoneInputGain.AssociatedData	= value.MicrophoneInputGain;
				this.microphoneInputNoiseThreshold.AssociatedData = value.MicrophoneInputNoiseThreshold;
				this.nenaGain.AssociatedData = value.NENAGain;
				this.recorderOutput.AssociatedData	=	value.RecorderOutputGain;
										}
		}

		public void RefreshAll()
		{
			this.microphoneInputGain.RefreshAll();
			this.microphoneInputNoiseThreshold.RefreshAll();
			this.nenaGain.RefreshAll();
			this.recorderOutput.RefreshAll();
		}
	}
}
