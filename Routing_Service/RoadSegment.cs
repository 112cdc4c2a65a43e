namespace Routing_Service
{
    /// <summary>
    /// A road segment as the Network Server describes it. A default segment (index -1, empty
    /// name, -1 for the rest) is what the server answers when there is no segment.
    /// </summary>
    public class RoadSegment
    {
        public int Index = -1;
        public string Name = "";

        internal int _Way = -1;
        internal double _Speed = -1;
        internal double _Weight = -1;

        public int Way
        {
            get { return _Way; }
        }

        public double Speed
        {
            get { return _Speed; }
        }

        public double Weight
        {
            get { return _Weight; }
        }
    }
}
