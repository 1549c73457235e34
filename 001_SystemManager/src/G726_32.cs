/*
 * Decodes 32 kbit/s ADPCM in the G.726 scheme into 16-bit PCM, one packet per call, keeping the
 * adaptive predictor and quantizer state in a G726State32k field that persists between calls.
 * Decode hands each 80-byte payload to G726_32kDecoder, which unpacks it into 4-bit codes and runs
 * every code through one chain. The chain predicts from the pole and zero histories (FMULT,
 * ACCUM), mixes the fast and slow scale factors (MIX) and rebuilds the quantized difference
 * (ANTILOG). It then reconstructs and re-quantizes the sample (ADDB, COMPRESS, EXPAND, LOG, SYNC)
 * and adapts every filter and scale value for the next code. Arithmetic runs on unsigned words
 * masked to fixed widths, in two's complement, sign-magnitude or an 11-bit float form chosen per
 * value, so each helper must get the width it expects.
 */
using System;

namespace System_Manager
{
    internal class G726_32 : Vocoders.Cyvavex.IVocoder
    {
        private G726_16 g726;

        /// <summary>
        /// The decoder state of this instance's stream, from the G.726 reset condition: yu 544,
        /// yl 34816 and the float histories at +0 (mantissa 32).
        /// </summary>
        private G726State32k _state = new G726State32k
        {
            yup = 544,
            ylp = 34816,
            dq0 = 32,
            dq1 = 32,
            dq2 = 32,
            dq3 = 32,
            dq4 = 32,
            dq5 = 32,
            sr = new UInt16[] { 32, 32 }
        };


        public G726_32()
        {
            g726 = new G726_16();
        }

        /// <summary>
        /// Decodes an 80-byte payload (40 words of 4 codes) into 160 samples, carrying the state
        /// over to the next packet.
        /// </summary>
        public void Decode(byte[] encoded, ref short[] pcm)
        {
            // An input under 80 bytes or a pcm array under 160 entries throws
            // IndexOutOfRangeException; _state is passed by ref so the adaptation continues in
            // place.
            G726_32kDecoder(ref encoded, ref pcm, ref _state, 40);
        }


        #region Private Functions

        /// <summary>
        /// Tests bit 16, the sign of the 17-bit two's complement values built in FILTD and UPA2.
        /// </summary>
        private UInt16 G726_SIGN_17BIT(UInt32 x)
        {
            return ((x & 0x10000) == 0x10000) ? (UInt16)1 : (UInt16)0;
        }

        private UInt16 G726_ABS_16BIT(UInt16 x)
        {
            // Magnitude of a 16-bit two's complement word, kept to 15 bits: 0xFFFB gives 5 and
            // 0x8000 gives 0.
            return ((x & 0x8000) == 0x8000) ? (UInt16)((0x10000UL - x) & 0x7FFFUL) : x;
        }

        /// <summary>
        /// Turns a sign-magnitude word (sign in bit 15) into 16-bit two's complement: 0x8005
        /// becomes 0xFFFB, which is -5, and a negative zero 0x8000 becomes 0.
        /// </summary>
        private UInt16 G726_NEG_16BIT(UInt16 x)
        {
            return ((x & 0x8000) == 0x8000) ? (UInt16)((0x10000UL - (x & 0x7FFFUL)) & 0xFFFFUL) : x;
        }

        private UInt16 G726_SIGN_16BIT(UInt16 x)
        {
            return ((x & 0x8000) == 0x8000) ? (UInt16)1 : (UInt16)0;
        }

        private UInt16 G726_SIGN_15BIT(UInt16 x)
        {
            return ((x & 0x4000) == 0x4000) ? (UInt16)1 : (UInt16)0;
        }

        /// <summary>
        /// Widens a 15-bit two's complement value to 16 bits by setting bit 15 when bit 14 is set,
        /// as se and sez from ACCUM need before they are added.
        /// </summary>
        private UInt16 G726_SIGN_EXTEND_15BIT(UInt16 x)
        {
            return ((x & 0x4000) == 0x4000) ? (UInt16)(x + 0x8000) : x;
        }

        /// <summary>
        /// Magnitude of a 14-bit two's complement value, 13 bits wide.
        /// </summary>
        private UInt16 G726_ABS_14BIT(UInt16 x)
        {
            return ((x & 0x2000) == 0x2000) ? (UInt16)((0x4000UL - x) & 0x1FFFUL) : x;
        }

        private UInt16 G726_SIGN_14BIT(UInt16 x)
        {
            return ((x & 0x2000) == 0x2000) ? (UInt16)1 : (UInt16)0;
        }

        /// <summary>
        /// Widens a 14-bit two's complement value, the form EXPAND returns, to 16 bits by setting
        /// bits 14 and 15.
        /// </summary>
        private UInt16 G726_SIGN_EXTEND_14BIT(UInt16 x)
        {
            return ((x & 0x2000) == 0x2000) ? (UInt16)(x + 0xC000UL) : x;
        }

        /// <summary>
        /// The three 11-bit helpers read the float form that FLOATA and FLOATB build: sign in bit
        /// 10, a 4-bit exponent in bits 6 to 9 and a 6-bit mantissa in bits 0 to 5.
        /// </summary>
        private UInt16 G726_SIGN_11BIT(UInt16 x)
        {
            return ((x & 0x0400) == 0x0400) ? (UInt16)1 : (UInt16)0;
        }

        private UInt16 G726_EXP_11BIT(UInt16 x)
        {
            return (UInt16)((x >> 6) & 0x000F);
        }

        private UInt16 G726_MANT_11BIT(UInt16 x)
        {
            return (UInt16)(x & 0x003F);
        }

        /// <summary>
        /// Subtracts y/4 from the log value modulo 4096, so dl 1000 with y 2000 gives 500; results
        /// that wrap below zero land above 2047, where SYNC has separate bands.
        /// </summary>
        private UInt16 G726_SUBTB(UInt16 dl, UInt16 y)
        {
            return (UInt16)((dl + 4096U - ((UInt32)y >> 2)) & 0xFFFU);
        }

        private UInt16 G726_SIGN_8BIT(UInt16 x)
        {
            return ((x & 0x0080) == 0x0080) ? (UInt16)1 : (UInt16)0;
        }

        private UInt16 G726_SIGN_4BIT(UInt16 x)
        {
            return ((x & 0x0008) == 0x0008) ? (UInt16)1 : (UInt16)0;
        }

        /// <summary>
        /// On a transition (tr 1) TRIGA forces its value to 0x100 and TRIGB zeroes its argument;
        /// otherwise both pass the new value through.
        /// </summary>
        private UInt16 G726_TRIGA(UInt16 tr, UInt16 app)
        {
            return (UInt16)((tr == 0) ? app : 0x100);
        }

        private UInt16 G726_TRIGB(UInt16 tr, UInt16 np)
        {
            return (UInt16)((tr == 0) ? np : 0);
        }

        /// <summary>
        /// True for 16-bit two's complement values from -32768 up to but not including -11776,
        /// since 53760 is 65536 - 11776.
        /// </summary>
        private UInt16 G726_TONE(UInt16 a2p)
        {
            return ((a2p >= (32768U & 0xFFFF)) && (a2p < (53760U & 0xFFFF))) ? (ushort)0x0001 : (ushort)0x0000;
        }

        /// <summary>
        /// Compares the sign of an 11-bit float history value (bit 10) with the sign of the new
        /// sign-magnitude dq (bit 15); 1 means they differ, which sets UPB's step direction.
        /// </summary>
        private UInt16 G726_XOR(UInt16 dqn, UInt16 dq)
        {
            return (UInt16)(((dq >> 15) ^ (dqn >> 10)) & 0x0001);
        }

        #endregion

        /*******************************************************
         * CCITT ADPCM decoder
         *******************************************************/
        public void G726_32kDecoder(
        ref byte[] Input,
        ref Int16[] Output,
        ref G726State32k State,
        UInt16 EncodedInputLength)
        {
            // EncodedInputLength counts 16-bit words; values above 40 index past inputWords, and
            // Output is written at i + j * 4, so it needs four entries per word.
            UInt16 i, j; //loop counters
            UInt16 sr2, a2r, a1r, wa1, wa2, dq6, b1r, b2r, b3r, b4r, b5r, b6r, wb1, wb2, wb3, wb4, wb5, wb6;
            UInt16 se = 0;
            UInt16 sez = 0;
            UInt16 dms, dml, apc, al, yu, y, signal, dqs, dql, dq, tr, fi, wi, yut, pk2;
            UInt16 sigpk = 0;
            UInt16 sr, sp, slx, dx, dlnx, sd, a2t, a2p, a1t, a1p, tdp, ax, app, un;
            UInt16 dlx = 0;
            UInt16 dsx = 0;
            UInt32 ylint;
            Int16[] inputWords = new Int16[40];

            /*****************************************
             * Pack input bytes into 16-bit words
             *****************************************/
            for (i = 0; i < 40; i++)
            {
                // Each word is little-endian, byte 2i low and byte 2i+1 high, so bytes 0x21, 0x43
                // give 0x4321; this loop reads 80 bytes whatever EncodedInputLength is.
                inputWords[i] = (Int16)(Input[2 * i + 1] << 8 & 0xFF00);
                inputWords[i] |= (Int16)(Input[2 * i] & 0xFF);
            }

            /*****************************************
             * Main G.726 32 k/s decoding loop
             *****************************************/
            for (j = 0; j < EncodedInputLength; j++)
                for (i = 0; i < 4; i++)
                {
                    // The histories shift before the prediction: sr2 takes the oldest
                    // reconstructed sample and sr[1] the previous one, while sr[0] is refilled
                    // only after this sample is rebuilt.
                    sr2 = State.sr[1];
                    State.sr[1] = State.sr[0];
                    a2r = State.a2r;
                    a1r = State.a1r;
                    wa2 = G726_FMULT(a2r, sr2);
                    wa1 = G726_FMULT(a1r, State.sr[1]);
                    // dq6 receives the oldest difference and drops out after its product and its
                    // UPB update; dq1 to dq5 move one place, and dq0 is written later by FLOATA.
                    dq6 = State.dq5;
                    State.dq5 = State.dq4;
                    State.dq4 = State.dq3;
                    State.dq3 = State.dq2;
                    State.dq2 = State.dq1;
                    State.dq1 = State.dq0;
                    b1r = State.b1r;
                    b2r = State.b2r;
                    b3r = State.b3r;
                    b4r = State.b4r;
                    b5r = State.b5r;
                    b6r = State.b6r;

                    // Each zero coefficient is multiplied by the history value one place older
                    // than its index, so b1 pairs with the previous sample's difference.
                    wb1 = G726_FMULT(b1r, State.dq1);
                    wb2 = G726_FMULT(b2r, State.dq2);
                    wb3 = G726_FMULT(b3r, State.dq3);
                    wb4 = G726_FMULT(b4r, State.dq4);
                    wb5 = G726_FMULT(b5r, State.dq5);
                    wb6 = G726_FMULT(b6r, dq6);
                    // se is the full estimate from both poles and all six zeros; sez is the
                    // zero-only part, which ADDC uses for the sign history.
                    G726_ACCUM(wa1, wa2, wb1, wb2, wb3, wb4, wb5, wb6, ref se, ref sez);
                    dms = State.dmsp;
                    dml = State.dmlp;
                    apc = State.apr;
                    // apr at or above 256 gives the fast scale yu full weight 64; smaller values
                    // give apr/4, so apr 128 gives al 32.
                    al = (apc >= 256) ? (UInt16)64 : (UInt16)(apc >> 2);
                    yu = State.yup;
                    ylint = State.ylp;
                    y = G726_MIX(al, yu, ylint);
                    // Codes come from the lowest nibble first, so word 0x4321 yields 1, 2, 3 and 4
                    // for i 0 to 3.
                    switch (i)
                    {
                        case 0:
                            signal = (UInt16)(inputWords[j] & 0x000F);
                            break;
                        case 1:
                            signal = (UInt16)((inputWords[j] >> 4) & 0x000F);
                            break;
                        case 2:
                            signal = (UInt16)((inputWords[j] >> 8) & 0x000F);
                            break;
                        case 3:
                            signal = (UInt16)((inputWords[j] >> 12) & 0x000F);
                            break;
                        default:
                            signal = 0;
                            break;
                    }
                    // Bit 3 of the code is the sign; the tables are mirrored, so codes c and 15 -
                    // c share a magnitude.
                    dqs = G726_SIGN_4BIT(signal);
                    // Adding y/4 scales the table's log magnitude by the current step size, and
                    // the result wraps at 12 bits.
                    dql = (UInt16)(_reconstTable32k[signal] + (y >> 2) & 0x0FFF);
                    // dq is sign-magnitude. Codes 0 and 15 map to 2048, and since y never exceeds
                    // 8191, adding y/4 (at most 2047) keeps bit 11 set, so ANTILOG returns
                    // magnitude 0 for them.
                    dq = G726_ANTILOG(dql, dqs);
                    // TRANS uses the old tdr and the slow scale ylint from before this sample's
                    // update.
                    tr = G726_TRANS(State.tdr, ylint, dq);
                    fi = _fiTable32k[signal];
                    // The new averages go straight into State and are what SUBTC reads after the
                    // output is produced; dms and dml hold the previous ones only as filter
                    // inputs.
                    State.dmsp = G726_FILTA(fi, dms);
                    State.dmlp = G726_FILTB(fi, dml);
                    wi = _wiTable32k[signal];
                    // The fast scale moves toward wi and is clamped to 544..5120 by LIMB, and then
                    // the slow scale follows the clamped value.
                    yut = G726_FILTD(wi, y);
                    State.yup = G726_LIMB(yut);
                    State.ylp = G726_FILTE(State.yup, ylint);
                    // pk[1] is saved as pk2 and pk[0] moved to pk[1] before ADDC writes the new
                    // sign, giving UPA1 and UPA2 three consecutive signs.
                    pk2 = State.pk[1];
                    State.pk[1] = State.pk[0];
                    G726_ADDC(dq, sez, ref State.pk[0], ref sigpk);
                    // sr is the reconstructed sample in 16-bit two's complement; its float form
                    // enters the pole history and dq's float form the zero history.
                    sr = G726_ADDB(dq, se);
                    State.sr[0] = G726_FLOATB(sr);
                    State.dq0 = G726_FLOATA(dq);
                    // The reconstructed sample goes through an 8-bit log code and back, then its
                    // difference from se is re-quantized in the log domain so SYNC can compare it
                    // with the received code.
                    sp = G726_COMPRESS(sr);
                    slx = G726_EXPAND(sp);
                    dx = G726_SUBTA(slx, se);
                    G726_LOG(dx, ref dlx, ref dsx);
                    dlnx = G726_SUBTB(dlx, y);
                    // SYNC moves the 8-bit code one step when the re-quantized index disagrees
                    // with the received one, and the adjusted code is expanded to 14-bit two's
                    // complement.
                    sd = G726_SYNC(signal, sp, dsx, dlnx);
                    sd = G726_EXPAND(sd);
                    // Values of 8192 and above are negative in 14 bits; both branches scale by 4
                    // to 16 bits, so sd 16380 (-4) gives -16 and sd 99 gives 396.
                    if (sd >= 8192) {
                        Output[i + j * 4] = (Int16)(-(16384 - sd << 2));
                    }
                    else {
                        Output[i + j * 4] = (Int16)(sd << 2);
                    }
                    // UPA2 uses the old a1r and a2r; the limited a2p bounds a1 in LIMD and feeds
                    // the tone test, and on a transition both coefficients are cleared.
                    a2t = G726_UPA2(State.pk[0], State.pk[1], pk2, a1r, a2r, sigpk);
                    a2p = G726_LIMC(a2t);
                    State.a2r = G726_TRIGB(tr, a2p);
                    a1t = G726_UPA1(State.pk[0], State.pk[1], a1r, sigpk);
                    a1p = G726_LIMD(a1t, a2p);
                    State.a1r = G726_TRIGB(tr, a1p);
                    tdp = G726_TONE(a2p);
                    // The tone flag tdp is kept for TRANS on the next sample.
                    State.tdr = G726_TRIGB(tr, tdp);
                    // Speed control uses the updated averages and the new tone flag; TRIGA resets
                    // apr to 256 on a transition, which gives al 64 on the next sample.
                    ax = G726_SUBTC(State.dmsp, State.dmlp, tdp, y);
                    app = G726_FILTC(ax, apc);
                    State.apr = G726_TRIGA(tr, app);
                    // Each zero coefficient steps by whether the new dq agrees in sign with the
                    // difference it was just multiplied by; dq6 is used here for the last time.
                    un = G726_XOR(State.dq1, dq);
                    State.b1r = G726_TRIGB(tr, G726_UPB(un, b1r, dq));
                    un = G726_XOR(State.dq2, dq);
                    State.b2r = G726_TRIGB(tr, G726_UPB(un, b2r, dq));
                    un = G726_XOR(State.dq3, dq);
                    State.b3r = G726_TRIGB(tr, G726_UPB(un, b3r, dq));
                    un = G726_XOR(State.dq4, dq);
                    State.b4r = G726_TRIGB(tr, G726_UPB(un, b4r, dq));
                    un = G726_XOR(State.dq5, dq);
                    State.b5r = G726_TRIGB(tr, G726_UPB(un, b5r, dq));
                    un = G726_XOR(dq6, dq);
                    State.b6r = G726_TRIGB(tr, G726_UPB(un, b6r, dq));
                }
        }

        /// <summary>
        /// Sums the six zero products, then adds both pole products, each step modulo 2^16 as two's
        /// complement. Shifting right by one and keeping 15 bits halves the sum and leaves it in
        /// 15-bit two's complement, which ADDB, ADDC and SUBTA sign-extend.
        /// </summary>
        private void G726_ACCUM(UInt32 wa1, UInt32 wa2, UInt32 wb1, UInt32 wb2, UInt32 wb3, UInt32 wb4, UInt32 wb5, UInt32 wb6, 
        ref UInt16 se, ref UInt16 sez)
        {
            UInt16 tmp;
            UInt16 wb; 

            tmp = (UInt16)((((((((((wb1 + wb2) & 0xFFFFU) + wb3) & 0xFFFFU) + wb4) & 0xFFFFU) + wb5) & 0xFFFFU) + wb6) & 0xFFFFU);
            wb = (UInt16)((((tmp + wa2) & 0xFFFFU) + wa1) & 0xFFFFU);
            sez = (UInt16)(tmp >> 1 & 0x7FFF);
            se  = (UInt16)(wb >> 1 & 0x7FFF);
        }

        /// <summary>
        /// Returns yl/64 + (yu - yl/64) * al/64 in 13 bits: the difference is taken in 14-bit two's
        /// complement, its magnitude scaled and its sign restored. With yu 600, yl 34816 (544 after
        /// &gt;&gt; 6) and al 32: difference 56, 56 * 32 &gt;&gt; 6 = 28, y = 572; at reset both
        /// are 544 and y is 544.
        /// </summary>
        private UInt16 G726_MIX(UInt32 al, UInt32 yu, UInt32 yl)
        {
            UInt16 differenceNegative, product;
            UInt32 mixOut;
            UInt16 difference;

            difference = (UInt16)(yu + 0x4000U - (yl >> 6) & 0x3FFFU);
            if ((difference & 0x2000) == 0x2000)
            {
                differenceNegative = 1;
                mixOut = (0x4000U - difference) & 0x1FFFU;
            }
            else
            {
                differenceNegative = 0;
                mixOut = (UInt32)difference;
            }
            mixOut *= al;
            mixOut = (mixOut >> 6);
            if (differenceNegative == 0)
                product = (UInt16)mixOut;
            else
                product = (UInt16)(0x4000UL - mixOut & 0x3FFFUL);
            return (UInt16)(((yl >> 6) + product) & 0x1FFFUL);
        }

        /// <summary>
        /// dql is a 12-bit log: bit 11 set yields magnitude 0, then 4 exponent bits and 7 mantissa
        /// bits. The mantissa gets its leading 1 (128 + dma) and is shifted by dex - 7, so dql 840
        /// gives dex 6, mant 200 and 200 &gt;&gt; 1 = 100. The sign goes into bit 15 of a
        /// sign-magnitude result.
        /// </summary>
        private UInt16 G726_ANTILOG(UInt16 dql, UInt16 dqs)
        {
            UInt16 denorm, dex, dma, mant, dal;
            
            denorm = (UInt16)((dql & 0x0800) == 0x0800 ? 1 : 0);
            dex = (UInt16)((dql >> 7) & 15);
            dma = (UInt16)(dql & 127);
            mant = (UInt16)(128 + dma);

            if (denorm == 0)
            {
                if (14 - dex >= 7)
                    dal = (UInt16)(mant >> 14 - dex - 7);
                else
                    dal = (UInt16)(mant << (7 - (14 - dex)));
            }
            else
                dal = 0;

            return (UInt16)((dqs << 15) + dal);
        }

        /// <summary>
        /// thr1 is 32 plus five bits of yl, shifted by yl's top exponent and capped at 0x7C00 past
        /// exponent 9; thr2 is three quarters of it. With yl 34816: exp 1, (34816 &gt;&gt; 10)
        /// &amp; 31 = 2, thr1 = 34 &lt;&lt; 1 = 68, thr2 = (68 + 34) &gt;&gt; 1 = 51. A transition
        /// is reported only when td is 1 and |dq| exceeds thr2.
        /// </summary>
        private UInt16 G726_TRANS(UInt16 td, UInt32 yl, UInt16 dq)
        {
            UInt16 mag, exp;
            UInt16 thr1, thr2;
            UInt16 trans;

            mag = (UInt16)(dq & 32767);
            exp = (UInt16)(yl >> 15);
            thr1 = (UInt16)(((yl >> 10) & 31)+32 << exp);
            if (exp > 9)
                thr1 = 0x7C00;
            thr2 = (UInt16)(thr1 + (thr1 >> 1) >> 1);
            if ((mag > thr2) && (td == 1))
                trans = 1;
            else
                trans = 0;

            return trans;
        }

        /// <summary>
        /// Moves dms 1/32 of the way toward fi &lt;&lt; 9: the 13-bit two's complement difference
        /// is shifted right by 5, 0xF00 restores the sign bits, and the sum keeps 12 bits. From dms
        /// 0 with fi 7: 3584 &gt;&gt; 5 = 112.
        /// </summary>
        private UInt16 G726_FILTA(UInt16 fi, UInt16 dms)
        {
            UInt16 floor32, floor;

            floor32 = (UInt16)((fi << 9) + 0x2000 - dms & 0x1FFF);
            if ((floor32 & 0x1000) == 0)
                floor = (UInt16)(floor32 >> 5);
            else
                floor = (UInt16)((floor32 >> 5) + 0xF00);
            return (UInt16)(floor + dms & 0xFFF);
        }

        /// <summary>
        /// Moves dml 1/128 of the way toward fi &lt;&lt; 11, with a 15-bit difference and a 14-bit
        /// result; from dml 0 with fi 7 it also gives 112. SUBTC multiplies dms by 4 to compare it
        /// with this four-times-larger scale.
        /// </summary>
        private UInt16 G726_FILTB(UInt16 fi, UInt16 dml)
        {
            UInt16 floor32, floor;

            floor32 = (UInt16)((fi << 11) + 0x8000 - dml & 0x7FFF);
            if ((floor32 & 0x4000) == 0)
                floor = (UInt16)(floor32 >> 7);
            else
                floor = (UInt16)((floor32 >> 7) + 0x3F00);
            return (UInt16)(floor + dml & 0x3FFF);
        }

        /// <summary>
        /// Moves y 1/32 of the way toward wi &lt;&lt; 5, reading wi as 12-bit two's complement
        /// through a 17-bit difference; 0x1000 keeps a negative shifted difference negative. wi
        /// 4084 (-12) with y 544: -384 - 544 = -928, -928 &gt;&gt; 5 = -29, result 515.
        /// </summary>
        private UInt16 G726_FILTD(UInt16 wi, UInt32 y)
        {
            UInt32 wd1, wd2;

            wd1 = ((UInt32)wi << 5) + 0x20000 - y & 0x1FFFF;

            if (G726_SIGN_17BIT(wd1) == 0)
                wd2 = wd1 >> 5;
            else
                wd2 = (wd1 >> 5) + 0x1000;

            return (UInt16)(wd2 + y & 0x1FFF);
        }

        /// <summary>
        /// Clamps yut to 544..5120 by adding offsets modulo 2^14 and testing bit 13: yut + 0x3DE0
        /// has bit 13 set only when yut is below 544, and yut + 0x2C00 has it clear only when yut
        /// is 5120 or more.
        /// </summary>
        private UInt16 G726_LIMB(UInt16 yut)
        {
            UInt16 yut1, ylimit;
            yut1 = (UInt16)(((UInt32)(yut + 0x2C00) & 0x3FFF) >> 13);
            if ((UInt16)((UInt32)(yut + 0x3DE0) & 0x3FFF) >> 13 == 1)
                ylimit = 0x220;
            else if (yut1 == 0)
                ylimit = 0x1400;
            else
                ylimit = yut;
            return ylimit;
        }

        /// <summary>
        /// Moves the 19-bit yl, which carries six more fraction bits than yup, 1/64 of the way
        /// toward yup: (0x100000 - yl) &gt;&gt; 6 supplies -yl/64 modulo 2^14, and 0x7C000 extends
        /// a negative difference to 19 bits. With yup 544 and yl 34816, 544 + 15840 = 16384 masks
        /// to 0, so yl is unchanged.
        /// </summary>
        private UInt32 G726_FILTE(UInt16 yup, UInt32 yl)
        {
            UInt32 tmp, wi;

            tmp = (yup + (0x100000U - yl >> 6) & 0x3FFF);
            if ((tmp & 0x2000) == 0x2000)
                wi = tmp + 0x7C000;
            else
                wi = tmp;
            return wi + yl & 0x7FFFF;
        }

        /// <summary>
        /// Adds the sign-magnitude dq, converted to two's complement, to the widened 15-bit se,
        /// giving the reconstructed sample in 16-bit two's complement modulo 2^16.
        /// </summary>
        private UInt16 G726_ADDB(UInt16 dq, UInt16 se)
        {
            UInt16 neg, sext;

            neg = G726_NEG_16BIT(dq);
            sext = G726_SIGN_EXTEND_15BIT(se);
            return (UInt16)(neg + sext & 0xFFFFU);
        }

        /// <summary>
        /// Same sum with the zero-only estimate; pk0 gets its sign bit, and sigpk is 1 only for an
        /// exact zero sum, which makes UPA1 and UPA2 skip their step.
        /// </summary>
        private void G726_ADDC(UInt16 dq, UInt16 sez, ref UInt16 pk0, ref UInt16 sigpk)
        {
            UInt16 neg, sext, sum;

            neg = G726_NEG_16BIT(dq);
            sext = G726_SIGN_EXTEND_15BIT(sez);
            sum = (UInt16)(neg + sext & 0xFFFF);

            pk0 = G726_SIGN_16BIT(sum);
            if (sum == 0)
                sigpk = 1;
            else
                sigpk = 0;
        }

        /// <summary>
        /// Packs the 15-bit magnitude of sign-magnitude dq into the 11-bit float: ex is the bit
        /// length of mag and mant its top six bits with the leading one at bit 5. mag 100 gives ex
        /// 7, mant 50 and 448 + 50 = 498; zero is stored as mantissa 32 with exponent 0, the value
        /// the reset state uses.
        /// </summary>
        private UInt16 G726_FLOATA(UInt16 dq)
        {
            UInt16 sp, mag, ex;
            UInt16 floati;
            Int16 mant;
            
            sp = G726_SIGN_16BIT(dq);
            mag = (UInt16)(dq & 32767);
            if (mag == 0)
                ex = 0;
            else if (mag == 1)
                ex = 1;
            else if (mag <= 3)
                ex = 2;
            else if (mag <= 7)
                ex = 3;
            else if (mag <= 15)
                ex = 4;
            else if (mag <= 31)
                ex = 5;
            else if (mag <= 63)
                ex = 6;
            else if (mag <= 127)
                ex = 7;
            else if (mag <= 255)
                ex = 8;
            else if (mag <= 511)
                ex = 9;
            else if (mag <= 1023)
                ex = 10;
            else if (mag <= 2047)
                ex = 11;
            else if (mag <= 4095)
                ex = 12;
            else if (mag <= 8191)
                ex = 13;
            else if (mag <= 16383)
                ex = 14;
            else
                ex = 15;
            if (mag == 0)
                mant = 32;
            else if (ex >= 6)
                mant = (Int16)(mag >> ex - 6);
            else
                mant = (Int16)(mag << 6 - ex);
            floati = (UInt16)(sp << 10);
            floati = (UInt16)(floati + (ex << 6));
            floati = (UInt16)(floati + mant);
            return floati;
        }

        /// <summary>
        /// Same packing for sr, which is two's complement, so its magnitude comes from ABS_16BIT
        /// instead of masking bit 15.
        /// </summary>
        private UInt16 G726_FLOATB(UInt16 sr)
        {
            UInt16 sp, mag, ex;
            Int16 mant;
            UInt16 fl;
            sp = G726_SIGN_16BIT(sr);
            mag = G726_ABS_16BIT(sr);
            if (mag == 0)
                ex = 0;
            else if (mag == 1)
                ex = 1;
            else if (mag <= 3)
                ex = 2;
            else if (mag <= 7)
                ex = 3;
            else if (mag <= 15)
                ex = 4;
            else if (mag <= 31)
                ex = 5;
            else if (mag <= 63)
                ex = 6;
            else if (mag <= 127)
                ex = 7;
            else if (mag <= 255)
                ex = 8;
            else if (mag <= 511)
                ex = 9;
            else if (mag <= 1023)
                ex = 10;
            else if (mag <= 2047)
                ex = 11;
            else if (mag <= 4095)
                ex = 12;
            else if (mag <= 8191)
                ex = 13;
            else if (mag <= 16383)
                ex = 14;
            else
                ex = 15;
            if (mag == 0)
                mant = 0x20;
            else if (ex >= 6)
                mant = (Int16)(mag >> ex - 6);
            else
                mant = (Int16)(mag << 6 - ex);
            fl = (UInt16)(sp << 10);
            fl = (UInt16)(fl + (ex << 6));
            fl = (UInt16)(fl + mant);

            return fl;
        }

        /// <summary>
        /// Quantizes a 16-bit two's complement sample to an 8-bit log code: the magnitude is
        /// clamped to 8158 and raised by 1, segment limits 31, 95, 223 up to 8159 double in width,
        /// and the offset inside a segment is shifted down to 4 bits. The sign adds 128 and all
        /// bits are then inverted. sr 100: x 101 lies in segment 2 (96..223), (101 - 96) &gt;&gt; 3
        /// = 0, ser 32, inverted 223.
        /// </summary>
        private UInt16 G726_COMPRESS(UInt16 sr)
        {
            UInt16 sgn, x, sl, subarray, ser, y;
            UInt16 sp = 0;
            bool ok;
            sgn = G726_SIGN_16BIT(sr);
            x = G726_ABS_16BIT(sr);
            if (x > 8158)
                x = 8158;
            x++;
            sl = 0;
            subarray = 31;
            if (x > subarray)
            {
                ok = false;
                for (y = 1; (y <= 8) && (!ok); y++)
                {
                    sl = y;
                    sp = subarray;
                    subarray = (UInt16)(subarray + (1 << (sl + 5)));
                    if (x <= subarray)
                        ok = true;
                }
                x = (UInt16)(x - (sp + 1));
            }
            x = (UInt16)(x >> (sl + 1));

            if (sgn == 0)
                ser = (UInt16)(x + (sl << 4));
            else
                ser = (UInt16)(x + (sl << 4) + 128);
            ser = (UInt16)((ser ^ 128 ^ 127) & 255);

            return ser;
        }

        /// <summary>
        /// Reverses COMPRESS: the bits are inverted back, bit 7 picks the sign, and segment e with
        /// offset m decodes to 2^e * (2m + 33) - 33, or 2m in segment 0. Negative values come back
        /// as 14-bit two's complement. Code 223 gives e 2, m 0 and 4 * 33 - 33 = 99.
        /// </summary>
        private UInt16 G726_EXPAND(UInt16 sp)
        {
            UInt16 test, im, mag, exi, seh, d;
            Int16 negative;
            test = (UInt16)(sp ^ 128);

            if (test >= 128)
            {
                test = (UInt16)(test - 128);
                test ^= 127;
                im = 0x2000;
            }
            else
            {
                im = 0;
                test ^= 127;
            }

            exi = (UInt16)(test >> 4);
            mag = (UInt16)(test & 15);

            if (exi == 0)
                seh = (UInt16)((mag << 1) + im);
            else
                seh = (UInt16)((1 << exi) * ((mag << 1) + 33) - 33 + im);

            negative = (Int16)G726_SIGN_14BIT(seh);
            d = (UInt16)((seh & 0x1FFFU));
            if (negative != 0)
                d = (UInt16)((0x4000U - d) & 0x3FFFU);
            return d;
        }

        /// <summary>
        /// Widens the 14-bit expanded sample and the 15-bit estimate to 16 bits and subtracts them
        /// modulo 2^16.
        /// </summary>
        private UInt16 G726_SUBTA(UInt16 sl, UInt16 se)
        {
            UInt16 sext, sprime;

            sext = G726_SIGN_EXTEND_14BIT(sl);
            sprime = G726_SIGN_EXTEND_15BIT(se);
            return (UInt16)(sext + 0x10000U - sprime & 0xFFFF);
        }

        /// <summary>
        /// Builds ANTILOG's log form: ex is floor(log2 mag), 0 for mag 0 or 1, and ma the seven
        /// bits below the leading one. mag 100 gives ex 6, ma (100 &lt;&lt; 1) &amp; 127 = 72 and
        /// dl 768 + 72 = 840, which ANTILOG turns back into 100.
        /// </summary>
        private void G726_LOG(UInt16 d, ref UInt16 dl, ref UInt16 ds)
        {
            UInt16 mag, ex, ma;

            ds = G726_SIGN_16BIT(d);
            mag = G726_ABS_16BIT(d);
            if (mag <= 1)
                ex = 0;
            else if (mag <= 3)
                ex = 1;
            else if (mag <= 7)
                ex = 2;
            else if (mag <= 15)
                ex = 3;
            else if (mag <= 31)
                ex = 4;
            else if (mag <= 63)
                ex = 5;
            else if (mag <= 127)
                ex = 6;
            else if (mag <= 255)
                ex = 7;
            else if (mag <= 511)
                ex = 8;
            else if (mag <= 1023)
                ex = 9;
            else if (mag <= 2047)
                ex = 10;
            else if (mag <= 4095)
                ex = 11;
            else if (mag <= 8191)
                ex = 12;
            else if (mag <= 16383)
                ex = 13;
            else
                ex = 14;
            if (ex >= 7)
                ma = (UInt16)(mag >> ex - 7 & 127);
            else
                ma = (UInt16)(mag << 7 - ex & 127);
            dl = (UInt16)((UInt32)(ex << 7) + ma);
        }

        /// <summary>
        /// imag reorders the received code so that codes 8..15 become 0..7 and codes 0..7 become
        /// 8..15. tmp is the index the difference re-quantizes to, from dlnx bands with upper
        /// limits 79, 177, 245, 299, 348, 399 and 2047, plus two bands above 2047 for results that
        /// wrapped below zero.
        /// </summary>
        private UInt16 G726_SYNC(UInt16 i, UInt16 sp, UInt16 dsx, UInt16 dlnx)
        {
            UInt16 imag, tmp, er;
            UInt16 sign;

            if (G726_SIGN_4BIT(i) == 0)
                imag = (UInt16)(i + 8);
            else
                imag = (UInt16)(i & 7U);

            if (dsx == 0)
            {
                if (dlnx <= 79)
                    tmp = 9;
                else if (dlnx <= 177)
                    tmp = 10;
                else if (dlnx <= 245)
                    tmp = 11;
                else if (dlnx <= 299)
                    tmp = 12;
                else if (dlnx <= 348)
                    tmp = 13;
                else if (dlnx <= 399)
                    tmp = 14;
                else if (dlnx <= 2047)
                    tmp = 15;
                else if (dlnx <= 3971)
                    tmp = 7;
                else
                    tmp = 9;
            }
            else
            {
                if (dlnx <= 79)
                    tmp = 6;
                else if (dlnx <= 177)
                    tmp = 5;
                else if (dlnx <= 245)
                    tmp = 4;
                else if (dlnx <= 299)
                    tmp = 3;
                else if (dlnx <= 348)
                    tmp = 2;
                else if (dlnx <= 399)
                    tmp = 1;
                else if (dlnx <= 2047)
                    tmp = 0;
                else if (dlnx <= 3971)
                    tmp = 7;
                else
                    tmp = 6;
            }
            // When tmp exceeds imag, er rises while the sign bit is 1 and falls while it is 0, and
            // sign 1 with er 127 passes to sign 0 with er 126; when tmp is below imag the
            // directions reverse, and sign 0 with er 127 passes to sign 1. A step that would fall
            // below er 0 leaves the code, as do equal indexes.
            sign = G726_SIGN_8BIT(sp);
            er = (UInt16)(sp & 127);

            if ((tmp > imag) && (sign == 1) && (er == 127))
            {
                sign = 0; er--;
            }
            else if ((tmp > imag) && (sign == 1) && (er != 127)) er++;
            else if ((tmp > imag) && (sign == 0) && (er != 0)) er--;
            else if ((tmp < imag) && (sign == 1) && (er != 0)) er--;
            else if ((tmp < imag) && (sign == 0) && (er == 127))
            {
                sign = 1;
            }
            else if ((tmp < imag) && (sign == 0) && (er != 127)) er++;

            return ((UInt16)(er + (sign << 7)));
        }

        /// <summary>
        /// pop is +0x4000 when pk0 equals pk2 and -0x4000 in 17 bits otherwise; fa is 4 * a1,
        /// clamped to ±0x7FFC, with its sign flipped when pk0 equals pk1. Their sum is scaled by
        /// 1/128 and dropped when sigpk is 1, and a2 leaks by a2/128 before the step is added, all
        /// modulo 2^16.
        /// </summary>
        private UInt16 G726_UPA2(UInt16 pk0, UInt16 pk1, UInt16 pk2, UInt16 a1, UInt16 a2, UInt16 sigpk)
        {
            UInt16 padd, sgn;
            UInt32 pop, wa1, fa, app, wa2, wa3, wb;

            padd = (UInt16)(pk0 ^ pk1);
            pop = ((UInt16)(pk0 ^ pk2) == 0) ? 0x4000U : (0x20000U - 0x4000U);
            if (G726_SIGN_16BIT(a1) == 0)
            {
                if (a1 <= 8191)
                    wa1 = (UInt32)a1 << 2;
                else
                    wa1 = 0x7FFCU;
            }
            else
            {
                if (a1 >= 57345)
                    wa1 = ((UInt32)a1 << 2) & 0x1FFFFU;
                else
                    wa1 = 0x18004U;
            }

            if (padd == 1)
                fa = wa1;
            else
                fa = (0x20000U - wa1) & 0x1FFFFU;
            app = (pop + fa) & 0x1FFFFU;
            sgn = G726_SIGN_17BIT(app);
            if (sigpk == 1)
                wa2 = 0;
            else
            {
                if (sgn == 0)
                    wa2 = app >> 7;
                else
                    wa2 = (app >> 7) + 0xFC00U;
            }
            if (G726_SIGN_16BIT(a2) == 0)
            {
                wa3 = (UInt32)((0x10000 - (a2 >> 7)) & 0xFFFF);
            }
            else
                wa3 = (UInt32)((0x10000 - ((a2 >> 7) + 0xFE00)) & 0xFFFF);
            wb = (wa2 + wa3) & 0xFFFFU;
            return (UInt16)((a2 + wb) & 0xFFFFU);
        }

        /// <summary>
        /// Clamps a2t, read as 16-bit two's complement, to -12288..12288; 53248 is 65536 - 12288.
        /// </summary>
        private UInt16 G726_LIMC(UInt16 a2t)
        {
            UInt16 limc;
            if ((a2t >= 32768) && (a2t <= 53248))
                limc = 53248;
            else if ((a2t >= 12288) && (a2t <= 32767))
                limc = 12288;
            else
                limc = a2t;
            return limc;
        }

        /// <summary>
        /// Adds 192 when the two newest signs agree, -192 (65344) when they differ and nothing when
        /// sigpk is 1, and subtracts a1/256, with 0xFF00 extending the sign of a negative a1.
        /// </summary>
        private UInt16 G726_UPA1(UInt16 pk0, UInt16 pk1, UInt16 a1, UInt16 sigpk)
        {
            UInt16 padd, wa1, wa2, wb;

            padd = (UInt16)(pk0 ^ pk1);

            if (sigpk == 1)
            {
                wa1 = 0;
            }
            else
            {
                if (padd == 0)
                    wa1 = 192;
                else
                    wa1 = 65344;
            }
            if (G726_SIGN_16BIT(a1) == 0)
                wa2 = (UInt16)(65536 - (a1 >> 8) & 65535);
            else
                wa2 = (UInt16)(65536 - ((a1 >> 8) + 65280) & 65535);
            wb = (UInt16)(wa1 + wa2 & 65535);
            return (UInt16)(a1 + wb & 65535);
        }

        /// <summary>
        /// Bounds a1t to a2p - 15360 .. 15360 - a2p in two's complement: 50176 is 65536 - 15360 and
        /// 80896 is 65536 + 15360, so with a2p 0 the limits are ±15360.
        /// </summary>
        private UInt16 G726_LIMD(UInt16 a1t, UInt16 a2p)
        {
            UInt16 a1ll, a1ul;
            UInt16 limd;

            a1ll = (UInt16)(80896 - a2p & 65535);
            a1ul = (UInt16)(a2p + 50176 & 65535);
            if ((a1t >= 32768) && (a1t <= a1ul))
                limd = a1ul;
            else if ((a1t >= a1ll) && (a1t <= 32767))
                limd = a1ll;
            else
                limd = a1t;
            return limd;
        }

        /// <summary>
        /// Scales dms by 4 to dml's range, takes the magnitude of the 15-bit difference, and
        /// returns 1 when y is below 1536, the difference is at least dml/8, or a tone was flagged.
        /// </summary>
        private UInt16 G726_SUBTC(UInt16 dmsp, UInt16 dmlp, UInt16 tdp, UInt16 y)
        {
            UInt16 dif, sub, fa1;

            dif = (UInt16)((dmsp << 2) + 0x8000 - dmlp & 0x7FFF);

            if (G726_SIGN_15BIT(dif) == 0)
            {
                sub = dif;
            }
            else
            {
                sub = (UInt16)((0x8000 - dif) & 0x3FFF);
            }
            if ((y < 1536) || (sub >= (dmlp >> 3)) || (tdp != 0))
                fa1 = 1;
            else
                fa1 = 0;

            return fa1;
        }

        /// <summary>
        /// Moves ap 1/16 of the way toward 512 when ax is 1 and toward 0 when ax is 0, with an
        /// 11-bit difference and a 10-bit result. ap 0 with ax 1 gives 32; ap 256 with ax 0 gives
        /// (1792 &gt;&gt; 4) + 896 = 1008, and 1008 + 256 masked to 10 bits is 240.
        /// </summary>
        private UInt16 G726_FILTC(UInt16 ax, UInt16 ap)
        {
            UInt16 floor32, floor;
            floor32 = (UInt16)((ax << 9) + 2048 - ap & 2047);
            if ((floor32 & 1024) == 0)
                floor = (UInt16)(floor32 >> 4);
            else
                floor = (UInt16)((floor32 >> 4) + 896);
            return (UInt16)(floor + ap & 1023);
        }

        /// <summary>
        /// Steps bn by +128 when the signs agree, -128 when they differ and 0 when dq's magnitude
        /// is zero, then leaks it by bn/256 with sign extension for a negative bn, all modulo 2^16.
        /// </summary>
        private UInt16 G726_UPB(UInt16 un, UInt16 bn, UInt16 dq)
        {
            UInt16 padd, wa1, wb;

            if ((dq & 32767) == 0)
                padd = 0;
            else if (un == 0)
                padd = 128;
            else
                padd = 65408;

            if (G726_SIGN_16BIT(bn) == 0)
                wa1 = (UInt16)(65536 - (bn >> 8) & 65535);
            else
                wa1 = (UInt16)(65536 - ((bn >> 8) + 65280) & 65535);

            wb = (UInt16)(padd + wa1 & 65535);
            return (UInt16)(wb + bn & 65535);
        }

        /// <summary>
        /// Multiplies a 16-bit two's complement coefficient by an 11-bit float history value: the
        /// coefficient is cut to 14 bits and put in the same exponent and 6-bit mantissa form, the
        /// mantissas are multiplied with 48 added before dropping 4 bits, and the exponent sum
        /// positions the result. The signs combine by XOR and the product is returned in 16-bit
        /// two's complement.
        /// </summary>
        private UInt16 G726_FMULT(UInt16 an, UInt16 srn)
        {
            UInt16 w1, anSign, anMagnitude, anExponent, anMantissa;

            w1 = (UInt16)(an >> 2 & 16383);

            anSign = G726_SIGN_14BIT(w1);
            anMagnitude = G726_ABS_14BIT(w1);
            if (anMagnitude == 0)
                anExponent = 0;
            else if (anMagnitude == 1)
                anExponent = 1;
            else if (anMagnitude <= 3)
                anExponent = 2;
            else if (anMagnitude <= 7)
                anExponent = 3;
            else if (anMagnitude <= 15)
                anExponent = 4;
            else if (anMagnitude <= 31)
                anExponent = 5;
            else if (anMagnitude <= 63)
                anExponent = 6;
            else if (anMagnitude <= 127)
                anExponent = 7;
            else if (anMagnitude <= 255)
                anExponent = 8;
            else if (anMagnitude <= 511)
                anExponent = 9;
            else if (anMagnitude <= 1023)
                anExponent = 10;
            else if (anMagnitude <= 2047)
                anExponent = 11;
            else if (anMagnitude <= 4095)
                anExponent = 12;
            else
                anExponent = 13;
            if (anMagnitude == 0)
            {
                anMantissa = 32;
            }
            else if (anExponent >= 6)
            {
                anMantissa = (UInt16)(anMagnitude >> anExponent - 6);
            }
            else
            {
                anMantissa = (UInt16)(anMagnitude << 6 - anExponent);
            }
            w1 = G726_SIGN_11BIT(srn);
            UInt16 srnExponent = G726_EXP_11BIT(srn);
            UInt32 srnMantissa = G726_MANT_11BIT(srn);

            UInt16 sign = (UInt16)(w1 ^ anSign);
            UInt32 magnitude;
            UInt16 exponent = (UInt16)(srnExponent + anExponent);

            // The shift below amounts to exponent - 19: right by 19 - exponent up to 19, left
            // beyond it, and masked to 15 bits past 26. With a zero coefficient and the reset
            // history 32: (32 * 32 + 48) >> 4 = 67, exponent 0, product 67 >> 19 = 0.
            UInt32 mantissa = srnMantissa * anMantissa + 48 >> 4;
            if(exponent <= 26)
            {
                if(26-exponent >= 7)
                {
                     magnitude = mantissa >> 26-exponent-7;
                }
                else
                {
                    magnitude = mantissa << 7-(26-exponent);
                }
            }
            else
            {
                magnitude = (mantissa << 7 + (exponent - 26)) & 0x7FFFU;
            }
            UInt16 product;
          
            if (sign == 0)
            {
                product = (UInt16)(magnitude);
            }

            else
            {
                product = (UInt16)(0x10000UL - magnitude & 0xFFFFUL);
            }

            return product;
        }

        #region Global Var Defines

        #region Quant Table Values
        /// <summary>
        /// Tables indexed by the received code: the 16k rows hold four entries and the 32k rows
        /// sixteen, mirrored so a code and its sign-flipped partner match.
        /// </summary>
        private static UInt16[] _reconstTable16k = { 116, 365, 365, 116 };
        /// <summary>
        /// Log magnitudes in ANTILOG's 12-bit form before the y/4 offset; 2048 sets bit 11, so
        /// codes 0 and 15 decode to zero.
        /// </summary>
        private static UInt16[] _reconstTable32k = { 2048, 4, 135, 213, 273, 323, 373, 425, 425, 373, 323, 273, 213, 135, 4, 2048 };
        private static UInt16[] _fiTable16k = { 0, 7, 7, 0 };
        /// <summary>
        /// fi values that FILTA and FILTB average into dms and dml.
        /// </summary>
        private static UInt16[] _fiTable32k = { 0, 0, 0, 1, 1, 1, 3, 7, 7, 3, 1, 1, 1, 0, 0, 0 };
        private static UInt16[] _wiTable16k = { 4074, 439, 439, 4074 };
        /// <summary>
        /// FILTD reads wi as 12-bit two's complement, so 4084 is -12 and pulls the fast scale down,
        /// while entries below 2048 push it up.
        /// </summary>
        private static UInt16[] _wiTable32k = { 4084, 18, 41, 64, 112, 198, 355, 1122, 1122, 355, 198, 112, 64, 41, 18, 4084 };
        #endregion
        #endregion
    }
}
