// Stand-in for the EvmetorData.BusinessEntities binding base, which no registry serves. It holds
// only what the program calls: a control whose DataBindings tell when data is bound and when the
// bound row changes.
namespace EvmetorData.BusinessEntities
{
    using System;
    using System.Windows.Forms;

    using MicroFour.StrataFrame.UI.Windows.Forms;

    public delegate void DataBindingEventHandler(object sender, EventArgs e);

    public delegate void DataRowSelectedEventHandler(object sender, DataRowSelectedEventArgs e);

    public class DataRowSelectedEventArgs : EventArgs
    {
    }

    public class ControlWithBasicBindingBehaviors : StrataUserControlBase
    {
        private readonly BasicBindingsCollection _DataBindings;

        public ControlWithBasicBindingBehaviors()
        {
            this.AutoRefreshWhenBinding = true;
            _DataBindings = new BasicBindingsCollection(this);
            _DataBindings.DataBound += new DataBindingEventHandler(DataBindings_DataBound);
        }

        /// <summary>
        /// When true, the control repaints at once each time data is bound to it.
        /// </summary>
        public bool AutoRefreshWhenBinding { get; set; }

        public new BasicBindingsCollection DataBindings
        {
            get { return _DataBindings; }
        }

        private void DataBindings_DataBound(object sender, EventArgs e)
        {
            if (this.AutoRefreshWhenBinding) this.Refresh();
        }
    }

    public class BasicBindingsCollection : ControlBindingsCollection
    {
        public BasicBindingsCollection(IBindableComponent control)
            : base(control)
        {
        }

        /// <summary>
        /// Raised each time a binding is added.
        /// </summary>
        public event DataBindingEventHandler DataBound;

        /// <summary>
        /// Raised when the current row of data bound here changes.
        /// </summary>
        public event DataRowSelectedEventHandler DataRowSelected;

        protected override void AddCore(Binding dataBinding)
        {
            base.AddCore(dataBinding);

            if (dataBinding.BindingManagerBase != null)
                dataBinding.BindingManagerBase.PositionChanged += new EventHandler(BindingManager_PositionChanged);

            if (this.DataBound != null) this.DataBound(this, EventArgs.Empty);
        }

        private void BindingManager_PositionChanged(object sender, EventArgs e)
        {
            if (this.DataRowSelected != null) this.DataRowSelected(this, new DataRowSelectedEventArgs());
        }
    }
}
