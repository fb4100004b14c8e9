using System;
using System.IO;
using System.Text;

namespace Utility.Video
{
    /// <summary>
    /// Reads the chunks of a RIFF file: its form type and the data of a chunk found by its
    /// four-character code, looking inside LIST chunks.
    /// </summary>
    public class RiffParser : IDisposable
    {
        public static readonly int ckidRIFF = ToFourCC("RIFF");
        public static readonly int ckidLIST = ToFourCC("LIST");
        public static readonly int ckidAVI = ToFourCC("AVI ");

        private FileStream m_Stream;
        private BinaryReader m_Reader;
        private long m_End;

        /// <summary>
        /// The form type of the open file, such as ckidAVI.
        /// </summary>
        public int FileType { get; private set; }

        public static int ToFourCC(string code)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(code);
            return BitConverter.ToInt32(bytes, 0);
        }

        public void OpenFile(string path)
        {
            m_Stream = new FileStream(path, FileMode.Open, FileAccess.Read);
            m_Reader = new BinaryReader(m_Stream);
            if (m_Stream.Length < 12 || m_Reader.ReadInt32() != ckidRIFF)
            {
                throw new RiffParserException("Not a RIFF file: " + path);
            }
            m_End = Math.Min(m_Stream.Length, 8L + m_Reader.ReadUInt32());
            FileType = m_Reader.ReadInt32();
        }

        /// <summary>
        /// The data of the first chunk with that code, or null when the file has none.
        /// </summary>
        public byte[] FindChunk(int fourCC)
        {
            return FindChunk(fourCC, 12, m_End);
        }

        private byte[] FindChunk(int fourCC, long start, long end)
        {
            long position = start;
            while (position + 8 <= end)
            {
                m_Stream.Position = position;
                int id = m_Reader.ReadInt32();
                long size = m_Reader.ReadUInt32();
                if (id == fourCC)
                {
                    return m_Reader.ReadBytes((int)Math.Min(size, end - position - 8));
                }
                if (id == ckidLIST)
                {
                    byte[] data = FindChunk(fourCC, position + 12, Math.Min(end, position + 8 + size));
                    if (data != null)
                    {
                        return data;
                    }
                }
                // Chunks are padded to an even size.
                position += 8 + size + (size & 1);
            }
            return null;
        }

        public void CloseFile()
        {
            if (m_Stream != null)
            {
                m_Stream.Close();
            }
        }

        public void Dispose()
        {
            CloseFile();
            m_Stream = null;
        }
    }
}
