/*
 * Implements ICutsPrecollector by ignoring the given element and faces and returning a preset cut
 * list, which is empty unless Cuts is assigned.
 */
using System.Collections.Generic;
using MiveLia.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using MiveLia.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts;
using MiveLia.GeometryAnalyzer.Models;

namespace MiveLia.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts;

public class CutsPrecollectorEmpty : ICutsPrecollector
{
    public List<CutInfo> Cuts { get; set; } = new List<CutInfo>();
    public List<CutInfo> CollectPossibleCuts(
        IParsedElement parsedElement,
        List<FaceInfo> allFacesCur)
    {
        // Returns the stored list itself, so any change a caller makes to it shows up in later
        // calls.
        return Cuts;
    }
}
