using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Galtebex.GaltebexData
{
    /// <summary>
    /// A binding list that can be sorted by the name of a property of its items.
    /// </summary>
    public class SortableBindingList<T> : BindingList<T>
    {
        public void Sort(string propertyName)
        {
            ApplySortCore(TypeDescriptor.GetProperties(typeof(T))[propertyName], ListSortDirection.Ascending);
        }

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            int sign = direction == ListSortDirection.Ascending ? 1 : -1;
            ((List<T>)Items).Sort((a, b) => sign * Comparer.Default.Compare(prop.GetValue(a), prop.GetValue(b)));
            ResetBindings();
        }
    }
}
