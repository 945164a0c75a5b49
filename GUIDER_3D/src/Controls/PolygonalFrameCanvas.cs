/*
 * A frame canvas that closes its points into a polygon and prepares a half-transparent brush from
 * PlotColor.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Media3D;

using Melvovex.Calc;

namespace ProjectSally.Controls
{
    /// <summary>
    /// 固定多角形枠を描画するクラス。
    /// </summary>
    public class PolygonalFrameCanvas : IFrameCanvas
    {
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public PolygonalFrameCanvas()
        {
            // Alpha is halved with integer division, so 255 becomes 127; PlotColor is read as it
            // stands when this constructor runs.
            _halfBrush = new SolidColorBrush(
                Color.FromArgb(
                    (byte)(PlotColor.A / 2),
                    PlotColor.R,
                    PlotColor.G,
                    PlotColor.B));
        }

        /// <summary>
        /// 描画する点を選択する。
        /// </summary>
        /// <param name="angles">座標リスト(Pixel)</param>
        /// <returns>座標リスト(Pixel)</returns>
        protected override List<Avd> SelectDrawPlots(Avd[] angles)
        {
            List<Avd> drawingList = new List<Avd>();

            // With three or more points, all are copied and the first is appended again to close
            // the outline, so 4 corners give 5 entries. Fewer than three points yield an empty
            // list.
            if (angles.Count() > 2)
            {
                drawingList.AddRange(from p in angles select p);
                drawingList.Add(angles.First());
            }

            return drawingList;
        }
    }
}
