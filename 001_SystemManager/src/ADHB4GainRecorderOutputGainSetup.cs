/*
 * Wraps the recorder volume fields of a shared serialized gain record and converts between stored
 * half-step counts and display values. One boundary pair serves both volumes.
 */
namespace System_Manager
{
	class ADHB4GainRecorderOutputGainSetup
	{
#region Constant Section
		private const  double Increment = 0.5;
		public struct Boundaries
		{
			public const int Minimum = -30;
			public const int    Maximum = 9;
		}

		#endregion
	
		public ADHB4GainRecorderOutputGainSetup(ADHB4SerializedGainSetup setup)
		{
			_setup = setup;
		}

		/// <summary>
		/// Goes through the properties, so each value is halved on read and doubled on write, and
		/// the source's stored number lands in this record.
		/// </summary>
		public void Copy(ADHB4GainRecorderOutputGainSetup source)
		{
			CommonRecorderVolume = source.CommonRecorderVolume;
			UnselectRecorderVolume = source.UnselectRecorderVolume;
		}
		
		public double CommonRecorderVolume { get { return _setup.CommonRecorderVolume * Increment; } set { _setup.CommonRecorderVolume = value / Increment; } }
		public double UnselectRecorderVolume { get { return _setup.UnselRecorderVolume * Increment; } set { _setup.UnselRecorderVolume = value / Increment; } }

		private ADHB4SerializedGainSetup _setup;
	}
}
