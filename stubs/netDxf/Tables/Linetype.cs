// Small working replacement for netDxf (not served by any registry), written from the program's
// callers: a line type, a repeated pattern of dashes, gaps and dots.
using System.Collections.Generic;
using System.Linq;

namespace netDxf.Tables
{
    public class Linetype : TableObject
    {
        /// <summary>Entities drawn with their layer's line type.</summary>
        public static Linetype ByLayer { get; } = new Linetype("ByLayer");

        public static Linetype ByBlock { get; } = new Linetype("ByBlock");

        /// <summary>A solid line.</summary>
        public static Linetype Continuous { get; } = new Linetype("Continuous", null, "Solid line");

        public Linetype(string name)
            : this(name, null)
        {
        }

        /// <summary>
        /// Segment lengths in drawing units: a positive length is a dash, a negative one a gap,
        /// zero a dot. No segments is a solid line.
        /// </summary>
        public Linetype(string name, IEnumerable<double> segments, string description = "")
            : base(name)
        {
            Segments = segments == null ? new List<double>() : segments.ToList();
            Description = description ?? "";
        }

        public string Description { get; set; }

        public List<double> Segments { get; }

        /// <summary>Length of one repetition of the pattern.</summary>
        public double Length => Segments.Sum(s => System.Math.Abs(s));
    }
}
