/*
 * Builds the header for a record-configuration message. The base class fills the header from the
 * error code, configuration size and checksum. After that, this class writes one byte at offset 37
 * of the inherited _data buffer: 1 when critical information should be written, otherwise 0.
 */
using System;
namespace System_Manager
{
	public class NextGenerationDeviceRecordConfigurationHeaderMessage : NextGenerationDeviceHeaderMessage
	{
		/// <summary>
		/// Byte offset inside the _data buffer that the base class allocates. The buffer must be
		/// longer than 37 bytes for the write below to succeed.
		/// </summary>
		private const int _writeCriticalInformationIndex = 37;

		public NextGenerationDeviceRecordConfigurationHeaderMessage(NextGenerationDeviceHeaderMessage.ErrorCode errorCode, 
                                                                    UInt32 configurationSize, 
                                                                    UInt32 checksum,
																	bool writeCriticalInformation)
			: base (errorCode, 
				    configurationSize, 
					checksum)
		{
			if (writeCriticalInformation)
			{
				_data[_writeCriticalInformationIndex] = 1;
			}
			else
			{
				_data[_writeCriticalInformationIndex] = 0;
			}
		}
	}
}
