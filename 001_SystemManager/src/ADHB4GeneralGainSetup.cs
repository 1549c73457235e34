/*
 * Groups the four gain sub-setups so they can be bound and copied as one unit. The constructor
 * hands the same serialized record to every wrapper, so each wrapper reads and writes its own
 * fields of that one object.
 */
namespace System_Manager
{
	public class ADHB4GeneralGainSetup
	{
		#region Constructors

		public ADHB4GeneralGainSetup(ADHB4SerializedGainSetup setup)
		{
			this._micInputGain	 = new ADHB4GainMicrophoneInputSetup(setup);
			this._micInputNoiseThreshold = new ADHB4GainMicrophoneInputNoiseThresholdSetup(setup);
			this._nenaGain						 = new ADHB4GainNENAGainSetup(setup);
			this._recorderOutputGain	 = new ADHB4GainRecorderOutputGainSetup(setup);

		}

		#endregion Constructors


		internal ADHB4GainMicrophoneInputSetup MicrophoneInputGain
		{
			get { return _micInputGain; }
			set { _micInputGain = value; }
		}

		internal ADHB4GainMicrophoneInputNoiseThresholdSetup MicrophoneInputNoiseThreshold
		{
			get { return _micInputNoiseThreshold; }
			set { _micInputNoiseThreshold = value;}
		}
		
		internal ADHB4GainNENAGainSetup NENAGain
		{
			get { return _nenaGain; }
			set { _nenaGain = value; }
		}

		internal ADHB4GainRecorderOutputGainSetup RecorderOutputGain
		{
			get { return _recorderOutputGain; }
			set { _recorderOutputGain = value; }
		}

		/// <summary>
		/// Copies values field by field into this object's own record rather than replacing the
		/// wrappers, so controls already bound to these wrappers still point at this record. ggp
		/// and each of its wrappers must be non-null.
		/// </summary>
		public void Copy(ADHB4GeneralGainSetup ggp)
		{
			_micInputGain.Copy(ggp._micInputGain);
			_micInputNoiseThreshold.Copy(ggp._micInputNoiseThreshold);
			_nenaGain.Copy(ggp._nenaGain);
			_recorderOutputGain.Copy(ggp._recorderOutputGain);

		}

		private ADHB4GainMicrophoneInputNoiseThresholdSetup _micInputNoiseThreshold;
		private ADHB4GainMicrophoneInputSetup _micInputGain;
		private ADHB4GainNENAGainSetup _nenaGain;
		private ADHB4GainRecorderOutputGainSetup _recorderOutputGain;
	}
}
