/*
 * Presents two gain values from a shared serialized gain record in display units, where the record
 * keeps them as counts of 0.5 steps. The GUI uses the boundary constants only to set slider
 * ranges.
 */
namespace System_Manager
{
	class ADHB4GainNENAGainSetup
	{
#region Constant Section
		/// <summary>
		/// Display value is the stored value times this. For example, a stored 9 reads as 4.5, and
		/// writing 4.5 stores 9.
		/// </summary>
		private const double Increment = 0.5;

		public struct Input
		{
			public struct Boundaries
			{
				public const int Minimum = -12;
				public const int    Maximum = 20;
			}
		}

		public struct Output
		{
			public struct Boundaries
			{
				public const int Minimum = -30;
				public const int    Maximum = 9;
			}
		}

		#endregion
	
		public ADHB4GainNENAGainSetup(ADHB4SerializedGainSetup setup)
		{
			this._setup = setup;
		}

		public void Copy(ADHB4GainNENAGainSetup source)
		{
			NENAInput = source.NENAInput;
			NENAOutput = source.NENAOutput;
		}

		public double NENAInput { get { return _setup.NENAInput * Increment; } set { _setup.NENAInput = value / Increment; } }
		public double NENAOutput { get { return _setup.NENATxVolume * Increment; } set { _setup.NENATxVolume = value / Increment; } }

		private ADHB4SerializedGainSetup _setup;
	}
}
