using BinaryComponents.SuperList;
using WinUI.WS;

namespace WinUI.Controls
{
    /// <summary>
    /// Joins a list so that each row of a subtitle shows that subtitle's versions.
    /// </summary>
    public class SuperListItem
    {
        public SuperListItem(ListControl list)
        {
            list.RowToolTipAccessor = item =>
            {
                Data data = item as Data;
                if (data == null || data.Versions == null)
                    return string.Empty;
                return string.Join("\n", data.Versions);
            };
        }

        /// <summary>
        /// A row of the list: a subtitle and the versions of the video it fits, or null.
        /// </summary>
        public class Data
        {
            public Data(Subtitle subtitle, string[] versions)
            {
                Subtitle = subtitle;
                Versions = versions;
            }

            public Subtitle Subtitle { get; private set; }

            public string[] Versions { get; private set; }
        }
    }
}
