// Stand-in for the vendor's data-access type libraries (SGDataAccess, SuperObjects2), which can't
// be had here: fields and feature classes kept in memory and written to their file on each
// feature's Update. A shape file is written through NetTopologySuite; the geo file is the
// vendor's own format, so the stand-in writes a plain text format of its own: one WKT line a
// feature.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NetTopologySuite.IO.Esri;
using NetTopologySuite.IO.Esri.Shapefiles.Writers;
using SGSFCOMS;

namespace SGDataAccess
{
	public enum SGOFieldType
	{
		SGO_FIELDTYPE_INTEGER = 1,
		SGO_FIELDTYPE_DOUBLE = 2,
		SGO_FIELDTYPE_STRING = 3,
	}

	public enum SGOShapeType
	{
		SG_POINT = 1,
		SG_POLYLINE = 3,
		SG_POLYGON = 5,
	}

	public interface IField
	{
		string Name { get; set; }
		SGOFieldType Type { get; set; }
		int Length { get; set; }
	}

	public class Field : IField
	{
		public string Name { get; set; }
		public SGOFieldType Type { get; set; }
		public int Length { get; set; }
	}

	public interface IFields
	{
		int FieldCount { get; }
		IField get_Field(int Index);
	}

	public interface IFieldsEdit
	{
		void AddField(IField Field);
	}

	public class Fields : IFields, IFieldsEdit
	{
		private readonly List<IField> _fields = new List<IField>();

		public int FieldCount { get { return _fields.Count; } }
		public IField get_Field(int Index) { return _fields[Index]; }
		public void AddField(IField Field) { _fields.Add(Field); }
	}

	public interface IFeature
	{
		IGeometry Geometry { get; }
	}

	public interface IFeatureEdit
	{
		IGeometry Geometry { get; set; }
		void Update();
	}

	public interface IFeatureCursor
	{
		IFeature NextFeature();
	}

	public interface IFeatureClass
	{
		IFields Fields { get; }
		IFeatureCursor Search(object QueryFilter);
	}

	public interface IFeatureClassEdit
	{
		IFeatureEdit CreateFeature();
	}

	/// <summary>
	/// A feature class whose features are written to its file, all of them, each time a feature
	/// is updated.
	/// </summary>
	public abstract class FileFeatureClass : IFeatureClass, IFeatureClassEdit
	{
		private readonly List<Feature> _features = new List<Feature>();
		protected string PathName;

		public IFields Fields { get; private set; }

		public IFeatureCursor Search(object QueryFilter)
		{
			return new Cursor(_features.Where(f => f.IsStored).ToList());
		}

		public IFeatureEdit CreateFeature()
		{
			Feature feature = new Feature(this);
			_features.Add(feature);
			return feature;
		}

		protected void Create(string path, IFields fields)
		{
			PathName = path;
			Fields = fields;
			Save(new List<IGeometry>());
		}

		protected abstract void Save(List<IGeometry> geometries);

		private class Feature : IFeature, IFeatureEdit
		{
			private readonly FileFeatureClass _owner;
			public bool IsStored;

			public Feature(FileFeatureClass owner)
			{
				_owner = owner;
			}

			public IGeometry Geometry { get; set; }

			public void Update()
			{
				IsStored = true;
				_owner.Save(_owner._features.Where(f => f.IsStored).Select(f => f.Geometry).ToList());
			}
		}

		private class Cursor : IFeatureCursor
		{
			private readonly Queue<IFeature> _features;

			public Cursor(IEnumerable<IFeature> features)
			{
				_features = new Queue<IFeature>(features);
			}

			public IFeature NextFeature()
			{
				return _features.Count == 0 ? null : _features.Dequeue();
			}
		}
	}
}

namespace SuperObjects2
{
	using SGDataAccess;

	public interface IShapeFileFeatureClass2
	{
		void CreateFile(string PathName, SGOShapeType ShapeType, IFields Fields);
	}

	public interface IGeoFileFeatureClass
	{
		void CreateFile(string PathName, SGOGeometryType GeometryType, IFields Fields);
	}

	public class ShapeFileFeatureClass : FileFeatureClass, IShapeFileFeatureClass2
	{
		private ShapeType _shapeType;

		public void CreateFile(string PathName, SGOShapeType ShapeType, IFields Fields)
		{
			_shapeType = ShapeType == SGOShapeType.SG_POINT ? NetTopologySuite.IO.Esri.ShapeType.Point
				: ShapeType == SGOShapeType.SG_POLYLINE ? NetTopologySuite.IO.Esri.ShapeType.PolyLine : NetTopologySuite.IO.Esri.ShapeType.Polygon;
			Create(PathName, Fields);
		}

		protected override void Save(List<IGeometry> geometries)
		{
			ShapefileWriterOptions options = new ShapefileWriterOptions(_shapeType);
			for (int i = 0; i < Fields.FieldCount; i++)
			{
				IField field = Fields.get_Field(i);
				if (field.Type == SGOFieldType.SGO_FIELDTYPE_INTEGER)
					options.AddNumericInt32Field(field.Name);
				else if (field.Type == SGOFieldType.SGO_FIELDTYPE_DOUBLE)
					options.AddNumericDoubleField(field.Name);
				else
					options.AddCharacterField(field.Name, Math.Max(1, field.Length));
			}
			using (ShapefileWriter writer = Shapefile.OpenWrite(PathName, options))
			{
				foreach (IGeometry geometry in geometries)
				{
					writer.Geometry = ((SGGeometry)geometry).Shape;
					writer.Write();
				}
			}
		}
	}

	public class GeoFileFeatureClass : FileFeatureClass, IGeoFileFeatureClass
	{
		public void CreateFile(string PathName, SGOGeometryType GeometryType, IFields Fields)
		{
			Create(PathName, Fields);
		}

		protected override void Save(List<IGeometry> geometries)
		{
			File.WriteAllLines(PathName, geometries.Select(g => g.ExportToWKT()));
		}
	}
}
