// A small replacement, written for this project, for the maker's Vocoders library, which cannot
// be had; it holds only what System Manager calls.

using System;

namespace Vocoders.Cyvavex
{
    /// <summary>
    /// 4-bit IMA/DVI ADPCM decoder at 32 kbit/s: 80 bytes give 160 samples, two codes a byte, the
    /// high nibble first. Each packet starts from the reset state (predicted sample 0, step index
    /// 0), as it is encoded, so a listener that joins a stream mid-way decodes it from its first
    /// packet. A code is sign (bit 3) and magnitude (bits 2-0): the difference is
    /// (magnitude + 1/2) * step / 4.
    /// </summary>
    public class Cyvavex_32kVocoder : IVocoder
    {
        /// <summary>
        /// The 89 IMA step sizes, indexed by the step index (0 to 88).
        /// </summary>
        public static readonly short[] StepSizes =
        {
            7, 8, 9, 10, 11, 12, 13, 14, 16, 17,
            19, 21, 23, 25, 28, 31, 34, 37, 41, 45,
            50, 55, 60, 66, 73, 80, 88, 97, 107, 118,
            130, 143, 157, 173, 190, 209, 230, 253, 279, 307,
            337, 371, 408, 449, 494, 544, 598, 658, 724, 796,
            876, 963, 1060, 1166, 1282, 1411, 1552, 1707, 1878, 2066,
            2272, 2499, 2749, 3024, 3327, 3660, 4026, 4428, 4871, 5358,
            5894, 6484, 7132, 7845, 8630, 9493, 10442, 11487, 12635, 13899,
            15289, 16818, 18500, 20350, 22385, 24623, 27086, 29794, 32767
        };

        /// <summary>
        /// The IMA step index changes, indexed by the 4-bit code; the sign bit does not change
        /// them.
        /// </summary>
        public static readonly sbyte[] IndexChanges =
        {
            -1, -1, -1, -1, 2, 4, 6, 8,
            -1, -1, -1, -1, 2, 4, 6, 8
        };

        private int _predicted;
        private int _index;

        /// <summary>
        /// Decodes encoded.Length bytes into twice as many samples.
        /// </summary>
        public void Decode(byte[] encoded, ref short[] pcm)
        {
            _predicted = 0;
            _index = 0;
            for (int i = 0; i < encoded.Length; i++)
            {
                pcm[2 * i] = DecodeCode(encoded[i] >> 4);
                pcm[2 * i + 1] = DecodeCode(encoded[i] & 0x0F);
            }
        }

        /// <summary>
        /// One step of the decoder: the difference is built from the step size by shifts and
        /// adds, as the IMA definition does, so an encoder that repeats it tracks this state
        /// exactly.
        /// </summary>
        private short DecodeCode(int code)
        {
            int step = StepSizes[_index];
            int difference = step >> 3;

            if ((code & 4) != 0)
                difference += step;
            if ((code & 2) != 0)
                difference += step >> 1;
            if ((code & 1) != 0)
                difference += step >> 2;

            if ((code & 8) != 0)
                _predicted -= difference;
            else
                _predicted += difference;

            _predicted = Math.Max(short.MinValue, Math.Min(short.MaxValue, _predicted));
            _index = Math.Max(0, Math.Min(StepSizes.Length - 1, _index + IndexChanges[code]));

            return (short)_predicted;
        }
    }
}
