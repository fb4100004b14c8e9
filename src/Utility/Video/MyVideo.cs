/*
 * Declares sequential, byte-packed value types whose only job is a fixed binary layout for
 * marshaling. With Pack = 1 each struct's size is exactly the sum of its fields' sizes, and none
 * of them has methods.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Utility.Video
{
    #region DllWrapper
    /// <summary>
    /// Pack = 1 removes all padding, so these fourteen Int32 fields make a 56-byte struct.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct AVIMAINHEADER
    {
        public Int32 dwMicroSecPerFrame;
        public Int32 dwMaxBytesPerSec;
        public Int32 dwPaddingGranularity;
        public Int32 dwFlags;
        public Int32 dwTotalFrames;
        public Int32 dwInitialFrames;
        public Int32 dwStreams;
        public Int32 dwSuggestedBufferSize;
        public Int32 dwWidth;
        public Int32 dwHeight;
        public Int32 dwReserved0;
        public Int32 dwReserved1;
        public Int32 dwReserved2;
        public Int32 dwReserved3;
    }

    /// <summary>
    /// Each edge is an Int16, so the struct takes 8 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct RECT
    {
        public Int16 left;
        public Int16 top;
        public Int16 right;
        public Int16 bottom;
    }

    /// <summary>
    /// The two Int16 fields sit between Int32 fields with no padding, and the embedded 8-byte RECT
    /// ends the struct at 56 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct AVISTREAMHEADER
    {
        public Int32 fccType;
        public Int32 fccHandler;
        public Int32 dwFlags;
        public Int16 wPriority;
        public Int16 wLanguage;
        public Int32 dwInitialFrames;
        public Int32 dwScale;
        public Int32 dwRate;
        public Int32 dwStart;
        public Int32 dwLength;
        public Int32 dwSuggestedBufferSize;
        public Int32 dwQuality;
        public Int32 dwSampleSize;
        public RECT rcFrame;
    }


    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct AVIEXTHEADER
    {
        public Int32 dwGrandFrames;
        /// <summary>
        /// SizeConst fixes the array inline at 244 Int32 values, which is 976 bytes, so the struct
        /// marshals as 980 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 244)]
        public Int32[] dwFuture;
    }

    /// <summary>
    /// Four Int32 fields, so each entry takes 16 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct AVIOLDINDEXENTRY
    {
        public Int32 dwChunkId;
        public Int32 dwFlags;
        public Int32 dwOffset;
        public Int32 dwSize;

    }

    /// <summary>
    /// Two Int16, two Int32, then three Int16 fields pack to 18 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct WAVEFORMATEX
    {
        public Int16 wFormatTag;
        public Int16 nChannels;
        public Int32 nSamplesPerSec;
        public Int32 nAvgBytesPerSec;
        public Int16 nBlockAlign;
        public Int16 wBitsPerSample;
        public Int16 cbSize;
    }

    /// <summary>
    /// Two Int16 and one Int32 give 8 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct TIMECODE
    {
        public Int16 wFrameRate;
        public Int16 wFrameFract;
        public Int32 cFrames;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct TIMECODEDATA
    {
        /// <summary>
        /// Private, unlike the other fields, so code outside the struct cannot read or assign it
        /// directly; it still fills the first 8 of the struct's 16 bytes.
        /// </summary>
        private  TIMECODE time;
        public Int32 dwSMPTEflags;
        public Int32 dwUser;
    }
    #endregion
}
