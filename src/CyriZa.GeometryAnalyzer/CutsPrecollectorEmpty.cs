/*
 * Implements cut precollection by returning the settable Cuts list as it stands, without reading
 * the element or faces passed in.
 */
using System.Collections.Generic;
using CyriZa.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using CyriZa.GeometryAnalyzer.Models;

namespace CyriZa.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts;

public class CutsPrecollectorEmpty : ICutsPrecollector
{
    public List<CutInfo> CollectPossibleCuts(IParsedElement parsedElement, List<FaceInfo> allFacesCur)
    {
        // Hands back the same list instance, so changes a caller makes to the result also change
        // Cuts.
        return Cuts;
    }

    public List<CutInfo> Cuts { get; set; } = new();
}
