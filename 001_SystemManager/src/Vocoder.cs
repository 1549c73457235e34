/*
 * Turns one received packet into a level on the meter's dB scale, where -37 means silence or no
 * usable audio. GetPower skips signalling packets and picks a decoder from the vocoder-type byte.
 * It decodes the payload after a 12-byte header into 160 samples, and CalculatePower turns them
 * into a level, carrying its smoothed energy over from one packet to the next.
 */
using System;
using Vocoders;

namespace System_Manager
{
    public class Vocoder
    {
        private class ADPCM_State
        {
            public Int16 valprev { get; set; }
            public Int32 index { get; set; }
            public Int32 prevPower { get; set; }
          
        }

        const int CYVAVEX_HEADER_SIZE = 12;
        const int SIGNALING_BIT = 128;
        const int NON_SIGNALING_BITS = 127;
        const int INTERCOMMTX = 111;

        /// <summary>
        /// Holds the running energy between calls, so one instance serves one stream; packets from
        /// two streams would mix their levels.
        /// </summary>
        private ADPCM_State _pcmState = new ADPCM_State();
        private Vocoders.Cyvavex.Cyvavex_32kVocoder _cyvavex32Vocoder = new Vocoders.Cyvavex.Cyvavex_32kVocoder();
        private G726_32 _g726_32kVocoder = new G726_32();
        private G726_16 _g726_16kVocoder = new G726_16();
        private Vocoders.Cyvavex.G711_64kVocoder _g711_64kVocoder = new Vocoders.Cyvavex.G711_64kVocoder();

        public Vocoder()
        {

        }

        public Int16 GetPower(byte[] inp, int len, out IP224MulticastSetup.VocoderType vocoderType)
        {
            Int16 power = -37;
            vocoderType = IP224MulticastSetup.VocoderType.Invalid;

            // A packet with the signalling bit set is skipped unless its low seven bits equal
            // INTERCOMMTX; packets without that bit go on to be decoded.
            if (!((inp[2] & SIGNALING_BIT) > 0 && (inp[2] & NON_SIGNALING_BITS) != INTERCOMMTX))
            {
                if (len >= 52)
                {
                    // The type is reported from byte 1 even when it is unknown or the payload is
                    // too short; in those cases the power stays at -37.
                    vocoderType = (IP224MulticastSetup.VocoderType)inp[1];

                    Vocoders.Cyvavex.IVocoder vocoder = null;
                    Int16[] pcm = new Int16[160];
                    UInt16 payloadLength;

                    switch (vocoderType)
                    {
                        case IP224MulticastSetup.VocoderType.CYVAVEX32K:
                            payloadLength = 80;
                            vocoder = _cyvavex32Vocoder;
                            break;
                        case IP224MulticastSetup.VocoderType.G72616K:
                            payloadLength = 40;
                            vocoder = _g726_16kVocoder;
                            break;
                        case IP224MulticastSetup.VocoderType.G72632K:
                            payloadLength = 80;
                            vocoder = _g726_32kVocoder;
                            break;
                        case IP224MulticastSetup.VocoderType.G71164K:
                            payloadLength = 160;
                            vocoder = _g711_64kVocoder;
                            break;
                        default:
                            payloadLength = 0;
                            break;
                    }
                    // Both len and the array length must cover the header and the payload, for
                    // example 12 + 160 = 172 bytes for G.711.
                    if (vocoder != null && len >= CYVAVEX_HEADER_SIZE + payloadLength && inp.Length >= CYVAVEX_HEADER_SIZE + payloadLength)
                    {
                        byte[] encoded = new byte[payloadLength];

                        System.Array.Copy(inp, CYVAVEX_HEADER_SIZE, encoded, 0, payloadLength);
                        vocoder.Decode(encoded, ref pcm);
                        power = CalculatePower(pcm);
                    }
                }
            }
            return power;
        }

        private Int16 CalculatePower(Int16[] audioBuffer)
        {
            const double coef1 = 0.992;
            const double coef2 = 0.008;

            Int32 power = _pcmState.prevPower;

            for (int i = 0; i < audioBuffer.Length; i++)
            {
                Int16 voiceSample = audioBuffer[i];
                // First-order smoothing: each sample moves the energy 0.8 percent of the way
                // toward its square, truncated to an integer at every step.
                power = (Int32)(coef1 * power + coef2 * voiceSample * voiceSample);
            }

            _pcmState.prevPower = power;
            // Below 32768 the logarithm is under the meter's scale (of 0 it has none): the floor.
            if ((power >> 15) == 0)
                return -37;
            // The energy is divided by 32768, converted to 10·log10, raised by 3, truncated and
            // lowered by 37. Example: an energy of 1638400 gives 50, then about 19.99, truncated
            // to 19, giving -18.
            return (Int16)((Int16)(10 * Math.Log10(power >> 15) + 3) - 37);
        }
    }
}
