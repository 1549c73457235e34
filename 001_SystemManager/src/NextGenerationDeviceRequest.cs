/*
 * Builds a fixed 128-byte request. Byte 0 holds the device type and byte 1 the command. From byte
 * 2 onward the request holds a UInt32 checksum of the text "username:password". The credentials
 * themselves are not placed in the request, only that checksum. Every byte not written stays zero
 * as allocated.
 */
using System;
using Cyvavex.CAS.Common.Utilities;

namespace System_Manager
{
	public class NextGenerationDeviceRequest
	{
		public enum CommandOptions
		{
			DownloadConfiguration = 1,
			RecordConfiguration	  = 2,
			RecordFirmware	      = 3
		}

		private const int _deviceTypeIndex		        = 0;
		private const int _commandIndex			        = 1;
		private const int _usernameAndPasswordHashStartIndex = 2;

		public const int Length						= 128;

		protected byte[] _requestData;

		public NextGenerationDeviceRequest(CommandOptions option, Device.Type deviceType, String username, String password)
		{
			_requestData = new Byte[Length];

			// Both enum values are cast to a single byte, so only values up to 255 survive
			// unchanged.
			_requestData[_deviceTypeIndex] = (byte)deviceType;
			_requestData[_commandIndex] = (byte)option;

            // The +1 makes room for the ':' separator. For example, "admin" and "pw" give 5 + 2 +
            // 1 = 8 bytes. A null username or password throws here.
            int totalLength = username.Length + password.Length + 1;
            Byte[] s = new Byte[totalLength];
            GeneralUtility.SetString(s, 0, username + ":" + password, totalLength);

            ChecksumGenerator cg = new ChecksumGenerator();
            UInt32 checksum = cg.GenerateChecksum(s, (UInt32)totalLength);

            GeneralUtility.SetUInt(_requestData, _usernameAndPasswordHashStartIndex, checksum);
		}

		/// <summary>
		/// Returns the internal array itself, so a caller that changes it changes this request.
		/// </summary>
		public Byte[] Data
		{
			get { return _requestData; }
		}
	}
}
