/*
 * Loads settings from the XML file named by the first argument. When that file is absent, it
 * builds defaults for the channel count given in the second argument and saves them to that path.
 * Either way it then prints the COM port and each channel's calibration pair and graph range.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace SmallCurrentOscilloscope {
  // Plays the caller's part: loads the settings file, or makes and saves one with defaults.
  static class Program {
    static int Main( string[] args ) {
      XmlSerializer serializer = new XmlSerializer( typeof( SettingVal ) );
      SettingVal setting_val;

      if ( File.Exists( args[0] ) ) {
        using ( StreamReader reader = new StreamReader( args[0] ) ) {
          setting_val = (SettingVal)serializer.Deserialize( reader );
        }
      } else {
        setting_val = new SettingVal();
        // A nonzero result from Init means failure, and in that case no file is written.
        if ( setting_val.Init( int.Parse( args[1] ) ) != 0 ) {
          Console.Error.WriteLine( "error: cannot initialize settings for " + args[1] + " channels" );
          return ( 1 );
        }
        using ( StreamWriter writer = new StreamWriter( args[0] ) ) {
          serializer.Serialize( writer, setting_val );
        }
      }

      Console.WriteLine( "COM port: " + setting_val.Com_Port_No );
      for ( int i = 0; i < setting_val.calibration_a.Length; i++ ) {
        Console.WriteLine( "CH" + ( i + 1 ) + ": a=" + setting_val.calibration_a[i] + " b=" + setting_val.calibration_b[i]
          + " y=" + setting_val.graph_y_min[i] + " to " + setting_val.graph_y_max[i] );
      }
      return ( 0 );
    }
  }
}
