/*
 * Holds route export settings as plain public fields: output file names and types for the shape,
 * segment-point and turn-point layers, segment label switches, and navigation creation and loading
 * flags.
 */
namespace Routing_Service
{
    public class RouteExportProperties
    {
        // Shape 設定
        public string ShapeFileName = "";
        public ShapeType ShapeType;
        // 路段點層 設定
        public string SegmentFileName = "";
        public SegmentType SegmentType;
        public bool IsShowRoadIndex;
        public bool IsShowRoadName;
        public bool IsShowLength;
        public bool IsShowTime;
        public bool IsShowTurn;
        public bool IsShowTurnNodePoint;
        // 轉彎點層 設定
        public string PointFileName = "";
        public PointType PointType;
        // 行車指示 設定
        public bool IsCreateNavigation;
        public bool IsLoadNavigation;
    }
}
