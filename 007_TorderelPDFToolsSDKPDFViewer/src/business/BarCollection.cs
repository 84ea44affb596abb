/*
 * Holds toolbar or navigation bars and reports every change through OnValueChanged, which the
 * viewer uses to refresh the control. Add, Remove and Clear hide the base members, so calls made
 * through a Collection<T> reference skip the event hookup and the notification.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Torderel.PDFToolsSDK.PDFViewer.business
{
    public sealed class BarCollection<T> : Collection<T> where T : BarBase
    {
        internal event BarCollectionHandler OnValueChanged;

        internal BarCollection()
            : base(new List<T>())
        {
        }    

        public new void Add(T item)
        {
            item.OnEnabledChange += new BarHandler(this.FireEvent);
            base.Add(item);
            this.FireEvent();
        }

        public new void Remove(T item)
        {
            item.OnEnabledChange -= this.FireEvent;
            base.Remove(item);
            this.FireEvent();
        }

        public new void Clear()
        {
            foreach (T item in this)
            {
                item.OnEnabledChange -= this.FireEvent;
            }
            base.Clear();
            this.FireEvent();
        }

        public int ValueSum
        {
            get
            {
                // Keeps only the first bar of each type and counts it only if that bar is visible.
                // Example: visible Main (1), Zoom (4) and a second Main give 5; if the first Main
                // is hidden, the sum is 4.
                return this.GroupBy(w => w.GetType()).Select(x => x.First()).Where(y => y.Visible).Select(z => z.Value).Sum();
            }
        }

        internal void FireEvent()
        {
            (this.OnValueChanged ?? new BarCollectionHandler(() => { })).Invoke();
        }
    }
}
