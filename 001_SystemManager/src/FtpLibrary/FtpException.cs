/*
 * Carries an FTP failure together with a category from ExceptionInfo, so callers can tell bad
 * credentials, connection errors and timeouts apart without parsing the message. Constructors that
 * take no category set Unknown.
 */
using System;

namespace FtpLibrary
{
    public class FtpException : Exception
    {
        public enum ExceptionInfo
        {
            InvalidUsername,
            InvalidPassword,
            ConnectionError,
            Timeout,
            Unknown
        };

        ExceptionInfo info;

        public FtpException(string message)
            : base(message)
        {
            this.info = ExceptionInfo.Unknown;
        }

        public FtpException(string message, Exception innerException)
            : base(message, innerException)
        {
            this.info = ExceptionInfo.Unknown;
        }

        public FtpException(ExceptionInfo information, string message)
            : base(message)
        {
            this.info = information;
        }

        public FtpException(ExceptionInfo information, string message, Exception innerException)
            : base(message, innerException)
        {
            this.info = information;
        }

        /// <summary>
        /// Read-only; the category is fixed when the exception is constructed.
        /// </summary>
        public ExceptionInfo Information
        {
            get { return info; }
        }
    }
}
