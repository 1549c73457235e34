/*
 * Carries a status line for one firmware update entry, with the text color and font style to show
 * it in. A StatusMessage value is turned into fixed text and styling. The other constructors
 * instead take the caller's text, with an optional color and font style. All values are set only
 * at construction and are read-only afterwards.
 */
using System;
using System.Drawing;

namespace System_Manager
{
    public class FirmwareUpdateStatusEventArgs : EventArgs
    {
        private int index;
        private string statusText;
        private Color color;
        private FontStyle fontStyle;

        //This enum defines possible error messages
        public enum StatusMessage
        {
            FailedPing,
            InvalidPassword,
            NetworkDisconnected,
            Timeout,
            Other
        }

        public FirmwareUpdateStatusEventArgs(int entryIndex, StatusMessage status)
        {
            index = entryIndex;

            // InvalidPassword is the only status shown in gray underlined text, matching its
            // prompt to double click. The connection failures are red. Other, and any value not
            // listed, falls to the default black "Unknown Error."
            switch (status)
            {
                case StatusMessage.FailedPing:
                    statusText = "Error: Unable to connect.  Device failed to respond to ping.";
                    color = Color.Red;
                    fontStyle = FontStyle.Regular;
                    break;

                case StatusMessage.InvalidPassword:
                    statusText = "Invalid password. Double click to enter new password.";
                    color = Color.Gray;
                    fontStyle = FontStyle.Underline;
                    break;

                case StatusMessage.NetworkDisconnected:
                    statusText = "Error: Unable to connect.  Network interface is disconnected.";
                    color = Color.Red;
                    fontStyle = FontStyle.Regular;
                    break;

                case StatusMessage.Timeout:
                    statusText = "Error: Device failed to respond to FTP connection.";
                    color = Color.Red;
                    fontStyle = FontStyle.Regular;
                    break;

                default:
                    statusText = "Unknown Error.";
                    color = Color.Black;
                    fontStyle = FontStyle.Regular;
                    break;
            }
        }

        /// <summary>
        /// With no styling given, the text is black in the regular font style.
        /// </summary>
        public FirmwareUpdateStatusEventArgs(int entryIndex, string newStatus)
        {
            index = entryIndex;
            statusText = newStatus;
            color = Color.Black;
            fontStyle = FontStyle.Regular;
        }

        /// <summary>
        /// The caller picks the color, but the font style stays regular.
        /// </summary>
        public FirmwareUpdateStatusEventArgs(int entryIndex, string newStatus, Color textColor)
        {
            index = entryIndex;
            statusText = newStatus;
            color = textColor;
            fontStyle = FontStyle.Regular;
        }

        public FirmwareUpdateStatusEventArgs(int entryIndex, string newStatus, Color textColor, FontStyle textFont)
        {
            index = entryIndex;
            statusText = newStatus;
            color = textColor;
            fontStyle = textFont;
        }

        /// <summary>
        /// Index is the entry index passed to whichever constructor built the object.
        /// </summary>
        public int Index { get { return index; } }
        public string StatusText { get { return statusText; } }
        public Color Color { get { return color; } }
        public FontStyle Font { get { return fontStyle; } }
    }
}
