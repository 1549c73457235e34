/*
 * A type converter that masks strings for display. Converting to any type yields a row of
 * asterisks as long as the value, while converting from a string returns the string unchanged.
 * Sources that are not strings are passed to the base TypeConverter.
 */
using System;
using System.ComponentModel;

namespace System_Manager
{
    class PasswordObjectConverter : System.ComponentModel.TypeConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context,
                                                          Type destinationType)
        {

            return true;
        }

        public override object ConvertTo(ITypeDescriptorContext context,
                 System.Globalization.CultureInfo culture,
                 object value, Type destinationType)
        {
            // For example, "secret" becomes "******". The cast requires value to be a string.
            return new string('*', ((string)value).Length);
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context,
                            Type sourceType)
        {
            return true;
        }

        public override object ConvertFrom(ITypeDescriptorContext context,
                    System.Globalization.CultureInfo culture, object value)
        {
            if (value is string)
                return value;
            else
                return base.ConvertFrom(context, culture, value);
        }


    }


}
