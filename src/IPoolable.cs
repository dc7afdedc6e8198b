/*
 * Contract for pooled objects: an in-use flag and a Dispose method.
 */
namespace Xbox360Deffender
{
    interface IPoolable
    {
        bool InUse { get; set; }
        void Dispose();
    }
}
