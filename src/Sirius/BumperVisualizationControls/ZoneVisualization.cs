using System;

namespace Sirius.BumperVisualizationControls
{
    /// <summary>
    /// The bumper and its NSensor sensors, for the zone settings
    /// </summary>
    public class ZoneVisualization : BumperView
    {
        public enum SystemMode { Rear = 0, Front = 1 }

        public SystemMode FrontRear { get; set; }

        public int NSensor { get; set; } = 4;

        public int Front_BlindZone_S1_Dir { get; set; }
        public int Front_BlindZone_S2_Dir { get; set; }
        public int Front_BlindZone_S3_Dir { get; set; }
        public int Front_BlindZone_S4_Dir { get; set; }

        /// <summary>
        /// How far the outer sensors sit behind the inner ones, in whole cm: the side zones are drawn
        /// shifted by it. Worked out by redrawGraph.
        /// </summary>
        public int SideZoneOffset { get; private set; }

        protected override bool IsFront
        {
            get { return FrontRear == SystemMode.Front; }
        }

        protected override int Sensors
        {
            get { return NSensor; }
        }

        public void redrawGraph()
        {
            double[] sensors = SensorPositions();
            double inner = sensors[sensors.Length / 2];
            double outer = sensors[sensors.Length - 1];
            SideZoneOffset = (int)Math.Round(Setback(outer) - Setback(inner));
            Invalidate();
        }
    }
}
