using System;

namespace System_Manager
{
    /// <summary>
    /// G.726 ADPCM decoder at 16 kbit/s: 2 bits a sample, so a 40-byte payload gives 160 samples.
    /// The payload is read as 16-bit little-endian words, like G726_32 reads its own, with 8 codes
    /// a word, least significant code first: the word 0xE4 (binary 11 10 01 00) gives codes 0, 1,
    /// 2, 3 in sample order. Bit 1 of a code is the sign (codes 2 and 3 are negative) and codes 0
    /// and 3 are the small magnitude. The decoder state is a G726State and carries over from
    /// packet to packet, so one instance must follow one stream.
    /// <para>
    /// The G.726 building blocks are internal static methods over a G726State, so that an
    /// encoder (the device stand-in's) can be built on the same arithmetic. They follow the
    /// fixed-point definitions of ITU-T G.726 with signed values in place of the recommendation's
    /// two's-complement and sign-magnitude words; the values kept are the same, so an encoder
    /// built on them tracks a bit-exact decoder such as G726_32.
    /// </para>
    /// <para>
    /// Scaling in G726State: yu and the step size y are the recommendation's Y (log2 of the step
    /// size with 9 fraction bits, 544 to 5120); yl is its 19-bit YL (y with 6 more fraction bits);
    /// a[] and b[] are the predictor coefficients with 14 fraction bits; dms, dml and ap are the
    /// recommendation's DMS, DML and AP; dq[] and sr[] hold the last six quantized differences and
    /// the last two reconstructed samples in the 11-bit float format (see ToFloat), newest first.
    /// </para>
    /// </summary>
    internal class G726_16 : Vocoders.Cyvavex.IVocoder
    {
        /// <summary>
        /// Log magnitudes of the four 16 kbit/s codes (log2 with 7 fraction bits, before the step
        /// size is added), the recommendation's DQLN.
        /// </summary>
        internal static readonly short[] ReconstructTable16k = { 116, 365, 365, 116 };

        /// <summary>
        /// Scale-factor multipliers of the four codes, the recommendation's W (-22 and 439) times
        /// 32, the scaling that Update wants.
        /// </summary>
        internal static readonly short[] ScaleFactorTable16k = { -704, 14048, 14048, -704 };

        /// <summary>
        /// Speed-control values of the four codes, the recommendation's F (0 and 7) times 512
        /// (F &lt;&lt; 9), the scaling that Update wants.
        /// </summary>
        internal static readonly short[] SpeedControlTable16k = { 0, 3584, 3584, 0 };

        /// <summary>
        /// Powers of two from 1 to 16384, for Quan: Quan(x, Power2) is the bit length of x.
        /// </summary>
        internal static readonly short[] Power2 =
        {
            1, 2, 4, 8, 16, 32, 64, 128, 256, 512, 1024, 2048, 4096, 8192, 16384
        };

        private G726State _state;

        public G726_16()
        {
            _state = NewState();
        }

        /// <summary>
        /// Decodes encoded.Length / 2 words, 8 samples a word; a 40-byte payload fills 160
        /// samples of pcm. The output is the reconstructed signal (14 bits) times 4, clipped to
        /// 16 bits.
        /// </summary>
        public void Decode(byte[] encoded, ref short[] pcm)
        {
            int words = encoded.Length / 2;

            for (int w = 0; w < words; w++)
            {
                int word = encoded[2 * w] | (encoded[2 * w + 1] << 8);

                for (int k = 0; k < 8; k++)
                {
                    pcm[8 * w + k] = DecodeCode(_state, (word >> (2 * k)) & 3);
                }
            }
        }

        /// <summary>
        /// One sample of the decoder: prediction, reconstruction of the difference from the code,
        /// then the update of the state.
        /// </summary>
        private static short DecodeCode(G726State state, int code)
        {
            int sezi = PredictorZero(state);
            int sez = sezi >> 1;
            int se = (short)(sezi + PredictorPole(state)) >> 1;
            int y = StepSize(state);
            int dq = Reconstruct((code & 2) != 0, ReconstructTable16k[code], y);
            int dqLinear = ToLinear(dq);
            int sr = se + dqLinear;

            Update(state, y, ScaleFactorTable16k[code], SpeedControlTable16k[code], dq, sr, dqLinear + sez);

            return (short)Math.Max(short.MinValue, Math.Min(short.MaxValue, sr * 4));
        }

        #region G.726 building blocks

        /// <summary>
        /// A state in the recommendation's reset condition: yl 34816, yu 544, the float histories
        /// at +0 (mantissa 32), everything else zero.
        /// </summary>
        internal static G726State NewState()
        {
            G726State state = new G726State();

            state.yl = 34816;
            state.yu = 544;
            for (int i = 0; i < state.dq.Length; i++)
                state.dq[i] = 32;
            for (int i = 0; i < state.sr.Length; i++)
                state.sr[i] = 32;
            return state;
        }

        /// <summary>
        /// The number of entries of table that are at most value, which for an ascending table is
        /// the index of the first entry above value (table.Length when there is none).
        /// </summary>
        internal static int Quan(int value, short[] table)
        {
            int i = 0;

            while (i < table.Length && value >= table[i])
                i++;
            return i;
        }

        /// <summary>
        /// The 11-bit float format of the histories (FLOATA and FLOATB): a 4-bit exponent (the bit
        /// length of the magnitude) in bits 6-9 and a 6-bit mantissa holding the top bits with the
        /// leading one, 32 for a zero magnitude. A negative sign is kept by subtracting 0x400, so
        /// the stored value is negative exactly when the sign is; bits 0-9 are the same either
        /// way. A sign with magnitude 0 (the 32 kbit/s code 15) is kept as a negative zero.
        /// </summary>
        internal static short ToFloat(bool negative, int magnitude)
        {
            int exponent = Quan(magnitude, Power2);
            int mantissa = (magnitude == 0) ? 32 : (magnitude << 6) >> exponent;
            int value = (exponent << 6) + mantissa;

            return (short)(negative ? value - 0x400 : value);
        }

        /// <summary>
        /// FLOATA: the float of a quantized difference in the form Reconstruct returns.
        /// </summary>
        internal static short FloatA(int dq)
        {
            return ToFloat(dq < 0, dq & 0x7FFF);
        }

        /// <summary>
        /// FLOATB: the float of a reconstructed sample, a signed 16-bit value.
        /// </summary>
        internal static short FloatB(int sr)
        {
            return ToFloat(sr < 0, Math.Abs(sr) & 0x7FFF);
        }

        /// <summary>
        /// FMULT: a coefficient an (14 fraction bits) times a history value srn in the float
        /// format, computed in the recommendation's floating point and returned as a signed value
        /// of at most 15 bits of magnitude.
        /// </summary>
        internal static int Fmult(int an, int srn)
        {
            int anShifted = an >> 2;
            int anMagnitude = (anShifted >= 0) ? anShifted : (-anShifted) & 0x1FFF;
            int anExponent = Quan(anMagnitude, Power2);
            int anMantissa = (anMagnitude == 0) ? 32 : (anMagnitude << 6) >> anExponent;
            int exponent = anExponent + ((srn >> 6) & 0xF);
            int mantissa = (anMantissa * (srn & 0x3F) + 48) >> 4;
            int magnitude;

            // 26 balances the exponent biases of the two factors; the shift by 7 places the
            // product's binary point.
            if (exponent > 26)
                magnitude = ((mantissa << 7) << (exponent - 26)) & 0x7FFF;
            else
                magnitude = (mantissa << 7) >> (26 - exponent);

            return ((anShifted < 0) ^ (srn < 0)) ? -magnitude : magnitude;
        }

        /// <summary>
        /// The sum of the six zero-section terms b[i] * dq[i], modulo 2^16 as the recommendation
        /// has it (SEZI). The zero-section estimate sez is this value &gt;&gt; 1.
        /// </summary>
        internal static int PredictorZero(G726State state)
        {
            int sum = 0;

            for (int i = 0; i < 6; i++)
                sum += Fmult(state.b[i], state.dq[i]);
            return (short)sum;
        }

        /// <summary>
        /// The sum of the two pole-section terms a[i] * sr[i]. The signal estimate se is
        /// (short)(PredictorZero + PredictorPole) &gt;&gt; 1.
        /// </summary>
        internal static int PredictorPole(G726State state)
        {
            return Fmult(state.a[1], state.sr[1]) + Fmult(state.a[0], state.sr[0]);
        }

        /// <summary>
        /// The step size y (MIX with LIMA): yl / 64 moved toward yu by the speed control ap / 4
        /// (at most 64, 64ths), and yu itself once ap reaches 256.
        /// </summary>
        internal static int StepSize(G726State state)
        {
            if (state.ap >= 256)
                return state.yu;

            int slow = (int)(state.yl >> 6);
            int difference = state.yu - slow;
            int product = (Math.Abs(difference) * (state.ap >> 2)) >> 6;

            return (difference < 0) ? slow - product : slow + product;
        }

        /// <summary>
        /// The quantized difference of a code (ADDA and ANTILOG): the code's log magnitude dqln
        /// plus y / 4, taken modulo 4096 as a 12-bit log value; one with bit 11 set (negative)
        /// gives magnitude 0. The result is in sign-magnitude form: the magnitude, less 0x8000
        /// when negative is set, so a negative zero is kept (see ToLinear).
        /// </summary>
        internal static int Reconstruct(bool negative, int dqln, int y)
        {
            int dql = (dqln + (y >> 2)) & 0xFFF;
            int magnitude;

            if ((dql & 0x800) != 0)
            {
                magnitude = 0;
            }
            else
            {
                int exponent = (dql >> 7) & 0xF;
                int mantissa = 128 + (dql & 0x7F);

                magnitude = (mantissa << 7) >> (14 - exponent);
            }
            return negative ? magnitude - 0x8000 : magnitude;
        }

        /// <summary>
        /// The signed value of a quantized difference in the form Reconstruct returns.
        /// </summary>
        internal static int ToLinear(int dq)
        {
            return (dq < 0) ? -(dq & 0x7FFF) : dq;
        }

        /// <summary>
        /// Updates the state after one sample. y is the step size the sample used; wi and fi are
        /// the code's scale-factor multiplier (W times 32) and speed-control value (F times 512);
        /// dq is the quantized difference as Reconstruct returns it, sr the reconstructed sample
        /// (se + dq) and dqsez the sum of dq and the zero-section estimate sez. In order: the
        /// transition detector (TRANS, from the previous tone flag and yl), the scale factors
        /// (FILTD, LIMB, FILTE), the pole and zero coefficients (UPA2, LIMC, UPA1, LIMD, UPB), the
        /// tone detector (TONE), the adaptation speed control (FILTA, FILTB, SUBTC, FILTC), the
        /// reset on a transition (TRIGA, TRIGB) and last the histories. The b leakage of 1/256 is
        /// that of the 16 and 32 kbit/s rates.
        /// </summary>
        internal static void Update(G726State state, int y, int wi, int fi, int dq, int sr, int dqsez)
        {
            int dqMagnitude = dq & 0x7FFF;
            bool dqNegative = dq < 0;

            // TRANS: a transition is a difference above 1.5 times a threshold from yl, taken
            // while a tone was detected.
            int ylInteger = (int)(state.yl >> 15);
            int ylFraction = (int)(state.yl >> 10) & 0x1F;
            int threshold = (ylInteger > 9) ? 31 << 10 : (32 + ylFraction) << ylInteger;
            bool transition = state.td == 1 && dqMagnitude > (threshold + (threshold >> 1)) >> 1;

            // FILTD and LIMB: yu moves 1/32 of the way toward the code's multiplier; FILTE: yl
            // moves 1/64 of the way toward the new yu.
            int yu = y + ((wi - y) >> 5);
            state.yu = (short)Math.Max(544, Math.Min(5120, yu));
            state.yl += state.yu + ((-state.yl) >> 6);

            // ADDC: the sign of dq + sez, and whether it is exactly zero.
            int pk0 = (dqsez < 0) ? 1 : 0;
            bool sigpk = dqsez == 0;
            int pks1 = pk0 ^ state.pk[0];
            int pks2 = pk0 ^ state.pk[1];

            // UPA2 and LIMC.
            int fa1 = Math.Max(-8191, Math.Min(8191, (int)state.a[0])) << 2;
            int uga2 = sigpk ? 0 : (((pks2 != 0) ? -16384 : 16384) + ((pks1 != 0) ? fa1 : -fa1)) >> 7;
            int a2p = state.a[1] + uga2 - (state.a[1] >> 7);
            a2p = Math.Max(-12288, Math.Min(12288, a2p));

            // UPA1 and LIMD: |a1| stays at most 15360 - a2.
            int uga1 = sigpk ? 0 : ((pks1 != 0) ? -192 : 192);
            int a1p = state.a[0] + uga1 - (state.a[0] >> 8);
            int a1Limit = 15360 - a2p;
            a1p = Math.Max(-a1Limit, Math.Min(a1Limit, a1p));

            // UPB: sign-sign update of +-128, none when dq is zero, with a leakage of 1/256;
            // modulo 2^16 like the recommendation's 16-bit words.
            short[] bp = new short[6];
            for (int i = 0; i < 6; i++)
            {
                int ugb = (dqMagnitude == 0) ? 0 : ((dqNegative ^ (state.dq[i] < 0)) ? -128 : 128);
                bp[i] = (short)(state.b[i] + ugb - (state.b[i] >> 8));
            }

            // TONE: a2 below -0.71875 marks a tone.
            byte tdp = (byte)((a2p < -11776) ? 1 : 0);

            // FILTA, FILTB, SUBTC and FILTC: short and long averages of the code's speed-control
            // value; ap moves toward 2 (fast) when they differ, the step size is small or a tone
            // is present, and toward 0 (slow) otherwise.
            state.dms = (short)(state.dms + ((fi - state.dms) >> 5));
            state.dml = (short)(state.dml + (((fi << 2) - state.dml) >> 7));
            int averagesDiffer = Math.Abs((state.dms << 2) - state.dml);
            int ax = (y < 1536 || averagesDiffer >= (state.dml >> 3) || tdp == 1) ? 1 : 0;
            int app = state.ap + (((ax << 9) - state.ap) >> 4);

            // TRIGA and TRIGB: a transition resets the predictor and sets fast adaptation.
            if (transition)
            {
                state.a[0] = 0;
                state.a[1] = 0;
                for (int i = 0; i < 6; i++)
                    state.b[i] = 0;
                state.td = 0;
                state.ap = 256;
            }
            else
            {
                state.a[0] = (short)a1p;
                state.a[1] = (short)a2p;
                for (int i = 0; i < 6; i++)
                    state.b[i] = bp[i];
                state.td = tdp;
                state.ap = (short)app;
            }

            // The histories, newest first.
            for (int i = 5; i > 0; i--)
                state.dq[i] = state.dq[i - 1];
            state.dq[0] = FloatA(dq);
            state.sr[1] = state.sr[0];
            state.sr[0] = FloatB(sr);
            state.pk[1] = state.pk[0];
            state.pk[0] = (short)pk0;
        }

        #endregion
    }
}
