/*
 * Builds a KML point placemark as one string by plain concatenation.
 */
namespace EXCEL转KML高级模式通用版本高尔夫
{
    class creatkml
    {
        public string creatpointplacemark(string name, string description, string styleUrl, string coordinates)
        {
            // Coordinates pass through unchanged, in KML longitude,latitude,altitude order, e.g.
            // "120,30,50".
            return "<Placemark><name>" + name + "</name><description>" + description + "</description><styleUrl>" + styleUrl +
                "</styleUrl><Point><coordinates>" + coordinates + "</coordinates></Point></Placemark>";
        }
    }
}
