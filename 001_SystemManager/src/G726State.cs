/*
 * Holds decoder state as plain public fields with no logic of their own. G726State32k is what
 * G726_32 passes by ref through every sample: the decoder shifts its histories (dq0 to dq5 and the
 * two-entry sr and pk arrays) and overwrites its coefficients and scale values in place. One
 * instance therefore belongs to one stream, decoded in order.
 */
using System;

namespace System_Manager
{
    public class G726State
    {
        public G726State()
        {
            a = new short[2];
            b = new short[6];
            pk = new short[2];
            dq = new short[6];
            sr = new short[2];
        }

        public long yl;
        public short yu;
        public short dms;
        public short dml;
        public short ap;
        public byte td;
        public short[] a;
        public short[] b;
        public short[] pk;
        public short[] dq;
        public short[] sr;
        
    }


    public class G726State32k
    {
        /// <summary>
        /// Only sr and pk are allocated here; every scalar starts at zero unless an object
        /// initializer sets it, as G726_32 does.
        /// </summary>
        public G726State32k()
        {
            sr = new UInt16[2];
            pk = new UInt16[2];
        }

        public UInt16 a2r;
        public UInt16 a1r;
        public UInt16 dq5;
        public UInt16 dq4;
        public UInt16 dq3;
        public UInt16 dq2;
        public UInt16 dq1;
        public UInt16 dq0;
        public UInt16 b1r;
        public UInt16 b2r;
        public UInt16 b3r;
        public UInt16 b4r;
        public UInt16 b5r;
        public UInt16 b6r;
        public UInt16 dmsp;
        public UInt16 dmlp;
        public UInt16 apr;
        public UInt16 yup;
        public UInt32 ylp;
        public UInt16 tdr;

        public UInt16[] sr;
        public UInt16[] pk;
    }

    public class AdpcmState
    {
        public Int16 valprev;
        public byte index;
    }
}
