// Stand-in for the vendor's SGSFCOMS geometry type library, which can't be had here. The
// geometry objects hand their work (buffer, union, well-known text) to NetTopologySuite; the
// buffer's arc step follows the environment's BufferAngularTolerance (degrees).
using System;
using NetTopologySuite.Geometries;
using NetTopologySuite.IO;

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

	public enum SGOGeometryType
	{
		SGO_POINT = 1,
		SGO_LINESTRING = 2,
		SGO_POLYGON = 3,
	}

	public interface IGeometry
	{
		string ExportToWKT();
	}

	public interface ISpatialOperator
	{
		IGeometry Buffer(double Distance);
		IGeometry Union(IGeometry Other);
	}

	public interface IGeometryCollection
	{
		int NumGeometries { get; }
		IGeometry geometry(int Index);
	}

	public interface GeometryFactory
	{
		IGeometry CreateFromWKT(string WKT, ISpatialReference SpatialReference);
	}

	public class GeometryFactoryClass : GeometryFactory
	{
		public IGeometry CreateFromWKT(string WKT, ISpatialReference SpatialReference)
		{
			return SGGeometry.Wrap(new WKTReader().Read(WKT));
		}
	}

	public class SGGeometry : IGeometry, ISpatialOperator
	{
		internal readonly Geometry Shape;

		internal SGGeometry(Geometry shape)
		{
			Shape = shape;
		}

		public string ExportToWKT()
		{
			return Shape.AsText();
		}

		public IGeometry Buffer(double Distance)
		{
			object tolerance = new ValmeRix.EnvironmentManagerClass().get_Variant("BufferAngularTolerance");
			double degrees = tolerance == null ? 0 : Convert.ToDouble(tolerance);
			int quadrantSegments = degrees > 0 ? Math.Max(1, (int)Math.Round(90 / degrees)) : 8;
			return Wrap(Shape.Buffer(Distance, quadrantSegments));
		}

		public IGeometry Union(IGeometry Other)
		{
			return Wrap(Shape.Union(((SGGeometry)Other).Shape));
		}

		internal static SGGeometry Wrap(Geometry shape)
		{
			if (shape is Polygon)
				return new SGPolygon((Polygon)shape);
			if (shape is MultiPolygon)
				return new SGMultiPolygon((MultiPolygon)shape);
			if (shape is LineString)
				return new SGLineString((LineString)shape);
			return new SGGeometry(shape);
		}
	}

	public class SGPolygon : SGGeometry
	{
		internal SGPolygon(Polygon shape) : base(shape)
		{
		}

		public IGeometry ExteriorRing()
		{
			return new SGLineString(((Polygon)Shape).ExteriorRing);
		}
	}

	public class SGMultiPolygon : SGGeometry, IGeometryCollection
	{
		internal SGMultiPolygon(MultiPolygon shape) : base(shape)
		{
		}

		public int NumGeometries
		{
			get { return Shape.NumGeometries; }
		}

		public IGeometry geometry(int Index)
		{
			return Wrap(Shape.GetGeometryN(Index));
		}
	}

	public class SGLineString : SGGeometry
	{
		internal SGLineString(LineString shape) : base(shape)
		{
		}

		public int NumPoints
		{
			get { return Shape.NumPoints; }
		}

		public SGPoint Point(int Index)
		{
			Coordinate c = ((LineString)Shape).GetCoordinateN(Index);
			return new SGPointClass { x = c.X, y = c.Y };
		}
	}

	public class SGPointClass : SGPoint
	{
		public double x { get; set; }
		public double y { get; set; }
	}
}
