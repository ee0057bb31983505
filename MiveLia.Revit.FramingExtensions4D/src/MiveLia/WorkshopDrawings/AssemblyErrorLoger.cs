using System.Collections.Generic;
using Autodesk.Revit.DB;
using MiveLia.Revit.FramingExtensions4D.Forms.AssemblyErrorReport;

namespace MiveLia.WorkshopDrawings.Assembly.Log
{
    /// <summary>
    /// Collects the problems met while making assembly views, for the assembly error report.
    /// </summary>
    public static class AssemblyErrorLoger
    {
        public static List<ReportItem> Items { get; } = new List<ReportItem>();

        public static void Log(ReportItemType type, View view, string message)
        {
            Items.Add(new ReportItem(type, view, message));
        }
    }
}

namespace MiveLia.Revit.FramingExtensions4D.Forms.AssemblyErrorReport
{
    public enum ReportItemType
    {
        Error
    }

    /// <summary>
    /// One line of the assembly error report.
    /// </summary>
    public class ReportItem(ReportItemType type, View view, string message)
    {
        public ReportItemType Type { get; } = type;
        public View View { get; } = view;
        public string Message { get; } = message;
    }
}
