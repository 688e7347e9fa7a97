/*
 * Renders an object as text to a writer, given the RendererMap in use.
 */
using System.IO;

namespace ZALRILIX.Common.LogManager.ObjectRenderer
{
    public interface IObjectRenderer
    {
        void RenderObject(RendererMap rendererMap, object obj, TextWriter writer);
    } // interface IObjectRenderer
} // namespace ZALRILIX.Common.LogManager.ObjectRenderer
