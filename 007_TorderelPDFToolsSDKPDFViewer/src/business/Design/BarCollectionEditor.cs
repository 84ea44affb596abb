/*
 * Drives the designer's collection editor for a BarCollection<T> of toolbar or navigation bar
 * items. EditValue stores the collection being edited. The form it creates is widened and hooked
 * so that closing it raises the static CollectionEditorClosed event. New items can be any concrete
 * subclass of T found in this assembly. EditValue must run before DestroyInstance, because
 * removing an item unsubscribes its OnEnabledChange from the stored collection's FireEvent.
 */
using System;
using System.ComponentModel; // for ITypeDescriptorContext
using System.ComponentModel.Design; // for ICollectionEditor
using System.Drawing; // for Size
using System.Linq; // for LINQ
using System.Windows.Forms; // for Event Handler Argument

namespace Torderel.PDFToolsSDK.PDFViewer.business.Design
{
    [System.Diagnostics.DebuggerNonUserCode()]
    internal sealed class BarCollectionEditor<T> : CollectionEditor where T : BarBase
    {
        /// <summary>
        /// Set by EditValue and null until the first edit, which DestroyInstance relies on when it
        /// unhooks a removed item.
        /// </summary>
        private BarCollection<T> collection;

        public delegate void ToolbarCollectionEditorEventHandler();

        /// <summary>
        /// Static in a generic class, so each constructed type, such as
        /// BarCollectionEditor&lt;ToolBar&gt;, has its own event that all of its instances share.
        /// </summary>
        public static event ToolbarCollectionEditorEventHandler CollectionEditorClosed;

        public BarCollectionEditor(Type type) : base(type)
        {
        }

        // don't allow multiple selection using ctrl

        protected override bool CanSelectMultipleInstances()
        {
            return false;
        }

        // access collection form

        protected override CollectionForm CreateCollectionForm()
        {
            var collectionForm = base.CreateCollectionForm();

            collectionForm.FormClosed += FireEvent;
            collectionForm.Size = new Size(collectionForm.Size.Width + 100, collectionForm.Size.Height);

            return collectionForm;
        }

        private void FireEvent(object sender, FormClosedEventArgs e)
        {
            var handler = CollectionEditorClosed;

            if (handler == null)
            {
                // An empty handler stands in when nobody has subscribed, so the call below never
                // runs on null.
                handler = delegate
                {
                };
            }

            handler();
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            collection = (BarCollection<T>) value;

            return base.EditValue(context, provider, value);
        }

        protected override Type[] CreateNewItemTypes()
        {
            return GetType()
                .Assembly.GetTypes()
                .Where(c => typeof(T).IsAssignableFrom(c) && !c.IsAbstract)
                .ToArray();
        }

        protected override object CreateInstance(Type itemType)
        {
            return Activator.CreateInstance(itemType);
        }

        protected override void DestroyInstance(object instance)
        {
            ((T) instance).OnEnabledChange -= collection.FireEvent;

            base.DestroyInstance(instance);
        }
    }
}
