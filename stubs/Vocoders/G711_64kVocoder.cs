// A small replacement, written for this project, for the maker's Vocoders library, which cannot
// be had; it holds only what System Manager calls.

using NAudio.Codecs;

namespace Vocoders.Cyvavex
{
    /// <summary>
    /// G.711 mu-law decoder at 64 kbit/s: one byte a sample, so 160 bytes give 160 samples. It has
    /// no state; the expansion of each byte is NAudio's.
    /// </summary>
    public class G711_64kVocoder : IVocoder
    {
        public void Decode(byte[] encoded, ref short[] pcm)
        {
            for (int i = 0; i < encoded.Length; i++)
            {
                pcm[i] = MuLawDecoder.MuLawToLinearSample(encoded[i]);
            }
        }
    }
}
