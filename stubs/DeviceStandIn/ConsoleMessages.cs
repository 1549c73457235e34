// Part of the device stand-in: the XML messages that a played C-Soft console (ZenvaLiaService,
// Onyx, Onyx6432, Onyx248, SP2) answers on its configuration port over TLS, the ones that System
// Manager sends through TSM's ZenvaLiaMessager. ConfigurationPort reads the message and parses it
// with 002's TsmMessageParser; this class checks its login and makes the answer, 002's Message
// around the response. Each message is checked against the console's TSM account, the one that
// its settings document holds now; with a wrong login nothing is answered or done.
//   IdentifyRequest, RestartZenvaLiaRequest, RestartDeviceRequest: a line is printed, no answer.
//   LogRequest: a LogResponse with the text of the log of its LogType (made at start).
//   ReadDesignRequest: a ReadDesignResponse (Ok) with the design held (made at start, or --design).
//   GenerateCapabilityRequest, ProcessCapabilityResponse: always refused with FailureForSomeReason
//     (a CapabilityRequest, a ProcessCapabilityResponseResponse) and a text saying that licensing
//     is not available on the stand-in.

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Cyvavex.CAS.Common.Messages.Common;
using Cyvavex.CAS.Common.Messages.Tsm;
using Cyvavex.CAS.Common.Utilities;
using System_Manager;
using System_Manager.ZenvaLia.Service;
using System_Manager.ZenvaLia.Service.TSMAccount;
using static Cyvavex.CAS.Common.Utilities.Definitions;

namespace DeviceStandIn
{
    internal class ConsoleMessages
    {
        public const string LicensingNotAvailable = "Licensing is not available on the device stand-in.";

        private const int DesignFileVersion = 1;
        private const int DesignVersionLength = 20;

        private readonly PlayedDevice _device;
        private readonly string _designName;
        private readonly byte[] _designData;
        private readonly Dictionary<LogRequest.LogType, string> _logs = new Dictionary<LogRequest.LogType, string>();

        /// <summary>
        /// designFile: the design that the console holds, null to make one: its name is
        /// "NAME.design", its bytes a 4-byte file version (in machine order) and the software
        /// version (20 bytes, zero-padded), as 002's ZenvaLiaDesignReader reads them, then a line
        /// of text.
        /// </summary>
        public ConsoleMessages(PlayedDevice device, string designFile)
        {
            _device = device;
            string name = device.Name;
            string description = GeneralUtility.GetDescription(device.Type);
            if (designFile != null)
            {
                _designName = Path.GetFileName(designFile);
                _designData = System.IO.File.ReadAllBytes(designFile);
            }
            else
            {
                _designName = name + ".design";
                byte[] text = Encoding.UTF8.GetBytes("Design of " + name + " (" + description + "), made by the device stand-in\n");
                _designData = new byte[4 + DesignVersionLength + text.Length];
                Array.Copy(BitConverter.GetBytes(DesignFileVersion), _designData, 4);
                Converter.SetString(_designData, 4, device.FirmwareVersion, DesignVersionLength);
                Array.Copy(text, 0, _designData, 4 + DesignVersionLength, text.Length);
            }

            string started = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            foreach (LogRequest.LogType type in Enum.GetValues(typeof(LogRequest.LogType)))
            {
                _logs[type] = string.Join(Environment.NewLine, new[]
                {
                    started + " " + name + ": " + type + " log of the device stand-in started",
                    started + " " + name + ": " + description + " at " + device.Address + ", software " + device.FirmwareVersion,
                    started + " " + name + ": this " + type + " log holds only these lines",
                    ""
                });
            }
        }

        public string DesignName
        {
            get { return _designName; }
        }

        public int DesignLength
        {
            get { return _designData.Length; }
        }

        /// <summary>
        /// The serialized Message that answers message, null for none. Prints one line: the
        /// device's name, the request, the user, and what was done or refused.
        /// </summary>
        public byte[] Answer(MessageBase message)
        {
            string name = _device.Name;
            if (message == null)
            {
                Console.WriteLine(name + ": refused an XML message that is not a Message");
                return null;
            }
            string request = message.GetType().Name;
            string userName;
            bool? accepted = LoginAccepted(message, out userName);
            if (accepted == null)
            {
                Console.WriteLine(name + ": did not answer " + request + " (the stand-in does not play it)");
                return null;
            }
            if (accepted == false)
            {
                Console.WriteLine(name + ": refused " + request + " by '" + userName + "': wrong login");
                return null;
            }

            string by = name + ": " + request + " by '" + userName + "'";
            MessageBase response;
            switch (message)
            {
                case IdentifyRequest _:
                case RestartZenvaLiaRequest _:
                case RestartDeviceRequest _:
                    Console.WriteLine(by);
                    return null;

                case LogRequest log:
                    string text;
                    if (!_logs.TryGetValue(log.Type, out text))
                        text = "";
                    response = new LogResponse { Data = Encoding.UTF8.GetBytes(text) };
                    Console.WriteLine(by + ": " + log.Type + " log, " + text.Length + " characters");
                    break;

                case ReadDesignRequest _:
                    response = new ReadDesignResponse(TsmBelvotoStatus.Ok, _designName, _designData);
                    Console.WriteLine(by + ": design '" + _designName + "', " + _designData.Length + " bytes");
                    break;

                case GenerateCapabilityRequest _:
                    response = new CapabilityRequest
                    {
                        Error = CapabilityRequest.CapabilityRequestResult.FailureForSomeReason,
                        FeedbackText = LicensingNotAvailable
                    };
                    break;

                case ProcessCapabilityResponse _:
                    response = new ProcessCapabilityResponseResponse
                    {
                        Error = ProcessCapabilityResponseResponse.CapabilityResponseResult.FailureForSomeReason,
                        ErrorText = LicensingNotAvailable
                    };
                    break;

                default:
                    return null;
            }

            byte[] answer = new Message(response).Serialize();
            if (response is CapabilityRequest || response is ProcessCapabilityResponseResponse)
            {
                // Both result enums read Success when their attribute is missing: the answer must
                // carry the failure value, read back here from the bytes that go out.
                string result = SentResult(answer);
                if (result != "FailureForSomeReason")
                    throw new InvalidOperationException(request + ": the answer would say " + result);
                Console.WriteLine(by + ": refused, sent " + result + " (" + LicensingNotAvailable + ")");
            }
            return answer;
        }

        /// <summary>
        /// The result that a serialized capability answer carries as the client reads it
        /// </summary>
        private static string SentResult(byte[] answer)
        {
            MessageBase sent = Message.Deserialize(answer);
            if (sent is CapabilityRequest)
                return ((CapabilityRequest)sent).Error.ToString();
            if (sent is ProcessCapabilityResponseResponse)
                return ((ProcessCapabilityResponseResponse)sent).Error.ToString();
            return "no result";
        }

        /// <summary>
        /// Whether the message's user name and password are those of the console's TSM account
        /// (an empty password never logs in), through each message's own ValidateCredentials;
        /// null for a message that the stand-in does not answer.
        /// </summary>
        private bool? LoginAccepted(MessageBase message, out string userName)
        {
            TSMAccountSetup account = ((ZenvaLiaParameters)Configurations.Read(_device.Type, _device.Configuration)).TSMAccount;
            string user = account.Username;
            string password = account.Password;
            bool usable = !string.IsNullOrEmpty(user) && !string.IsNullOrEmpty(password);
            switch (message)
            {
                case IdentifyRequest m:
                    userName = m.Username;
                    return usable && m.ValidateCredentials(user, password);
                case RestartZenvaLiaRequest m:
                    userName = m.Username;
                    return usable && m.ValidateCredentials(user, password);
                case RestartDeviceRequest m:
                    userName = m.Username;
                    return usable && m.ValidateCredentials(user, password);
                case LogRequest m:
                    userName = m.Username;
                    return usable && m.ValidateCredentials(user, password);
                case ReadDesignRequest m:
                    userName = m.Username;
                    return usable && m.ValidateCredentials(user, password);
                case GenerateCapabilityRequest m:
                    userName = m.Username;
                    return usable && m.ValidateCredentials(user, password);
                case ProcessCapabilityResponse m:
                    userName = m.Username;
                    return usable && m.ValidateCredentials(user, password);
                default:
                    userName = null;
                    return null;
            }
        }
    }
}
