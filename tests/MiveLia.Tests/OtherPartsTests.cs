/*
 * xUnit tests for smaller geometry and heating types: LineComparer equality and hashing, the text
 * of RadiatorSymbolInfo, and a cuts precollector that never finds cuts.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using MiveLia.Geometry;
using MiveLia.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts;
using MiveLia.GeometryAnalyzer.Models;
using MiveLia.Revit.Extentions.Calculate.Heating;
using Xunit;

namespace MiveLia.Tests
{
    public class LineComparerTests
    {
        [Fact]
        public void LinesWithTheSameEndsInOrderAreEqualWithEqualHashes()
        {
            var comparer = new LineComparer();
            Line a = Line.CreateBound(new XYZ(0, 0, 0), new XYZ(1, 2, 3));
            Line b = Line.CreateBound(new XYZ(0, 0, 0), new XYZ(1, 2, 3 + 1e-12));
            Line reversed = Line.CreateBound(new XYZ(1, 2, 3), new XYZ(0, 0, 0));

            // Ends that differ by 1e-12 still count as equal with equal hashes, but 0.001 does
            // not. Reversed ends are unequal, so direction matters, and a HashSet with this
            // comparer keeps one of a and b.
            Assert.True(comparer.Equals(a, b));
            Assert.Equal(comparer.GetHashCode(a), comparer.GetHashCode(b));
            Assert.False(comparer.Equals(a, reversed));
            Assert.False(comparer.Equals(a, Line.CreateBound(new XYZ(0, 0, 0), new XYZ(1, 2, 3.001))));
            Assert.Single(new HashSet<Line>(new[] { a, b }, comparer));
        }
    }

    public class SmallRecordTests
    {
        [Fact]
        public void RadiatorSymbolTextNamesSymbolPowerAndLength()
        {
            var symbol = new FamilySymbol(new Document());
            var info = new RadiatorSymbolInfo(symbol, 1500, 0.5);
            // The expected length is built with 0.5.ToString(), so the comparison holds under any
            // current culture.
            Assert.Equal("symbolId=" + symbol.Id + ";Power=1500;Length=" + 0.5.ToString(), info.ToString());
        }

        [Fact]
        public void EmptyPrecollectorYieldsItsOwnList()
        {
            var precollector = new CutsPrecollectorEmpty();
            List<CutInfo> cuts = precollector.CollectPossibleCuts(null, new List<FaceInfo> { new FaceInfo() });
            Assert.Empty(cuts);
            // The result is the precollector's own Cuts list, empty even when a face is passed.
            Assert.Same(precollector.Cuts, cuts);
        }
    }
}
