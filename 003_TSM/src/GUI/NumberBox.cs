using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace TSM.GUI
{
    public class NumberBox : CustomInputTextBox
    {
        bool _allowNegatives;
        bool _allowDecimal;

        public NumberBox() { }

        /// <summary>
        /// Negative symbols are accepted for inputs if true
        /// </summary>
        public bool AllowNegatives
        {
            get { return _allowNegatives; }
            set { _allowNegatives = value; }
        }

        /// <summary>
        /// Decimal points are accepted for inputs if true
        /// </summary>
        public bool AllowDecimals
        {
            get { return _allowDecimal; }
            set { _allowDecimal = value; }
        }
        /// <summary>
        /// Some basic keys are a priori valid for this box - allow editing, cut/copy/paste
        /// </summary>
        /// <param name="key"></param>
        protected override bool ValidateKey(char key)
        {
            if (Char.IsDigit(key))
                return true;
            //copy/cut are valid...
            if (ModifierKeys == Keys.Control)
            {
                if (key == 24 || key == 3)
                    return true;
            }
             //Delete is hackish, but acceptable
            if (key == 8 && this.Text.Length > 0)
            {
                this.Text.Remove(this.Text.Length - 1, 1);
                return true;
            }

            // '-' and '.' are accepted at any position and any number of times, so text such as
            // "1-2" or "1..5" can be entered. The getters below then treat it as unparsable.
            if (_allowNegatives)
            {
                if (key == '-')
                    return true;
            }

            if (_allowDecimal)
            {
                if (key == '.')
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Retrieve the value in the box as a ushort
        /// </summary>
        /// <returns></returns>
        public ushort Value
        {
            get 
            {
                UInt16 retVal;
                // Reading has a side effect: unparsable or out-of-range text, empty included, is
                // replaced by "0", which raises TextChanged. For example, "-5" or "70000" reads as
                // 0 here.
                if (UInt16.TryParse(this.Text, out retVal))
                    return retVal;
                else
                    this.Text = "0";
                return 0;
            }
            set { this.Text = value.ToString(); }
        }

        /// <summary>
        /// Retrieve the value as an unsigned Int
        /// </summary>
        public UInt32 UIntValue
        {
            get
            {
                UInt32 retVal;
                if (UInt32.TryParse(this.Text, out retVal))
                    return retVal;
                else
                    this.Text = "0";
                return 0;
            }
            set { this.Text = value.ToString(); }
        }

        /// <summary>
        /// Retrieve the value in the box as an int
        /// </summary>
        /// <returns></returns>
        public int IntValue
        {
            get
            {
                int retVal;
                if (int.TryParse(this.Text, out retVal))
                    return retVal;
                else
                    this.Text = "0";
                return 0;
            }
            set { this.Text = value.ToString(); }
        }

        public short SignedValue
        {
            get
            {
                short retVal;
                // The range is -32768 to 32767, so "40000" resets the box to "0".
                if (short.TryParse(this.Text, out retVal))
                    return retVal;
                else
                    this.Text = "0";
                return 0;
            }
            set { this.Text = value.ToString(); }
        }

        public double DoubleValue
        {
            get
            {
                // Unlike the other getters, this one leaves the text unchanged and returns 0 on
                // failure. The decimal point is '.', the one key the box takes, whatever the culture.
                double retVal = 0.0;
                double.TryParse(this.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out retVal);
                return retVal;
            }
            set { this.Text = value.ToString(CultureInfo.InvariantCulture); }
        }
    }
}
