// Stand-in for the vendor's SGSFCOMS geometry type library, which can't be had here.
namespace SGSFCOMS
{
	public interface Envelope
	{
	}

	public interface ISpatialReference
	{
	}

	public interface SpatialTransform
	{
	}

	public interface SGPoint
	{
		double x { get; set; }
		double y { get; set; }
	}
}
