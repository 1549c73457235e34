/*
 * An expandable converter whose text for any destination type is an empty string, so the property
 * shows its sub-properties with a blank value.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

namespace System_Manager
{
    class SubheadingObjectConverter : System.ComponentModel.ExpandableObjectConverter
    {
        public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, Type destinationType)
        {
            return true;
        }

        public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            return (String.Empty);
        }
    }
}
