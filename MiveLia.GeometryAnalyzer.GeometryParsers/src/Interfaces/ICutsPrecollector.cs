using System.Collections.Generic;
using MiveLia.GeometryAnalyzer.Models;

namespace MiveLia.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;

/// <summary>
/// An element whose geometry has been parsed.
/// </summary>
public interface IParsedElement
{
}

/// <summary>
/// Collects the cuts that may touch a parsed element, from its faces.
/// </summary>
public interface ICutsPrecollector
{
    List<CutInfo> CollectPossibleCuts(IParsedElement parsedElement, List<FaceInfo> allFacesCur);
}
