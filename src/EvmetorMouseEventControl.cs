namespace MouseEventSample
{
    using System;
    using System.Linq;
    using System.Timers;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Design;

    using EvmetorData.BusinessEntities;

    [
    Description("This is the docs to be read for the control."),
    ToolboxItem("MouseEventSample.EvmetorMouseEventControl, MouseEventSample, Version=1.0.0.4, Culture=neutral, PublicKeyToken=f1c7cd7bbc2f84de")
    ]
    public partial class EvmetorMouseEventControl : ControlWithBasicBindingBehaviors
    {
        public EvmetorMouseEventControl()
        {
            // Set before InitializeComponent so designer-set bindings do not trigger an automatic
            // refresh.
            this.AutoRefreshWhenBinding = false;
            
            InitializeComponent();

            // Repaints the whole control on every resize, since the gradient is stretched over the
            // current client rectangle.
            this.SetStyle(ControlStyles.ResizeRedraw, true);

            this.DataBindings.DataBound += new DataBindingEventHandler(DataBindings_DataBound);
            this.DataBindings.DataRowSelected += new DataRowSelectedEventHandler(DataBindings_DataRowSelected);
        }

        void DataBindings_DataRowSelected(object sender, DataRowSelectedEventArgs e)
        {
            this.Invalidate();
        }

        

        void DataBindings_DataBound(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        #region Events

        [
        Category("Action"), 
        Description("Fires when the mouse is clicked on a block.")
        ]
        public event EventHandler ItemClicked;

        #endregion

        #region Methods - Event triggering

        protected void OnItemClicked()
        {
            EventHandler handler = this.ItemClicked;
            if (handler != null) handler(this, new EventArgs());
        }

        #endregion

        #region Properties

        private BlockItemCollection _Blocks = new BlockItemCollection();
        public BlockItemCollection Blocks
        {
            get { return _Blocks; }
            set { _Blocks = value; }
        }

        private int _BlockBuffer = 5;

        /// <summary>
        /// This value defines the distance between blocks.
        /// </summary>
        [
        Category("Business"),
        Description("Define this value to space the blocks.")
        ]
        public int BlockBuffer
        {
            get { return _BlockBuffer; }
            set { _BlockBuffer = value; }
        }



        #endregion

        #region Methods


        internal void CreateBlocks(int rows, int columns)
        {
            // Clearing first keeps blocks from an earlier grid from staying in the collection.
            this.Blocks.Clear();
            this.Blocks.CreateBlocks(rows, columns, 0, 0, this.BlockBuffer, new Size(50,50));

            this.Invalidate();
        }
        #endregion

        #region Events - Mouse click raising a clicked event

        protected override void OnMouseClick(MouseEventArgs e)
        {
            // The displayed bounds are computed but the hit test below uses the block rectangles
            // directly in client coordinates.
            Rectangle displayedBounds = this.GetBlocksDisplayedBounds(this.Parent);

            // The following won't start until the Blocks have been created
            foreach (BlockItem block in this.Blocks)
            {

                // Blocks are tested in insertion order and the first hit wins. Base OnMouseClick
                // is never called, so the MouseClick event is not raised for this control.
                if (block.Bounds.Contains(e.X, e.Y))
                {
                    this.OnItemClicked();
                    break; // No sense in continuing to find a position in multiple objects
                }
            }
        }
        #endregion

        private Rectangle GetBlocksDisplayedBounds(Control parent)
        {
            // Begin with left,top at (0,0). This is not the absolute. 
            int left = 0;
            int top = 0;

            // Width-height are not solved until the drawing of the objects maximum extent
            int bottom = 0;
            int right = 0;
            
            // Parse through the collection of child objects
            foreach (BlockItem block in this.Blocks)
            {
                Rectangle bounds = block.Bounds;
                
                // Determines the absolute left unless there are negative left positions...
                if (bounds.Left < left)
                    left = bounds.Left;

                // Determines the absolute top unless there are negative top positions...
                if (bounds.Top < top)
                    top = bounds.Top;

                // Determines the absolute right...
                if (bounds.Right > right)
                    right = bounds.Right;
                    
                // Determines the absolute bottom...    
                if (bounds.Bottom > bottom)
                    bottom = bounds.Bottom;
             }

            // Get Control Origin point
            // With no parent the result is an empty rectangle.
            if (parent != null)
            {
                // Location is in the parent's client coordinates, so the parent's PointToScreen
                // gives the screen origin of this control.
                Point ctrlOffset = parent.PointToScreen(this.Location);
                Rectangle displayedBounds = new Rectangle();
                
                // Translate from offset to screen
                displayedBounds.X = ctrlOffset.X + left;
                displayedBounds.Y = ctrlOffset.Y + top;

                // Determining height & width is a relative distance
                displayedBounds.Height = bottom - top;
                displayedBounds.Width = right - left;

                return displayedBounds;
            }

            // Cannot calculate offsets; return empty object
            return new Rectangle();
        }
    }
}
