/*
 * Checks the PrideRel wrappers against an in-memory document that xUnit rebuilds for every test,
 * as it makes a new class instance per test: sheet A101 titled Plan with a matching 2.76 by 1.95
 * title block, a plain view, and a PDF printer with A3 and A4. Tests change the raw document
 * directly and read it only through the IDocument wrapper.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using FenvaroExport.Revit;
using Xunit;

namespace PrideRel.Tests
{
    public class DocumentTests
    {
        /// <summary>
        /// Inside namespace PrideRel.Tests an unqualified Document or Sheet resolves to the
        /// PrideRel type before any using directive applies, so the Revit document must be spelled
        /// out in full.
        /// </summary>
        private readonly Autodesk.Revit.DB.Document _Document = new Autodesk.Revit.DB.Document("Tower", "/projects/Tower.rvt");
        private readonly IDocument _document;

        public DocumentTests()
        {
            _Document.Elements.Add(new Autodesk.Revit.DB.ViewSheet("A101", "Plan"));
            _Document.Elements.Add(TitleBlock("A101", 2.76, 1.95));
            _Document.Elements.Add(new View("Level 1"));
            _Document.PrintManager.Printers["PDF"] = new List<Autodesk.Revit.DB.PaperSize> { new("A3"), new("A4") };
            _document = new Document(_Document);
        }

        /// <summary>
        /// A null number leaves SHEET_NUMBER unset, and a category other than title blocks gives an
        /// element the collector should skip.
        /// </summary>
        private static Autodesk.Revit.DB.FamilyInstance TitleBlock(string number, double width, double height, BuiltInCategory category = BuiltInCategory.OST_TitleBlocks)
        {
            var titleBlock = new Autodesk.Revit.DB.FamilyInstance(category);
            if (number != null)
                titleBlock.Parameters[BuiltInParameter.SHEET_NUMBER] = new Parameter(number);
            titleBlock.Parameters[BuiltInParameter.SHEET_WIDTH] = new Parameter(width);
            titleBlock.Parameters[BuiltInParameter.SHEET_HEIGHT] = new Parameter(height);
            return titleBlock;
        }

        private List<IViewSheet> ViewSheets()
        {
            var viewSheets = new List<IViewSheet>();
            using (var collector = _document.NewFilteredElementCollector())
                collector.IterateAsViewSheets(viewSheets.Add);
            return viewSheets;
        }

        private List<IFamilyInstance> TitleBlocks()
        {
            var titleBlocks = new List<IFamilyInstance>();
            using (var collector = _document.NewFilteredElementCollector())
                collector.IterateAsFamilyInstances(titleBlocks.Add);
            return titleBlocks;
        }

        [Fact]
        public void DocumentInfoComesFromTheRevitDocument()
        {
            // The flag is set after the wrapper was built, so a true result shows it is read from
            // the document rather than copied at construction.
            _Document.IsModified = true;
            Assert.Equal(("Tower", "/projects/Tower.rvt", true), (_document.Title, _document.PathName, _document.IsModified));
        }

        [Fact]
        public void IterateAsViewSheetsPassesSheetsOnly()
        {
            // ViewSheet derives from View, so a single result shows the plain Level 1 view is
            // filtered out.
            var viewSheet = Assert.Single(ViewSheets());
            Assert.Equal(("A101", "Plan"), (viewSheet.SheetNumber, viewSheet.Name));
        }

        [Fact]
        public void IterateAsFamilyInstancesPassesTitleBlocksOnly()
        {
            // With these two added there are three family instances; the generic model is dropped
            // by category and the numberless title block is kept, giving two, the second with a
            // null number.
            _Document.Elements.Add(TitleBlock("A999", 9, 9, BuiltInCategory.OST_GenericModel));
            _Document.Elements.Add(TitleBlock(null, 1, 2));
            var titleBlocks = TitleBlocks();
            Assert.Equal(2, titleBlocks.Count);
            Assert.Equal(("A101", 2.76, 1.95), (titleBlocks[0].SheetNumber(), titleBlocks[0].SheetWidth(), titleBlocks[0].SheetHeight()));
            Assert.Null(titleBlocks[1].SheetNumber());
        }

        [Fact]
        public void SheetTakesNumberAndTitleFromTheViewAndSizeFromTheTitleBlock()
        {
            ISheet sheet = new Sheet(ViewSheets()[0], TitleBlocks()[0]);
            // DisplayName joins number and title with a spaced dash.
            Assert.Equal(("A101", "Plan", 2.76, 1.95, "A101 - Plan"), (sheet.Number(), sheet.Title(), sheet.Width(), sheet.Height(), sheet.DisplayName));
        }

        [Fact]
        public void SubmitPrintWritesTheSheetToTheFileOnlyWhenPrintingToFile()
        {
            var sheet = new Sheet(ViewSheets()[0], TitleBlocks()[0]);
            // A unique temporary name keeps runs from reading each other's output.
            var fileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            var printManager = _document.PrintManager;
            printManager.SelectNewPrintDriver("PDF");
            printManager.PrintToFile = true;
            printManager.PrintToFileName = fileName;
            var setting = printManager.PrintSetup.InSession;
            setting.PrintParameterPaperSize = printManager.PaperSizes.First(p => p.Name == "A4");
            setting.PrintParameterPageOrientation = (int)PageOrientationType.Landscape;
            setting.PrintParameterZoomType = (int)ZoomType.Zoom;
            setting.PrintParameterZoom = 50;
            printManager.PrintSetup.CurrentPrintSetting = setting;
            printManager.Apply();

            Assert.True(printManager.SubmitPrint(sheet));
            var printed = File.ReadAllText(fileName);
            // The file is deleted before the content checks, so a failing assertion does not leave
            // it behind.
            File.Delete(fileName);
            // These match the written lines Sheet: A101 - Plan, Paper: A4 and Orientation:
            // Landscape.
            Assert.Contains("A101 - Plan", printed);
            Assert.Contains("A4", printed);
            Assert.Contains("Landscape", printed);
            // Without file output SubmitPrint returns false and writes nothing.
            printManager.PrintToFile = false;
            Assert.False(printManager.SubmitPrint(sheet));
        }

        [Fact]
        public void RollBackUndoesSaveAs()
        {
            using (var transaction = _document.NewTransaction())
            {
                transaction.Start("Print");
                // Start copied the empty settings and the false flag; SaveAs adds an entry and
                // sets the flag, and RollBack puts back both copies.
                Assert.True(_document.PrintManager.PrintSetup.SaveAs("A101"));
                Assert.True(_document.IsModified);
                transaction.RollBack();
            }
            Assert.False(_document.IsModified);
            Assert.Empty(_Document.PrintSettings);
        }

        [Fact]
        public void PrintManagerIsKeptUntilReGetPrintManager()
        {
            var printManager = _document.PrintManager;
            printManager.CombinedFile = true;
            Assert.Same(printManager, _document.PrintManager);
            _document.ReGetPrintManager();
            Assert.NotSame(printManager, _document.PrintManager);
            // CombinedFile set through the old instance is still true through the new one.
            Assert.True(_document.PrintManager.CombinedFile);
        }
    }
}
