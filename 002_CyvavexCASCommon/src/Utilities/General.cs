/*
 * Static helpers for enums, plus a blocking sleep built on a one-shot timer. Enum descriptions
 * come from DescriptionAttribute via reflection, falling back to the member name.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Threading;

namespace Cyvavex.CAS.Common.Utilities
{
    public static class General
    {
        public delegate bool CharacterValidator(char key);

        public static string GetDescription(Enum value)
        {
            // A value that is not a single named member, such as an undefined number or combined
            // flags, has no matching field, so its ToString text is returned.
            FieldInfo fi = value.GetType().GetField(value.ToString());
            if (fi == null)
            {
                return value.ToString();
            }
            DescriptionAttribute[] attributes = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);
            if (attributes.Length > 0)
            {
                return attributes[0].Description;
            }
            else
            {
                return value.ToString();
            }
        }

        public static T StringToEnum<T>(string name)
        {
            // Case-sensitive; an unknown name makes Enum.Parse throw rather than return a default.
            return (T)Enum.Parse(typeof(T), name);
        }
        /// <summary>
        /// Returns the first value whose description matches case-insensitively, or null when none
        /// does. Description must not be null.
        /// </summary>
        public static Enum GetEnumValueFromDescription(Type MyType, string Description)
        {
            Enum enumVal = null;
            foreach (Enum s in Enum.GetValues(MyType))
            {
                if (GetDescription(s).ToLower() == Description.ToLower())
                {
                    enumVal = s;
                    break;
                }
            }
            return enumVal;
        }

        /// <summary>
        /// Blocks the calling thread until a one-shot timer (period Timeout.Infinite) fires.
        /// </summary>
        public static void Sleep(int milliseconds)
        { 
            // Reset the signal. 
            ManualResetEvent mre = new ManualResetEvent(false);

            // Start the timer. 
            Timer TimerItem = new Timer(new TimerCallback(SleepInterval), mre, milliseconds, Timeout.Infinite); 
   
            // Wait for the signal. 
            mre.WaitOne();
            mre.Close();
            // Disposing the timer only after the wait keeps it referenced, so it cannot be
            // collected before it fires.
            TimerItem.Dispose();
        }

        private static void SleepInterval(object data)
        {
            // Signal the waiting thread. 
            ((ManualResetEvent)data).Set();
        }
    }
}
