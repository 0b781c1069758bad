/*
 * Runs Form1 by reflection: fills its grid, presses start, then fires three timer ticks by hand,
 * checking the KML written to c:\temp.kml, the copy loaded into the Earth object and its camera.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using EXCEL转KML高级模式通用版本高尔夫;
using Xunit;

public class Form1Tests
{
    [Fact]
    public void TimerPlaysGridRowByRow()
    {
        var f = new Form1();
        Func<string, object> get = n => typeof(Form1).GetField(n, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        Action<string> call = n => typeof(Form1).GetMethod(n, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, null });
        var grid = (DataGridView)get("dataGridView1");
        // Columns are start longitude, start latitude, end longitude, end latitude, per the
        // assertions.
        grid.Rows.Add("120", "30", "122", "30");
        // A row lacking its third cell; the next tick must leave the file unchanged.
        grid.Rows.Add("1", "2", null, "3");
        ((NumericUpDown)get("LineHightNumbericUpdown")).Value = 50;
        ((ComboBox)get("LineModecomboBox1")).SelectedIndex = 0;
        var timer = (Timer)get("timer1");
        call("button1_Click");
        Assert.True(timer.Enabled);
        call("timer1_Tick");
        string kml = File.ReadAllText("c:\\temp.kml");
        Assert.Contains("<Point><coordinates>120,30,50<", kml);
        Assert.Contains("<Point><coordinates>122,30,50<", kml);
        Assert.Contains("<name>1</name>", kml);
        // Mode index 0 gives clampToSeaFloor; altitude 50 comes from the numeric box.
        Assert.Contains("<altitudeMode>clampToSeaFloor</altitudeMode><coordinates>120,30,50 122,30,50</coordinates></LineString>", kml);
        var ge = (EARTHLib.ApplicationGE)get("ge");
        var camera = ge.GetCamera(1);
        Assert.Equal(kml, ge.KmlText);
        // Focus is the midpoint: (120+122)/2 = 121, (30+30)/2 = 30.
        Assert.Equal(121, camera.FocusPointLongitude);
        Assert.Equal(30, camera.FocusPointLatitude);
        Assert.InRange(camera.Range, 385185, 385186);
        call("timer1_Tick");
        Assert.Equal(kml, File.ReadAllText("c:\\temp.kml"));
        call("timer1_Tick");
        Assert.False(timer.Enabled);
    }
}
