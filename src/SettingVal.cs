/*
 * Defines XML-serializable settings records. SettingVal holds a COM port number plus per-channel
 * arrays of calibration coefficients and graph Y limits. Each array is sized by a channel count
 * and filled with the Constants defaults, either at construction or by Init. CorrectionVal holds
 * one coefficient pair with the same defaults.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace SmallCurrentOscilloscope {
  [Serializable]
  public class SettingVal {
    /// <summary>
    /// XmlElement sets the element name the XmlSerializer uses when reading or writing this field.
    /// </summary>
    [System.Xml.Serialization.XmlElement("COM_PORT_NO")]
    public int Com_Port_No;

    /// <summary>
    /// On an array, XmlElement writes one CALIBRATION_A element per channel, with no wrapping
    /// element.
    /// </summary>
    [System.Xml.Serialization.XmlElement("CALIBRATION_A")]
    public double[] calibration_a;

    [System.Xml.Serialization.XmlElement("CALIBRATION_B")]
    public double[] calibration_b;

    [System.Xml.Serialization.XmlElement("GRAPH_Y_MIN")]
    public double[] graph_y_min;

    [System.Xml.Serialization.XmlElement("GRAPH_Y_MAX")]
    public double[] graph_y_max;

    // コンストラクタ
    public SettingVal() {
    }

    /// <summary>
    /// Allocates every array with p_ch_num entries, the same as Init but with no return code. With
    /// 0 the arrays are empty and the loop does nothing.
    /// </summary>
    public SettingVal( int p_ch_num ) {
      try {
        // COMポート番号
        Com_Port_No = 0;

        // 校正用係数
        calibration_a = new double[p_ch_num];
        calibration_b = new double[p_ch_num];

        // グラフ表示レンジ
        graph_y_min = new double[p_ch_num];
        graph_y_max = new double[p_ch_num];

        // For example, p_ch_num = 2 gives calibration_a {1, 1}, calibration_b {0, 0}, graph_y_min
        // {0, 0} and graph_y_max {500, 500}.
        for ( int i = 0; i < p_ch_num; i++ ) {
          calibration_a[i] = Constants.CALIBRATION_A_DEFAULT;
          calibration_b[i] = Constants.CALIBRATION_B_DEFAULT;
          graph_y_min[i] = Constants.GRAPH_Y_MIN_DEFAULT;
          graph_y_max[i] = Constants.GRAPH_Y_MAX_DEFAULT;
        }

      } catch ( Exception ex ) {
      }
    }

    /// <summary>
    /// 初期化
    /// </summary>
    public int Init( int p_ch_num ) {
      // Returns 0 on success and -1 if any step throws. The earlier arrays are replaced by new
      // ones, not resized.
      int ret_cd = 0;

      try {
        // COMポート番号
        Com_Port_No = 0;

        // 校正用係数
        calibration_a = new double[p_ch_num];
        calibration_b = new double[p_ch_num];

        // グラフ表示レンジ
        graph_y_min = new double[p_ch_num];
        graph_y_max = new double[p_ch_num];

        for ( int i = 0; i < p_ch_num; i++ ) {
          calibration_a[i] = Constants.CALIBRATION_A_DEFAULT;
          calibration_b[i] = Constants.CALIBRATION_B_DEFAULT;
          graph_y_min[i] = Constants.GRAPH_Y_MIN_DEFAULT;
          graph_y_max[i] = Constants.GRAPH_Y_MAX_DEFAULT;
        }

      } catch ( Exception ex ) {
        ret_cd = -1;
      }
      return ( ret_cd );
    }

    // 解放
    public int Dispose() {
      // Holds no resources, so it only reports 0.
      int ret_cd = 0;
      return ( ret_cd );
    }
  }

  /// <summary>
  /// Holds a single calibration pair instead of per-channel arrays, so CALIBRATION_A and
  /// CALIBRATION_B serialize as scalar elements.
  /// </summary>
  [Serializable]
  public class CorrectionVal {
    [System.Xml.Serialization.XmlElement("CALIBRATION_A")]
    public double calibration_a;

    [System.Xml.Serialization.XmlElement("CALIBRATION_B")]
    public double calibration_b;

    // コンストラクタ
    public CorrectionVal() {
      try {
        // 校正用係数
        calibration_a = Constants.CALIBRATION_A_DEFAULT;
        calibration_b = Constants.CALIBRATION_B_DEFAULT;
      } catch ( Exception ex ) {
      }
    }

    /// <summary>
    /// 初期化
    /// </summary>
    public int Init() {
      int ret_cd = 0;

      // Resets both coefficients to 1 and 0. ret_cd stays 0 in every case.
      try {
        // 校正用係数
        calibration_a = Constants.CALIBRATION_A_DEFAULT;
        calibration_b = Constants.CALIBRATION_B_DEFAULT;
      } catch ( Exception ex ) {
      }
      return ( ret_cd );
    }

    // 解放
    public int Dispose() {
      int ret_cd = 0;
      return ( ret_cd );
    }
  }
}
