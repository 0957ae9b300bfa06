namespace Sirius.BumperVisualizationControls
{
    /// <summary>
    /// The bumper and its sensors at the chosen distances
    /// </summary>
    public class SensorsDistanceVisualization : BumperView
    {
        public enum SystemMode { Rear = 0, Front = 1 }

        public SystemMode FrontRear { get; set; }

        protected override bool IsFront
        {
            get { return FrontRear == SystemMode.Front; }
        }
    }
}
