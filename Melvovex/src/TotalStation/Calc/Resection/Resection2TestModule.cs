/*
 * Runs a console test suite for SurveyControllerResection. Each test builds its own controller,
 * prints a header, and registers known points in the plane with horizontal angles, horizontal
 * distances or both. It then solves and compares the computed position with an expected one. The
 * static helpers register a station and its observations under one ID and echo what was added.
 * Compute prints SUCCESS only when the solve succeeds and both coordinates match within the given
 * precision. The tests share no controller, so each result depends only on its own inputs.
 */
using System;
using Melvovex.Calc;

namespace Melvovex.TotalStation.Calc.Resection
{
    public class Resection2TestModule
    {
        /// <summary>
        /// Runs every test one after another. A failed solve or a mismatch is only printed, so the
        /// tests that follow still run.
        /// </summary>
        public void Test()
        {
            Test_Resection_by_Angles_Kahmen_8_4_6();
            Test_Resection_by_Distances_Kahmen_8_5_2();
            Test_Resection_Combined_Simple_No_Adjust_I();
            Test_Resection_Combined_Simple_No_Adjust_II();
            Test_Resection_Combined_Simple_No_Adjust_III();
            Test_Resection_Combined_Simple_No_Adjust_IV();
            Test_Resection_Combined_Simple_No_Adjust_V();
            Test_Resection_Combined_Adjust_SC_I();
            Test_Resection_Combined_Adjust_SC_II();
            Test_Resection_Combined_Adjust_Mueller_34();
            Test_Resection_Combined_Adjust_robuSt();
            Test_Resection_by_Distance_and_HzAngle();
        }
        /// <summary>
        /// Registers a plane-only station, with Z set to NaN, carrying a single horizontal angle
        /// with a standard error of 1.0. The console lines repeat exactly what was added.
        /// </summary>
        private static void AddStationWithHzAngle(SurveyControllerResection res, int ID, double X, double Y, double HzAngle)
        {
            res.AddStation(ID, new Xyz(X, Y, Double.NaN));
            res.AddHzAngle(ID, HzAngle, 1.0);

            Console.WriteLine($"[Measurement {ID}]");
            Console.WriteLine($"X={X}, Y={Y}, Z=NaN");
            Console.WriteLine($"HzAngle={HzAngle}, HzAngleStdErr=1.0");
        }

        /// <summary>
        /// Same as the angle helper, but the station carries only a horizontal distance, again with
        /// a standard error of 1.0.
        /// </summary>
        private static void AddStationWithHzDistance(SurveyControllerResection res, int ID, double X, double Y, double HzDistance)
        {
            res.AddStation(ID, new Xyz(X, Y, Double.NaN));
            res.AddHzDistance(ID, HzDistance, 1.0);
            Console.WriteLine($"[Measurement {ID}]");
            Console.WriteLine($"X={X}, Y={Y}, Z=NaN");
            Console.WriteLine($"HzDistance={HzDistance}, HzDistanceStdErr=1.0");
        }

        /// <summary>
        /// Adds both a horizontal angle and a horizontal distance under one ID, with both standard
        /// errors fixed at 1.0.
        /// </summary>
        private static void AddStationWithHzAngleAndDistance(SurveyControllerResection res, int ID, double X, double Y, double HzAngle, double HzDistance)
        {
            res.AddStation(ID, new Xyz(X, Y, Double.NaN));
            res.AddHzAngle(ID, HzAngle, 1.0);
            res.AddHzDistance(ID, HzDistance, 1.0);

            Console.WriteLine($"[Measurement {ID}]");
            Console.WriteLine($"X={X}, Y={Y}, Z=NaN");
            Console.WriteLine($"HzAngle={HzAngle}, HzAngleStdErr=1.0");
            Console.WriteLine($"HzDistance={HzDistance}, HzDistanceStdErr=1.0");
        }

        /// <summary>
        /// Overload for weighted data: the angle and distance standard errors are passed in rather
        /// than fixed at 1.0.
        /// </summary>
        private static void AddStationWithHzAngleAndDistance(
            SurveyControllerResection res, int ID,
            double X, double Y,
            double HzAngle, double HzAngleStdErr,
            double HzDistance, double HzDistStdErr)
        {
            res.AddStation(ID, new Xyz(X, Y, Double.NaN));
            res.AddHzAngle(ID, HzAngle, HzAngleStdErr);
            res.AddHzDistance(ID, HzDistance, HzDistStdErr);

            Console.WriteLine($"[Measurement {ID}]");
            Console.WriteLine($"X={X}, Y={Y}, Z=NaN");
            Console.WriteLine($"HzAngle={HzAngle}, HzAngleStdErr={HzAngleStdErr}");
            Console.WriteLine($"HzDistance={HzDistance}, HzDistanceStdErr={HzDistStdErr}");
        }

        /// <summary>
        /// Solves the controller and checks X and Y separately against the forecast, using
        /// DoubleComparer with the given precision.
        /// </summary>
        private void Compute(SurveyControllerResection res, double forecastX, double forecastY, double precision)
        {
            // A failed solve is reported as FAILED without printing any coordinates, and the
            // comparison is skipped.
            if (!res.Compute())
            {
                Console.WriteLine("Result    : FAILED");
                return;
            }

            Console.WriteLine($"Computed  : X={res.X}, Y={res.Y}");

            // Both coordinates must match; if either one is off, the test reports FAILED.
            if (DoubleComparer.Equals(res.X, forecastX, precision) && DoubleComparer.Equals(res.Y, forecastY, precision))
            {
                Console.WriteLine("Result    : SUCCESS");
            }
            else
            {
                Console.WriteLine("Result    : FAILED");
            }
        }

        public void Test_Resection_by_Angles_Kahmen_8_4_6()
        {
            // Angle-only resection with four known points. The controller gets true and NaN as its
            // last two arguments, matching the printed FreeScale and FixedScale lines.
            SurveyControllerResection res = new SurveyControllerResection(0, 0, true, double.NaN);

            Console.WriteLine("---------------------------------------------");
            Console.WriteLine("Resection_by_Angles_Kahmen_8_4_6");
            Console.WriteLine("FreeScale : true");
            Console.WriteLine("FixedScale: NaN");
            Console.WriteLine($"Forecast  : X={6058.972}, Y={48565.274}, Precision={0.001}");

            // Directions are given in gon and converted to radians. Each direction uses the
            // helper's fixed standard error of 1.0.
            AddStationWithHzAngle(res, 1, 6531.28, 48177.62, Gon2Rad(356.2465));
            AddStationWithHzAngle(res, 2, 7185.19, 49600.15, Gon2Rad(47.3114));
            AddStationWithHzAngle(res, 3, 5670.69, 49830.93, Gon2Rad(118.9497));
            AddStationWithHzAngle(res, 4, 5077.24, 47863.91, Gon2Rad(239.492));

            Compute(res, 6058.972, 48565.274, 0.001);
        }

        public void Test_Resection_by_Distances_Kahmen_8_5_2()
        {
            // Uses the same four known points as the angle test, but with distances only. The
            // expected position differs from the angle solution by a few millimetres, so each test
            // keeps its own forecast.
            SurveyControllerResection res = new SurveyControllerResection(0, 0, true, double.NaN);

            Console.WriteLine("---------------------------------------------");
            Console.WriteLine("Resection_by_Distances_Kahmen_8_5_2");
            Console.WriteLine("FreeScale : true");
            Console.WriteLine("FixedScale: NaN");
            Console.WriteLine($"Forecast  : X={6058.975}, Y={48565.270}, Precision={0.001}");

            AddStationWithHzDistance(res, 1, 6531.28, 48177.62, 611.023);
            AddStationWithHzDistance(res, 2, 7185.19, 49600.15, 1529.482);
            AddStationWithHzDistance(res, 3, 5670.69, 49830.93, 1323.884);
            AddStationWithHzDistance(res, 4, 5077.24, 47863.91, 1206.524);

            Compute(res, 6058.975, 48565.270, 0.001);
        }

        public void Test_Resection_Combined_Simple_No_Adjust_I()
        {
            SurveyControllerResection res = new SurveyControllerResection(0, 0, true, double.NaN);

            Console.WriteLine("---------------------------------------------");
            Console.WriteLine("Resection_Combined_Simple_No_Adjust_I");
            Console.WriteLine("FreeScale : true");
            Console.WriteLine("FixedScale: NaN");
            Console.WriteLine($"Forecast  : X={900}, Y={900}, Precision={0.001}");

            // Worked check: from the forecast (900,900), point 1 lies at offset (100,100), a
            // distance of 141.421 = 100·√2 at 50 gon. Point 2 lies at offset (0,100), a distance
            // of 100 at 100 gon. The 50 gon difference between the two angles is the 45° between
            // those offsets.
            AddStationWithHzAngleAndDistance(res, 1, 1000, 1000, Gon2Rad(50), 141.42135623);
            AddStationWithHzAngleAndDistance(res, 2, 900, 1000, Gon2Rad(100), 100.0);

            Compute(res, 900, 900, 0.001);
        }

        public void Test_Resection_Combined_Simple_No_Adjust_II()
        {
            SurveyControllerResection res = new SurveyControllerResection(0, 0, true, double.NaN);

            Console.WriteLine("---------------------------------------------");
            Console.WriteLine("Resection_Combined_Simple_No_Adjust_II");
            Console.WriteLine("FreeScale : true");
            Console.WriteLine("FixedScale: NaN");
            Console.WriteLine($"Forecast  : X={200}, Y={200}, Precision={0.0001}");

            // Tests II to V place two points 100 units from (200,200) along the axes. The angles
            // equal the bearings from +X toward +Y: +X is 0, +Y is 100, −X is 200 and −Y is 300
            // gon. Each test moves one quadrant further round.
            AddStationWithHzAngleAndDistance(res, 1, 300, 200, Gon2Rad(0), 100.0);
            AddStationWithHzAngleAndDistance(res, 2, 200, 300, Gon2Rad(100), 100.0);

            Compute(res, 200, 200, 0.0001);
        }

        public void Test_Resection_Combined_Simple_No_Adjust_III()
        {
            SurveyControllerResection res = new SurveyControllerResection(0, 0, true, double.NaN);

            Console.WriteLine("---------------------------------------------");
            Console.WriteLine("Resection_Combined_Simple_No_Adjust_III");
            Console.WriteLine("FreeScale : true");
            Console.WriteLine("FixedScale: NaN");
            Console.WriteLine($"Forecast  : X={200}, Y={200}, Precision={0.0001}");

            AddStationWithHzAngleAndDistance(res, 1, 200, 300, Gon2Rad(100), 100);
            AddStationWithHzAngleAndDistance(res, 2, 100, 200, Gon2Rad(200), 100);

            Compute(res, 200, 200, 0.0001);
        }

        public void Test_Resection_Combined_Simple_No_Adjust_IV()
        {
            SurveyControllerResection res = new SurveyControllerResection(0, 0, true, double.NaN);

            Console.WriteLine("---------------------------------------------");
            Console.WriteLine("Resection_Combined_Simple_No_Adjust_IV");
            Console.WriteLine("FreeScale : true");
            Console.WriteLine("FixedScale: NaN");
            Console.WriteLine($"Forecast  : X={200}, Y={200}, Precision={0.0001}");

            AddStationWithHzAngleAndDistance(res, 1, 100, 200, Gon2Rad(200), 100);
            AddStationWithHzAngleAndDistance(res, 2, 200, 100, Gon2Rad(300), 100);

            Compute(res, 200, 200, 0.0001);
        }

        public void Test_Resection_Combined_Simple_No_Adjust_V()
        {
            SurveyControllerResection res = new SurveyControllerResection(0, 0, true, double.NaN);

            Console.WriteLine("---------------------------------------------");
            Console.WriteLine("Resection_Combined_Simple_No_Adjust_V");
            Console.WriteLine("FreeScale : true");
            Console.WriteLine("FixedScale: NaN");
            Console.WriteLine($"Forecast  : X={200}, Y={200}, Precision={0.0001}");

            AddStationWithHzAngleAndDistance(res, 1, 200, 100, Gon2Rad(300), 100);
            AddStationWithHzAngleAndDistance(res, 2, 300, 200, Gon2Rad(0), 100);

            Compute(res, 200, 200, 0.0001);
        }

        public void Test_Resection_Combined_Adjust_SC_I()
        {
            SurveyControllerResection res = new SurveyControllerResection(0, 0, true, double.NaN);

            Console.WriteLine("---------------------------------------------");
            Console.WriteLine("Resection_Combined_Adjust_SC_I");
            Console.WriteLine("FreeScale : true");
            Console.WriteLine("FixedScale: NaN");
            Console.WriteLine($"Forecast  : X={5885648.4074}, Y={3482961.3707}, Precision={0.0001}");

            // Angles here go through Grad2Rad, and each angle and distance carries its own
            // standard error. The large coordinates need a precision of 0.0001.
            AddStationWithHzAngleAndDistance(res, 1, 5885568.361, 3482997.768, Grad2Rad(155.54706224777), 2.42406839e-05, 87.9315754209171, 0.0031759312);
            AddStationWithHzAngleAndDistance(res, 2, 5885710.748, 3482924.086, Grad2Rad(329.11529924777), 2.42406839e-05, 72.6385292472089, 0.00314534506);
            AddStationWithHzAngleAndDistance(res, 3, 5885885.792, 3482873.322, Grad2Rad(339.65009539063), 2.42406839e-05, 253.18641367766, 0.00350644018);

            Compute(res, 5885648.4074, 3482961.3707, 0.0001);
        }

        public void Test_Resection_Combined_Adjust_SC_II()
        {
            // Uses the same data as SC_I, but constructs the controller with false and 1.0 as its
            // last two arguments. Its forecast differs from SC_I by a fraction of a millimetre.
            SurveyControllerResection res = new SurveyControllerResection(0, 0, false, 1.0);

            Console.WriteLine("---------------------------------------------");
            Console.WriteLine("Resection_Combined_Adjust_SC_II");
            Console.WriteLine("FreeScale : true");
            Console.WriteLine("FixedScale: NaN");
            Console.WriteLine($"Forecast  : X={5885648.4078}, Y={3482961.3705}, Precision={0.0001}");

            AddStationWithHzAngleAndDistance(res, 1, 5885568.361, 3482997.768, Grad2Rad(155.54706224777), 2.42406839e-05, 87.9315754209171, 0.0031759312);
            AddStationWithHzAngleAndDistance(res, 2, 5885710.748, 3482924.086, Grad2Rad(329.11529924777), 2.42406839e-05, 72.6385292472089, 0.00314534506);
            AddStationWithHzAngleAndDistance(res, 3, 5885885.792, 3482873.322, Grad2Rad(339.65009539063), 2.42406839e-05, 253.18641367766, 0.00350644018);

            Compute(res, 5885648.4078, 3482961.3705, 0.0001);
        }

        public void Test_Resection_Combined_Adjust_Mueller_34()
        {
            SurveyControllerResection res = new SurveyControllerResection(0, 0, true, double.NaN);

            Console.WriteLine("---------------------------------------------");
            Console.WriteLine("Resection_Combined_Adjust_Mueller_34");
            Console.WriteLine("FreeScale : true");
            Console.WriteLine("FixedScale: NaN");
            Console.WriteLine($"Forecast  : X={8303.912}, Y={4200.917}, Precision={0.001}");

            // Mixes observation types. Points 1 and 2 carry an angle and a distance, points 3 and
            // 4 carry only an angle, and point 5 carries only a distance.
            AddStationWithHzAngleAndDistance(res, 1, 9297.45, 4749.13, Gon2Rad(0), 1134.737);
            AddStationWithHzAngleAndDistance(res, 2, 7956.62, 5183.80, Gon2Rad(89.5228), 1042.424);
            AddStationWithHzAngle(res, 3, 7653.40, 4650.22, Gon2Rad(129.4214));
            AddStationWithHzAngle(res, 4, 7861.84, 3557.54, Gon2Rad(229.5730));
            AddStationWithHzDistance(res, 5, 9453.94, 3603.32, 1296.014);

            Compute(res, 8303.912, 4200.917, 0.001);
        }

        public void Test_Resection_Combined_Adjust_robuSt()
        {
            SurveyControllerResection res = new SurveyControllerResection(0, 0, true, double.NaN);

            Console.WriteLine("---------------------------------------------");
            Console.WriteLine("Resection_Combined_Adjust_robuSt");
            Console.WriteLine("FreeScale : true");
            Console.WriteLine("FixedScale: NaN");
            Console.WriteLine($"Forecast  : X={5.65615245E+06}, Y={5.41140406E+06}, Precision={0.01}");

            // Coordinates are written in exponent notation, so the expected position is only
            // checked to 0.01.
            AddStationWithHzAngleAndDistance(res, 1, 5.65613728E+06, 5.41139736E+06, Gon2Rad(208.133), 9.69627E-06, 16.593, 0.0020331864);
            AddStationWithHzAngleAndDistance(res, 2, 5.65624355E+06, 5.41143107E+06, Gon2Rad(0.003), 9.69627E-06, 95.001, 0.002190004);
            AddStationWithHzAngleAndDistance(res, 3, 5.65617873E+06, 5.41126696E+06, Gon2Rad(293.7155), 9.69627E-06, 139.592, 0.0022791856);

            Compute(res, 5.65615245E+06, 5.41140406E+06, 0.01);
        }

        public void Test_Resection_by_Distance_and_HzAngle()
        {
            // Two known points under fixed scale 1.0. Only the first point carries a distance.
            SurveyControllerResection res = new SurveyControllerResection(0, 0, false, 1.0);

            Console.WriteLine("---------------------------------------------");
            Console.WriteLine("Resection_by_Distance_and_HzAngle");
            Console.WriteLine("FreeScale : false");
            Console.WriteLine("FixedScale: 1.0");
            Console.WriteLine($"Forecast  : X={3130407.0902980156}, Y={(-9245.891522771304)}, Precision={0.01}");

            // These angles are already in radians and are passed without conversion.
            AddStationWithHzAngleAndDistance(res, 1, 3130363.712, -9363.7569999999, 4.359744785519227, 125.5943767096298);
            AddStationWithHzAngle(res, 2, 3134983.55, -6574.35, 0.5283945020266348);

            Compute(res, 3130407.0902980156, -9245.891522771304, 0.01);
        }

        /// <summary>
        /// Gon to radians with 200 gon equal to π; for example, 100 gon gives π/2.
        /// </summary>
        private static double Gon2Rad(double gon)
        {
            return (gon / 200.0) * System.Math.PI;
        }

        /// <summary>
        /// Divides by 180, so the input is taken as degrees; for example, 180 gives π.
        /// </summary>
        private static double Grad2Rad(double grad)
        {
            return (grad / 180.0) * System.Math.PI;
        }
    }
}
