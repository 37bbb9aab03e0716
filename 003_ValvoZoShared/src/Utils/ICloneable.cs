/*
 * Declares Clone returning object; this is a separate type from System.ICloneable.
 */
namespace ValvoZo.Shared.Utils
{
	public interface ICloneable
	{
        object Clone();
	}
}
