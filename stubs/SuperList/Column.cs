// Stand-in for the BinaryComponents.SuperList list library (no package serves it): a column of ListControl.
namespace BinaryComponents.SuperList
{
    /// <summary>
    /// Gives the value that a column shows for an item of the list.
    /// </summary>
    public delegate object ColumnItemValueAccessor(object item);

    public class Column
    {
        private string m_Caption;
        private bool m_IsVisible = true;

        public Column(string name, string caption, int width, ColumnItemValueAccessor accessor)
        {
            Name = name;
            m_Caption = caption;
            Width = width;
            ItemValueAccessor = accessor;
        }

        public string Name { get; private set; }

        public int Width { get; set; }

        public ColumnItemValueAccessor ItemValueAccessor { get; private set; }

        internal ListControl Owner { get; set; }

        public string Caption
        {
            get { return m_Caption; }
            set
            {
                m_Caption = value;
                Refresh();
            }
        }

        public bool IsVisible
        {
            get { return m_IsVisible; }
            set
            {
                m_IsVisible = value;
                Refresh();
            }
        }

        private void Refresh()
        {
            if (Owner != null)
            {
                Owner.SynchroniseWithUI();
            }
        }
    }
}
