// Stand-in declarations for the renderer's coclass interfaces and its display event interface,
// missing from the renderer's interop files; compiled into the SGRender assembly.
namespace SGRender
{
	public interface _IDisplayEvents_Event
	{
	}

	public interface Display : SGCore.IDisplay, _IDisplayEvents_Event
	{
	}

	public interface DisplayTransformation : SGCore.IDisplayTransformation
	{
	}

	public interface GradientColorGenerator : IGradientColorGenerator
	{
	}

	public interface LabelPlacer : SGCore.ILabelPlacer
	{
	}

	public interface ScreenDisplay : SGCore.IScreenDisplay
	{
	}

	public interface SimpleFeatureAnnotator : ISimpleFeatureAnnotator
	{
	}

	public interface SimpleUniqueRenderer : ISimpleUniqueRenderer
	{
	}

	public interface SimpleClassRenderer : ISimpleClassRenderer
	{
	}

	public interface SymbolDialog : ISymbolDialog
	{
	}
}
