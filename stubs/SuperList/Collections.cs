// Stand-in for the BinaryComponents.SuperList list library (no package serves it): the lists of ListControl.
using System.Collections.Generic;
using BinaryComponents.SuperList;

namespace BinaryComponents.Utility.Collections
{
    /// <summary>
    /// The rows of a ListControl: any objects, shown through the columns' accessors.
    /// </summary>
    public class ItemList : List<object>
    {
        private readonly ListControl m_Owner;

        internal ItemList(ListControl owner)
        {
            m_Owner = owner;
        }

        public void SynchroniseWithUINow()
        {
            m_Owner.SynchroniseWithUI();
        }
    }

    public class ColumnList : List<Column>
    {
        private readonly ListControl m_Owner;

        internal ColumnList(ListControl owner)
        {
            m_Owner = owner;
        }

        public new void Add(Column column)
        {
            column.Owner = m_Owner;
            base.Add(column);
            m_Owner.SynchroniseWithUI();
        }
    }
}

namespace BinaryComponents.SuperList.Sections
{
    /// <summary>
    /// Creates the sections that draw the list; the ListView of this stand-in draws them itself.
    /// </summary>
    public class SectionFactory
    {
    }
}

namespace BinaryComponents.WinFormsUtility.Drawing
{
    public static class GdiPlusEx
    {
        public enum VAlignment
        {
            Top,
            Center,
            Bottom
        }
    }
}
