/*
 * An empty interface with no members, usable only as a marker type.
 */
namespace BaseModels.Interfaces;
public interface IScopedService
{
}
