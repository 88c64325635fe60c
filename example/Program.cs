/*
 * Sets up an in-memory document where each sheet reaches its title block only through a shared
 * sheet number, then reads it back through the IDocument wrapper. Title blocks are gathered first
 * into a dictionary by number, so each view sheet found next can be paired with its size. Printing
 * turns on file output once, then for every sheet rewrites the in-session setting, saves it under
 * the sheet's display name and submits it. The modified flag printed before and after shows the
 * roll-back undoing those saves.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using FenvaroExport.Revit;

namespace Example
{
    /// <summary>
    /// Plays the library's caller: builds a document in the stand-in for Revit's API, then prints
    /// each sheet to a file under out/ inside a transaction that is rolled back.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var revitDocument = new Autodesk.Revit.DB.Document("Tower", "/projects/Tower.rvt");
            // A101 is wider than tall (2.76 > 1.95 ft), so it prints landscape; A102 swaps the two
            // sizes and prints portrait.
            AddSheet(revitDocument, "A101", "Plan", 2.76, 1.95);
            AddSheet(revitDocument, "A102", "Sections", 1.95, 2.76);
            revitDocument.Elements.Add(new View("Level 1"));
            // The printer key must match the name given to SelectNewPrintDriver, because
            // PaperSizes is looked up by that name.
            revitDocument.PrintManager.Printers["PDF Printer"] = new List<Autodesk.Revit.DB.PaperSize> { new("A3"), new("A4") };

            IDocument document = new PrideRel.Document(revitDocument);
            Console.WriteLine($"{document.Title} at {document.PathName}, modified: {document.IsModified}");

            var titleBlocks = new Dictionary<string, IFamilyInstance>();
            // The indexer keeps the last title block for a repeated sheet number; one with no
            // number would give a null key, which Dictionary rejects.
            using (var collector = document.NewFilteredElementCollector())
                collector.IterateAsFamilyInstances(t => titleBlocks[t.SheetNumber()] = t);
            var sheets = new List<ISheet>();
            using (var collector = document.NewFilteredElementCollector())
                collector.IterateAsViewSheets(v => sheets.Add(new PrideRel.Sheet(v, titleBlocks[v.SheetNumber])));

            var outFolder = Directory.CreateDirectory("out").FullName;
            using (var transaction = document.NewTransaction())
            {
                transaction.Start("Print sheets");
                var printManager = document.PrintManager;
                printManager.SelectNewPrintDriver("PDF Printer");
                printManager.PrintToFile = true;
                printManager.CombinedFile = false;
                printManager.PrintRange = (int)Autodesk.Revit.DB.PrintRange.Select;
                foreach (var sheet in sheets)
                {
                    var setting = printManager.PrintSetup.InSession;
                    setting.PrintParameterZoomType = (int)ZoomType.Zoom;
                    setting.PrintParameterZoom = 100;
                    // Compares the title block's sides; equal sides give portrait.
                    setting.PrintParameterPageOrientation = (int)(sheet.Width() > sheet.Height() ? PageOrientationType.Landscape : PageOrientationType.Portrait);
                    // First throws if the selected printer offers no A3.
                    setting.PrintParameterPaperSize = printManager.PaperSizes.First(p => p.Name == "A3");
                    printManager.PrintSetup.CurrentPrintSetting = setting;
                    // SaveAs marks the document modified; the roll-back restores the flag, so the
                    // last line prints False.
                    printManager.PrintSetup.SaveAs(sheet.DisplayName);
                    // For sheet A101 titled Plan this gives out/A101 - Plan.txt.
                    printManager.PrintToFileName = Path.Combine(outFolder, sheet.DisplayName + ".txt");
                    printManager.Apply();
                    var printed = printManager.SubmitPrint(sheet);
                    Console.WriteLine($"{sheet.DisplayName}: {sheet.Width()} x {sheet.Height()} ft, printed: {printed}");
                }
                transaction.RollBack();
            }
            Console.WriteLine($"After the roll-back, modified: {document.IsModified}");
        }

        private static void AddSheet(Autodesk.Revit.DB.Document document, string number, string name, double width, double height)
        {
            document.Elements.Add(new Autodesk.Revit.DB.ViewSheet(number, name));
            document.Elements.Add(new Autodesk.Revit.DB.FamilyInstance(BuiltInCategory.OST_TitleBlocks)
            {
                Parameters =
                {
                    [BuiltInParameter.SHEET_NUMBER] = new Parameter(number),
                    [BuiltInParameter.SHEET_WIDTH] = new Parameter(width),
                    [BuiltInParameter.SHEET_HEIGHT] = new Parameter(height),
                },
            });
        }
    }
}
