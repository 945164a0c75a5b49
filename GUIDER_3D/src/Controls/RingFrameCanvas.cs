/*
 * Redraws the ring overlay: a small circle marker at each plotted angle and, when exactly two
 * points are plotted, a translucent band spanning the full 360° of horizontal angle between their
 * vertical angles. InternalUpdateImageContainer snapshots PlotList, clears Children and builds the
 * markers. AddRectangle densifies each half of the band, projects it through ImageContainer and
 * inserts it behind the markers.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using System.Windows.Shapes;
using Melvovex.Calc;
using Melvovex.Shared;

namespace ProjectSally.Controls
{
	public class RingFrameCanvas : IFrameCanvas
	{
		protected override void InternalUpdateImageContainer()
		{
			if (PlotList == null || ImageContainer == null)
			{
				return;
			}
			Avd[] angles;
			lock (PlotList)
			{
				angles = PlotList.ToArray();
			}
			// Children are cleared before the visibility check, so a hidden canvas ends up empty.
			Children.Clear();
			if (!IsVisible)
			{
				return;
			}
			Avd[] array = angles;
			for (int i = 0; i < array.Length; i++)
			{
				Avd angle = array[i];
				Point3D p = ImageContainer.AnglesToPixel(angle);
				p.X *= _captureImageWidth;
				p.Y *= _captureImageHeight;
				if (double.IsNaN(p.X) || double.IsNaN(p.Y))
				{
					continue;
				}
				// An arc cannot start and end on the same point, so the end is offset by 0.1 to
				// draw an almost full radius-4 circle around the point.
				string data = string.Format(CultureInfo.InvariantCulture, "M {0},{1} A 4,4 45 1 1 {2},{3}", p.X - 4.0, p.Y, p.X - 4.0, p.Y + 0.1);
				Path path = new Path
				{
					StrokeThickness = 2.0,
					Stroke = _fullComplementaryBrush,
					Fill = _fullComplementaryBrush,
					Data = Geometry.Parse(data)
				};
				Children.Add(path);
			}
			List<Avd> angles2 = new List<Avd>();
			// The band is built as two halves, 0 to π and π to 2π: a single 0 to 2π edge would be
			// wrapped by AddRectangle to zero length, while an exact half turn is not wrapped.
			if (angles.Count() == 2)
			{
				angles2.Clear();
				angles2.Add(new Avd(0.0, angles[0].Va, angles[0].Sd));
				angles2.Add(new Avd(Math.PI, angles[0].Va, angles[0].Sd));
				angles2.Add(new Avd(Math.PI, angles[1].Va, angles[1].Sd));
				angles2.Add(new Avd(0.0, angles[1].Va, angles[1].Sd));
				AddRectangle(angles2);
				angles2.Clear();
				angles2.Add(new Avd(Math.PI, angles[0].Va, angles[0].Sd));
				angles2.Add(new Avd(2.0 * Math.PI, angles[0].Va, angles[0].Sd));
				angles2.Add(new Avd(2.0 * Math.PI, angles[1].Va, angles[1].Sd));
				angles2.Add(new Avd(Math.PI, angles[1].Va, angles[1].Sd));
				AddRectangle(angles2);
			}
		}

		/// <summary>
		/// Inserts interpolated corners into the given list itself; the path is closed by Z rather
		/// than by repeating the first corner.
		/// </summary>
		private void AddRectangle(List<Avd> angles)
		{
			for (int m = 1; m < angles.Count; m++)
			{
				Avd aPrev = angles[m - 1];
				Avd aCurt = angles[m];
				if (aPrev.Ha - aCurt.Ha > Math.PI)
				{
					aCurt = new Avd(aCurt.Ha + 2.0 * Math.PI, aCurt.Va, aCurt.Sd);
				}
				if (aPrev.Ha - aCurt.Ha < -Math.PI)
				{
					aPrev = new Avd(aPrev.Ha + 2.0 * Math.PI, aPrev.Va, aPrev.Sd);
				}
				double degree = Math.Abs(aPrev.Ha - aCurt.Ha) + Math.Abs(aPrev.Va - aCurt.Va);
				if (degree > 0.03)
				{
					int divideCount = (int)Math.Ceiling(degree / 0.03);
					for (int i = 1; i < divideCount; i++)
					{
						double tempHa = (aPrev.Ha * i + aCurt.Ha * (divideCount - i)) / divideCount;
						double tempVa = (aPrev.Va * i + aCurt.Va * (divideCount - i)) / divideCount;
						double tempSd = (aPrev.Sd * i + aCurt.Sd * (divideCount - i)) / divideCount;
						angles.Insert(m, new Avd(tempHa, tempVa, tempSd));
					}
				}
			}
			Point3D[] points = angles.Select((Avd a) => ImageContainer.AnglesToPixel(a)).ToArray();
			StringBuilder data = new StringBuilder("F0");
			int count = 0;
			for (int j = 1; j < points.Length; j++)
			{
				// Segments with an unprojectable end are skipped, and the next drawn segment is
				// joined to the previous one by a straight line.
				if (!double.IsNaN(points[j - 1].X) && !double.IsNaN(points[j - 1].Y) && !double.IsNaN(points[j].X) && !double.IsNaN(points[j].Y))
				{
					data.Append((count == 0) ? " M" : " L");
					double startX = points[j - 1].X * _captureImageWidth;
					double startY = points[j - 1].Y * _captureImageHeight;
					double endX = points[j].X * _captureImageWidth;
					double endY = points[j].Y * _captureImageHeight;
					data.Append(string.Format(CultureInfo.InvariantCulture, "{0},{1} L{2},{3}", startX, startY, endX, endY));
					count++;
				}
			}
			// Length 2 means only "F0" remains, i.e. no segment could be projected.
			if (data.Length != 2)
			{
				data.Append("Z");
				Path p = new Path
				{
					Fill = _halfBrush,
					Data = Geometry.Parse(data.ToString())
				};
				Children.Insert(0, p);
			}
		}
	}
}
