// Stand-in for the Microsoft.Reporting.WinForms.IReportViewerMessages interface of the ReportViewer
// control (served by no registry for net48 here). Only the interface that
// src/Pity/Classes/ReportViewerMessages.cs implements; nothing here calls through it, so it
// names none of the viewer texts that class gives.
namespace Microsoft.Reporting.WinForms
{
    public interface IReportViewerMessages
    {
    }
}
