/*
 * Adds sorting to a BindingList of publishing items: ApplySortCore sorts a copy with
 * PubListSortComparer, refills the list in that order, then stores the property, direction and
 * sorted flag that the Core properties report.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace pellenix.centro.core.client.source.common
{
    /// <summary>
    /// The grid's list of publishing items, sorted through PubListSortComparer
    /// </summary>
    public class PublishList : BindingList<DataGridPublishItem>
    {
        private bool m_isSorted;
        private PropertyDescriptor m_sortProperty;
        private ListSortDirection m_sortDirection;

        protected override bool SupportsSortingCore
        {
            get { return true; }
        }

        protected override bool IsSortedCore
        {
            get { return m_isSorted; }
        }

        protected override PropertyDescriptor SortPropertyCore
        {
            get { return m_sortProperty; }
        }

        protected override ListSortDirection SortDirectionCore
        {
            get { return m_sortDirection; }
        }

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            List<DataGridPublishItem> sorted = Items.ToList();
            sorted.Sort(new PubListSortComparer<DataGridPublishItem>(prop, direction));
            // Changing Items directly raises no ListChanged events, so the list can be refilled
            // one item at a time.
            Items.Clear();
            sorted.ForEach(Items.Add);

            m_sortProperty = prop;
            m_sortDirection = direction;
            m_isSorted = true;
            // A single Reset after the refill makes bound views reload the whole list in its new
            // order.
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }
    }
}
