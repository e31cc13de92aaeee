using System.Collections.Generic;
using CyriZa.GeometryAnalyzer.Models;

namespace CyriZa.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;

/// <summary>
/// Collects the cuts that may lie on a parsed element, from the faces found on it.
/// </summary>
public interface ICutsPrecollector
{
    List<CutInfo> CollectPossibleCuts(IParsedElement parsedElement, List<FaceInfo> allFacesCur);
}
