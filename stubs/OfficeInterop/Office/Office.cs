// Stands in for office.dll, the Office shared interop types (Microsoft.Office.Core): the values
// the program names.
namespace Microsoft.Office.Core
{
    public enum MsoEncoding { msoEncodingUTF8 = 65001 }
}
