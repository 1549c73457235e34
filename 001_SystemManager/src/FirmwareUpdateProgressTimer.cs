/*
 * Steps a firmware update entry's progress value up by one on each timer tick and reports every
 * value through the callback given to the constructor, until the end value is reached. Calling
 * Stop halts it early.
 */
using System;
using System.Windows.Forms;

namespace System_Manager
{
    /// <summary>
    /// Reports the progress value of a firmware update entry.
    /// </summary>
    public delegate void FirmwareUpdateProgressUpdateHandler(int entryIndex, int value);

    class FirmwareUpdateProgressTimer
    {
        private Timer timer = new Timer();
        private FirmwareUpdateProgressUpdateHandler ProgressUpdated;
        private int _entryIndex;
        private int _startValue;
        private int _endValue;

        public FirmwareUpdateProgressTimer(FirmwareUpdateProgressUpdateHandler progressHandler)
        {
            ProgressUpdated = progressHandler;
            timer.Tick += new EventHandler(timer_Tick);
        }

        public void Start(int entryIndex, int startValue, int endValue, int time)
        {
            _entryIndex = entryIndex;
            _startValue = startValue;
            _endValue = endValue;
            timer.Interval = time;
            timer.Start();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Reports the current value before incrementing, so both ends are included: start 10
            // and end 12 report 10, 11 and 12, and the timer stops on the tick that reports 12. If
            // start is already at or past end, it reports once and stops.
            ProgressUpdated(_entryIndex, _startValue);
            if (_startValue < _endValue)
            {
                _startValue++;
            }
            else
            {
                timer.Stop();
            }
        }

        public void Stop()
        {
            timer.Stop();
        }
    }
}
