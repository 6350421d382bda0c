/*
 * Holds a path geometry with a segment number and a selection flag, all set by the constructor and
 * freely changed afterwards; selection defaults to false.
 */
using System.Windows.Media;

namespace WelreTix.WPF.Segments
{
	public class GeometryWithSegm
	{
		public PathGeometry Geometry
		{
			get;
			set;
		}

		public int SegmentNumber
		{
			get;
			set;
		}

		public bool IsSelected
		{
			get;
			set;
		}

		public GeometryWithSegm(PathGeometry geometry, int segm, bool isSelected = false)
		{
			this.Geometry = geometry;
			this.SegmentNumber = segm;
			this.IsSelected = isSelected;
		}
	}
}
