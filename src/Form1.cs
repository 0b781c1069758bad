/*
 * Steps through a grid of start and end longitude/latitude rows, one row per timer tick, and shows
 * each row in the Earth application. button1 resets the shared row counter r and starts the timer.
 * Each tick builds a KML document holding a line and two end points for the current row,
 * overwrites a fixed temp file with it and opens that file. It then fills p1 and p2 and calls
 * setcam, which reads them, so the points must be set first. The timer switches itself off after
 * the last data row.
 */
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
using EARTHLib;

namespace EXCEL转KML高级模式通用版本高尔夫
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// These names are written verbatim into the KML altitudeMode element through the combo box
        /// text.
        /// </summary>
        private enum LineMode
        {
            clampToSeaFloor,
            relativeToGround,
            relativeToSeaFloor
        }

        public Form1()
        {
            InitializeComponent();
            foreach (string c in new[] { "起点经度", "起点纬度", "终点经度", "终点纬度" })
            {
                dataGridView1.Columns.Add(c, c);
            }
            LineModecomboBox1.Items.AddRange(Enum.GetNames(typeof(LineMode)));
            // Index 1 makes relativeToGround the default mode.
            LineModecomboBox1.SelectedIndex = 1;
            // The camera is fetched once and then changed and sent back on every tick.
            camera = ge.GetCamera(1);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Resetting r lets a later click replay the grid from its first row.
            r = 0;
            timer1.Enabled = true;
        }

        private struct PointLatLng
        {
            public double Lng, Lat;
        }

        int r;
        string kmldata;
        /// <summary>
        /// These indices follow the order in which the constructor adds the four columns.
        /// </summary>
        int LongitudeColumn = 0, LatitudeColumn = 1, endLongitudeColumn = 2, endLatitudeColumn = 3;
        const string conplacemarkname = "<Placemark><name>";
        const string linemodend = "</altitudeMode><coordinates>";
        const string lineplaceend = "</coordinates></LineString></Placemark>";
        creatkml cr = new creatkml();
        ApplicationGE ge = new ApplicationGE();
        CameraInfoGE camera;
        PointLatLng p1, p2;

        private string creatpointname(int r)
        {
            // Placemark names are one-based, so row 0 is named "1".
            return (r + 1).ToString();
        }

        private void setcam()
        {
            double rad = Math.PI / 180;
            // Haversine term for the great-circle distance between p1 and p2, in radians.
            double a = Math.Pow(Math.Sin((p2.Lat - p1.Lat) * rad / 2), 2) + Math.Cos(p1.Lat * rad) * Math.Cos(p2.Lat * rad) * Math.Pow(Math.Sin((p2.Lng - p1.Lng) * rad / 2), 2);
            // 2·6371000·asin(√a) is the distance in metres, and the extra 2 doubles it. For
            // example, endpoints 0.01° of latitude apart are about 1112 m apart, giving a range of
            // about 2224 m.
            camera.Range = 2 * 2 * 6371000 * Math.Asin(Math.Sqrt(a));
            ge.SetCamera(camera, 1);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // RowCount - 1 leaves out the grid's last row, which is the blank entry row when
            // adding rows is allowed.
            if (r < dataGridView1.RowCount - 1)
            {
                // A row is skipped unless all four cells are filled.
                if ((Convert.ToString(dataGridView1[LongitudeColumn, r].Value).Trim()!="") && (Convert.ToString(dataGridView1[LatitudeColumn, r].Value).Trim()!="") && (Convert.ToString(dataGridView1[endLongitudeColumn, r].Value).Trim()!="") && (Convert.ToString(dataGridView1[endLatitudeColumn, r].Value).Trim()!=""))
                {
                    // Each coordinate is written as "lng,lat,height", with the start and end
                    // separated by a space. Both ends take the same height from the numeric box.
                    // Cell text is inserted unconverted.
                    kmldata = conplacemarkname + creatpointname(r) +"</name>" +
                                "<description></description><styleUrl>#lineshare</styleUrl>" +
                                "<LineString><tessellate>1</tessellate><altitudeMode>" + LineModecomboBox1.Text +
                                linemodend + dataGridView1[LongitudeColumn, r].Value.ToString() + "," + dataGridView1[LatitudeColumn, r].Value.ToString() + "," + LineHightNumbericUpdown.Value.ToString() + " " + dataGridView1[endLongitudeColumn, r].Value.ToString() + "," + dataGridView1[endLatitudeColumn, r].Value.ToString() + "," + LineHightNumbericUpdown.Value.ToString() + lineplaceend;

                    // Both point placemarks get empty strings for their first three arguments.
                    string shapemkl = cr.creatpointplacemark("", "", "", dataGridView1[LongitudeColumn, r].Value.ToString() + "," + dataGridView1[LatitudeColumn, r].Value.ToString() + "," + LineHightNumbericUpdown.Value.ToString())
                        + cr.creatpointplacemark("", "", "", dataGridView1[endLongitudeColumn, r].Value.ToString() + "," + dataGridView1[endLatitudeColumn, r].Value.ToString() + "," + LineHightNumbericUpdown.Value.ToString());

                    // The file is overwritten on every tick, so each document holds only the
                    // current row.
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

                    // The focus is the plain mean of the endpoints, e.g. longitudes 116.0 and
                    // 116.2 give 116.1. A cell that Double.Parse cannot read throws inside the
                    // tick.
                    camera.FocusPointLongitude = (Double.Parse(dataGridView1[LongitudeColumn, r].Value.ToString()) + Double.Parse(dataGridView1[endLongitudeColumn, r].Value.ToString())) / 2;
                    camera.FocusPointLatitude = (Double.Parse(dataGridView1[LatitudeColumn, r].Value.ToString()) + Double.Parse(dataGridView1[endLatitudeColumn, r].Value.ToString())) / 2;

                    p1.Lng = Double.Parse(dataGridView1[LongitudeColumn, r].Value.ToString());
                    p1.Lat = Double.Parse(dataGridView1[LatitudeColumn, r].Value.ToString());

                    p2.Lng = Double.Parse(dataGridView1[endLongitudeColumn, r].Value.ToString());
                    p2.Lat = Double.Parse(dataGridView1[endLatitudeColumn, r].Value.ToString());

                    setcam();

                }

                // r advances even for skipped rows, so each tick uses up exactly one row.
                r = r + 1;
            }
            else
            {
                timer1.Enabled = false;
            }

        }
    }
}
