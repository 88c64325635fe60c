/*
 * Write-only print parameters: zoom type and orientation as enum values cast to int, zoom, and
 * paper size.
 */
namespace FenvaroExport.Revit
{
    public interface IInSessionPrintSetting
    {
        int PrintParameterZoomType { set; }

        int PrintParameterZoom { set; }

        int PrintParameterPageOrientation { set; }

        IPaperSize PrintParameterPaperSize { set; }
    }
}
