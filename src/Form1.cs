using System;
using System.IO;
using Microsoft.Office.Interop.Excel;
using DataTable = System.Data.DataTable;
using DataColumn = System.Data.DataColumn;
using Excel = Microsoft.Office.Interop.Excel;
using OpenExcel;
using System.Windows.Forms;
using System.Data;
using 读取EXCEL;
using System.ServiceModel;

namespace EXCEL转KML高级模式通用版本高尔夫
{
    public partial class Form1 : Form
    {
        private enum LineMode
        {
            clampToSeaFloor,
            relativeToGround,
            relativeToSeaFloor
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Processes one row per tick; RowCount - 1 excludes the grid's trailing new-row
            // placeholder, and reaching it stops the timer.
            if (r < dataGridView1.RowCount - 1)
            {
                // Only the start longitude is null-checked; the start latitude and both end
                // columns are dereferenced without a null check, so an empty cell there throws.
                if ((dataGridView1[LongitudeColumn, r].Value != null) &&(dataGridView1[LongitudeColumn, r].Value.ToString().Trim()!="")&& (dataGridView1[LatitudeColumn, r].Value.ToString().Trim()!=""))
                {
                    // Each coordinate is "lon,lat,height" and the two are space-separated; the
                    // same height from the numeric box is used for both ends, interpreted by the
                    // altitude mode chosen in the combo box.
                    kmldata = conplacemarkname + creatpointname(r) +"</name>" +
                                "<description></description><styleUrl>#lineshare</styleUrl>" +
                                "<LineString><tessellate>1</tessellate><altitudeMode>" + LineModecomboBox1.Text +
                                linemodend + dataGridView1[LongitudeColumn, r].Value.ToString() + "," + dataGridView1[LatitudeColumn, r].Value.ToString() + "," + LineHightNumbericUpdown.Value.ToString() + " " + dataGridView1[endLongitudeColumn, r].Value.ToString() + "," + dataGridView1[endLatitudeColumn, r].Value.ToString() + "," + LineHightNumbericUpdown.Value.ToString() + lineplaceend;

                    string shapemkl = cr.creatpointplacemark("", "", "", dataGridView1[LongitudeColumn, r].Value.ToString() + "," + dataGridView1[LatitudeColumn, r].Value.ToString() + "," + LineHightNumbericUpdown.Value.ToString())
                        + cr.creatpointplacemark("", "", "", dataGridView1[endLongitudeColumn, r].Value.ToString() + "," + dataGridView1[endLatitudeColumn, r].Value.ToString() + "," + LineHightNumbericUpdown.Value.ToString());

                    // The file is overwritten each tick, so only the current row's line and two
                    // end markers are shown.
                    File.WriteAllText("c:\\temp.kml", "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" +

                           "<kml xmlns=\"http://www.opengis.net/kml/2.2\" " +
                           "xmlns:gx=\"http://www.google.com/kml/ext/2.2\" " +
                           "xmlns:kml=\"http://www.opengis.net/kml/2.2\" " +
                           "xmlns:atom=\"http://www.w3.org/2005/Atom\">" +
                           "<Document>" +
                              "<name>KmlFile</name>" + shapemkl + kmldata +
                           "</Document>" +
                         "</kml>");

                    ge.OpenKmlFile("c:\\temp.kml", 1);

                    // Focus is the plain average of the ends, e.g. longitudes 120 and 122 give
                    // 121; this does not handle lines crossing the 180° meridian.
                    camera.FocusPointLongitude = (Double.Parse(dataGridView1[LongitudeColumn, r].Value.ToString()) + Double.Parse(dataGridView1[endLongitudeColumn, r].Value.ToString())) / 2;
                    camera.FocusPointLatitude = (Double.Parse(dataGridView1[LatitudeColumn, r].Value.ToString()) + Double.Parse(dataGridView1[endLatitudeColumn, r].Value.ToString())) / 2;

                    p1.Lng = Double.Parse(dataGridView1[LongitudeColumn, r].Value.ToString());
                    p1.Lat = Double.Parse(dataGridView1[LatitudeColumn, r].Value.ToString());

                    p2.Lng = Double.Parse(dataGridView1[endLongitudeColumn, r].Value.ToString());
                    p2.Lat = Double.Parse(dataGridView1[endLatitudeColumn, r].Value.ToString());

                    setcam();

                }

                // Advances even when the row was skipped, so blank rows cost one tick each.
                r = r + 1;
            }
            else
            {
                timer1.Enabled = false;
            }

        }
    }
}
