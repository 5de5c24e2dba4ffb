using System;

namespace Data
{
    /// <summary>
    /// One reading: when it was taken and its value.
    /// </summary>
    [Serializable]
    public class Point
    {
        public DateTime When;
        public double Value;

        public Point()
        {
        }

        public Point(DateTime When, double Value)
        {
            this.When = When;
            this.Value = Value;
        }
    }
}
