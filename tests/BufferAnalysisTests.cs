/*
 * Runs BufferAnalysis on feature classes that Features writes to input.geo in _folder. Shape
 * exports each result as WKT and reads it back with NetTopologySuite, so areas and coverage can be
 * compared. The tests check three things: overlapping buffers merge into one polygon with the same
 * area FeatureBuffer gives, a far-apart feature's buffer is left out, and FeatureClassBuffer
 * writes a shapefile or a WKT .geo file depending on the output extension.
 */
using System;
using System.IO;
using System.Linq;
using NetTopologySuite.IO.Esri;
using Routing_Service;
using SGDataAccess;
using SGSFCOMS;
using SuperObjects2;
using Xunit;

namespace Tests
{
	public class BufferAnalysisTests : TempFolderTest
	{
		/// <summary>
		/// A feature class built the way a caller builds one, with a name field.
		/// </summary>
		private IFeatureClass Features(params string[] wkts)
		{
			Fields fields = new Fields();
			fields.AddField(new Field { Name = "NAME", Type = SGOFieldType.SGO_FIELDTYPE_STRING, Length = 20 });
			GeoFileFeatureClass features = new GeoFileFeatureClass();
			features.CreateFile(Path.Combine(_folder, "input.geo"), SGOGeometryType.SGO_LINESTRING, fields);
			foreach (string wkt in wkts)
			{
				IFeatureEdit feature = features.CreateFeature();
				// Each WKT is parsed with no spatial reference and saved with Update before the
				// next feature is created.
				feature.Geometry = new GeometryFactoryClass().CreateFromWKT(wkt, null);
				feature.Update();
			}
			return features;
		}

		private static NetTopologySuite.Geometries.Geometry Shape(IGeometry geometry)
		{
			return new NetTopologySuite.IO.WKTReader().Read(geometry.ExportToWKT());
		}

		[Fact]
		public void OverlappingFeaturesMergeIntoOnePolygon()
		{
			// The points are 10 apart, so buffers of 8 overlap (8 + 8 > 10) and join; -7 and 17
			// lie 7 beyond each point, inside both ends.
			IGeometry buffer = new BufferAnalysis().GeometryBuffer(Features("POINT(0 0)", "POINT(10 0)"), 8, 10);
			NetTopologySuite.Geometries.Geometry polygon = Shape(buffer);
			Assert.Equal("Polygon", polygon.GeometryType);
			Assert.True(polygon.Covers(new NetTopologySuite.Geometries.Point(-7, 0)) && polygon.Covers(new NetTopologySuite.Geometries.Point(17, 0)));
			// The area must match FeatureBuffer's merged geometry for the same input to six
			// decimal places.
			Assert.Equal(Shape(new BufferAnalysis().FeatureBuffer(Features("POINT(0 0)", "POINT(10 0)"), 8, 10).Geometry).Area, polygon.Area, 6);
		}

		[Fact]
		public void FarApartFeaturesKeepThePartWithMorePoints()
		{
			// The point is 100 from the line's start, so buffers of 5 cannot touch; only the
			// line's part may remain.
			NetTopologySuite.Geometries.Geometry polygon = Shape(new BufferAnalysis().GeometryBuffer(Features("POINT(0 0)", "LINESTRING(100 0,120 20,140 0,160 20)"), 5, 10));
			Assert.True(polygon.Covers(new NetTopologySuite.Geometries.Point(120, 20)));
			Assert.False(polygon.Covers(new NetTopologySuite.Geometries.Point(0, 0)));
		}

		[Fact]
		public void FeatureClassBufferWritesAShapeFileOrElseAGeoFile()
		{
			string shp = Path.Combine(_folder, "buffer.shp"), geo = Path.Combine(_folder, "buffer.geo");
			IFeatureClass written = new BufferAnalysis().FeatureClassBuffer(Features("LINESTRING(0 0,50 0)"), 5, 10, shp);
			NetTopologySuite.Geometries.Geometry expected = Shape(written.Search(null).NextFeature().Geometry);
			// One input feature must give exactly one shapefile geometry, with the area the
			// returned class holds.
			NetTopologySuite.Geometries.Geometry[] read = Shapefile.ReadAllGeometries(shp);
			Assert.Single(read);
			Assert.Equal(expected.Area, read[0].Area, 6);

			new BufferAnalysis().FeatureClassBuffer(Features("LINESTRING(0 0,50 0)"), 5, 10, geo);
			// The .geo output is plain text with one WKT line per feature.
			string[] lines = File.ReadAllLines(geo);
			Assert.Single(lines);
			Assert.Equal(expected.Area, new NetTopologySuite.IO.WKTReader().Read(lines[0]).Area, 6);
		}
	}
}
