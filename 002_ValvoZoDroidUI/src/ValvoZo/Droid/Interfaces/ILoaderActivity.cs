/*
 * Internal contract for an activity that shows or hides its loader.
 */
namespace ValvoZo.Droid.Interfaces
{
    interface ILoaderActivity
    {
        void SetLoaderVisible(bool visible);
    }
}
