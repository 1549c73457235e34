// A small replacement, written for this project, for the maker's Vocoders library, which cannot
// be had; it holds only what System Manager calls.

namespace Vocoders.Cyvavex
{
    /// <summary>
    /// A decoder of one stream's voice packets. An instance keeps the decoder state of one
    /// continuous stream from packet to packet.
    /// </summary>
    public interface IVocoder
    {
        /// <summary>
        /// Decodes one packet's payload (the bytes after its header) into pcm, which must hold at
        /// least as many samples as the payload codes (160 for a 20 ms packet).
        /// </summary>
        void Decode(byte[] encoded, ref short[] pcm);
    }
}
