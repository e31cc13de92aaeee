/*
 * Checks a line comparer, a failures preprocessor, an empty cut collector and the text form of a
 * radiator symbol. The failure tests post messages into a FailuresAccessor as the host would, and
 * then read the static TaskDialog.Shown list, which they clear first.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using CyriZa.Geometry;
using CyriZa.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts;
using CyriZa.GeometryAnalyzer.Models;
using CyriZa.Revit.Extentions.Calculate.Heating;
using CyriZa.Revit.Extentions.Forms;
using Xunit;

namespace Program.Tests;

public class GeometryAndFailuresTests
{
    /// <summary>
    /// The lines run from (x1, 0, 0) to (x2, 1, 0), so two lines differ only in their x values.
    /// </summary>
    private static Line L(double x1, double x2) => Line.CreateBound(new XYZ(x1, 0, 0), new XYZ(x2, 1, 0));

    [Fact]
    public void LineComparer_TreatsLinesWithSameEndsAsEqual_AndDistinctDropsTheRepeat()
    {
        var comparer = new LineComparer();
        Assert.True(comparer.Equals(L(0, 2), L(0, 2)));
        Assert.Equal(comparer.GetHashCode(L(0, 2)), comparer.GetHashCode(L(0, 2)));
        Assert.False(comparer.Equals(L(0, 2), L(0, 3)));

        // Distinct keeps the first line of each equal pair in order, so L(0, 2) and L(0, 3)
        // remain, and unique[1] ends at (3, 1, 0), printed with nine decimals.
        var unique = new List<Line> { L(0, 2), L(0, 3), L(0, 2) }.Distinct(comparer).ToList();

        Assert.Equal(2, unique.Count);
        Assert.Equal("(3.000000000, 1.000000000, 0.000000000)", unique[1].GetEndPoint(1).ToString());
    }

    [Fact]
    public void CantReplaceWarningSwallower_RollsBackWithDialog_AfterThreeTriedResolutions()
    {
        var accessor = new FailuresAccessor();
        // A failure with three resolutions already tried is expected to roll back and show exactly
        // one dialog.
        accessor.Post(new FailureDefinitionId(System.Guid.NewGuid()), FailureResolutionType.Default,
            FailureResolutionType.DeleteElements, FailureResolutionType.SetValue);
        TaskDialog.Shown.Clear();

        Assert.Equal(FailureProcessingResult.ProceedWithRollBack, new CantReplaceWarningSwallower().PreprocessFailures(accessor));
        Assert.Single(TaskDialog.Shown);
    }

    [Fact]
    public void CantReplaceWarningSwallower_RollsBackSilentlyOnNestedType_AndContinuesOtherwise()
    {
        var swallower = new CantReplaceWarningSwallower();
        var other = new FailuresAccessor();
        // A failure with two tried resolutions gives Continue. CannotMakeTypeCB with none tried
        // rolls back without any dialog.
        other.Post(new FailureDefinitionId(System.Guid.NewGuid()), FailureResolutionType.Default, FailureResolutionType.SetValue);
        var nested = new FailuresAccessor();
        nested.Post(BuiltInFailures.FamilyFailures.CannotMakeTypeCB);
        TaskDialog.Shown.Clear();

        Assert.Equal(FailureProcessingResult.Continue, swallower.PreprocessFailures(other));
        Assert.Equal(FailureProcessingResult.ProceedWithRollBack, swallower.PreprocessFailures(nested));
        Assert.Empty(TaskDialog.Shown);
    }

    [Fact]
    public void CutsPrecollectorEmpty_HandsBackItsOwnCutsList()
    {
        var collector = new CutsPrecollectorEmpty();
        collector.Cuts.Add(new CutInfo());

        // Even with a null document, the collector is expected to return the very list it holds,
        // not a copy.
        Assert.Same(collector.Cuts, collector.CollectPossibleCuts(null, new List<FaceInfo>()));
    }

    [Fact]
    public void RadiatorSymbolInfo_ToString_NamesSymbolPowerAndLength()
    {
        var info = new RadiatorSymbolInfo(new FamilySymbol(new ElementId(42)), 750, 1200);

        Assert.Equal("symbolId=42;Power=750;Length=1200", info.ToString());
    }
}
