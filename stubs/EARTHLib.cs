// Stand-in for Google Earth's COM interface (EARTHLib), a host these machines lack:
// it keeps and prints the KML file and camera it is handed; it shows nothing.
using System;
using System.IO;

namespace EARTHLib
{
    public class CameraInfoGE
    {
        public double FocusPointLongitude, FocusPointLatitude, Range;
    }

    public class ApplicationGE
    {
        public string KmlText;
        CameraInfoGE camera = new CameraInfoGE();

        public void OpenKmlFile(string fileName, int suppressMessages)
        {
            KmlText = File.ReadAllText(fileName);
            Console.WriteLine(fileName);
        }

        public CameraInfoGE GetCamera(int considerTerrain)
        {
            return camera;
        }

        public void SetCamera(CameraInfoGE camera, double speed)
        {
            this.camera = camera;
            Console.WriteLine("{0},{1} {2}", camera.FocusPointLongitude, camera.FocusPointLatitude, camera.Range);
        }
    }
}
