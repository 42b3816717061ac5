namespace MouseEventSample
{
    using System.Collections.ObjectModel;
    using System.Drawing;

    public class BlockItemCollection : Collection<BlockItem>
    {
        #region Methods

        /// <summary>
        /// The outer loop steps y once a row and the inner loop steps x once a column. With buffer 5
        /// and 50x50 blocks, lefts run 0, 55, 110 and so on.
        /// </summary>
        internal void CreateBlocks(int rows, int columns, int startingLeft, int startingTop, int buffer, Size blockSize)
        {
            int x = startingLeft;
            int y = startingTop;

            BlockItem block;
            for (int row = 0; row < rows; row++)
            {
                // x resets to startingLeft at the start of each row, while y only advances.
                x = startingLeft;

                for (int column = 0; column < columns; column++)
                {
                    block = new BlockItem();
                    block.Bounds = new Rectangle(x, y, blockSize.Width, blockSize.Height);
                    this.Add(block);

                    x = x + buffer + blockSize.Width;
                }

                y = y + blockSize.Height + buffer;
            }
        }
        #endregion

        protected override void InsertItem(int index, BlockItem item)
        {
            base.InsertItem(index, item);
        }
    }
}
