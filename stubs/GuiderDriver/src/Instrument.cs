// Stand-in for the maker's instrument driver: the simulated instrument its sensor stands for. It keeps the pointing
// (mechanical angles and the horizontal offset), the face, the levelling and the compensator's zero error, the
// target, the lights and the Wi-Fi channel, and it answers measurements from a fixed site around it: a walled yard
// with a prism on a pole.
using System;
using System.Threading;
using Brimeto.Ssi.Interfaces.TotalStation.Targets;
using Brimeto.Ssi.Interfaces.WifiConfiguration;

namespace Brimeto.Ssi.Driver.XNPSharp.SXSeries.Windows
{
    /// <summary>
    /// Angles are in radians. The horizontal angle turns clockwise from the instrument's zero (the +Y axis of the
    /// site), the vertical angle is the zenith angle; face 2 reads the same direction as (ha + pi, 2 pi - va).
    /// Site coordinates are metres from the trunnion axis: X east, Y north (the zero), Z up.
    /// </summary>
    internal sealed class Instrument
    {
        public const double TwoPi = 2 * Math.PI;

        /// <summary>Height of the trunnion axis above the ground.</summary>
        public const double InstrumentHeight = 1.5;

        /// <summary>Walls of the yard (X from -WallX to WallX, Y from WallSouth to WallNorth) and their height.</summary>
        public const double WallX = 20.0, WallSouth = -12.0, WallNorth = 30.0, WallTop = 8.0;

        /// <summary>Centre of the prism on its pole, and its radius.</summary>
        public static readonly double[] PrismPosition = { 4.0, 9.0, 0.3 };
        public const double PrismRadius = 0.03;

        /// <summary>Servo turning speed in radians per second.</summary>
        public const double TurnSpeed = Math.PI;

        /// <summary>Vertical turning limits of the servo (zenith angle).</summary>
        public const double VerticalMin = 0.35, VerticalMax = TwoPi - 0.35;

        /// <summary>Fastest joystick turn in radians per second.</summary>
        public const double JoystickMaximumSpeed = 0.5;

        /// <summary>Levelling of the stand (tilt of the plate towards +X and +Y), and the compensator range.</summary>
        public const double PlateTiltX = 0.00035, PlateTiltY = -0.00020, CompensatorRange = 0.0017;

        /// <summary>The one instrument on this machine; a sensor holds it while connected.</summary>
        public static readonly Instrument Shared = new Instrument();

        private readonly object _lock = new object();
        private object _holder;
        private double _hz;
        private double _va = Math.PI / 2;
        private double _offset;
        private int _motion;

        public Instrument()
        {
            SerialNumber = (Environment.MachineName.GetHashCode() & 0xFFFFFF).ToString("D8");
            WifiChannel = Channel.channel_6;
            Temperature = 20.0;
            Pressure = 1013.25;
        }

        public string SerialNumber { get; }

        public string Name => "BRIMETO-SX10-" + SerialNumber;

        public string Model => "SX10";

        public string Firmware => typeof(Instrument).Assembly.GetName().Version.ToString();

        public double Temperature { get; set; }

        public double Pressure { get; set; }

        public bool CompensatorEnabled { get; set; } = true;

        public bool StatusLightOn { get; set; }

        public bool StatusLightFlashing { get; set; }

        public Channel WifiChannel { get; set; }

        public string WifiSsid => Name;

        /// <summary>The target the instrument measures to (direct reflex until set).</summary>
        public ITarget Target { get; set; } = new ReflexTarget();

        /// <summary>The time the connection was made; the battery drains from then on.</summary>
        public DateTime ConnectedSince { get; set; } = DateTime.UtcNow;

        /// <summary>Takes the instrument for a connection; false while another connection holds it.</summary>
        public bool TryHold(object holder)
        {
            lock (_lock)
            {
                if (_holder != null && _holder != holder)
                    return false;
                _holder = holder;
                return true;
            }
        }

        public void Release(object holder)
        {
            lock (_lock)
            {
                if (_holder == holder)
                    _holder = null;
            }
        }

        /// <summary>The mechanical horizontal angle (without the offset) and the vertical angle.</summary>
        public void GetMechanical(out double hz, out double va)
        {
            lock (_lock)
            {
                hz = _hz;
                va = _va;
            }
        }

        /// <summary>The angles the instrument reads: the horizontal angle includes the offset.</summary>
        public SphericalAngles Angles
        {
            get
            {
                lock (_lock)
                {
                    return new SphericalAngles(Normalize(_hz + _offset), _va);
                }
            }
        }

        public double HorizontalOffset
        {
            get { lock (_lock) return _offset; }
            set { lock (_lock) _offset = value; }
        }

        public bool IsFace2
        {
            get { lock (_lock) return _va > Math.PI; }
        }

        /// <summary>
        /// Turns to the read angles (the horizontal one with the offset; NaN keeps an axis), taking the time the
        /// servo needs. A later turn or Stop ends this one early.
        /// </summary>
        public void TurnTo(double ha, double va)
        {
            double hzTarget, vaTarget, hz0, va0;
            int motion;
            lock (_lock)
            {
                if (!double.IsNaN(va) && (va < VerticalMin || va > VerticalMax))
                    throw new SsiException("Servo on vertical end stop.");
                hz0 = _hz;
                va0 = _va;
                hzTarget = double.IsNaN(ha) ? _hz : Normalize(ha - _offset);
                vaTarget = double.IsNaN(va) ? _va : va;
                motion = ++_motion;
            }
            // The horizontal axis takes the shorter way round.
            var dh = Normalize(hzTarget - hz0);
            if (dh > Math.PI)
                dh -= TwoPi;
            var dv = vaTarget - va0;
            var seconds = Math.Max(Math.Abs(dh), Math.Abs(dv)) / TurnSpeed;
            var steps = Math.Max(1, (int)Math.Ceiling(seconds / 0.02));
            for (var i = 1; i <= steps; i++)
            {
                Thread.Sleep(20);
                lock (_lock)
                {
                    if (_motion != motion)
                        throw new OperationCanceledException("The turn was stopped.");
                    _hz = Normalize(hz0 + dh * i / steps);
                    _va = va0 + dv * i / steps;
                }
            }
        }

        /// <summary>Moves both axes by the given angles at once (the joystick), within the vertical limits.</summary>
        public void Move(double dHa, double dVa)
        {
            lock (_lock)
            {
                _hz = Normalize(_hz + dHa);
                _va = Math.Min(VerticalMax, Math.Max(VerticalMin, _va + dVa));
            }
        }

        /// <summary>Ends a running turn.</summary>
        public void Stop()
        {
            lock (_lock)
            {
                _motion++;
            }
        }

        /// <summary>Plunges the telescope and turns half round: the same direction on the other face.</summary>
        public void ChangeFace()
        {
            double hz, va;
            GetMechanical(out hz, out va);
            // The telescope passes the zenith, so the vertical limits do not apply on the way.
            int motion;
            lock (_lock)
            {
                motion = ++_motion;
            }
            var steps = (int)Math.Ceiling(Math.PI / TurnSpeed / 0.02);
            for (var i = 1; i <= steps; i++)
            {
                Thread.Sleep(20);
                lock (_lock)
                {
                    if (_motion != motion)
                        throw new OperationCanceledException("The face change was stopped.");
                    _hz = Normalize(hz + Math.PI * i / steps);
                    _va = va + (TwoPi - 2 * va) * i / steps;
                }
            }
        }

        /// <summary>Unit vector of the line of sight for read angles.</summary>
        public double[] Direction(double ha, double va)
        {
            var hz = ha - HorizontalOffset;
            return new[] { Math.Sin(va) * Math.Sin(hz), Math.Sin(va) * Math.Cos(hz), Math.Cos(va) };
        }

        /// <summary>
        /// Slope distance along the line of sight to the ground or the walls of the yard; NaN towards the open sky.
        /// </summary>
        public static double DistanceToSite(double[] d, out bool isGround)
        {
            isGround = false;
            var t = double.PositiveInfinity;
            if (d[0] > 1e-12) t = Math.Min(t, WallX / d[0]);
            if (d[0] < -1e-12) t = Math.Min(t, -WallX / d[0]);
            if (d[1] > 1e-12) t = Math.Min(t, WallNorth / d[1]);
            if (d[1] < -1e-12) t = Math.Min(t, WallSouth / d[1]);
            if (d[2] < -1e-12)
            {
                var tg = -InstrumentHeight / d[2];
                if (tg <= t)
                {
                    isGround = true;
                    return tg;
                }
            }
            if (double.IsInfinity(t) || t * d[2] > WallTop)
                return double.NaN;
            return t;
        }

        /// <summary>Slope distance to the prism when the line of sight passes through it; NaN otherwise.</summary>
        public static double DistanceToPrism(double[] d)
        {
            var p = PrismPosition;
            var along = p[0] * d[0] + p[1] * d[1] + p[2] * d[2];
            if (along <= 0)
                return double.NaN;
            var off2 = p[0] * p[0] + p[1] * p[1] + p[2] * p[2] - along * along;
            return off2 <= PrismRadius * PrismRadius ? along : double.NaN;
        }

        /// <summary>The read angles of the prism centre.</summary>
        public SphericalAngles PrismAngles
        {
            get
            {
                var p = PrismPosition;
                var hz = Math.Atan2(p[0], p[1]);
                var va = Math.Atan2(Math.Sqrt(p[0] * p[0] + p[1] * p[1]), p[2]);
                return new SphericalAngles(Normalize(hz + HorizontalOffset), va);
            }
        }

        /// <summary>
        /// The distance the instrument measures at the read angles to its current target: the prism for a prism
        /// target, the ground or the walls otherwise. NaN when nothing answers.
        /// </summary>
        public double MeasureDistance(double ha, double va)
        {
            var d = Direction(ha, va);
            if (Target is PrismTarget)
                return DistanceToPrism(d);
            bool isGround;
            return DistanceToSite(d, out isGround);
        }

        /// <summary>
        /// Zero error of the compensator (sighting, trunnion) in radians: it turns with the alidade, so it reads the same
        /// on both faces while the plate's tilt changes sign; its calibration measures and removes it.
        /// </summary>
        public double[] CompensatorIndex { get; } = { 0.00005, -0.00003 };

        /// <summary>Tilt of the instrument along the line of sight and along the trunnion axis, as the compensator reads it.</summary>
        public void GetTilt(out double sighting, out double trunnion)
        {
            double hz, va;
            GetMechanical(out hz, out va);
            sighting = PlateTiltX * Math.Sin(hz) + PlateTiltY * Math.Cos(hz) + CompensatorIndex[0];
            trunnion = PlateTiltX * Math.Cos(hz) - PlateTiltY * Math.Sin(hz) + CompensatorIndex[1];
        }

        /// <summary>Battery level in percent: full at the connection, one percent less each minute.</summary>
        public int BatteryLevel => Math.Max(0, 100 - (int)(DateTime.UtcNow - ConnectedSince).TotalMinutes);

        public static double Normalize(double angle)
        {
            angle %= TwoPi;
            return angle < 0 ? angle + TwoPi : angle;
        }
    }
}
