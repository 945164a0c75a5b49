namespace MessageDefine.Message
{
    /// <summary>
    /// Codes of the tools palette under the names the program switches on; each is the request
    /// of MessageCode that reads (or, with _SET, writes) the same setting.
    /// </summary>
    public static class Tools
    {
        // Connection information
        public const MessageCode CODE_CURRENT_CONNECTION_SOURCE = MessageCode.REQ_GET_CURRENT_CONNECTION_SOURCE;
        public const MessageCode CODE_CURRENT_CONNECTION_SOURCE2 = MessageCode.REQ_GET_CURRENT_CONNECTION_SOURCE2;
        public const MessageCode CODE_MANUFACTURER = MessageCode.REQ_GET_MANUFACTURER;
        public const MessageCode CODE_DEVICE_MODEL = MessageCode.REQ_GET_DEVICE_MODEL;
        public const MessageCode CODE_DEVICE_NAME = MessageCode.REQ_GET_DEVICE_NAME;
        public const MessageCode CODE_INTERFACE = MessageCode.REQ_GET_INTERFACE;
        public const MessageCode CODE_SERIAL_PORT = MessageCode.REQ_GET_SERIAL_PORT;
        public const MessageCode CODE_BAUD_RATE = MessageCode.REQ_GET_BAUD_RATE;
        public const MessageCode CODE_PARITY = MessageCode.REQ_GET_PARITY;
        public const MessageCode CODE_STOP_BITS = MessageCode.REQ_GET_STOP_BITS;
        public const MessageCode CODE_DATA_BITS = MessageCode.REQ_GET_DATA_BITS;
        public const MessageCode CODE_FLOW_CONTROL = MessageCode.REQ_GET_FLOW_CONTROL;
        public const MessageCode CODE_IP_TYPE = MessageCode.REQ_GET_IP_TYPE;
        public const MessageCode CODE_IP_ADDRESS = MessageCode.REQ_GET_IP_ADDRESS;
        public const MessageCode CODE_TCP_PORT = MessageCode.REQ_GET_TCP_PORT;
        public const MessageCode CODE_TERM_CH = MessageCode.REQ_GET_TERM_CH;
        public const MessageCode CODE_BT_PAIRING_CORD = MessageCode.REQ_GET_BT_PAIRING_CORD;
        public const MessageCode CODE_BT_DEVICE_SEARCH = MessageCode.REQ_GET_BT_DEVICE_SEARCH;
        public const MessageCode CODE_BT_DEVICE_NAME = MessageCode.REQ_GET_BT_DEVICE_NAME;
        public const MessageCode CODE_SEARCH_DEVICE = MessageCode.REQ_SEARCH_DEVICE;
        public const MessageCode CODE_DEVICE_LIST = MessageCode.REQ_GET_DEVICE_LIST;

        // Correction
        public const MessageCode CODE_CORRECTION_PRESSURE = MessageCode.REQ_GET_PRESSURE;
        public const MessageCode CODE_CORRECTION_PRESSURE_SET = MessageCode.REQ_SET_PRESSURE;
        public const MessageCode CODE_CORRECTION_TEMPERATURE = MessageCode.REQ_GET_TEMPERATURE;
        public const MessageCode CODE_CORRECTION_TEMPERATURE_SET = MessageCode.REQ_SET_TEMPERATURE;
        public const MessageCode CODE_CORRECTION_WEATHER = MessageCode.REQ_GET_ENABLE_WEATHER;
        public const MessageCode CODE_CORRECTION_WEATHER_SET = MessageCode.REQ_SET_ENABLE_WEATHER;

        // Guider settings
        public const MessageCode CODE_GUIDER_COUNT = MessageCode.REQ_GET_MEAS_CNT;
        public const MessageCode CODE_GUIDER_COUNT_SET = MessageCode.REQ_SET_MEAS_CNT;
        public const MessageCode CODE_JOYSTICK_SPEED = MessageCode.REQ_GET_JOYSTICK_SPEED;
        public const MessageCode CODE_JOYSTICK_SPEED_SET = MessageCode.REQ_SET_JOYSTICK_SPEED;
        public const MessageCode CODE_NONPRISM_MEASUREMENT_RANGE_MAX = MessageCode.REQ_GET_NP_MAXIMUM_RANGE;
        public const MessageCode CODE_NONPRISM_MEASUREMENT_RANGE_MAX_SET = MessageCode.REQ_SET_NP_MAXIMUM_RANGE;
        public const MessageCode CODE_NONPRISM_MEASUREMENT_RANGE_MIN = MessageCode.REQ_GET_NP_MINIMUM_RANGE;
        public const MessageCode CODE_NONPRISM_MEASUREMENT_RANGE_MIN_SET = MessageCode.REQ_SET_NP_MINIMUM_RANGE;
        public const MessageCode CODE_GUIDER_LIVEVIEW_LOCATION = MessageCode.REQ_GET_LV_LOCATION;
        public const MessageCode CODE_GUIDER_LIVEVIEW_LOCATION_SET = MessageCode.REQ_SET_LV_LOCATION;
        public const MessageCode CODE_SETTING_STATION = MessageCode.REQ_GET_STATION_NO;
        public const MessageCode CODE_SETTING_STATION_SET = MessageCode.REQ_SET_STATION_NO;
        public const MessageCode CODE_SETTING_STATION_BS = MessageCode.REQ_SET_STATION_BS;
        public const MessageCode CODE_SETTING_STATION_NAME = MessageCode.REQ_GET_STATION_NAME;
        public const MessageCode CODE_SETTING_STATION_NAME_SET = MessageCode.REQ_SET_STATION_NAME;
        public const MessageCode CODE_SETTING_STATION_DATA = MessageCode.REQ_GET_STATION_XYZ;
        public const MessageCode CODE_SETTING_STATION_DATA_SET = MessageCode.REQ_SET_STATION_XYZ;
        public const MessageCode CODE_SETTING_BS = MessageCode.REQ_GET_BACKSIGHT_NO;
        public const MessageCode CODE_SETTING_BS_SET = MessageCode.REQ_SET_BACKSIGHT_NO;
        public const MessageCode CODE_SETTING_BS_NAME = MessageCode.REQ_GET_BACKSIGHT_NAME;
        public const MessageCode CODE_SETTING_BS_NAME_SET = MessageCode.REQ_SET_BACKSIGHT_NAME;
        public const MessageCode CODE_SETTING_BS_DATA = MessageCode.REQ_GET_BACKSIGHT_XYZ;
        public const MessageCode CODE_SETTING_BS_DATA_SET = MessageCode.REQ_SET_BACKSIGHT_XYZ;
        public const MessageCode CODE_SETTING_STATION_HI = MessageCode.REQ_GET_STATION_HEIGHT;
        public const MessageCode CODE_SETTING_STATION_HI_SET = MessageCode.REQ_SET_STATION_HEIGHT;
        public const MessageCode CODE_SETTING_DIRECTION_ANGLE = MessageCode.REQ_GET_DIRECTION_ANGLE;
        public const MessageCode CODE_SETTING_DIRECTION_ANGLE_SET = MessageCode.REQ_SET_DIRECTION_ANGLE;

        // Vision
        public const MessageCode CODE_CROSSHAIR_WEIGHT = MessageCode.REQ_GET_CROSSHAIR_WEIGHT;
        public const MessageCode CODE_CROSSHAIR_WEIGHT_SET = MessageCode.REQ_SET_CROSSHAIR_WEIGHT;
        public const MessageCode CODE_CROSSHAIR_LENGTH = MessageCode.REQ_GET_CROSSHAIR_LENGTH;
        public const MessageCode CODE_CROSSHAIR_LENGTH_SET = MessageCode.REQ_SET_CROSSHAIR_LENGTH;
        public const MessageCode CODE_CROSSHAIR_SIZE = MessageCode.REQ_GET_CROSSHAIR_SIZE;
        public const MessageCode CODE_CROSSHAIR_SIZE_SET = MessageCode.REQ_SET_CROSSHAIR_SIZE;
        public const MessageCode CODE_VISION_CROSSHAIR_CENTERING = MessageCode.REQ_GET_IS_CENTERING;
        public const MessageCode CODE_VISION_CROSSHAIR_CENTERING_SET = MessageCode.REQ_SET_IS_CENTERING;
    }

    /// <summary>
    /// Connection codes of the tools palette.
    /// </summary>
    public static class Connection
    {
        public const MessageCode CODE_CONNECT_DEVICE = MessageCode.REQ_SET_CONNECT_DEVICE;
    }
}

namespace MessageDefine.Message.Vision
{
    /// <summary>
    /// Vision codes of the tools palette.
    /// </summary>
    public static class Codes
    {
        public const MessageCode CODE_STREAM_DATA = MessageCode.StreamData;
    }
}
