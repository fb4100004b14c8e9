/*
 * Finds the avih chunk through the shared RiffParser and copies its bytes into an AVIMAINHEADER by
 * pinning the array and marshalling it. From that header it derives the frame rate and the running
 * time in whole seconds. ProcessMainAVI needs a parser that has already opened the file, and both
 * properties stay zero until a call succeeds.
 */
using System;
using System.Runtime.InteropServices;

namespace Utility.Video
{
    /// <summary>
    /// Decodes the main header (avih) of an AVI file opened by a RiffParser.
    /// </summary>
    public class DecodeHeader
    {
        private static readonly int ckidMainAVIHeader = RiffParser.ToFourCC("avih");
        private readonly RiffParser m_Parser;

        public DecodeHeader(RiffParser parser)
        {
            m_Parser = parser;
        }

        public double FramesPerSecond { get; private set; }

        /// <summary>
        /// Running time in whole seconds.
        /// </summary>
        public Int16 TotalSeconds { get; private set; }

        public void ProcessMainAVI()
        {
            byte[] data = m_Parser.FindChunk(ckidMainAVIHeader);
            // The size check keeps PtrToStructure from reading past the end of the array.
            if (data == null || data.Length < Marshal.SizeOf(typeof(AVIMAINHEADER)))
            {
                throw new RiffParserException("The AVI file has no main header.");
            }

            GCHandle handle = GCHandle.Alloc(data, GCHandleType.Pinned);
            AVIMAINHEADER header;
            try
            {
                header = (AVIMAINHEADER)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(AVIMAINHEADER));
            }
            finally
            {
                handle.Free();
            }

            if (header.dwMicroSecPerFrame <= 0)
            {
                throw new RiffParserException("The AVI file has no frame rate.");
            }
            // For example, 40000 µs a frame gives 25 fps, and 3001 frames then give floor(120.04)
            // = 120 seconds; Convert.ToInt16 throws OverflowException past 32767 seconds.
            FramesPerSecond = 1000000.0 / header.dwMicroSecPerFrame;
            TotalSeconds = Convert.ToInt16(Math.Floor(header.dwTotalFrames / FramesPerSecond));
        }
    }
}
