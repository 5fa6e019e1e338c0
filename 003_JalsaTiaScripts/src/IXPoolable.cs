/*
 * Poolable objects expose a read-write integer InPool property.
 */
namespace JalsaTia.Scripts
{
    public interface IXPoolable
    {
        int InPool { get; set; }
    }
}
