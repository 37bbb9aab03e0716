namespace ValvoZo.Droid.Interfaces
{
    public interface OnLoadMoreListener
    {
        /// <summary>
        /// Raised when the list needs its next batch of items.
        /// </summary>
        void onLoadMore(); //Will load more data
    }
}
