/*
 * Checks that SortableBindingList sorts by a property named as a string and then announces the
 * reordering as a single Reset change rather than as per-item events.
 */
using System;
using System.Linq;
using Galtebex.GaltebexData;
using Xunit;

namespace TargetTrack.Tests
{
    public class SortableBindingListTests
    {
        class Item
        {
            public DateTime DTG { get; set; }
        }

        [Fact]
        public void SortOrdersByTheNamedProperty()
        {
            var list = new SortableBindingList<Item>();
            // The dates are added as 3, 1, 2, so the ascending sort has to move items.
            foreach (int day in new[] { 3, 1, 2 })
                list.Add(new Item { DTG = new DateTime(2024, 1, day) });
            bool reset = false;
            list.ListChanged += (s, e) => reset |= e.ListChangedType == System.ComponentModel.ListChangedType.Reset;

            list.Sort("DTG");

            Assert.Equal(new[] { 1, 2, 3 }, list.Select(i => i.DTG.Day));
            Assert.True(reset);
        }
    }
}
