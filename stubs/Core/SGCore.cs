// Stand-in for the vendor's SGCore type library (display, label and symbol interfaces), which
// can't be had here. Declarations only: the renderer's ComImport classes implement them with
// exactly the members declared here.
using System;
using System.Runtime.InteropServices;

namespace SGCore
{
	public struct tagSGPoint
	{
		public int x;
		public int y;
	}

	public struct tagSGRect
	{
		public int left;
		public int top;
		public int right;
		public int bottom;
	}

	public enum SGORasterOP
	{
		SGO_ROP_COPYPEN = 13,
		SGO_ROP_XORPEN = 7,
	}

	public enum SGOTransformDirection
	{
		SGO_TD_ToDevice,
		SGO_TD_ToMap,
	}

	public interface ISymbol
	{
	}

	public interface ITextSymbol : ISymbol
	{
	}

	public interface ILabel
	{
	}

	public interface IDisplay
	{
		int hDC { get; }
		IDisplayTransformation DisplayTransformation { get; set; }
		void StartDrawing(int hDC, ref tagSGRect DrawExtent);
		void FinishDrawing();
		uint BackgroundColor { get; set; }
		SGORasterOP ROP2 { get; set; }
		ILabelPlacer LabelPlacer { get; set; }
	}

	public interface IScreenDisplay
	{
		int get_hDC();
		IDisplayTransformation get_DisplayTransformation();
		void set_DisplayTransformation(IDisplayTransformation pVal);
		void StartDrawing(int hDC, ref tagSGRect DrawExtent);
		void FinishDrawing();
		uint get_BackgroundColor();
		void set_BackgroundColor(uint pVal);
		SGORasterOP get_ROP2();
		void set_ROP2(SGORasterOP pVal);
		ILabelPlacer get_LabelPlacer();
		void set_LabelPlacer(ILabelPlacer pVal);
		int get_hWnd();
		void set_hWnd(int pVal);
		void StartRecording();
		void FinishRecording();
		void DrawCache(int hDC, ref tagSGRect Extent);
		void Invalidate();
		void Refresh();
		bool IsCacheDirty();
	}

	public interface IDisplayTransformation
	{
		void TransformFF(SGOTransformDirection Direction, int Count, IntPtr fromWKSPoints, IntPtr toWKSPoints);
		void TransformFI(SGOTransformDirection Direction, int Count, IntPtr fromWKSPoints, out tagSGPoint toPoints);
		void TransformIF(SGOTransformDirection Direction, int Count, ref tagSGPoint fromPoints, IntPtr toWKSPoints);
		void TransformII(SGOTransformDirection Direction, int Count, ref tagSGPoint fromPoints, out tagSGPoint toPoints);
		tagSGRect get_DeviceExtent();
		void set_DeviceExtent(ref tagSGRect pVal);
		SGSFCOMS.Envelope Boundary { get; set; }
		SGSFCOMS.SGPoint MapCenter { get; set; }
		double MapScale { get; set; }
		double RotationAngle { get; set; }
		SGSFCOMS.ISpatialReference SpatialReference { get; set; }
		double Resolution { get; set; }
		bool Proportioned { get; set; }
		tagSGPoint FromMapPoint(SGSFCOMS.SGPoint fromPoint, SGSFCOMS.SpatialTransform SpatialTrans);
		SGSFCOMS.SGPoint ToMapPoint(ref tagSGPoint fromPoint);
		void FromMapPoints(IntPtr fromWKSPoint, int Count, out tagSGPoint toPoint, out int lpCount);
		void ToMapPoints(ref tagSGPoint fromPoint, int Count, IntPtr toWKSPoint, out int lpCount);
	}

	public interface ILabelPlacer
	{
		void Initial(IDisplay Display);
		bool Deposit(ILabel Label);
		void Flush();
		int get_LabelRegion();
	}
}
