// Stand-ins for namespaces Form1.cs imports but uses nothing from: Excel's interop (not served
// here) and the author's Excel readers.
namespace Microsoft.Office.Interop.Excel { }
namespace OpenExcel { }
namespace 读取EXCEL { }
