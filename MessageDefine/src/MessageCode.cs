/*
 * Assigns a fixed numeric code to each request (REQ_) and event (EVE_) name in one long-backed
 * enum. Requests fill the 0x0A, 0x0C and 0x0D high bytes and a later 0x0E run, while events run
 * 0x0D3F–0x0D52 and are followed by 0x0D53 and 0x0D54. A block near the end gives second names to
 * existing events, so some values carry two names. Because the underlying type is long,
 * Enum.IsDefined must be passed a long or a MessageCode, since an int argument throws
 * ArgumentException.
 */
namespace MessageDefine
{
    /// <summary>
    /// The underlying type is long, so a code stored or compared as a 32-bit int must be widened
    /// first. Every value is explicit, so reordering members or inserting new ones does not
    /// renumber the others.
    /// </summary>
    public enum MessageCode : long
    {
        // Health
        REQ_START_COMMUNICATION = 0x0A01,
        /// <summary>
        /// Health requests occupy 0x0A01–0x0A06. Instrument requests start at 0x0C00, configuration
        /// and events at 0x0D00, so a new code should go into the free part of its own block.
        /// </summary>
        REQ_STOP_COMMUNICATION = 0x0A02,
        /// <summary>
        /// The matching event, EVE_STARTUP_COMPLETE, has its own value, 0x0D3F, distinct from this
        /// request's 0x0A03 (2561 + 2).
        /// </summary>
        REQ_GET_IS_STARTUP_COMPLETE = 0x0A03,
        REQ_GET_IS_HIDE = 0x0A04,
        REQ_ACTIVATE = 0x0A05,
        /// <summary>
        /// This is the last health code; 0x0A07 up to 0x0BFF is unused, including every value with
        /// high byte 0x0B.
        /// </summary>
        REQ_SYSTEM_SHUTDOWN = 0x0A06,

        // Tracking Camera
        REQ_START_TRACKING = 0x0C00,
        REQ_STOP_TRACKING = 0x0C01,
        REQ_GET_SENSOR_IS_TRACKING = 0x0C02,
        REQ_START_MEASUREMENT = 0x0C03,
        REQ_CANCEL_MEASUREMENT = 0x0C04,
        REQ_GET_SENSOR_IS_MEASURING = 0x0C05,
        REQ_CHANGE_FOCUS_TO_AUTO = 0x0C06,
        REQ_CHANGE_FOCUS_TO_MANUAL = 0x0C07,
        REQ_SET_FOCUS_DISTANCE = 0x0C08,
        REQ_GET_SENSOR_IS_ENABLE_FOCUS = 0x0C09,
        REQ_SET_PRISM_TARGET_AL_ON = 0x0C0A,
        REQ_SET_PRISM_TARGET_AL_OFF = 0x0C0B,
        REQ_SET_DIRECT_REFLEX_TARGET = 0x0C0C,
        REQ_START_SEARCH = 0x0C0D,
        REQ_CANCEL_SEARCH = 0x0C0E,
        REQ_GET_SENSOR_IS_PRISM = 0x0C0F,
        REQ_GET_SENSOR_IS_AL_ON = 0x0C10,

        // Motor Control
        REQ_CHANGE_FACE = 0x0C11,
        REQ_GET_SENSOR_IS_FLIPPED = 0x0C12,
        REQ_TURN_HORIZONTAL = 0x0C13,
        REQ_TURN_VERTICAL = 0x0C14,
        REQ_TURN_ANGLES = 0x0C15,
        REQ_TURN_PIXEL = 0x0C16,
        REQ_GET_SENSOR_SERVO_TURN_STATE = 0x0C17,
        REQ_START_JOYSTICK_UP = 0x0C18,
        REQ_START_JOYSTICK_DOWN = 0x0C19,
        REQ_START_JOYSTICK_RIGHT = 0x0C1A,
        REQ_START_JOYSTICK_LEFT = 0x0C1B,
        REQ_STOP_JOYSTICK = 0x0C1C,
        REQ_GET_SENSOR_JOYSTICK_MAXIMUM_SPEED = 0x0C1D,
        REQ_GET_SENSOR_JOYSTICK_TURNING_STATE = 0x0C1E,
        REQ_SET_HORIZONTAL_ANGLE = 0x0C1F,

        // Target Tracking
        REQ_SET_TARGET_FOLLOW_TIME = 0x0C20,

        // Lighting
        REQ_SET_LIGHT_ON = 0x0C21,
        REQ_SET_LIGHT_OFF = 0x0C22,
        REQ_SET_LIGHT_FLASH = 0x0C23,
        REQ_GET_SENSOR_IS_LIGHT_ON = 0x0C24,
        REQ_GET_SENSOR_IS_LIGHT_FLASH = 0x0C25,

        // Power
        REQ_GET_SENSOR_IS_EXTERNAL_BATTERY = 0x0C26,
        /// <summary>
        /// The name is one identifier with no space before "="; renaming it changes every reference
        /// to it.
        /// </summary>
        REQ_GET_SENSOR_INTERNAL_BATTERY_LEVEL= 0x0C27,

        // Device
        REQ_GET_SENSOR_SENSOR_NAME = 0x0C28,
        REQ_GET_SENSOR_MODEL_NAME = 0x0C29,
        REQ_GET_SENSOR_SERIAL_NUMBER = 0x0C2A,
        REQ_GET_SENSOR_FIRMWARE_NUMBER = 0x0C2B,
        REQ_GET_SENSOR_PRESSURE = 0x0C2C,

        // Image Capturing
        REQ_START_DEFAULT_VISION = 0x0C2D,
        REQ_START_PLUMMET_VISION = 0x0C2E,
        REQ_START_STREAM = 0x0C2F,
        REQ_STOP_STREAM = 0x0C30,
        REQ_CHANGE_ZOOM = 0x0C31,
        REQ_CHANGE_BRIGHTNESS = 0x0C32,
        REQ_CHANGE_SHARPNESS = 0x0C33,
        REQ_CHANGE_WHITE_BALANCE = 0x0C34,
        REQ_GET_SENSOR_ZOOM_LEVEL = 0x0C35,
        REQ_GET_SENSOR_BRIGHTNESS = 0x0C36,
        REQ_GET_SENSOR_SHARPNESS = 0x0C37,
        REQ_GET_SENSOR_WHITE_BALANCE = 0x0C38,
        REQ_GET_SENSOR_MAXIMUM_ZOOM = 0x0C39,
        REQ_GET_SENSOR_MINIMUM_ZOOM = 0x0C3A,
        /// <summary>
        /// Getters and setters in the 0x0C block are not adjacent; this getter at 0x0C3B pairs with
        /// REQ_SET_FOCUS_DISTANCE at 0x0C08.
        /// </summary>
        REQ_GET_SENSOR_FOCUS_DISTANCE = 0x0C3B,
        REQ_GET_SENSOR_VISION_HFOV = 0x0C3C,
        REQ_GET_SENSOR_VISION_VFOV = 0x0C3D,

        // Tilt Sensor
        REQ_ENABLE_COMPENSATOR = 0x0C3E,
        REQ_DISABLE_COMPENSATOR = 0x0C3F,
        REQ_GET_SENSOR_IS_ENABLED_COMPENSATOR = 0x0C40,
        REQ_GET_SENSOR_CURRENT_TILT_STATE = 0x0C41,

        // Wireless Connection
        REQ_CONNECT = 0x0C42,
        REQ_CABLE_CONNECT = 0x0C43,
        REQ_CANCEL_CONNECT = 0x0C44,
        REQ_DISCONNECT = 0x0C45,
        REQ_GET_SENSOR_CAN_CABLE_CONNECT = 0x0C46,
        REQ_SEARCH_NETWORK = 0x0C47,
        REQ_GET_SENSOR_IS_CONNECTING = 0x0C48,
        REQ_GET_SENSOR_IS_CONNECTED = 0x0C49,
        REQ_GET_SENSOR_CONNECTION_STATE = 0x0C4A,

        // Other
        REQ_ENABLE_TILT_VALUE = 0x0C4B,
        REQ_ENABLE_IDLE_ANGLES = 0x0C4C,

        /// <summary>
        /// This lone request takes 0x0D00 (3328), so the configuration codes start at 0x0D01.
        /// </summary>
        REQ_SET_CONNECT_DEVICE = 0x0D00,

        // Configuration
        REQ_GET_IS_TRACKING = 0x0D01,
        REQ_SET_IS_TRACKING = 0x0D02,
        REQ_GET_IS_PRISM = 0x0D03,
        REQ_GET_AUTO_LOCK_STATE = 0x0D04,
        /// <summary>
        /// From here through 0x0D3E, each setting takes two adjacent values with GET odd and SET
        /// even, e.g. 0x0D05/0x0D06. The two codes above it are both GETs, which breaks the pattern
        /// before this point.
        /// </summary>
        REQ_GET_SEARCH_ANGLES = 0x0D05,
        REQ_SET_SEARCH_ANGLES = 0x0D06,
        REQ_GET_PRISM_TYPE = 0x0D07,
        REQ_SET_PRISM_TYPE = 0x0D08,
        REQ_GET_PRISM_CONST = 0x0D09,
        REQ_SET_PRISM_CONST = 0x0D0A,
        REQ_GET_NON_PRISM_CONST = 0x0D0B,
        REQ_SET_NON_PRISM_CONST = 0x0D0C,
        REQ_GET_NON_PRISM_STD_DEV = 0x0D0D,
        REQ_SET_NON_PRISM_STD_DEV = 0x0D0E,
        REQ_GET_VERTICAL_OFFSET = 0x0D0F,
        REQ_SET_VERTICAL_OFFSET = 0x0D10,
        REQ_GET_MINIMUM_ANGLE_SECOND = 0x0D11,
        REQ_SET_MINIMUM_ANGLE_SECOND = 0x0D12,
        REQ_GET_LOST_TARGET_FOLLOW_TIME = 0x0D13,
        REQ_SET_LOST_TARGET_FOLLOW_TIME = 0x0D14,
        REQ_GET_AUTO_SEARCH = 0x0D15,
        REQ_SET_AUTO_SEARCH = 0x0D16,
        REQ_GET_PRESSURE = 0x0D17,
        REQ_SET_PRESSURE = 0x0D18,
        REQ_GET_TEMPERATURE = 0x0D19,
        REQ_SET_TEMPERATURE = 0x0D1A,
        REQ_GET_ENABLE_WEATHER = 0x0D1B,
        REQ_SET_ENABLE_WEATHER = 0x0D1C,
        REQ_GET_MEAS_CNT = 0x0D1D,
        REQ_SET_MEAS_CNT = 0x0D1E,
        REQ_GET_JOYSTICK_SPEED = 0x0D1F,
        REQ_SET_JOYSTICK_SPEED = 0x0D20,
        REQ_GET_NP_MAXIMUM_RANGE = 0x0D21,
        REQ_SET_NP_MAXIMUM_RANGE = 0x0D22,
        REQ_GET_NP_MINIMUM_RANGE = 0x0D23,
        REQ_SET_NP_MINIMUM_RANGE = 0x0D24,
        REQ_GET_LV_LOCATION = 0x0D25,
        REQ_SET_LV_LOCATION = 0x0D26,
        REQ_GET_STATION_NO = 0x0D27,
        REQ_SET_STATION_NO = 0x0D28,
        REQ_GET_STATION_NAME = 0x0D29,
        REQ_SET_STATION_NAME = 0x0D2A,
        REQ_GET_STATION_XYZ = 0x0D2B,
        REQ_SET_STATION_XYZ = 0x0D2C,
        REQ_GET_BACKSIGHT_NO = 0x0D2D,
        REQ_SET_BACKSIGHT_NO = 0x0D2E,
        REQ_GET_BACKSIGHT_NAME = 0x0D2F,
        REQ_SET_BACKSIGHT_NAME = 0x0D30,
        REQ_GET_BACKSIGHT_XYZ = 0x0D31,
        REQ_SET_BACKSIGHT_XYZ = 0x0D32,
        REQ_GET_STATION_HEIGHT = 0x0D33,
        REQ_SET_STATION_HEIGHT = 0x0D34,
        REQ_GET_DIRECTION_ANGLE = 0x0D35,
        REQ_SET_DIRECTION_ANGLE = 0x0D36,

        // Image Processing
        REQ_GET_CROSSHAIR_WEIGHT = 0x0D37,
        REQ_SET_CROSSHAIR_WEIGHT = 0x0D38,
        REQ_GET_CROSSHAIR_LENGTH = 0x0D39,
        REQ_SET_CROSSHAIR_LENGTH = 0x0D3A,
        REQ_GET_CROSSHAIR_SIZE = 0x0D3B,
        REQ_SET_CROSSHAIR_SIZE = 0x0D3C,
        REQ_GET_IS_CENTERING = 0x0D3D,
        REQ_SET_IS_CENTERING = 0x0D3E,

        // Event - Device
        EVE_STARTUP_COMPLETE = 0x0D3F,
        EVE_IDLE_ANGLES = 0x0D40,
        EVE_DISCONNECTED = 0x0D41,

        EVE_LIGHT_CHANGED = 0x0D42,

        // Measurement
        EVE_MEASURE_DATA = 0x0D43,
        EVE_MEASURE_FAILED = 0x0D44,

        // Motor Control
        EVE_TURN_END = 0x0D45,
        EVE_FACE_END = 0x0D46,

        EVE_BATTERY_LOW = 0x0D47,

        // Target Tracking
        EVE_SEARCH_CANCELED = 0x0D48,
        EVE_SEARCH_FAILED = 0x0D49,

        // Tilt Value
        EVE_TILT_RANGE_OK = 0x0D4A,
        EVE_TILT_RANGE_OVER = 0x0D4B,

        /// <summary>
        /// EVE_TILT_STATE and EVE_TILT_VALUE follow the range events without a heading;
        /// DEBUG_TILT_CHANGED below shares 0x0D4D.
        /// </summary>
        EVE_TILT_STATE = 0x0D4C,
        EVE_TILT_VALUE = 0x0D4D,

        /// <summary>
        /// This event is the one whose payload has the shape of VisionStreamData.
        /// </summary>
        EVE_VISION_STREAM = 0x0D4E,

        EVE_TARGET_CHANGED = 0x0D4F,
        EVE_TARGET_AL_CHANGED = 0x0D50,
        EVE_TARGET_AL_LOCKED = 0x0D51,
        EVE_TARGET_AL_UNLOCKED = 0x0D52,

        /// <summary>
        /// 0x0EFF lies well above the last event, 0x0D52, leaving 0x0D53–0x0EFE free for further
        /// events below it.
        /// </summary>
        EVE_FINISH = 0x0EFF,

        // Names the program's managers send under; each is the event above that it reports.
        StreamData = EVE_VISION_STREAM,
        MC_S_SENSOR_3D_SUB_SENSOR_MEASURE_RESULT = EVE_MEASURE_DATA,
        MC_S_SENSOR_3D_SUB_SENSOR_MEASURE_FAIL = EVE_MEASURE_FAILED,
        MC_EVT_ANGLE_UPDATE = EVE_IDLE_ANGLES,
        MC_EVT_LIGHT_SWITCH_UPDATE = EVE_LIGHT_CHANGED,
        DEBUG_TILT_CHANGED = EVE_TILT_VALUE,
        WARNING_TARGET_SEACH_FAILED = EVE_SEARCH_FAILED,
        INFO_TARGET_SEARCH_CANCELED = EVE_SEARCH_CANCELED,
        /// <summary>
        /// INFO_TARGET_TRACKING maps to EVE_TARGET_AL_CHANGED, not to a tracking request.
        /// </summary>
        INFO_TARGET_TRACKING = EVE_TARGET_AL_CHANGED,
        INFO_TARGET_LOCKED = EVE_TARGET_AL_LOCKED,
        WARNING_TARGET_UNLOCKED = EVE_TARGET_AL_UNLOCKED,
        INFO_TARGET_CHANGED = EVE_TARGET_CHANGED,
        SSI_EDM_TURNTO_FINISHED = EVE_TURN_END,
        SSI_EDM_CHANGE_FACE_FINISHED = EVE_FACE_END,
        /// <summary>
        /// This alias carries the battery-low event value, 0x0D47.
        /// </summary>
        DeviceIdBATTERY = EVE_BATTERY_LOW,
        /// <summary>
        /// The two tilt-range aliases map to 0x0D4A and 0x0D4B in the same order as their events.
        /// </summary>
        c_MessageSetupImprove_TiltInRange = EVE_TILT_RANGE_OK,
        c_MessageSetupImprove_TiltOver = EVE_TILT_RANGE_OVER,
        // Events with no code above, in the free block after EVE_TARGET_AL_UNLOCKED.
        LOCAL_SENSOR_PROFILE_CHANGED = 0x0D53,
        /// <summary>
        /// The next unused value in this run is 0x0D55.
        /// </summary>
        R麯COWORD_TREE_POSITION = 0x0D54,

        // Connection settings read through the tools palette (Message.Tools), after the events.
        REQ_GET_CURRENT_CONNECTION_SOURCE = 0x0E00,
        /// <summary>
        /// This is a separate value, 0x0E01, and not an alias of the code above it.
        /// </summary>
        REQ_GET_CURRENT_CONNECTION_SOURCE2 = 0x0E01,
        REQ_GET_MANUFACTURER = 0x0E02,
        REQ_GET_DEVICE_MODEL = 0x0E03,
        REQ_GET_DEVICE_NAME = 0x0E04,
        REQ_GET_INTERFACE = 0x0E05,
        REQ_GET_SERIAL_PORT = 0x0E06,
        REQ_GET_BAUD_RATE = 0x0E07,
        REQ_GET_PARITY = 0x0E08,
        REQ_GET_STOP_BITS = 0x0E09,
        REQ_GET_DATA_BITS = 0x0E0A,
        REQ_GET_FLOW_CONTROL = 0x0E0B,
        REQ_GET_IP_TYPE = 0x0E0C,
        REQ_GET_IP_ADDRESS = 0x0E0D,
        REQ_GET_TCP_PORT = 0x0E0E,
        REQ_GET_TERM_CH = 0x0E0F,
        REQ_GET_BT_PAIRING_CORD = 0x0E10,
        REQ_GET_BT_DEVICE_SEARCH = 0x0E11,
        REQ_GET_BT_DEVICE_NAME = 0x0E12,
        /// <summary>
        /// This one and REQ_SET_STATION_BS are the only codes in the 0x0E run whose names do not
        /// start with REQ_GET_. REQ_SEARCH_DEVICE sits next to REQ_GET_DEVICE_LIST at 0x0E14.
        /// </summary>
        REQ_SEARCH_DEVICE = 0x0E13,
        REQ_GET_DEVICE_LIST = 0x0E14,
        /// <summary>
        /// This station setter is separate from the station codes at 0x0D27–0x0D32 and is the last
        /// value before the free span below 0x0EFF.
        /// </summary>
        REQ_SET_STATION_BS = 0x0E15,
    }
}
