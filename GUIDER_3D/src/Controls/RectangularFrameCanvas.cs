/*
 * Draws a translucent filled band on the capture image between two plotted angle points, split
 * into strips along the horizontal angle. DrawArea snapshots the plot list and lets
 * SelectDrawPlots pick the two corners. It cuts the horizontal range into strips at every fifth
 * whole degree and densifies each strip outline so no step exceeds 0.03 radians. It then projects
 * the outline to image coordinates through ImageContainer and adds it as a path at the bottom of
 * Children. Outline points that cannot be projected are pushed to the edge of the projected
 * extent, on the side where their angle lies relative to the image centre.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using System.Windows.Shapes;
using Brimeto.Ssi.Interfaces.Utilities;
using Brimeto.Ssi.Interfaces.Utilities.Point;
using Melvovex.Calc;
using Melvovex.Shared;
using Point = System.Windows.Point;

namespace ProjectSally.Controls
{
	public class RectangularFrameCanvas : IFrameCanvas
	{
		protected override void DrawArea()
		{
			Avd[] angles;
			// Copy under the lock so drawing works on a stable snapshot while other code may
			// change PlotList.
			lock (PlotList)
			{
				angles = PlotList.ToArray();
			}
			List<Avd> drawAngles = SelectDrawPlots(angles);
			// Anything but exactly two plot points yields an empty list, so nothing is drawn.
			if (drawAngles.Count < 2)
			{
				return;
			}
			// Strip boundaries in radians: whole degrees from the rounded-up start, taking the
			// first and every fifth after it, plus 0 when the sweep passes 0°. Example: start
			// 12.4°, end 30.2° gives 13°, 18°, 23°, 28°, and the loop stops once yStart reaches
			// 31.
			List<double> haList = new List<double>();
			double yStart = Math.Ceiling(AngUtil.RadToDeg(drawAngles[0].Ha));
			double yEnd = Math.Floor(AngUtil.RadToDeg(drawAngles[1].Ha));
			for (int i = 1; ; i++)
			{
				if (yStart == 0.0 || i % 5 == 1)
				{
					haList.Add(AngUtil.DegToRad(yStart));
				}
				yStart += 1.0;
				if (yStart > 360.0)
				{
					yStart = 0.0;
				}
				// When the start exceeds the end, the range wraps through 360°, so stopping also
				// waits until 0 has been added; otherwise a yStart already above yEnd would end
				// the loop at once.
				if (!(drawAngles[0].Ha > drawAngles[1].Ha))
				{
					if (yStart > yEnd)
					{
						break;
					}
				}
				else if (haList.Contains(0.0) && yStart > yEnd)
				{
					break;
				}
			}
			// The exact start and end angles bound the first and last strips, which can be
			// narrower than 5°.
			haList.Insert(0, drawAngles[0].Ha);
			haList.Add(drawAngles[1].Ha);
			List<Avd> selectAngle = new List<Avd>();
			for (int index = 1; index < haList.Count; index++)
			{
				selectAngle.Clear();
				double angleStart = haList[index - 1];
				double angleEnd = haList[index];
				// Closed outline of one strip: four corners with the first repeated, between the
				// first point's Va/Sd and the second's.
				selectAngle.Add(new Avd(angleStart, drawAngles[0].Va, drawAngles[0].Sd));
				selectAngle.Add(new Avd(angleEnd, drawAngles[0].Va, drawAngles[0].Sd));
				selectAngle.Add(new Avd(angleEnd, drawAngles[1].Va, drawAngles[1].Sd));
				selectAngle.Add(new Avd(angleStart, drawAngles[1].Va, drawAngles[1].Sd));
				selectAngle.Add(new Avd(angleStart, drawAngles[0].Va, drawAngles[0].Sd));
				int i = 1;
				// selectAngle grows while it is walked, but each step after an insert is already
				// within 0.03 and is not split again.
				while (i < selectAngle.Count)
				{
					Avd aPrev = selectAngle[i - 1];
					Avd aCurt = selectAngle[i];
					// Differences beyond half a turn are taken across 0/2π by adding 2π to the
					// smaller side, so an edge from 359° to 1° is split over 2°, not 358°.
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
						// Example: a 0.1 rad step gives divideCount 4 and three new points;
						// inserting each at i pushes the earlier ones right, so they end up
						// ordered from aPrev towards aCurt.
						int divideCount = (int)Math.Ceiling(degree / 0.03);
						for (int j = 1; j < divideCount; j++)
						{
							double tempHa = (aPrev.Ha * j + aCurt.Ha * (divideCount - j)) / divideCount;
							double tempVa = (aPrev.Va * j + aCurt.Va * (divideCount - j)) / divideCount;
							double tempSd = (aPrev.Sd * j + aCurt.Sd * (divideCount - j)) / divideCount;
							selectAngle.Insert(i, new Avd(tempHa, tempVa, tempSd));
						}
					}
					i++;
				}
				Point3D[] points = selectAngle.Select((Avd a) => ImageContainer.AnglesToPixel(a)).ToArray();
				// Angles at the image centre, used to decide which side an unprojectable point
				// falls on.
				Spherical3DPoint centralAngle = ImageContainer.PixelToAngles(0.5, 0.5);
				string data = "F0";
				for (int j = 1; j < points.Length; j++)
				{
					// Bounds of the projectable coordinates, recomputed on each pass because NaN
					// points filled in earlier widen them; with none at all, 1.0 is used.
					IEnumerable<Point3D> xPoints = from x in points
						where !double.IsNaN(x.X)
						select x;
					IEnumerable<Point3D> yPoints = from x in points
						where !double.IsNaN(x.Y)
						select x;
					double xMax = ((xPoints.Count() == 0) ? 1.0 : xPoints.Max((Point3D x) => x.X));
					double xMin = ((xPoints.Count() == 0) ? 1.0 : xPoints.Min((Point3D x) => x.X));
					double yMax = ((yPoints.Count() == 0) ? 1.0 : yPoints.Max((Point3D x) => x.Y));
					double yMin = ((yPoints.Count() == 0) ? 1.0 : yPoints.Min((Point3D x) => x.Y));
					// Only the first segment places its start point with a move command; later
					// segments just add lines.
					if (data == "F0")
					{
						if (double.IsNaN(points[j - 1].X))
						{
							// When the point's angle and the centre lie in opposite halves of the
							// circle, the comparison is made across 0/2π. Example: Ha 5.0 with
							// centre 1.0 gives xMin, since 5.0 is about 1.28 rad before 0.
							if ((selectAngle[j - 1].Ha < Math.PI && selectAngle[j - 1].Ha > 0.0 && centralAngle.HorizontalAngle > Math.PI && centralAngle.HorizontalAngle < 2.0 * Math.PI) || (selectAngle[j - 1].Ha > Math.PI && selectAngle[j - 1].Ha < 2.0 * Math.PI && centralAngle.HorizontalAngle < Math.PI && centralAngle.HorizontalAngle > 0.0))
							{
								if (selectAngle[j - 1].Ha > centralAngle.HorizontalAngle && selectAngle[j - 1].Ha < 2.0 * Math.PI)
								{
									points[j - 1].X = xMin;
								}
								else
								{
									points[j - 1].X = xMax;
								}
							}
							else
							{
								points[j - 1].X = ((selectAngle[j - 1].Ha < centralAngle.HorizontalAngle) ? xMin : xMax);
							}
						}
						if (double.IsNaN(points[j - 1].Y))
						{
							if ((selectAngle[j - 1].Va < Math.PI && selectAngle[j - 1].Va > 0.0 && centralAngle.VerticalAngle > Math.PI && centralAngle.VerticalAngle < 2.0 * Math.PI) || (selectAngle[j - 1].Va > Math.PI && selectAngle[j - 1].Va < 2.0 * Math.PI && centralAngle.VerticalAngle < Math.PI && centralAngle.VerticalAngle > 0.0))
							{
								if (selectAngle[j - 1].Va > centralAngle.VerticalAngle && selectAngle[j - 1].Va < 2.0 * Math.PI)
								{
									points[j - 1].Y = yMin;
								}
								else
								{
									points[j - 1].Y = yMax;
								}
							}
							else
							{
								points[j - 1].Y = ((selectAngle[j - 1].Va < centralAngle.VerticalAngle) ? yMin : yMax);
							}
						}
						// Projected coordinates are fractions of the image, scaled here to pixels.
						double startX2 = points[j - 1].X * _captureImageWidth;
						double startY2 = points[j - 1].Y * _captureImageHeight;
						data += string.Format(CultureInfo.InvariantCulture, " M{0},{1}", startX2, startY2);
					}
					if (double.IsNaN(points[j].X))
					{
						if ((selectAngle[j].Ha < Math.PI && selectAngle[j].Ha > 0.0 && centralAngle.HorizontalAngle > Math.PI && centralAngle.HorizontalAngle < 2.0 * Math.PI) || (selectAngle[j].Ha > Math.PI && selectAngle[j].Ha < 2.0 * Math.PI && centralAngle.HorizontalAngle < Math.PI && centralAngle.HorizontalAngle > 0.0))
						{
							if (selectAngle[j].Ha > centralAngle.HorizontalAngle && selectAngle[j].Ha < 2.0 * Math.PI)
							{
								points[j].X = xMin;
							}
							else
							{
								points[j].X = xMax;
							}
						}
						else
						{
							points[j].X = ((selectAngle[j].Ha < centralAngle.HorizontalAngle) ? xMin : xMax);
						}
					}
					if (double.IsNaN(points[j].Y))
					{
						if ((selectAngle[j].Va < Math.PI && selectAngle[j].Va > 0.0 && centralAngle.VerticalAngle > Math.PI && centralAngle.VerticalAngle < 2.0 * Math.PI) || (selectAngle[j].Va > Math.PI && selectAngle[j].Va < 2.0 * Math.PI && centralAngle.VerticalAngle < Math.PI && centralAngle.VerticalAngle > 0.0))
						{
							if (selectAngle[j].Va > centralAngle.VerticalAngle && selectAngle[j].Va < 2.0 * Math.PI)
							{
								points[j].Y = yMin;
							}
							else
							{
								points[j].Y = yMax;
							}
						}
						else
						{
							points[j].Y = ((selectAngle[j].Va < centralAngle.VerticalAngle) ? yMin : yMax);
						}
					}
					double endX2 = points[j].X * _captureImageWidth;
					double endY2 = points[j].Y * _captureImageHeight;
					data += string.Format(CultureInfo.InvariantCulture, " L{0},{1}", endX2, endY2);
				}
				if (!(data == "F0"))
				{
					data += "Z";
					Path p = new Path
					{
						Fill = _halfBrush,
						Stroke = _halfBrush,
						StrokeThickness = 0.1,
						Data = Geometry.Parse(data)
					};
					// Index 0 puts the band behind the other children.
					Children.Insert(0, p);
				}
			}
		}

		protected override List<Avd> SelectDrawPlots(Avd[] angles)
		{
			List<Avd> result = new List<Avd>();
			if (angles.Count() == 2)
			{
				result.Add(angles[0]);
				result.Add(angles[1]);
			}
			return result;
		}
	}
}
