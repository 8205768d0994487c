/*
 * A BindingSource that routes every ListChanged notification through Globals.InvokeOnUIThread
 * instead of raising it on the calling thread. Its constructors only forward to BindingSource.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace SelnoVel.Stars
{
    public class UIThreadSafeBindingSource : BindingSource
    {
        public UIThreadSafeBindingSource() : base()
        {
        }

        public UIThreadSafeBindingSource(System.ComponentModel.IContainer container) : base(container)
        {
        }

        public UIThreadSafeBindingSource(object dataSource, string dataMember) : base(dataSource, dataMember)
        {
        }

        /// <summary>
        /// An empty data member binds to the data source itself.
        /// </summary>
        public UIThreadSafeBindingSource(object dataSource) : base(dataSource, string.Empty)
        {
        }

        protected override void OnListChanged(System.ComponentModel.ListChangedEventArgs e)
        {
            Globals.InvokeOnUIThread(() => base.OnListChanged(e));
        }
    }
}
