/*
 * Write-only wrapper over a Revit in-session print setting. Each setter writes straight into its
 * PrintParameters, turning ints into Revit enums and unwrapping the PaperSize wrapper, while the
 * public field lets PrintSetup hand the raw setting back to Revit.
 */
using FenvaroExport.Revit;

namespace PrideRel
{
    public class InSessionPrintSetting : IInSessionPrintSetting
    {
        public readonly Autodesk.Revit.DB.InSessionPrintSetting _InSessionPrintSetting;

        public InSessionPrintSetting(Autodesk.Revit.DB.InSessionPrintSetting inSessionPrintSetting)
        {
            _InSessionPrintSetting = inSessionPrintSetting;
        }

        public int PrintParameterZoomType
        {
            // The int is cast directly to ZoomType, so callers pass the enum's numeric value; an
            // out-of-range int is not checked here.
            set => _InSessionPrintSetting.PrintParameters.ZoomType = (Autodesk.Revit.DB.ZoomType)value;
        }

        public int PrintParameterZoom
        {
            set => _InSessionPrintSetting.PrintParameters.Zoom = value;
        }

        public int PrintParameterPageOrientation
        {
            set => _InSessionPrintSetting.PrintParameters.PageOrientation = (Autodesk.Revit.DB.PageOrientationType)value;
        }

        public IPaperSize PrintParameterPaperSize
        {
            // Only this assembly's PaperSize class is accepted; other IPaperSize types fail the
            // cast.
            set => _InSessionPrintSetting.PrintParameters.PaperSize = ((PaperSize)value)._PaperSize;
        }
    }
}
