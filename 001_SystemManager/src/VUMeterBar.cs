/*
 * Draws a 47-block level meter on top of a ProgressBar, with a green-yellow-red gradient fill,
 * ticks labelled -35 to 5, and a peak-hold marker. SetupCustomTicks divides the current width into
 * 47 integer-width blocks and stores the tick offsets, which OnPaint uses both to draw the scale
 * and to end the fill on a tick. While the width keeps changing, a 100 ms one-shot timer holds
 * back rebuilding the ticks and gradient, so resizing reuses the last layout. Each paint renders
 * into a bitmap 35 pixels high and copies it to the screen.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Timers;
using System.Windows.Forms;

namespace System_Manager
{
    public class VUMeterBar : ProgressBar
    {
        struct MajorTickInfo
        {
            public Point MajorTickTop;
            public Point MajorTickBottom;
            public Point MajorTickLabelPosition;
            public string MajorTickLabel;
        }
        struct MinorTickInfo
        {
            public Point MinorTickTop;
            public Point MinorTickBottom;
        }

        /// <summary>
        /// Runs on a timer thread about 100 ms after a width change is seen and only clears the
        /// flag; the layout is rebuilt on the next paint.
        /// </summary>
        private void CurrentlyBeingResizedTimerFullEventHandler(object source, ElapsedEventArgs e)
        {
            _currentlyBeingResized = false;
        }
        /// <summary>
        /// Counts paints since the peak marker last rose; a value set from outside only changes
        /// when the marker next drops back.
        /// </summary>
        public int MaxResetCounter { get; set; }

        System.Drawing.Drawing2D.LinearGradientBrush _linearGradientBrush;

        System.Timers.Timer _currentlyBeingResizedTimer;
        bool _currentlyBeingResized;

        /// <summary>
        /// The capacity of three given here is replaced by the four colors and positions set in the
        /// constructor.
        /// </summary>
        System.Drawing.Drawing2D.ColorBlend _colorBlend = new System.Drawing.Drawing2D.ColorBlend(3);

        Font _labelFont = new Font(System.Drawing.FontFamily.GenericSerif, 8f);
        Pen _blackPen = new Pen(System.Drawing.Color.Black, 1f);
        Pen _lightGrayPen = new Pen(System.Drawing.Color.LightGray, 1f);
        Pen _grayPen = new Pen(System.Drawing.Color.Gray, 1f);

        /// <summary>
        /// Entry i is the x offset of tick i, where the fill for value i ends; entry 0 is 0.
        /// </summary>
        int[] _quantizedPixelLocations = new int[47]; //47, one for each block
        Point _indicatorLocation = new Point(0, 0);
        Point _maxIndicatorLocation = new Point(0, 0);
        /// <summary>
        /// With the marker placed at y 1, a height of 33 spans the inside of the 35-pixel bitmap.
        /// </summary>
        Size _maxIndicatorsize = new Size(2, 33);

        Point _minorTickBottom = new Point(0, 1);
        Point _minorTickTop = new Point(0, 5);
        Point _majorTickBottom = new Point(0, 1);
        Point _majorTickTop = new Point(0, 8);
        Point _majorTickLabel = new Point(-10, 8);
        /// <summary>
        /// Nine major ticks fall on blocks 2, 7, …, 42, and the other 38 blocks carry minor ticks,
        /// so there is one tick per block.
        /// </summary>
        MajorTickInfo[] _majorTicks = new MajorTickInfo[9];
        MinorTickInfo[] _minorTicks = new MinorTickInfo[38];

        /// <summary>
        /// Width at the last paint, used to detect resizing; it is 0 before the first paint, which
        /// lets that paint build the layout despite the change.
        /// </summary>
        int _previousWidth;
        /// <summary>
        /// The right border uses this width, which only moves when the layout is rebuilt, so during
        /// a resize the border stays at the last settled width.
        /// </summary>
        int _currentStaticWidth;
        public VUMeterBar()
        {
            _currentlyBeingResizedTimer = new System.Timers.Timer(100.00f);
            // One-shot, so the timer fires once per start rather than repeatedly.
            _currentlyBeingResizedTimer.AutoReset = false;
            _currentlyBeingResizedTimer.Elapsed += new ElapsedEventHandler(CurrentlyBeingResizedTimerFullEventHandler);

            _colorBlend.Colors = new System.Drawing.Color[4] 
            { 
                System.Drawing.Color.FromArgb(21, 216, 60), 
                System.Drawing.Color.FromArgb(21, 216, 60), 
                System.Drawing.Color.Yellow, 
                System.Drawing.Color.Red,
            };
            // Green holds across the first half of the width, blends to yellow at 80 percent and
            // to red at the right edge. The brush spans the whole width, so a block's color
            // depends on its position, not on the current level.
            _colorBlend.Positions = new float[4] { 0.0f, 0.5f, 0.8f, 1.0f };

            // OnPaint does all drawing, double buffered, so the native progress bar does not paint
            // itself.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

            this.BackColor = System.Drawing.SystemColors.Window;

            MaxResetCounter = 0;
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            //
            // Calculate Resize
            //
            if (_previousWidth != this.Size.Width)
            {
                _currentlyBeingResized = true;
                _currentlyBeingResizedTimer.Start();
            }

            if (!_currentlyBeingResized || _previousWidth == 0) // This saves us resource by preventing users from calc ticks during resizing, reduce flashiness
            {
                _currentStaticWidth = this.Size.Width; // Need a constant width for DrawLine at the end.

                //
                // Calculate Ticks
                //
                SetupCustomTicks(this.Size.Width);

                //
                // Gradient
                //
                if (_linearGradientBrush != null)
                    _linearGradientBrush.Dispose();
                _linearGradientBrush = new LinearGradientBrush(new System.Drawing.Point(0, 0), new System.Drawing.Point(this.Size.Width, 0), Color.Black, Color.Black);
                _linearGradientBrush.InterpolationColors = _colorBlend;
            }

            //
            // Create bitmap as double buffer (to avoid flashing) as we will do everything in the bitmap and render it at last
            //
            Bitmap finalImage = new Bitmap(this.Size.Width, 35);
            
            Graphics bitmapGraphics = Graphics.FromImage(finalImage);
            // The whole bar is drawn into the bitmap, whatever part of it is to be repainted.
            Rectangle progressRectangle = this.ClientRectangle;
            Rectangle backgroundRectangle = this.ClientRectangle;
            // This proportional width is replaced by each branch below for values 0 to 47, so the
            // fill ends on a tick. Example: at a width of 470 every block is 10 pixels, so a value
            // of 19 fills 190 pixels.
            backgroundRectangle.Width = (int)((double)backgroundRectangle.Width * ((double)Value / (double)Maximum));
            if (ProgressBarRenderer.IsSupported) ProgressBarRenderer.DrawHorizontalBar(bitmapGraphics, this.ClientRectangle);

            if (Value == 47)
            {
                backgroundRectangle.Width = progressRectangle.Width;
                bitmapGraphics.FillRectangle(_linearGradientBrush, 1, 1, backgroundRectangle.Width, backgroundRectangle.Height - 2);
            }
            else if (Value == 0)
            {
                backgroundRectangle.Width = 0;
                bitmapGraphics.FillRectangle(_linearGradientBrush, 1, 1, backgroundRectangle.Width, backgroundRectangle.Height - 2);
            }
            else if (Value < 47 && Value > 0)
            {
                backgroundRectangle.Width = _quantizedPixelLocations[Value];
                bitmapGraphics.FillRectangle(_linearGradientBrush, 1, 1, backgroundRectangle.Width, backgroundRectangle.Height - 2);
            }
            
            // The fill's right edge, taken as the current level for the peak-hold comparison.
            _indicatorLocation = new Point(backgroundRectangle.Left + backgroundRectangle.Width, backgroundRectangle.Top + 1);

            //
            // Max Hold Indicator
            //
            if (_indicatorLocation.X > _maxIndicatorLocation.X)
            {
                // A new peak moves the marker there and restarts the count.
                _maxIndicatorLocation = _indicatorLocation;
                MaxResetCounter = 0;
            }
            else
            {
                // After more than 100 paints without a new peak the marker drops to x 1; the next
                // paint with any fill beyond that sets a new peak at the current level.
                MaxResetCounter++;
                if(MaxResetCounter > 100)
                {
                    _maxIndicatorLocation = new Point(1, 1);
                }
            }
            Rectangle _indicatorRectangle = new Rectangle(_maxIndicatorLocation, _maxIndicatorsize);
            bitmapGraphics.FillRectangle(System.Drawing.Brushes.SteelBlue, _indicatorRectangle);

            //
            // Draw Customized Ticks
            //
            DrawCustomTicks(bitmapGraphics);

            //
            // Draw Right Border
            //
            using (Pen borderPen = new Pen(System.Drawing.Color.FromArgb(188, 188, 188)))
                bitmapGraphics.DrawLine(borderPen, new Point(_currentStaticWidth - 1, 0), new Point(_currentStaticWidth - 1, 35));

            bitmapGraphics.Dispose();

            e.Graphics.DrawImageUnscaled(finalImage, 0, 0);

            finalImage.Dispose();

            // Recorded last, so the next paint can tell whether the width changed since this one.
            _previousWidth = this.Size.Width;
        }

        private void DrawCustomTicks(Graphics graphics)
        {
            for (int i = 0; i < 38; i++)
            {
                graphics.DrawLine(_blackPen, _minorTicks[i].MinorTickBottom, _minorTicks[i].MinorTickTop);
            }
            for (int i = 0; i < 9; i++)
            {
                graphics.DrawLine(_blackPen, _majorTicks[i].MajorTickBottom, _majorTicks[i].MajorTickTop);
                graphics.DrawString(_majorTicks[i].MajorTickLabel, _labelFont, System.Drawing.Brushes.Black, _majorTicks[i].MajorTickLabelPosition);
            }
        }

        /// <summary>
        /// Each block gets the remaining width divided by the number of blocks left, so the
        /// remainder spreads over the last blocks. Example: at a width of 100, blocks 0 to 40 get 2
        /// pixels and blocks 41 to 46 get 3, since 82 + 18 = 100.
        /// </summary>
        private void SetupCustomTicks(int width)
        {
            int i, j = 0, k = 0;
            int eachWidth = width / 47;
            int quantizedPixelLocation = 0;

            // At 94 pixels or less nothing is recomputed, so ticks and offsets keep their previous
            // values, which are all zero before any wider paint.
            if (width > 47 * 2) // prevent dividing 0 if window is too small
            {
                // The first block's tick starts at the left edge, also when the width changed.
                _minorTickBottom.X = _minorTickTop.X = _majorTickBottom.X = _majorTickTop.X = 0;
                _majorTickLabel.X = -10;
                for (i = 0; i < 47; i++)
                {
                    // Blocks 2, 7, …, 42 get major ticks labelled block minus 37, from -35 up to
                    // 5, with block 37 labelled 0.
                    if((i-2)%5 == 0)
                    {
                        _majorTicks[j].MajorTickBottom = _majorTickBottom;
                        _majorTicks[j].MajorTickTop = _majorTickTop;
                        _majorTicks[j].MajorTickLabel = (i - 2 - 35).ToString();
                        _majorTicks[j].MajorTickLabelPosition = _majorTickLabel;
                        // Each label character fewer than three moves it 3 pixels right: "-35"
                        // starts 10 pixels left of its tick and "0" starts 4 pixels left.
                        _majorTicks[j].MajorTickLabelPosition.X = _majorTickLabel.X - (3 * (_majorTicks[j].MajorTickLabel.Length - 3));
                        j++;
                    }
                    else
                    {
                        _minorTicks[k].MinorTickBottom = _minorTickBottom;
                        _minorTicks[k].MinorTickTop = _minorTickTop;
                        k++;
                    }

                    width = width - eachWidth;
                    // Skipped on the last block, where the count of blocks left would be zero.
                    if (i != 46)
                    {
                        eachWidth = width / (46 - i); // each elapased iteration width becomes wider because window width remains same
                    }
                    
                    // Stored before the width is added, so entry i matches the tick written for
                    // block i, and the next tick goes at the new sum.
                    _quantizedPixelLocations[i] = quantizedPixelLocation;
                    quantizedPixelLocation += eachWidth;

                    _minorTickBottom.X = quantizedPixelLocation;
                    _minorTickTop.X = quantizedPixelLocation;
                    _majorTickBottom.X = quantizedPixelLocation;
                    _majorTickTop.X = quantizedPixelLocation;
                    _majorTickLabel.X = _majorTickTop.X - 10;
                }
            }
        }

    }
}
