/*
 * Full scan configuration: extends ScanModeInfo, which supplies the scan mode, with calibration
 * and leveling switches, color capture settings, exposure time and the target project's name, UUID
 * and next scan number. Enum values travel as their member names through StringEnumConverter.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Data
{
    internal class ScanConfigurationInfo : ScanModeInfo
    {
        [JsonProperty("autoAngularCalibration")]
        public bool AutoAngularCalibration { get; set; }

        [JsonProperty("autoDistanceCalibration")]
        public bool AutoDistanceCalibration { get; set; }

        [JsonProperty("autoLeveling")]
        public bool AutoLeveling { get; set; }

        [JsonProperty("colorAutoExpositionMode")]
        [JsonConverter(typeof(StringEnumConverter))]
        public ColorAutoExpoMode ColorAutoExpositionMode { get; set; }

        [JsonProperty("colorMode")]
        [JsonConverter(typeof(StringEnumConverter))]
        public ColorMode ColorMode { get; set; }

        [JsonProperty("colorNbPosition")]
        public int ColorNbPosition { get; set; }

        [JsonProperty("exposureTime")]
        public int ExposureTime { get; set; }

        /// <summary>
        /// Same JSON key as ProjectInfo.NextProjectScanID, so the configuration carries the
        /// project's next scan id next to the scan settings.
        /// </summary>
        [JsonProperty("nextProjectScanID")]
        public int NextProjectScanID { get; set; }

        [JsonProperty("projectName")]
        public string ProjectName { get; set; }

        /// <summary>
        /// Newtonsoft parses the JSON string into a System.Guid.
        /// </summary>
        [JsonProperty("projectUUID")]
        public System.Guid ProjectUUID { get; set; }

        [JsonProperty("whiteBalanceMode")]
        [JsonConverter(typeof(StringEnumConverter))]
        public WhiteBalanceMode WhiteBalanceMode { get; set; }
        
        [JsonProperty("levelingMethod")]
        [JsonConverter(typeof(StringEnumConverter))]
        public LevelingMethod LevelingMethod { get; set; }
    }
}
