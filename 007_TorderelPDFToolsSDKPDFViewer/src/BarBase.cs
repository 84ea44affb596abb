/*
 * Common base of toolbars and navigation panes. Each bar has a flag Value and a Name, and setting
 * Visible raises onEnabledChange so its BarCollection can recompute its sum. FireEvent invokes an
 * empty handler when none is attached, so setting Visible also works on a bar outside any
 * collection.
 */
using Torderel.PDFToolsSDK.PDFViewer.business;
using System;
using System.ComponentModel;

namespace Torderel.PDFToolsSDK.PDFViewer
{
    public abstract class BarBase
    {
        internal BarBase()
        {
        }

        internal abstract int Value { get; }

        internal abstract string Name { get; }

        private event BarHandler onEnabledChange;
        internal event BarHandler OnEnabledChange
        {
            add { this.onEnabledChange += value; }
            remove { this.onEnabledChange -= value; }
        }

        private bool visible = true;
        [Browsable(true)]
        [Category("Behaviour")]
        [Obsolete]
        public bool Visible
        {
            get
            {
                return visible;
            }
            set
            {
                visible = value;
                FireEvent();
            }
        }

        protected void FireEvent()
        {
            (this.onEnabledChange ?? new BarHandler(() => { })).Invoke();
        }
    }
}
