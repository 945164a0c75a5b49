// Example host of 019's contract adapters with 022's spatial image, and of 005's cloud writer.
// Usage:
//   CloudAndImage.exe image --intrinsic W,H,COL,ROW,DIST --camera X,Y,Z,RX,RY,RZ --telescope HA,VA --point X,Y,Z [--pixel-size S]
//     intrinsic: sensor size, principal point and principal distance in pixels; camera: its position (m) and
//     rotation (rad) relative to the telescope; telescope: its horizontal and vertical angle (rad); point: in the
//     instrument system (m). Prints the point's pixel and the angles read back from that pixel at its distance.
//   CloudAndImage.exe cloud POINTS OUT
//     POINTS holds one point a line, "x y z" or "x y z r g b"; the cloud of them is written to OUT.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Brimeto.Sil.ContractAdapters;
using Brimeto.Sil.Interfaces;
using Brimeto.Sil.SpatialImageProvider;
using RWCXWrapper;

namespace CloudAndImage
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length == 3 && args[0] == "cloud")
                return WriteCloud(args[1], args[2]);
            if (args.Length > 0 && args[0] == "image")
                return ShowImage(Enumerable.Range(0, (args.Length - 1) / 2).ToDictionary(i => args[1 + 2 * i], i => args[2 + 2 * i]));
            Console.Error.WriteLine("Usage: CloudAndImage.exe image --intrinsic W,H,COL,ROW,DIST --camera X,Y,Z,RX,RY,RZ --telescope HA,VA --point X,Y,Z [--pixel-size S]");
            Console.Error.WriteLine("       CloudAndImage.exe cloud POINTS OUT");
            return 2;
        }

        private static double[] Values(string text)
        {
            return text.Split(',').Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray();
        }

        private static int ShowImage(Dictionary<string, string> options)
        {
            var intrinsic = Values(options["--intrinsic"]);
            var camera = Values(options["--camera"]);
            var telescope = Values(options["--telescope"]);
            var point = Values(options["--point"]);
            int width = (int)intrinsic[0], height = (int)intrinsic[1];
            double rx, ry, rz;
            SpatialImageFactory.CreateTelescopeToInstrumentRotationProperty(telescope[0], telescope[1], out rx, out ry, out rz);

            // The camera values go through 019's adapters into 022, as GUIDER_3D's ImageContainer hands an image's properties.
            var image = SpatialImageFactory.CreateSpatialImage(
                new IntrinsicPropertyAdapter(new IntrinsicProperty(width, height, intrinsic[2], intrinsic[3], intrinsic[4])),
                new IntrinsicDistortionPropertyAdapter(new IntrinsicDistortionProperty()),
                new ImagePropertyAdapter(new ImageProperty(0, 0, width, height, width, height)),
                new ExtrinsicCameraRelativeToTelescopePropertyAdapter(
                    new ExtrinsicCameraRelativeToTelescopeProperty(camera[0], camera[1], camera[2], camera[3], camera[4], camera[5], 0, 0)),
                new ExtrinsicTelescopeRelativeToInstrumentPropertyAdapter(new ExtrinsicTelescopeRelativeToInstrumentProperty(0, 0, 0, rx, ry, rz, 0)),
                new ExtrinsicEdmRelativeToTelescopePropertyAdapter(new ExtrinsicEdmRelativeToTelescopeProperty(0, 0, 0, 0, 0, 0)),
                new CameraPropertyAdapter(new CameraProperty(options.ContainsKey("--pixel-size") ? Values(options["--pixel-size"])[0] : 0)));

            double column, row, ha, va, sd;
            image.PointToPixel(point[0], point[1], point[2], out column, out row);
            Console.WriteLine($"Pixel: column {column * width:F3} row {row * height:F3} (normalized {column:F6} {row:F6})");
            SurveyAngles.PointToAngles(point[0], point[1], point[2], out ha, out va, out sd);
            image.PixelToAngles(column, row, sd, out ha, out va);
            Console.WriteLine($"Angles back at {sd:F3} m: Hz {ha:F6} V {va:F6} rad");
            return 0;
        }

        private static int WriteCloud(string pointsFile, string cloudFile)
        {
            using (var points = new PointList())
            using (var writer = new RWCXCloudWriter(cloudFile))
            {
                var count = 0;
                foreach (var line in File.ReadLines(pointsFile))
                {
                    var v = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                    if (v.Length < 3)
                        continue;
                    Func<int, float> f = i => float.Parse(v[i], CultureInfo.InvariantCulture);
                    Func<int, byte> c = i => v.Length >= 6 ? byte.Parse(v[i]) : (byte)255;
                    points.Add(f(0), f(1), f(2), c(3), c(4), c(5));
                    count++;
                }
                Console.WriteLine($"{count} points to {cloudFile}: {(writer.AddPointToCloud(points) ? "written" : "not written")}");
            }
            return 0;
        }
    }
}
