// Stand-in for the program's updater: waits for the program to end, then copies the downloaded files
// that Files.xml lists, but for Files.xml and itself, into the program's folder.
using System;
using System.Diagnostics;
using System.IO;
using System.Xml;

namespace Updater
{
    public static class Updater
    {
        /// <param name="args">The program's process id, the download folder, the program's folder.</param>
        public static int Main(string[] args)
        {
            try
            {
                Process.GetProcessById(int.Parse(args[0])).WaitForExit();
            }
            catch (ArgumentException)
            {
                // The program has already ended.
            }

            string self = Path.GetFileName(typeof(Updater).Assembly.Location);
            XmlDocument files = new XmlDocument();
            files.Load(Path.Combine(args[1], "Files.xml"));
            foreach (XmlNode node in files.GetElementsByTagName("file"))
            {
                string name = node.InnerText;
                if (name != "Files.xml" && name != self)
                {
                    File.Copy(Path.Combine(args[1], name), Path.Combine(args[2], name), true);
                    Console.WriteLine("Updated " + name);
                }
            }
            return 0;
        }
    }
}
