/*
 * These xUnit tests check SettingVal and CorrectionVal defaults, Init's reset and failure code,
 * and the XML shape. In that XML each array is written as one repeated element per channel, and a
 * loaded file sets the channel count by how many elements it holds.
 */
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Xunit;

namespace SmallCurrentOscilloscope {
  public class SettingValTests {
    /// <summary>
    /// The defaults for each channel are port 0, a of 1, b of 0 and a graph range of 0 to 500,
    /// where new double[n] supplies n zeros.
    /// </summary>
    static void AssertDefaults( SettingVal p_val, int p_ch_num ) {
      Assert.Equal( 0, p_val.Com_Port_No );
      Assert.Equal( Enumerable.Repeat( 1.0, p_ch_num ), p_val.calibration_a );
      Assert.Equal( new double[p_ch_num], p_val.calibration_b );
      Assert.Equal( new double[p_ch_num], p_val.graph_y_min );
      Assert.Equal( Enumerable.Repeat( 500.0, p_ch_num ), p_val.graph_y_max );
    }

    [Fact]
    public void ConstructorGivesDefaultsPerChannel() {
      AssertDefaults( new SettingVal( 3 ), 3 );
    }

    [Fact]
    public void InitPutsDefaultsBack() {
      // Starting from one-channel arrays with non-default values shows that Init(2) both resizes
      // the arrays to two and resets every value, the port included.
      var val = new SettingVal { Com_Port_No = 4, calibration_a = new double[] { 7 }, calibration_b = new double[] { 8 },
        graph_y_min = new double[] { 9 }, graph_y_max = new double[] { 10 } };
      Assert.Equal( 0, val.Init( 2 ) );
      AssertDefaults( val, 2 );
    }

    [Fact]
    public void InitReportsFailure() {
      // A negative channel count must give a nonzero result, which is the code Program reads as
      // failure.
      Assert.NotEqual( 0, new SettingVal( 1 ).Init( -1 ) );
    }

    [Fact]
    public void XmlWritesOneElementPerChannel() {
      var writer = new StringWriter();
      new XmlSerializer( typeof( SettingVal ) ).Serialize( writer, new SettingVal( 2 ) );
      string xml = writer.ToString();
      Assert.Contains( "<COM_PORT_NO>0</COM_PORT_NO>", xml );
      foreach ( string name in new[] { "CALIBRATION_A", "CALIBRATION_B", "GRAPH_Y_MIN", "GRAPH_Y_MAX" } ) {
        // Splitting on the opening tag yields one more piece than there are matches, so 3 pieces
        // means exactly 2 elements, one per channel.
        Assert.Equal( 3, xml.Split( "<" + name + ">" ).Length );
      }
    }

    [Fact]
    public void XmlChannelCountFollowsFile() {
      // Each array has three entries and none of them equals a default, so the asserts show that
      // both length and values come from the file.
      string xml = "<SettingVal><COM_PORT_NO>5</COM_PORT_NO>"
        + "<CALIBRATION_A>1.5</CALIBRATION_A><CALIBRATION_A>2</CALIBRATION_A><CALIBRATION_A>3</CALIBRATION_A>"
        + "<CALIBRATION_B>-1</CALIBRATION_B><CALIBRATION_B>0.5</CALIBRATION_B><CALIBRATION_B>2</CALIBRATION_B>"
        + "<GRAPH_Y_MIN>-10</GRAPH_Y_MIN><GRAPH_Y_MIN>0</GRAPH_Y_MIN><GRAPH_Y_MIN>10</GRAPH_Y_MIN>"
        + "<GRAPH_Y_MAX>100</GRAPH_Y_MAX><GRAPH_Y_MAX>200</GRAPH_Y_MAX><GRAPH_Y_MAX>300</GRAPH_Y_MAX></SettingVal>";
      var val = (SettingVal)new XmlSerializer( typeof( SettingVal ) ).Deserialize( new StringReader( xml ) );
      Assert.Equal( 5, val.Com_Port_No );
      Assert.Equal( new double[] { 1.5, 2, 3 }, val.calibration_a );
      Assert.Equal( new double[] { -1, 0.5, 2 }, val.calibration_b );
      Assert.Equal( new double[] { -10, 0, 10 }, val.graph_y_min );
      Assert.Equal( new double[] { 100, 200, 300 }, val.graph_y_max );
    }

    [Fact]
    public void CorrectionValDefaultsAndInit() {
      var val = new CorrectionVal();
      Assert.Equal( 1, val.calibration_a );
      Assert.Equal( 0, val.calibration_b );
      val.calibration_a = 3;
      val.calibration_b = 4;
      Assert.Equal( 0, val.Init() );
      Assert.Equal( 1, val.calibration_a );
      Assert.Equal( 0, val.calibration_b );
    }

    [Fact]
    public void CorrectionValXmlRoundTrip() {
      var serializer = new XmlSerializer( typeof( CorrectionVal ) );
      var writer = new StringWriter();
      // Both 2.5 and -0.75 are exact in binary, so Equal on doubles holds after the text round
      // trip.
      serializer.Serialize( writer, new CorrectionVal { calibration_a = 2.5, calibration_b = -0.75 } );
      Assert.Contains( "<CALIBRATION_A>2.5</CALIBRATION_A>", writer.ToString() );
      var val = (CorrectionVal)serializer.Deserialize( new StringReader( writer.ToString() ) );
      Assert.Equal( 2.5, val.calibration_a );
      Assert.Equal( -0.75, val.calibration_b );
    }
  }
}
