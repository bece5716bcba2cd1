/*
 * Holds shared compile-time values: per-channel calibration and graph-range defaults, measurement
 * frame sizes and marker bytes, and the settings XML file name.
 */
namespace SmallCurrentOscilloscope {
  static class Constants {
    public const double CALIBRATION_A_DEFAULT = 1;
    public const double CALIBRATION_B_DEFAULT = 0;
    public const double GRAPH_Y_MAX_DEFAULT = 500;
    public const double GRAPH_Y_MIN_DEFAULT = 0;
    /// <summary>
    /// This evaluates to 2000 * 2 * 3 = 12000. A const may use MEASURE_DATA_NUM even though it is
    /// declared below.
    /// </summary>
    public const int MEASURE_DATA_BUFF_SIZE = MEASURE_DATA_NUM * 2 * 3;
    public const int MEASURE_RCV_DATA_HEADER_SIZE = 2;
    public const int MEASURE_RCV_DATA_FOOTER_SIZE = 1;
    public const int MEASURE_DATA_NUM = 2000;
    public const byte MEASUREMENT_HEADER1 = 0x53; // 'S'
    public const byte MEASUREMENT_HEADER2 = 0x4D; // 'M'
    public const byte MEASUREMENT_FOOTER1 = 0x45; // 'E'
    public const string INIT_FILE_NAME = "MicroAmpereOscilloscope_init_setting.xml";
  }
}
