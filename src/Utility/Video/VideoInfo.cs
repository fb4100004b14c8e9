/*
 * Reads an AVI file's header once, at construction, to capture its frame rate and running time in
 * seconds, which the read-only properties then return. A RiffParser opens the file, its type is
 * checked, and DecodeHeader reads the main AVI header; other file types or any exception give a
 * zero run time.
 */
using System;
using System.Windows.Forms;

namespace Utility.Video
{
    public class VideoInfo
    {
        private string m_Path;
        private double m_FramesPerSecond;
        /// <summary>
        /// -1 is only the initial value; every path through the constructor overwrites it.
        /// </summary>
        private Int16 m_RunTime = -1;

        public VideoInfo(string path)
        {
            m_Path = path;
            RiffParser parser = null;
            try
            {
                parser = new RiffParser();
                parser.OpenFile(m_Path);
                if (RiffParser.ckidAVI == parser.FileType)
                {
                    DecodeHeader decoder = new DecodeHeader(parser);
                    decoder.ProcessMainAVI();
                    m_RunTime = decoder.TotalSeconds;
                    m_FramesPerSecond = decoder.FramesPerSecond;
                }
                else
                {
                    m_RunTime = 0;
                    m_FramesPerSecond = 0.0;
                }

            }
            catch { m_RunTime = 0; }
            finally
            {
                // The parser is null only if its own constructor threw; otherwise it is closed and
                // disposed even when decoding failed.
                if(parser != null)
                {
                    parser.CloseFile();
                    parser.Dispose();
                    parser = null;
                }
            }
        }

        #region Public Properties
        public double FramesPerSecond
        {
            get { return m_FramesPerSecond; }
        }

        public Int16 RunTime
        {
            get { return m_RunTime; }
        }
        #endregion
    }
}
