// Device stand-in: part of the stand-in that plays devices for System Manager. This file makes
// the audio packets that an IP-224 sends on a line's multicast stream: a 1 kHz tone at a chosen
// level, encoded with the stream's codec, one 20 ms packet at a time. The encoders are the
// counterparts of System Manager's decoders (see System_Manager.Vocoder): IMA ADPCM for the
// Cyvavex 32K codec on the tables of the Vocoders library, G.726 at 32 and 16 kbit/s on the
// building blocks of System Manager's G726_16, and G.711 mu-law through NAudio.

using System;
using NAudio.Codecs;
using System_Manager;
using Vocoders.Cyvavex;

namespace DeviceStandIn
{
    /// <summary>
    /// The packets of one stream: a 12-byte header (byte 1 the codec, every other byte 0, so byte
    /// 2 bit 7 is clear: not signalling) and the payload of 160 samples (20 ms at 8 kHz) of a
    /// 1 kHz sine. The tone's phase and the encoder's state carry over from packet to packet.
    /// </summary>
    public class TonePackets
    {
        const int HeaderSize = 12;
        const int SamplesPerPacket = 160;
        const double SampleRate = 8000.0;
        const double ToneFrequency = 1000.0;

        /// <summary>
        /// Decision levels of the 32 kbit/s quantizer (log2 of |d| / step with 7 fraction bits):
        /// the number of levels at or below the value is the code's magnitude, 0 to 7.
        /// </summary>
        private static readonly short[] _quantizerTable32k = { -124, 80, 178, 246, 300, 349, 400 };

        /// <summary>
        /// The decision level of the 16 kbit/s quantizer: magnitude 1 at or above it, else 0.
        /// </summary>
        private static readonly short[] _quantizerTable16k = { 261 };

        /// <summary>
        /// Log magnitudes of the 16 codes of 32 kbit/s (2048 is minus infinity: magnitude 0),
        /// scale-factor multipliers W times 32 and speed-control values F times 512, the scaling
        /// of G726_16.Update. Bit 3 of a code is its sign.
        /// </summary>
        private static readonly short[] _reconstructTable32k = { 2048, 4, 135, 213, 273, 323, 373, 425, 425, 373, 323, 273, 213, 135, 4, 2048 };
        private static readonly int[] _scaleFactorTable32k = { -384, 576, 1312, 2048, 3584, 6336, 11360, 35904, 35904, 11360, 6336, 3584, 2048, 1312, 576, -384 };
        private static readonly int[] _speedControlTable32k = { 0, 0, 0, 512, 512, 512, 1536, 3584, 3584, 1536, 512, 512, 512, 0, 0, 0 };

        private readonly IP224MulticastSetup.VocoderType _type;
        private readonly double _amplitude;
        private double _phase;

        private int _imaPredicted;
        private int _imaIndex;
        private G726State _g726State = G726_16.NewState();

        /// <summary>
        /// A tone of levelDb dB relative to full scale: a sine of amplitude 32767 *
        /// 10^(levelDb / 20), so -10 gives an amplitude of about 10362. The type must be one of
        /// the four codecs.
        /// </summary>
        public TonePackets(IP224MulticastSetup.VocoderType type, double levelDb)
        {
            switch (type)
            {
                case IP224MulticastSetup.VocoderType.CYVAVEX32K:
                case IP224MulticastSetup.VocoderType.G72616K:
                case IP224MulticastSetup.VocoderType.G72632K:
                case IP224MulticastSetup.VocoderType.G71164K:
                    break;
                default:
                    throw new ArgumentOutOfRangeException("type", type, "not a codec of an audio stream");
            }
            _type = type;
            _amplitude = 32767.0 * Math.Pow(10.0, levelDb / 20.0);
        }

        /// <summary>
        /// The next packet of the stream.
        /// </summary>
        public byte[] Next()
        {
            short[] samples = new short[SamplesPerPacket];
            byte[] payload;

            for (int i = 0; i < SamplesPerPacket; i++)
            {
                double value = Math.Round(_amplitude * Math.Sin(_phase));
                samples[i] = (short)Math.Max(short.MinValue, Math.Min(short.MaxValue, value));
                _phase += 2.0 * Math.PI * ToneFrequency / SampleRate;
                if (_phase >= 2.0 * Math.PI)
                    _phase -= 2.0 * Math.PI;
            }

            switch (_type)
            {
                case IP224MulticastSetup.VocoderType.CYVAVEX32K:
                    payload = EncodeIma(samples);
                    break;
                case IP224MulticastSetup.VocoderType.G72616K:
                    payload = EncodeG726_16k(samples);
                    break;
                case IP224MulticastSetup.VocoderType.G72632K:
                    payload = EncodeG726_32k(samples);
                    break;
                default:
                    payload = EncodeMuLaw(samples);
                    break;
            }

            byte[] packet = new byte[HeaderSize + payload.Length];
            packet[1] = (byte)_type;
            Array.Copy(payload, 0, packet, HeaderSize, payload.Length);
            return packet;
        }

        #region Encoders

        /// <summary>
        /// IMA ADPCM, 80 bytes: two codes a byte, the high nibble first. Each code is chosen by
        /// comparing the difference with the step size and its halves, and the predictor is then
        /// moved exactly as the decoder moves it, so both keep the same state. Each packet starts
        /// from the reset state, as the decoder starts it.
        /// </summary>
        private byte[] EncodeIma(short[] samples)
        {
            byte[] payload = new byte[samples.Length / 2];
            _imaPredicted = 0;
            _imaIndex = 0;

            for (int i = 0; i < samples.Length; i++)
            {
                int step = Cyvavex_32kVocoder.StepSizes[_imaIndex];
                int difference = samples[i] - _imaPredicted;
                int code = 0;

                if (difference < 0)
                {
                    code = 8;
                    difference = -difference;
                }
                if (difference >= step)
                {
                    code |= 4;
                    difference -= step;
                }
                if (difference >= step >> 1)
                {
                    code |= 2;
                    difference -= step >> 1;
                }
                if (difference >= step >> 2)
                    code |= 1;

                int change = step >> 3;
                if ((code & 4) != 0)
                    change += step;
                if ((code & 2) != 0)
                    change += step >> 1;
                if ((code & 1) != 0)
                    change += step >> 2;
                _imaPredicted += ((code & 8) != 0) ? -change : change;
                _imaPredicted = Math.Max(short.MinValue, Math.Min(short.MaxValue, _imaPredicted));
                _imaIndex = Math.Max(0, Math.Min(Cyvavex_32kVocoder.StepSizes.Length - 1,
                    _imaIndex + Cyvavex_32kVocoder.IndexChanges[code]));

                if ((i & 1) == 0)
                    payload[i / 2] = (byte)(code << 4);
                else
                    payload[i / 2] |= (byte)code;
            }
            return payload;
        }

        /// <summary>
        /// G.726 at 32 kbit/s, 80 bytes: 16-bit little-endian words of 4 codes, the least
        /// significant nibble first, as G726_32 reads them. A code is sign (bit 3) and magnitude
        /// in ones' complement for a negative difference (15 - magnitude); magnitude 0 of a
        /// positive difference is also sent as 15, so code 0 is never sent.
        /// </summary>
        private byte[] EncodeG726_32k(short[] samples)
        {
            byte[] payload = new byte[samples.Length / 2];

            for (int i = 0; i < samples.Length; i++)
            {
                int code = EncodeG726Sample(samples[i], _quantizerTable32k, 15, _reconstructTable32k,
                    _scaleFactorTable32k, _speedControlTable32k);

                // Sample i goes to word i / 4 at bits 4 * (i % 4): the even byte holds the first
                // two codes, the odd byte the last two.
                payload[i / 2] |= (byte)(code << (4 * (i & 1)));
            }
            return payload;
        }

        /// <summary>
        /// G.726 at 16 kbit/s, 40 bytes: 16-bit little-endian words of 8 codes, the least
        /// significant code first, as G726_16 reads them. Codes 0 and 1 are positive magnitudes 0
        /// and 1, codes 3 and 2 negative ones (3 - magnitude).
        /// </summary>
        private byte[] EncodeG726_16k(short[] samples)
        {
            byte[] payload = new byte[samples.Length / 4];
            int[] scaleFactors = Array.ConvertAll(G726_16.ScaleFactorTable16k, v => (int)v);
            int[] speedControls = Array.ConvertAll(G726_16.SpeedControlTable16k, v => (int)v);

            for (int i = 0; i < samples.Length; i++)
            {
                int code = EncodeG726Sample(samples[i], _quantizerTable16k, 3, G726_16.ReconstructTable16k,
                    scaleFactors, speedControls);

                payload[i / 4] |= (byte)(code << (2 * (i & 3)));
            }
            return payload;
        }

        /// <summary>
        /// One sample of a G.726 encoder: the sample as 14-bit linear PCM, less the signal
        /// estimate, is quantized in the log domain against the step size; the code's quantized
        /// difference then updates the state exactly as the decoder will. maxCode is the code
        /// with every bit set (15 or 3), whose top bit is the sign.
        /// </summary>
        private int EncodeG726Sample(short sample, short[] quantizerTable, int maxCode,
            short[] reconstructTable, int[] scaleFactorTable, int[] speedControlTable)
        {
            G726State state = _g726State;
            int signBit = (maxCode + 1) >> 1;
            int sezi = G726_16.PredictorZero(state);
            int sez = sezi >> 1;
            int se = (short)(sezi + G726_16.PredictorPole(state)) >> 1;
            int y = G726_16.StepSize(state);
            int d = (sample >> 2) - se;

            // LOG and SUBTB: log2 of |d| with 7 fraction bits, less the step size's log.
            int magnitudeD = Math.Abs(d);
            int exponent = G726_16.Quan(magnitudeD >> 1, G726_16.Power2);
            int mantissa = ((magnitudeD << 7) >> exponent) & 0x7F;
            int dln = (exponent << 7) + mantissa - (y >> 2);
            int magnitude = G726_16.Quan(dln, quantizerTable);

            int code;
            if (d < 0)
                code = maxCode - magnitude;
            else if (magnitude == 0 && maxCode == 15)
                code = 15;
            else
                code = magnitude;

            int dq = G726_16.Reconstruct((code & signBit) != 0, reconstructTable[code], y);
            int dqLinear = G726_16.ToLinear(dq);

            G726_16.Update(state, y, scaleFactorTable[code], speedControlTable[code], dq, se + dqLinear, dqLinear + sez);
            return code;
        }

        /// <summary>
        /// G.711 mu-law, 160 bytes, one a sample, by NAudio's encoder.
        /// </summary>
        private static byte[] EncodeMuLaw(short[] samples)
        {
            byte[] payload = new byte[samples.Length];

            for (int i = 0; i < samples.Length; i++)
                payload[i] = MuLawEncoder.LinearToMuLawSample(samples[i]);
            return payload;
        }

        #endregion
    }
}
