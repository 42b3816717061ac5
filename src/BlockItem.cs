/*
 * Holds one block's rectangle, which starts as Rectangle.Empty until a bounds value is assigned.
 */
namespace MouseEventSample
{
    using System.Drawing;

    public class BlockItem
    {
        /// <summary>
        /// Containing the bounds for the entity
        /// </summary>
        private Rectangle _Bounds = Rectangle.Empty;
        public Rectangle Bounds
        {
            get { return _Bounds; }
            set 
            {
                // An equal rectangle returns early and leaves the stored value untouched.
                if (_Bounds == value) return;
                _Bounds = value;
            }
        }
    }
}
