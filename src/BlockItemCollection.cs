namespace MouseEventSample
{
    using System.Collections.ObjectModel;
    using System.Drawing;

    public class BlockItemCollection : Collection<BlockItem>
    {
        #region Methods

        /// <summary>
        /// The outer loop steps y and the inner loop steps x, so countX is the number of rows and
        /// countY the number of blocks per row. With buffer 5 and 50x50 blocks, lefts run 0, 55,
        /// 110 and so on.
        /// </summary>
        internal void CreateBlocks(int countX, int countY, int startingLeft, int startingTop, int buffer, Size blockSize)
        {
            int x = startingLeft;
            int y = startingTop;

            BlockItem block;
            for (int stepX = 0; stepX < countX; stepX++)
            {
                // x resets to startingLeft at the start of each row, while y only advances.
                x = startingLeft;

                for (int stepY = 0; stepY < countY; stepY++)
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
